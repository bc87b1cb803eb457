/*
 * Keeps a single 32×32 image list of large shell icons, reached through Instance. The list starts
 * empty and grows by one image the first time each extension is requested. AddIcon caches the
 * index and the registry type description per extension, and GetFileType fills both caches through
 * AddIcon when needed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Icon
{
    public class ShellLargeIconList
    {
        private static readonly object thisLock = new object();

        private ImageList imageList;
        private IDictionary<string, int> iconMap;
        private IDictionary<string, string> typeMap;
        private static readonly ShellLargeIconList instance;

        static ShellLargeIconList()
        {
            instance = new ShellLargeIconList();
        }

        private ShellLargeIconList()
        {
            Init();
        }
        public static ShellLargeIconList Instance
        {
            get { return instance; }
        }
        
        private void Init()
        {
            imageList = new ImageList();
            imageList.ImageSize = new System.Drawing.Size(32, 32);
            imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            imageList.TransparentColor = Color.Transparent;

            iconMap = new Dictionary<string, int>();
            typeMap = new Dictionary<string, string>();
        }

        public int AddIcon(string filename)
        {
            using (TimedLock.Lock(thisLock))
            {

                // Keys are trimmed and lower-cased here instead of using a case-insensitive
                // comparer, so "A.PDF" and "b.pdf" share the ".pdf" entry. GetFileType normalizes
                // the same way, so its lookups hit the same keys.
                string ext = Path.GetExtension(filename).Trim().ToLowerInvariant();
                if (iconMap.ContainsKey(ext)) return iconMap[ext];

                // Passing false asks for the large shell icon, which the list stores at 32×32.
                var icon = ExtractIcon.GetIcon(ext, false);
                var type = ExtractIcon.GetType(ext);

                int i = imageList.Images.Add(icon, Color.Transparent);
                iconMap.Add(ext, i);
                typeMap.Add(ext, type);

                return i;
            }
        }

        public string GetFileType(string ext)
        {
            using (TimedLock.Lock(thisLock))
            {
                ext = Path.GetExtension(ext).Trim().ToLowerInvariant();
                if (typeMap.ContainsKey(ext)) return typeMap[ext];
                AddIcon(ext);
                return typeMap[ext];
            }
        }

        public ImageList ImageList
        {
            get { return imageList; }
        }
    }
}
