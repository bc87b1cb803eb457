/*
 * Gives tests a file type whose extension has a known description, registered in HKEY_CLASSES_ROOT
 * until disposed.
 */
using System;
using Microsoft.Win32;

namespace PELDEBEX.Client.Icon.Tests
{
    /// <summary>Registers a file type under HKCR (extension, ProgID, description) and removes it again.</summary>
    public sealed class RegisteredType : IDisposable
    {
        public readonly string Extension, Description;
        private readonly string progId;

        public RegisteredType(string extension)
        {
            Extension = extension;
            progId = "PELDEBEX.Tests" + extension;
            Description = "Test type " + extension;
            // The extension key's default value names the ProgID, and the ProgID key's default
            // value holds the description, which are the two steps a lookup follows.
            Registry.ClassesRoot.CreateSubKey(Extension).SetValue(null, progId);
            Registry.ClassesRoot.CreateSubKey(progId).SetValue(null, Description);
        }

        public void Dispose()
        {
            // Passing false stops DeleteSubKeyTree from throwing when the key is already gone.
            Registry.ClassesRoot.DeleteSubKeyTree(Extension, false);
            Registry.ClassesRoot.DeleteSubKeyTree(progId, false);
        }
    }
}
