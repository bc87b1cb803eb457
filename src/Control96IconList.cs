/*
 * Builds a shared 96×96 image list of four embedded icons the first time the class is used, and
 * stores each icon's list index in a public static field. The static constructor sizes the list
 * and calls AddImages, which adds the icons in a fixed order: Category is 0, Company 1, Contact 2
 * and Project 3.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime;

using Microsoft.Extensions.Logging;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Icon
{
    public class Control96IconList
    {
        private static readonly ILogger logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        public static ImageList ImageList;
        public static int Category, Company, Contact, Project;
        
        static Control96IconList()
        {
            ImageList = new ImageList();
            ImageList.ImageSize = new Size(96, 96);
            ImageList.ColorDepth = ColorDepth.Depth24Bit;
            ImageList.TransparentColor = Color.Transparent;

            AddImages();
        }

        public static Stream GetIcon(string iconName)
        {
            // Icons come from the same Icons32 resource folder as the 32-pixel list. The image
            // list scales them up to 96×96 when they are added.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "PELDEBEX.Library.UI.Icon.Icons32." + iconName
            );
        }

        public static Image GetIcon(int index)
        {
            if (index<0 || index>=ImageList.Images.Count) throw new ApplicationException("Index out of range.");
            return ImageList.Images[index];
        }

        private static int AddImage(string iconName)
        {
            try
            {
                return ImageList.Images.Add(new Bitmap(GetIcon(iconName)), System.Drawing.Color.Transparent);
            } 
            catch(Exception ex)
            {
                logger.LogError(ex, @"Control96IconList.AddImage()");

                // The message box blocks the thread that triggered type initialization until it is
                // dismissed. The fallback icon then takes the failed slot, so later indexes keep
                // their order.
                MessageBox.Show("Control96IconList.AddImage caught error: " + iconName);
                return ImageList.Images.Add(new Bitmap(GetIcon("iaexclamation.ico")), System.Drawing.Color.Transparent);
            }
        }

        private static void AddImages()
        {
            Category = AddImage("iafolders.ico");
            Company = AddImage("idglobe2.ico");
            Contact = AddImage("contact.ico");
            Project = AddImage("project.ico");
        }
    }
}
