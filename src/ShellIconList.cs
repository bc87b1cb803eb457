/*
 * Keeps a single 16×16 image list of file-type icons, shared through InstanceOf, along with caches
 * that map a file extension to its image index and to its registry type description. Construction
 * seeds the list with folder and status icons from embedded resources. Icons for other extensions
 * are fetched from the shell through ExtractIcon the first time they are requested and reused
 * afterwards. Extension lookups ignore case, and members that use the extension caches take a
 * shared static lock.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using PELDEBEX.Utils.Common;
using System.IO;
using System.Reflection;

namespace PELDEBEX.Client.Icon
{
    public class ShellIconList
    {
        private static readonly object thisLock = new object();

        private IDictionary<int, int> folderIconMap;
        private IDictionary<string, int> iconMap;
        private ImageList imageList;
        private IDictionary<string, string> typeMap;
        public static int Default, Txt, Jpg, Gif, Html, Depot, Folder, FolderOpen;
        /// <summary>
        /// These indexes are static but are assigned by the instance's AddImages, so they are set
        /// only once the static constructor has built the instance. Seeding gives Depot 0, the
        /// numbered folders 1 to 25, then Default 26 through ProjectDefaultCategory 34.
        /// </summary>
        public static int Tick, TickBlue, Dirty, TickDirty, TickBlueDirty, ProjectDefaultCategory;

        static ShellIconList()
        {
            instance = new ShellIconList();
        }

        internal ShellIconList()
        {
            Init();
        }

        private static readonly ShellIconList instance;

        public static ShellIconList InstanceOf()
        {
            return instance;
        }

        public int FolderIconCount
        {
            get
            {
                return folderIconMap.Count;
            }
        }

        public ImageList ImageList
        {
            get
            {
                return imageList;
            }
        }

        /// <summary>
        /// Calling Init again replaces the image list and empties the caches before reseeding.
        /// Controls still holding the earlier list keep it, and shell icons added to that list are
        /// not carried over.
        /// </summary>
        public void Init()
        {
            imageList = new ImageList();
            imageList.ImageSize = new Size(16, 16);
            imageList.ColorDepth = ColorDepth.Depth16Bit;
            imageList.TransparentColor = Color.Transparent;

            iconMap = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            typeMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            folderIconMap = new Dictionary<int, int>();

            AddImages();
        }

        public Image GetFileIcon(string filename)
        {
            int i = AddIcon(filename);
            return imageList.Images[i];
        }

        public int AddIcon(string filename)
        {
            using (TimedLock.Lock(thisLock))
            {
                // The key includes the dot: "Report.PDF" gives ".PDF", which shares an entry with
                // ".pdf". A null name becomes the empty extension, which seeding maps to Default.
                var ext = Path.GetExtension(filename) ?? "";

                if (iconMap.TryGetValue(ext, out int i)) return i;
                // Only the extension is passed to the shell, so the file itself need not exist.
                // The type description may be null when the registry has none, and a null
                // description is cached like any other value.
                var icon = ExtractIcon.GetIcon(ext, true);
                var type = ExtractIcon.GetType(ext);
                i = imageList.Images.Add(icon, Color.Black); // Hack: hardwired
                iconMap.Add(ext, i);
                typeMap.Add(ext, type);
                return i;
            }
        }

        private void AddExt(int icon, string filename)
        {
            using (TimedLock.Lock(thisLock))
            {
                var ext = Path.GetExtension(filename);
                if (iconMap.ContainsKey(ext)) return;
                var type = ExtractIcon.GetType(ext);
                iconMap.Add(ext, icon);
                typeMap.Add(ext, type);
            }
        }

        public string GetFileType(string ext)
        {
            using (TimedLock.Lock(thisLock))
            {
                // The argument goes through Path.GetExtension, so a file name and a dotted
                // extension both work. A bare "pdf", however, reduces to the empty extension and
                // returns the type cached for Default.
                ext = Path.GetExtension(ext);
                if (typeMap.TryGetValue(ext, out string s)) return s;
                AddIcon(ext);
                return typeMap[ext];
            }
        }

        public int GetFolderIconIndex(int iconIndex)
        {
            // Only keys 0 to 25 exist; any other key throws KeyNotFoundException.
            return folderIconMap[iconIndex];
        }

        public bool Contains(string ext)
        {
            using (TimedLock.Lock(thisLock))
            {
                ext = Path.GetExtension(ext);
                return iconMap.ContainsKey(ext);
            }
        }

        public int IndexOf(string ext)
        {
            using (TimedLock.Lock(thisLock))
            {
                ext = Path.GetExtension(ext);
                if (iconMap.TryGetValue(ext, out int i)) return i;
                // Unlike AddIcon, this does not fetch an unknown extension from the shell; it just
                // returns the generic Default index.
                return Default;
            }
        }

        private static Stream GetIcon(string iconName)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "PELDEBEX.Library.UI.Icon.Icons32." + iconName
            );
        }

        private int AddImage(string iconName)
        {
            return imageList.Images.Add(new Bitmap(GetIcon(iconName)), Color.Transparent);
        }

        private void AddImages()
        {
            AddFolderImages();

            Default = AddImage("files.ico");
            // Mapping the empty extension to Default gives extension-less files the generic icon
            // without a shell call.
            AddExt(Default, "");
            Folder = AddImage("allfolderok.ico");
            FolderOpen = AddImage("allfolder.ico");
            Tick = AddImage("misc.ok.ico");
            TickBlue = AddImage("misc.ok2.ico");
            Dirty = AddImage("misc.error.ico");
            TickDirty = AddImage("misc.error.green.ico");
            TickBlueDirty = AddImage("misc.error.blue.ico");
            ProjectDefaultCategory = AddImage("project.ico");
        }

        private void AddFolderImages()
        {
            Depot = AddImage("import.ico");
            // These are added before any other image, so each key from 0 to 25 equals its own
            // image index.
            folderIconMap[0] = Depot;
            for (var i = 1; i <= 25; i++)
            {
                var sIcon = "iaopenfolderpointred" + i.ToString() + ".ico";
                folderIconMap[i] = AddImage(sIcon);
            }
        }
    }
}
