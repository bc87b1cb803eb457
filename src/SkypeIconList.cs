/*
 * Loads seven presence-status icons from embedded resources into a shared 16×16 image list the
 * first time the class is used, and stores each icon's index in a public static field. AddImages
 * fixes the order, so Away is 0 and Unavailable is 6.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace PELDEBEX.Client.Icon
{
    public class SkypeIconList
    {
        public static System.Windows.Forms.ImageList ImageList;
        public static int Away, DoNotDisturb, Invisible, Offline, Online, SkypeMe, Unavailable;

        static SkypeIconList()
        {
            ImageList = new ImageList();
            ImageList.ImageSize = new Size(16, 16);
            ImageList.ColorDepth = ColorDepth.Depth24Bit;
            ImageList.TransparentColor = Color.Transparent;

            AddImages();
        }

        public static Stream getIcon(string iconName)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "PELDEBEX.UI.Skype.Icon.Icons16." + iconName
            );
        }

        public static System.Drawing.Image getIcon(int index)
        {
            if (index < 0 || index >= ImageList.Images.Count) throw new ApplicationException("Index out of range.");
            return ImageList.Images[index];
        }

        private static int addImage(string iconName)
        {
            // There is no fallback icon here: a resource that cannot be loaded makes the static
            // constructor throw, and the type cannot be used afterwards.
            return ImageList.Images.Add(new Bitmap(getIcon(iconName)), System.Drawing.Color.Transparent);
        }

        private static void AddImages()
        {
            Away = addImage("away.ico");
            DoNotDisturb = addImage("donotdisturb.ico");
            Invisible = addImage("invisible.ico");
            Offline = addImage("offline.ico");
            Online = addImage("online.ico");
            SkypeMe = addImage("skypeme.ico");
            // The Unavailable status is shown with the unknown.ico resource.
            Unavailable = addImage("unknown.ico");
        }
    }
}
