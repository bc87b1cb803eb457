using Microsoft.Win32;

namespace PELDEBEX.Utils.Win32
{
    /// <summary>The registry's base keys.</summary>
    public enum RegistryKeyType
    {
        ClassesRoot = RegistryHive.ClassesRoot
    }

    /// <summary>A registry that hands out its base keys.</summary>
    public interface IRegistry
    {
        IRegistryKey GetBaseKey(RegistryKeyType type);
    }

    /// <summary>A registry key; a missing subkey or value gives null.</summary>
    public interface IRegistryKey
    {
        IRegistryKey OpenSubKey(string name);

        object GetValue(string name);
    }

    /// <summary>The machine's own registry, through Microsoft.Win32.Registry.</summary>
    public class RegistrySystem : IRegistry
    {
        IRegistryKey IRegistry.GetBaseKey(RegistryKeyType type)
        {
            return new RegistrySystemKey(RegistryKey.OpenBaseKey((RegistryHive)type, RegistryView.Default));
        }
    }

    /// <summary>A key of the machine's registry; its subkeys open read-only.</summary>
    public class RegistrySystemKey : IRegistryKey
    {
        private readonly RegistryKey key;

        public RegistrySystemKey(RegistryKey key)
        {
            this.key = key;
        }

        public IRegistryKey OpenSubKey(string name)
        {
            RegistryKey subKey = key.OpenSubKey(name);
            return subKey == null ? null : new RegistrySystemKey(subKey);
        }

        public object GetValue(string name)
        {
            return key.GetValue(name);
        }
    }
}
