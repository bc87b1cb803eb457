/*
 * Loads a fixed set of embedded icon resources into one shared 32×32 image list the first time the
 * class is used. Each icon's position in that list is exposed through a public static int field.
 * The static constructor configures the list and then calls AddImages, which calls AddImage once
 * per field in a fixed order, so each field holds the index the list returned at that moment.
 * Callers can bind the list to controls and use the fields as image indexes, or fetch a single
 * image through GetIcon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Microsoft.Extensions.Logging;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Icon
{
    public class Control32IconList
    {
        private static readonly ILogger logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>ImageList</summary>
        public static readonly ImageList ImageList;

        /// <summary>
        /// Indexes follow the order of AddImages, starting at zero: CategoryRoot is 0, Contact 1,
        /// Company 2, and so on up to Content at 42. This holds because each AddImage call that
        /// returns adds exactly one image.
        /// </summary>
        public static int CategoryRoot, Contact, Company, Roster, Gathering, Project, Email, Scan;
        public static int DayView, MonthView, WeekView, WorkWeekView, Opportunity, Task, Estimate, Invoice, Waybill, Ticket, TicketReply, Note, Attachment;
        public static int Phone, SavedSearch, SMS, Internet, NavigationPane;
        public static int Desktop, Documents, ThisPC, Depot, MyFiles;
        public static int Refresh, ExplorerUp, ExplorerBack, ExplorerForward;
        // view menu
        public static int ExtraLargeIcon, LargeIcon, MediumIcon, SmallIcon, List, Detail, Tiles, Content;

        static Control32IconList()
        {
            ImageList = new ImageList();
            ImageList.ImageSize = new Size(32, 32);
            ImageList.ColorDepth = ColorDepth.Depth24Bit;
            ImageList.TransparentColor = Color.Transparent;

            AddImages();
        }

        public static Stream GetIcon(string iconName)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "PELDEBEX.Library.UI.Icon.Icons32." + iconName
            );
        }

        public static System.Drawing.Image GetIcon(int index)
        {
            // Valid indexes run from 0 to Count - 1; anything else raises ApplicationException
            // rather than the collection's own out-of-range exception.
            if (index<0 || index>=ImageList.Images.Count) throw new ApplicationException("Index out of range.");
            return ImageList.Images[index];
        }

        private static int AddImage(string iconName)
        {
            try
            {
                // The image list scales each image to its 32×32 size. A name that is not an
                // embedded resource yields no stream, so the Bitmap constructor fails and control
                // lands in the catch below.
                return ImageList.Images.Add(new Bitmap(GetIcon(iconName)), System.Drawing.Color.Transparent);
            }
            catch (Exception ex)
            {
                logger.LogError(ex, @"Control32IconList.AddImage()");
                // The fallback image keeps the list dense, so the returned index still points at
                // an image and later indexes stay in sequence. If the fallback resource fails too,
                // the exception escapes the static constructor and the type cannot be initialized.
                return ImageList.Images.Add(new Bitmap(GetIcon("iaexclamation.ico")), System.Drawing.Color.Transparent);
            }
        }

        private static void AddImages()
        {
            CategoryRoot = AddImage("iafolders.ico");
            Contact = AddImage("contact.ico");
            Company = AddImage("company.ico");
            Roster = AddImage("roster.ico");
            Gathering = AddImage("circleofpeople.ico");
            Project = AddImage("project.ico");
            Email = AddImage("iafolderenvelope.ico");
            Scan = AddImage("iasheetlightening.ico");
            DayView = AddImage("iadayview.ico");
            MonthView = AddImage("iamonth.ico");
            WeekView = AddImage("iaweekleft.ico");
            WorkWeekView = AddImage("iaweekmiddle.ico");
            Opportunity = AddImage("iatarget.ico");
            Task = AddImage("iatarget2.ico");
            Estimate = AddImage("iacalculator.ico");
            Invoice = AddImage("iacalculator2.ico");
            Waybill = AddImage("iatruck2.ico");
            Ticket = AddImage("ticketview.ico");
            TicketReply = AddImage("iaflag3.ico");
            Note = AddImage("iadiary.ico");
            Attachment = AddImage("iasheethanging.ico");
            // Web
            Phone = AddImage("phone.ico");
            SavedSearch = AddImage("iaopenfolder.ico");
            // The same resource can be added more than once: SMS and Ticket both load
            // ticketview.ico, yet each call adds a separate copy with its own index.
            SMS = AddImage("ticketview.ico");
            Internet = AddImage("iaworldpage.ico");
            NavigationPane = AddImage("iabookpencil.ico");
            // MyPC
            Desktop = AddImage("iapresentation.ico");
            Documents = AddImage("iadocuments3.ico");
            ThisPC = AddImage("iaplease_wait.ico");
            Depot = AddImage("idwarehouse2.ico");
            MyFiles = AddImage("iaopenfolder.ico");

            Refresh = AddImage("iareload.ico");

            ExplorerUp = AddImage("iaarrowup2.ico");
            ExplorerBack = AddImage("iaarrowleft2.ico");
            ExplorerForward = AddImage("iaarrowright2.ico");
            // All eight view-menu entries load the same icon, so they look alike but hold distinct
            // indexes 35 to 42.
            ExtraLargeIcon = AddImage("iabook.ico");
            LargeIcon = AddImage("iabook.ico");
            MediumIcon = AddImage("iabook.ico");
            SmallIcon = AddImage("iabook.ico");
            List = AddImage("iabook.ico");
            Detail = AddImage("iabook.ico");
            Tiles = AddImage("iabook.ico");
            Content = AddImage("iabook.ico");
        }
    }
}
