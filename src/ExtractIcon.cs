using System;
using System.Runtime.InteropServices;
using System.Drawing;

using PELDEBEX.Utils.Win32;

namespace PELDEBEX.Client.Icon
{
    /// <summary>
    /// Wraps the shell call that yields a file type's icon, and the registry lookup that yields its
    /// description.
    /// </summary>
    public class ExtractIcon
    {
        [Flags]
        private enum ShellIconFlags : uint
        {
            SHGFI_LARGEICON = 0x0,
            SHGFI_SMALLICON = 0x1,
            SHGFI_USEFILEATTRIBUTES = 0x10,
            SHGFI_ICON = 0x100
        }

        /// <summary>
        /// Field order and the inline ANSI character arrays must match the SHFILEINFOA layout
        /// SHGetFileInfo expects, since the entry point is bound without a CharSet.
        /// </summary>
        private struct ShellFileInfo
        {
            public readonly IntPtr IconHandle;
            public readonly int IconIndex;
            public readonly uint Attributes;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public readonly string DisplayName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public readonly string TypeName;

#pragma warning disable IDE0060
            /// <summary>
            /// A struct cannot declare a parameterless constructor here, so a dummy bool argument
            /// is used to initialise every field.
            /// </summary>
            public ShellFileInfo(bool b)
#pragma warning restore IDE0060
            {
                IconHandle = IntPtr.Zero;
                IconIndex = 0;
                Attributes = 0;
                DisplayName = "";
                TypeName = "";
            }
        }

        [DllImport("Shell32.dll", EntryPoint = "SHGetFileInfo")]
        static extern IntPtr SHGetFileInfo(
            string pszPath,
            uint dwFileAttributes,
            out ShellFileInfo psfi,
            uint cbSizeFileInfo,
            ShellIconFlags uFlags
        );

        [DllImport("comctl32.dll", EntryPoint = "ImageList_GetImageCount")]
        static extern int ImageList_GetImageCount(IntPtr himl);

        [DllImport("comctl32.dll", EntryPoint = "ImageList_GetIcon")]
        static extern IntPtr ImageList_GetIcon(IntPtr himl, int i, uint flags);

        [DllImport("user32.dll", EntryPoint = "DestroyIcon")]
        internal static extern bool DestroyIcon(IntPtr hIcon);

        private ExtractIcon()
        {
        }
        /// <summary>
        /// Returns the associated icon for a file or folder.
        /// The system must recognize the extension.
        /// </summary>
        /// <param name="strPath">File name or folder name.</param>
        /// <param name="bSmall"> If true, the icon is small; otherwise, the icon is large.</param>
        /// <returns>System.Drawing.Image</returns>
        public static Image GetIcon(string strPath, bool bSmall)
        {
            ShellFileInfo sh = new ShellFileInfo(true);

            // The marshalled size, not the managed size, is passed so the call knows how much
            // buffer it may write.
            int cbFileInfo = Marshal.SizeOf(sh);

            // USEFILEATTRIBUTES lets the shell answer from the extension alone, so the file need
            // not exist.
            ShellIconFlags nIconFlag = ShellIconFlags.SHGFI_ICON | ShellIconFlags.SHGFI_USEFILEATTRIBUTES;
            if (bSmall)
            {
                nIconFlag |= ShellIconFlags.SHGFI_SMALLICON;
            }
            else
            {
                nIconFlag |= ShellIconFlags.SHGFI_LARGEICON;
            }

            // 256u is passed as the file attributes; if the call fails, IconHandle stays
            // IntPtr.Zero. The bitmap is a copy, so the shell's icon handle is destroyed after it.
            SHGetFileInfo(strPath, 256u, out sh, (uint)cbFileInfo, nIconFlag);
            Image icon = Bitmap.FromHicon(sh.IconHandle);
            DestroyIcon(sh.IconHandle);
            return icon;
        }

        /// <summary>
        /// Follows HKCR\ext default value to the ProgID, then reads the ProgID's default value;
        /// returns null if either step is missing, e.g. ".abc" with no registered handler.
        /// </summary>
        public static string GetType(string ext)
        {
            IRegistryKey root = ((IRegistry)new RegistrySystem()).GetBaseKey(RegistryKeyType.ClassesRoot);

            return
            (
                root.OpenSubKey(ext)?.GetValue(null)?.ToString() is string type
                && root.OpenSubKey(type)?.GetValue(null) is object desc
                ? desc.ToString()
                : null
            );
        }
    }
}
