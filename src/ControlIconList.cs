/*
 * Loads icon images embedded in the executing assembly into one shared 16x16, 24-bit ImageList and
 * publishes each image's position in that list as a static int, so controls pick icons by index
 * instead of by file. Everything is built once, in the static constructor: every load goes through
 * AddImageFromIconAssembly, which appends exactly one image (the requested one, or a red status
 * image on failure) and returns its index, so positions follow the order of the assignments. After
 * the named icons come numbered sets for project types, statuses and priorities, stored in maps
 * from an id to a list index and read through the lookup methods, which fall back to the plain
 * project icons for unknown ids. Three smaller image lists are then filled from the main list, and
 * they depend on the numbered sets already being loaded.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Icon
{
#pragma warning disable CS1591

    /// <summary>
    /// This is the icon list that is used by all the controls.
    /// When a new control is introduced, this may need to be updated
    /// with the next icon.
    /// </summary>
    public static class ControlIconList
    {
        #region Initialization
        /// <summary>
        /// Created inside a static field initializer, so GetCurrentMethod reports the type
        /// initializer and DeclaringType yields this class as the logger's category.
        /// </summary>
        private static readonly ILogger Logger = PELDEBEX.Utils.Common.AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Every public int below is a position in this list. Removing an image from it after
        /// startup would shift every later position and leave those fields pointing at the wrong
        /// picture; only appending keeps them valid. Images added here are drawn at 16x16 whatever
        /// their source size.
        /// </summary>
        public static ImageList ImageList = new ImageList() { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth24Bit, TransparentColor = Color.Transparent };

        /// <summary>
        /// Maps a project type id (1 to 25) to the list index of its image for items the user does
        /// not own. It is filled in the same loop as ProjectTypeIDIcon, so both always hold the
        /// same keys.
        /// </summary>
        private static readonly IDictionary<int, int> SharedProjectTypeIDIcon = new Dictionary<int, int>();
        /// <summary>
        /// Same keys as the shared map but pointing at a second, separately appended copy of each
        /// project type image, used when the caller is the owner.
        /// </summary>
        private static readonly IDictionary<int, int> ProjectTypeIDIcon = new Dictionary<int, int>();
        /// <summary>
        /// Maps status ids 1 to 25 to list indexes. Only the static constructor adds to it, so its
        /// count is 25 once the class is initialised.
        /// </summary>
        private static readonly IDictionary<int, int> ProjectStatusIDIcon = new Dictionary<int, int>();
        /// <summary>
        /// Built from the same status image files as ProjectStatusIDIcon but holds its own appended
        /// copies, so its indexes differ from the status map's.
        /// </summary>
        private static readonly IDictionary<int, int> ProjectPriorityIDIcon = new Dictionary<int, int>();

        /// <summary>
        /// Each of these fields is assigned by the static constructor to the index that
        /// AddImageFromIconAssembly returned. A field the constructor does not assign keeps the
        /// default 0, which is the index of the first image added there.
        /// </summary>
        public static int Dashboard;
        public static int DashboardFull;
        public static int Category;
        public static int CategoryNode;
        public static int CategoryNodeOpen;
        public static int Company;
        public static int CompanyLocal;
        public static int CompanyPurchased;
        public static int SharedCompany;
        public static int SharedCompanyPurchased;
        public static int Contact;
        public static int ContactLocal;
        public static int ContactPurchased;
        public static int ContactProhibited;
        public static int SharedContact;
        public static int SharedContactPurchased;
        public static int SharedContactProhibited;
        public static int Project;
        public static int ProjectShare;
        public static int ProjectTicket;
        public static int User;
        public static int Group;
        public static int UserSystemNode;
        public static int Copy;
        public static int Cut;
        public static int NewItem;
        public static int Edit;
        public static int EditItem;
        public static int Remove;
        public static int RemoveBlack;
        public static int RemoveSpam;
        public static int Paste;
        public static int Save;
        public static int Play;
        public static int Pause;
        public static int File;
        public static int Open;
        public static int FindEntity;
        public static int Link;
        public static int Clear;
        public static int PinnedItem;
        public static int Settings;
        public static int PhoneCall;
        public static int Recording;
        public static int Email;
        public static int BulkEmail;
        public static int Fax;
        public static int Document;
        public static int Scan;
        public static int Appointment;
        public static int PostureDoc;
        public static int Map;
        public static int BusinessCard;
        public static int DownloadManager;
        public static int ConsoleViewer;
        public static int Preferences;
        public static int Profile;
        public static int FiveD;
        public static int NewItems;
        public static int Search;
        public static int SearchAdvanced;
        public static int SearchConfig;
        public static int SearchSaved;
        public static int LookAndFeel;
        public static int SpeedTest;
        public static int BulkEmailTags;
        public static int WelcomePage;
        public static int Report;
        public static int OutlookInbox;
        public static int OutlookSentFolder;
        public static int Calendar;
        public static int Note;
        public static int Roster;
        public static int AddToRoster;
        public static int Gathering;
        public static int Online;
        public static int Offline;
        public static int Explorer;
        public static int MoveUp;
        public static int MoveDown;
        public static int Refresh;
        public static int NavigationPane;
        public static int CallIncoming;
        public static int CallOutgoing;
        public static int CallIncomingComment;
        public static int CallOutgoingComment;
        public static int CallIncomingRecording;
        public static int CallOutgoingRecording;
        public static int CallIncomingRecordingComment;
        public static int CallOutgoingRecordingComment;
        public static int EmailIncoming;
        public static int EmailOutgoing;
        public static int EmailIncomingComment;
        public static int EmailOutgoingComment;
        public static int FaxHeader;
        public static int FaxIncoming;
        public static int FaxOutgoing;
        public static int FaxIncomingComment;
        public static int FaxOutgoingComment;
        public static int Success;
        public static int Failed;
        public static int Warning;
        public static int Attachment;
        public static int EmailHeader;
        public static int AttachmentHeader;
        public static int Reply;
        public static int ReplyAll;
        public static int Unreplied;
        public static int Forward;
        public static int Send;
        public static int ImportanceHigh;
        public static int ImportanceLow;
        public static int Known;
        public static int Unknown;
        public static int KnownUnknown;
        public static int Incoming;
        public static int Outgoing;
        public static int IncomingOutgoing;
        public static int Plus;
        public static int Minus;
        public static int History;
        public static int Star;
        public static int Date;
        public static int MeetingList;
        public static int AppointmentList;
        public static int MeetingComment;
        public static int CalendarComment;
        public static int CalendarShare;
        public static int CalendarSync;
        public static int NoteComment;
        public static int ScanComment;
        public static int BusinessCardComment;
        public static int Desktop;
        public static int Documents;
        public static int ThisPC;
        public static int Depot;
        public static int ExplorerUp;
        public static int FileExplorerUpGray;
        public static int ExplorerBack;
        public static int FileExplorerBackGray;
        public static int ExplorerForward;
        public static int Folder;
        public static int FolderOpen;
        public static int FolderNew;
        public static int PhoneCallList;
        public static int VoicemailList;
        public static int RecordingComment;
        public static int PhoneCallComment;
        public static int VoicemailComment;
        public static int Internet;
        public static int Location;
        public static int Reconnect;
        public static int Help;
        public static int View;
        public static int Clipboard;
        public static int Skype;
        public static int SkypeCall;
        public static int SkypeIM;
        public static int Comment;
        public static int Memo;
        public static int Audio;
        public static int DepotFolder;
        public static int Signature;
        public static int Print;
        public static int NewUpload;
        public static int ViewDocument;
        public static int EditDocument;
        public static int Revert;
        public static int Diff;
        public static int CopyLocal;
        public static int Rename;
        public static int Delete;
        public static int CheckIn;
        public static int CheckOut;
        public static int VersionHistory;
        public static int Zip;
        public static int Adobe;
        public static int ContactSync;
        public static int EmailSync;
        public static int Address;
        public static int MyFiles;
        public static int Main;
        public static int CategorySharing;
        public static int PhoneExtension;
        public static int Show;
        public static int Summary;
        public static int CustomFields;
        public static int DesktopNotifications;
        public static int Template;
        public static int Filter;
        public static int Event;
        public static int Administration;
        public static int Assign;
        public static int Checkmark;
        public static int Task;
        public static int WordPressSync;
        public static int StatusBlack;
        public static int StatusBlue;
        public static int StatusBrown;
        public static int StatusGreen;
        public static int StatusOrange;
        public static int StatusPink;
        public static int StatusPurple;
        public static int StatusRed;
        public static int StatusTeal;
        public static int StatusWhite;
        public static int StatusYellow;
        public static int Opportunity;
        public static int Quote;
        public static int Sales;
        public static int Reminder;
        public static int OpportunityBoth;
        public static int Dot;
        public static int AllView;
        public static int Details;
        public static int Excel;
        public static int Preview;
        public static int Process;
        public static int Accounting;
        public static int Invoice;
        public static int Estimate;
        public static int PurchaseOrder;
        public static int Chart;
        public static int Sync;
        public static int Waybill;
        public static int Ticket;
        public static int SMS;
        public static int SMSWithUnRead;
        public static int TicketReply;
        public static int Currency;
        public static int Tax;
        public static int Transparent;
        public static int ColumnChooser;
        public static int BirthdayAlarm;
        public static int ExtraLargeIcon;
        public static int LargeIcon;
        public static int MediumIcon;
        public static int SmallIcon;
        public static int List;
        public static int Detail;
        public static int Tiles;
        public static int Content;

        /// <summary>
        /// Builds the manifest resource name by putting "Icon.Resources." in front of the file
        /// name, so "Copy.png" is looked up as "Icon.Resources.Copy.png". It returns null if the
        /// assembly has no resource with that exact name. The caller receives a fresh stream and
        /// decides how long to keep it.
        /// </summary>
        public static Stream GetIcon(string iconName)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream("Icon.Resources." + iconName);
        }

        /// <summary>
        /// Looks up an image by an index taken from one of the fields above. Any index below 0 or
        /// at or past the current image count is rejected with an ApplicationException instead of
        /// the collection's own out-of-range error. For example, with 400 images, index 400 throws
        /// and 399 returns the last image.
        /// </summary>
        public static Image GetIcon(int index)
        {
            if (index < 0 || index >= ImageList.Images.Count)
            {
                throw new ApplicationException("Icon list does not include given index.");
            }

            return ImageList.Images[index];
        }

        /// <summary>
        /// Appends one image and returns its position, which the static constructor stores in a
        /// field. A missing resource makes GetIcon return null, and the Bitmap constructor then
        /// throws. Like any other load error, this is caught here.
        /// </summary>
        private static int AddImageFromIconAssembly(string iconName)
        {
            try
            {
                return ImageList.Images.Add(new Bitmap(GetIcon(iconName)), Color.Transparent);
            }
            catch (Exception ex)
            {
                // The failure is both logged and shown to the user. The message box is modal, so
                // the static constructor stops at this point until it is closed, once for each
                // image that fails to load.
                Logger.LogError(ex, "Could not load image {Icon}.", iconName);
                MessageBox.Show("Could not load image for icon: " + iconName);
                // The substitute is read from the resource again instead of reusing the StatusRed
                // field, because that field is only assigned later in the constructor. This keeps
                // a failed load to exactly one appended image, so later indexes still follow in
                // order. If this second load also throws, the exception leaves the static
                // constructor.
                return ImageList.Images.Add(new Bitmap(GetIcon("StatusRed.png")), Color.Transparent);
            }
        }

        /// <summary>
        /// Reports the shared map's size, which matches the owner map because both are filled
        /// together. After initialisation this is 25, the upper bound the task and calendar list
        /// builders loop to.
        /// </summary>
        public static int ProjectTypeIconCount
        {
            get
            {
                return SharedProjectTypeIDIcon.Count;
            }
        }

        /// <summary>
        /// Count of status entries, 25 after the constructor has run.
        /// </summary>
        public static int ProjectStatusIconCount
        {
            get
            {
                return ProjectStatusIDIcon.Count;
            }
        }

        /// <summary>
        /// Count of priority entries, filled by its own loop, so it stays independent of the status
        /// count even though both read the same files.
        /// </summary>
        public static int ProjectPriorityIconCount
        {
            get
            {
                return ProjectPriorityIDIcon.Count;
            }
        }

        /// <summary>
        /// Runs once, before the first use of the class, after the field initializers have created
        /// ImageList, the maps and the calendar lock object. The first assignment receives index 0
        /// and each later one the next index. Inserting a line here shifts every index after it,
        /// but callers are unaffected because they read the fields rather than fixed numbers.
        /// </summary>
        static ControlIconList()
        {
            // icons are 16x16 with 24bit depth and a transparent background

            Category = AddImageFromIconAssembly("Category.png");
            // Each call appends a new image even when the same file was loaded before, so two
            // fields never share an index.
            CategoryNode = AddImageFromIconAssembly("CategoryNode.png");
            CategoryNodeOpen = AddImageFromIconAssembly("CategoryNodeOpen.png");
            Company = AddImageFromIconAssembly("Company.png");
            CompanyLocal = AddImageFromIconAssembly("CompanyLocal.png");
            Contact = AddImageFromIconAssembly("Contact.png");
            ContactLocal = AddImageFromIconAssembly("ContactLocal.png");
            Project = AddImageFromIconAssembly("Project.png");
            ProjectShare = AddImageFromIconAssembly("ProjectShare.png");
            ProjectTicket = AddImageFromIconAssembly("ProjectTicket.png");
            User = AddImageFromIconAssembly("User.png");
            Group = AddImageFromIconAssembly("Group.png");
            UserSystemNode = AddImageFromIconAssembly("UserSystemNode.png");
            Copy = AddImageFromIconAssembly("Copy.png");
            Cut = AddImageFromIconAssembly("Cut.png");
            NewItem = AddImageFromIconAssembly("NewItem.png");
            Edit = AddImageFromIconAssembly("Edit.png");
            EditItem = AddImageFromIconAssembly("EditItem.png");
            Clear = AddImageFromIconAssembly("Clear.png");
            PinnedItem = AddImageFromIconAssembly("PinnedItem.png");
            Settings = AddImageFromIconAssembly("Settings.png");
            // Delete.png is loaded here for Remove and again further down for Delete, giving two
            // separate list entries with the same picture.
            Remove = AddImageFromIconAssembly("Delete.png");
            RemoveBlack = AddImageFromIconAssembly("RemoveBlack.png");
            RemoveSpam = AddImageFromIconAssembly("RemoveSpam.png");
            Paste = AddImageFromIconAssembly("Paste.png");
            Save = AddImageFromIconAssembly("Save.png");
            Play = AddImageFromIconAssembly("Play.png");
            Pause = AddImageFromIconAssembly("Pause.png");
            File = AddImageFromIconAssembly("File.png");
            Open = AddImageFromIconAssembly("Open.png");
            FindEntity = AddImageFromIconAssembly("FindEntity.png");
            // View is filled from Find.png. The field name and the resource name need not match,
            // so the resource string decides what is shown.
            View = AddImageFromIconAssembly("Find.png");
            Link = AddImageFromIconAssembly("Link.png");
            PhoneCall = AddImageFromIconAssembly("PhoneCall.png");
            Recording = AddImageFromIconAssembly("VoiceRecording.png");
            Email = AddImageFromIconAssembly("Email.png");
            BulkEmail = AddImageFromIconAssembly("BulkEmail.png");
            Fax = AddImageFromIconAssembly("Fax.png");
            Document = AddImageFromIconAssembly("Document.png");
            Scan = AddImageFromIconAssembly("Scan.png");
            Appointment = AddImageFromIconAssembly("Appointment.png");
            Note = AddImageFromIconAssembly("Notes.png");
            Roster = AddImageFromIconAssembly("Rostering.png");
            AddToRoster = AddImageFromIconAssembly("AddToRoster.png");
            Gathering = AddImageFromIconAssembly("Gathering.png");
            Map = AddImageFromIconAssembly("Map.png");
            BusinessCard = AddImageFromIconAssembly("BusinessCard.png");
            DownloadManager = AddImageFromIconAssembly("DownloadManager.png");
            ConsoleViewer = AddImageFromIconAssembly("ConsoleViewer.png");
            Preferences = AddImageFromIconAssembly("Preferences.png");
            Profile = AddImageFromIconAssembly("Profile.png");
            FiveD = AddImageFromIconAssembly("5DAdvanced.png");
            NewItems = AddImageFromIconAssembly("NewItems.png");
            Search = AddImageFromIconAssembly("Magnify.png");
            SearchAdvanced = AddImageFromIconAssembly("MagnifyAdvanced.png");
            SearchConfig = AddImageFromIconAssembly("MagnifyConfig.png");
            SearchSaved = AddImageFromIconAssembly("MagnifySaved.png");
            LookAndFeel = AddImageFromIconAssembly("LookAndFeel.png");
            SpeedTest = AddImageFromIconAssembly("Speedometer.png");
            BulkEmailTags = AddImageFromIconAssembly("BulkEmailTags.png");
            // WelcomePage uses Dashboard.png. The Dashboard field loads the same file again later,
            // so the two have different indexes.
            WelcomePage = AddImageFromIconAssembly("Dashboard.png");
            Report = AddImageFromIconAssembly("Chart.png");
            OutlookInbox = AddImageFromIconAssembly("OutlookInbox.png");
            OutlookSentFolder = AddImageFromIconAssembly("OutlookSentFolder.png");
            // Calendar reuses the Appointment.png file loaded earlier for Appointment, as a
            // separate entry.
            Calendar = AddImageFromIconAssembly("Appointment.png");
            Online = AddImageFromIconAssembly("Online.png");
            Offline = AddImageFromIconAssembly("Offline.png");
            MoveUp = AddImageFromIconAssembly("MoveUp.png");
            MoveDown = AddImageFromIconAssembly("MoveDown.png");
            Explorer = AddImageFromIconAssembly("Explorer.png");
            Refresh = AddImageFromIconAssembly("Refresh.png");
            NavigationPane = AddImageFromIconAssembly("NavigationPane.png");
            CallIncoming = AddImageFromIconAssembly("CallIncoming.png");
            CallOutgoing = AddImageFromIconAssembly("CallOutgoing.png");
            CallIncomingComment = AddImageFromIconAssembly("CallIncomingComment.png");
            CallOutgoingComment = AddImageFromIconAssembly("CallOutgoingComment.png");
            CallIncomingRecording = AddImageFromIconAssembly("CallIncomingRecording.png");
            CallOutgoingRecording = AddImageFromIconAssembly("CallOutgoingRecording.png");
            CallIncomingRecordingComment = AddImageFromIconAssembly("CallIncomingRecordingComment.png");
            CallOutgoingRecordingComment = AddImageFromIconAssembly("CallOutgoingRecordingComment.png");
            EmailIncoming = AddImageFromIconAssembly("EmailIncoming.png");
            EmailOutgoing = AddImageFromIconAssembly("EmailOutgoing.png");
            EmailIncomingComment = AddImageFromIconAssembly("EmailIncomingComment.png");
            EmailOutgoingComment = AddImageFromIconAssembly("EmailOutgoingComment.png");
            Attachment = AddImageFromIconAssembly("Attachment.png");
            EmailHeader = AddImageFromIconAssembly("EmailHeader.png");
            AttachmentHeader = AddImageFromIconAssembly("AttachmentHeader.png");
            Reply = AddImageFromIconAssembly("Reply.png");
            ReplyAll = AddImageFromIconAssembly("ReplyAll.png");
            Unreplied = AddImageFromIconAssembly("Unreplied.png");
            Forward = AddImageFromIconAssembly("Forward.png");
            Send = AddImageFromIconAssembly("Send.png");
            ImportanceHigh = AddImageFromIconAssembly("Important.png");
            ImportanceLow = AddImageFromIconAssembly("NotImportant.png");
            FaxIncoming = AddImageFromIconAssembly("FaxIncoming.png");
            FaxOutgoing = AddImageFromIconAssembly("FaxOutgoing.png");
            FaxIncomingComment = AddImageFromIconAssembly("FaxIncomingComment.png");
            FaxOutgoingComment = AddImageFromIconAssembly("FaxOutgoingComment.png");
            Success = AddImageFromIconAssembly("Success.png");
            Failed = AddImageFromIconAssembly("Failed.png");
            Warning = AddImageFromIconAssembly("Warning.png");
            Known = AddImageFromIconAssembly("Person.png");
            Unknown = AddImageFromIconAssembly("NoPerson.png");
            KnownUnknown = AddImageFromIconAssembly("PersonNoPerson.png");
            Incoming = AddImageFromIconAssembly("Incoming.png");
            Outgoing = AddImageFromIconAssembly("Outgoing.png");
            IncomingOutgoing = AddImageFromIconAssembly("IncomingOutgoing.png");
            Plus = AddImageFromIconAssembly("Plus.png");
            Minus = AddImageFromIconAssembly("Minus.png");
            History = AddImageFromIconAssembly("History.png");
            Star = AddImageFromIconAssembly("Star.png");
            Date = AddImageFromIconAssembly("Date.png");
            MeetingList = AddImageFromIconAssembly("MeetingList.png");
            AppointmentList = AddImageFromIconAssembly("AppointmentList.png");
            MeetingComment = AddImageFromIconAssembly("MeetingComment.png");
            CalendarComment = AddImageFromIconAssembly("CalendarComment.png");
            ScanComment = AddImageFromIconAssembly("ScanComment.png");
            BusinessCardComment = AddImageFromIconAssembly("BusinessCardComment.png");
            Desktop = AddImageFromIconAssembly("Desktop.png");
            Documents = AddImageFromIconAssembly("Documents.png");
            ThisPC = AddImageFromIconAssembly("ThisPC.png");
            Depot = AddImageFromIconAssembly("Depot.png");
            ExplorerUp = AddImageFromIconAssembly("ExplorerUp.png");
            ExplorerBack = AddImageFromIconAssembly("ExplorerBack.png");
            ExplorerForward = AddImageFromIconAssembly("ExplorerForward.png");
            Folder = AddImageFromIconAssembly("Folder.png");
            FolderOpen = AddImageFromIconAssembly("FolderOpen.png");
            FolderNew = AddImageFromIconAssembly("FolderNew.png");
            PhoneCallList = AddImageFromIconAssembly("PhoneCallList.png");
            VoicemailList = AddImageFromIconAssembly("VoicemailList.png");
            PhoneCallComment = AddImageFromIconAssembly("PhoneCallComment.png");
            VoicemailComment = AddImageFromIconAssembly("VoicemailComment.png");
            RecordingComment = AddImageFromIconAssembly("RecordingComment.png");
            Help = AddImageFromIconAssembly("Help.png");
            // GIF, like the JPG used for Waybill further down, goes through the same Bitmap
            // decoding as PNG and ends up at the list's 16x16 size.
            Internet = AddImageFromIconAssembly("Web.gif");
            Reconnect = AddImageFromIconAssembly("Reconnect.png");
            Clipboard = AddImageFromIconAssembly("Clipboard.png");
            Skype = AddImageFromIconAssembly("Skype.png");
            SkypeCall = AddImageFromIconAssembly("SkypeCall.png");
            SkypeIM = AddImageFromIconAssembly("SkypeIM.png");
            Comment = AddImageFromIconAssembly("Comment.png");
            Memo = AddImageFromIconAssembly("Memo.png");
            Audio = AddImageFromIconAssembly("Audio.png");
            DepotFolder = AddImageFromIconAssembly("DepotFolder.png");
            Signature = AddImageFromIconAssembly("Signature.png");
            Print = AddImageFromIconAssembly("Print.png");
            NewUpload = AddImageFromIconAssembly("NewUpload.png");
            ViewDocument = AddImageFromIconAssembly("ViewDocument.png");
            Revert = AddImageFromIconAssembly("Revert.png");
            Diff = AddImageFromIconAssembly("Diff.png");
            CopyLocal = AddImageFromIconAssembly("CopyLocal.png");
            Rename = AddImageFromIconAssembly("Rename.png");
            Delete = AddImageFromIconAssembly("Delete.png");
            CheckIn = AddImageFromIconAssembly("CheckIn.png");
            CheckOut = AddImageFromIconAssembly("CheckOut.png");
            VersionHistory = AddImageFromIconAssembly("VersionHistory.png");
            Zip = AddImageFromIconAssembly("File_MIME_Zip.png");
            Adobe = AddImageFromIconAssembly("Adobe-PDF-Reader-icon.png");
            ContactSync = AddImageFromIconAssembly("ContactSync.png");
            EmailSync = AddImageFromIconAssembly("EmailSync.png");
            Show = AddImageFromIconAssembly("Helgon.png");
            Address = AddImageFromIconAssembly("Address.gif");
            Dashboard = AddImageFromIconAssembly("Dashboard.png");
            DashboardFull = AddImageFromIconAssembly("DashboardFull.png");
            MyFiles = AddImageFromIconAssembly("MyFiles.png");
            SharedContact = AddImageFromIconAssembly("SharedContact.png");
            SharedCompany = AddImageFromIconAssembly("SharedCompany.png");
            CompanyPurchased = AddImageFromIconAssembly("CompanyPurchased.png");
            ContactPurchased = AddImageFromIconAssembly("ContactPurchased.png");
            ContactProhibited = AddImageFromIconAssembly("ContactProhibited.png");
            SharedCompanyPurchased = AddImageFromIconAssembly("SharedCompanyPurchased.png");
            SharedContactPurchased = AddImageFromIconAssembly("SharedContactPurchased.png");
            SharedContactProhibited = AddImageFromIconAssembly("SharedContactProhibited.png");
            Main = AddImageFromIconAssembly("Main.png");
            // CategorySharing loads Group.png again rather than reusing the Group index.
            CategorySharing = AddImageFromIconAssembly("Group.png");
            PhoneExtension = AddImageFromIconAssembly("PhoneExtension.png");
            CustomFields = AddImageFromIconAssembly("CustomFields.png");
            Summary = AddImageFromIconAssembly("Summary.png");
            DesktopNotifications = AddImageFromIconAssembly("DesktopNotifications.png");
            CalendarShare = AddImageFromIconAssembly("CalendarShare.png");
            CalendarSync = AddImageFromIconAssembly("CalendarSync.png");
            Template = AddImageFromIconAssembly("Template.png");
            Administration = AddImageFromIconAssembly("Config.png");
            PostureDoc = AddImageFromIconAssembly("PostureDoc.png");
            Assign = AddImageFromIconAssembly("Assign.png");
            Checkmark = AddImageFromIconAssembly("Checkmark.png");
            Task = AddImageFromIconAssembly("Task.png");
            WordPressSync = AddImageFromIconAssembly("WordPressSync.png");
            StatusBlack = AddImageFromIconAssembly("StatusBlack.png");
            StatusBlue = AddImageFromIconAssembly("StatusBlue.png");
            StatusBrown = AddImageFromIconAssembly("StatusBrown.png");
            StatusGreen = AddImageFromIconAssembly("StatusGreen.png");
            StatusOrange = AddImageFromIconAssembly("StatusOrange.png");
            StatusPink = AddImageFromIconAssembly("StatusPink.png");
            StatusPurple = AddImageFromIconAssembly("StatusPurple.png");
            // StatusRed is also the file used by the failure fallback in AddImageFromIconAssembly,
            // so images substituted for failed loads look like this entry.
            StatusRed = AddImageFromIconAssembly("StatusRed.png");
            StatusTeal = AddImageFromIconAssembly("StatusTeal.png");
            StatusWhite = AddImageFromIconAssembly("StatusWhite.png");
            StatusYellow = AddImageFromIconAssembly("StatusYellow.png");
            Opportunity = AddImageFromIconAssembly("Opportunity.png");
            OpportunityBoth = AddImageFromIconAssembly("OpportunityBoth.png");
            Quote = AddImageFromIconAssembly("Quote.png");
            Sales = AddImageFromIconAssembly("Sales.png");
            Reminder = AddImageFromIconAssembly("Reminder.png");
            Filter = AddImageFromIconAssembly("Filter.png");
            Event = AddImageFromIconAssembly("Event.png");
            Dot = AddImageFromIconAssembly("Dot.png");
            AllView = AddImageFromIconAssembly("AllView.png");
            Details = AddImageFromIconAssembly("Details.png");
            Excel = AddImageFromIconAssembly("Excel.png");
            Preview = AddImageFromIconAssembly("Preview.png");
            Process = AddImageFromIconAssembly("Process.png");
            Accounting = AddImageFromIconAssembly("Accounting.png");
            // Invoice shares Accounting.png with the line before it, and PurchaseOrder below takes
            // its picture from Warning.png. Each gets its own entry.
            Invoice = AddImageFromIconAssembly("Accounting.png");
            Estimate = AddImageFromIconAssembly("PO_Estimate.png");
            PurchaseOrder = AddImageFromIconAssembly("Warning.png");
            Chart = AddImageFromIconAssembly("Chart.png");
            Sync = AddImageFromIconAssembly("Sync.png");
            Waybill = AddImageFromIconAssembly("Waybill.jpg");
            Ticket = AddImageFromIconAssembly("Ticket.png");
            SMS = AddImageFromIconAssembly("SMS.png");
            SMSWithUnRead = AddImageFromIconAssembly("SMSWithUnRead.png");
            TicketReply = AddImageFromIconAssembly("TicketReply.png");
            Currency = AddImageFromIconAssembly("Currency.png");
            Tax = AddImageFromIconAssembly("Tax.png");
            Transparent = AddImageFromIconAssembly("Transparent.png");
            ColumnChooser = AddImageFromIconAssembly("ColumnChooser.png");
            BirthdayAlarm = AddImageFromIconAssembly("BirthdayAlarm.png");
            ExtraLargeIcon = AddImageFromIconAssembly("ExtraLargeIcon.png");
            LargeIcon = AddImageFromIconAssembly("LargeIcon.png");
            MediumIcon = AddImageFromIconAssembly("MediumIcon.png");
            SmallIcon = AddImageFromIconAssembly("SmallIcon.png");
            List = AddImageFromIconAssembly("List.png");
            Detail = AddImageFromIconAssembly("Detail.png");
            Tiles = AddImageFromIconAssembly("Tiles.png");
            Content = AddImageFromIconAssembly("Content.png");

            // Loads Project1nc.png through Project25nc.png. Each file is appended twice, once for
            // the shared map and once for the owner map, so this loop adds 50 images. For example,
            // i = 3 stores the index of the first copy of Project3nc.png under key 3 in the shared
            // map and the index of the second copy under key 3 in the owner map.
            for (int i = 1; i <= 25; i++)
            {
                string iconName = "Project" + i.ToString() + "nc.png";
                SharedProjectTypeIDIcon.Add(i, AddImageFromIconAssembly(iconName));
                ProjectTypeIDIcon.Add(i, AddImageFromIconAssembly(iconName));
            }

            // Appends Status1nc.png to Status25nc.png and maps ids 1 to 25 to their indexes. The
            // priority loop below reads the same files and appends them again.
            for (int i = 1; i <= 25; i++)
            {
                string iconName = "Status" + i.ToString() + "nc.png";
                ProjectStatusIDIcon.Add(i, AddImageFromIconAssembly(iconName));
            }

            // A separate pass over the same status files, so the priority map's indexes point at
            // their own 25 copies, 25 entries after the status ones.
            for (int i = 1; i <= 25; i++)
            {
                string iconName = "Status" + i.ToString() + "nc.png";
                ProjectPriorityIDIcon.Add(i, AddImageFromIconAssembly(iconName));
            }

            // These run last because the task and calendar builders read ProjectTypeIconCount and
            // copy images from the main list. Called before the loops above, the count would be 0
            // and their lists would stay empty.
            InitTaskIcons();
            InitTaskPriorityIcons();
            InitCalendarCategoryIcons();
        }

        /// <summary>
        /// The argument is a project type id, not a list index; the result is a list index.
        /// Negative ids get the default project icon (owned or shared), and an id with no map
        /// entry, such as 0 or 30, falls back the same way. For example, (30, false) returns
        /// ProjectShare, and (5, true) returns the owner copy of Project5nc.png.
        /// </summary>
        public static int GetProjectTypeIconIndex(int iconIndex, bool isOwner)
        {
            if (iconIndex < 0)
            {
                return isOwner ? Project : ProjectShare;
            }

            if (isOwner)
            {
                int iconIndexCheck;

                if (ProjectTypeIDIcon.TryGetValue(iconIndex, out iconIndexCheck))
                {
                    return iconIndexCheck;
                }
                else
                {
                    return Project;
                }
            }

            int iconIndexShared;

            // Only reached when isOwner is false, so callers who do not own the item get the
            // shared copy of the image.
            if (SharedProjectTypeIDIcon.TryGetValue(iconIndex, out iconIndexShared))
            {
                return iconIndexShared;
            }
            else
            {
                return ProjectShare;
            }
        }

        /// <summary>
        /// Maps a status id to a list index. Negative or unknown ids, including 0 and anything
        /// above 25, return Project, the default project icon, not a status image.
        /// </summary>
        public static int GetStatusIconIndex(int iconIndex)
        {
            if (iconIndex < 0)
            {
                return Project;
            }

            int iconIndexCheck;

            if (ProjectStatusIDIcon.TryGetValue(iconIndex, out iconIndexCheck))
            {
                return iconIndexCheck;
            }
            else
            {
                return Project;
            }
        }

        /// <summary>
        /// Same pattern for priority ids, reading the priority map, with Project as the fallback
        /// for negative or missing ids.
        /// </summary>
        public static int GetPriorityIconIndex(int iconIndex)
        {
            if (iconIndex < 0)
            {
                return Project;
            }

            int iconIndexCheck;

            if (ProjectPriorityIDIcon.TryGetValue(iconIndex, out iconIndexCheck))
            {
                return iconIndexCheck;
            }
            else
            {
                return Project;
            }
        }

        /// <summary>
        /// Backing field for TaskStatusIcons. Any outside read of the property first runs the
        /// static constructor, so callers get the list InitTaskIcons builds.
        /// </summary>
        private static ImageList taskStatusIcons;

        /// <summary>
        /// The setter is private so only the initializer assigns the list; callers can still add or
        /// remove images in the returned collection.
        /// </summary>
        public static ImageList TaskStatusIcons
        {
            get { return taskStatusIcons; }
            private set { taskStatusIcons = value; }
        }

        /// <summary>
        /// Fills a new list with the shared project type image for ids 1 up to ProjectTypeIconCount
        /// in order, so position k - 1 holds the image for id k. For example, id 1 sits at position
        /// 0 and id 25 at position 24.
        /// </summary>
        private static void InitTaskIcons()
        {
            TaskStatusIcons = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth24Bit, TransparentColor = Color.Transparent };

            for (int i = 1; i <= ProjectTypeIconCount; i++)
            {
                TaskStatusIcons.Images.Add(ImageList.Images[GetProjectTypeIconIndex(i, false)]);
            }
        }

        /// <summary>
        /// Backing field for TaskPriorityIcons, assigned only by InitTaskPriorityIcons.
        /// </summary>
        private static ImageList taskPriorityIcons;

        public static ImageList TaskPriorityIcons
        {
            get { return taskPriorityIcons; }
            private set { taskPriorityIcons = value; }
        }

        /// <summary>
        /// Builds an 11-entry list whose positions carry meaning through their order: 0 green, 1
        /// yellow, 2 orange, 3 red, then purple, blue, teal, pink, white, brown, and black at 10.
        /// Reordering these lines changes which colour every stored position shows.
        /// </summary>
        private static void InitTaskPriorityIcons()
        {
            TaskPriorityIcons = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth24Bit, TransparentColor = Color.Transparent };

            TaskPriorityIcons.Images.Add(ImageList.Images[StatusGreen]);
            TaskPriorityIcons.Images.Add(ImageList.Images[StatusYellow]);
            TaskPriorityIcons.Images.Add(ImageList.Images[StatusOrange]);
            TaskPriorityIcons.Images.Add(ImageList.Images[StatusRed]);
            TaskPriorityIcons.Images.Add(ImageList.Images[StatusPurple]);
            TaskPriorityIcons.Images.Add(ImageList.Images[StatusBlue]);
            TaskPriorityIcons.Images.Add(ImageList.Images[StatusTeal]);
            TaskPriorityIcons.Images.Add(ImageList.Images[StatusPink]);
            TaskPriorityIcons.Images.Add(ImageList.Images[StatusWhite]);
            TaskPriorityIcons.Images.Add(ImageList.Images[StatusBrown]);
            TaskPriorityIcons.Images.Add(ImageList.Images[StatusBlack]);
        }

        /// <summary>
        /// Backing field for CalendarCategoryIcons. Its building and image reads happen under
        /// CalendarIconsLock.
        /// </summary>
        private static ImageList calendarCategoryIcons;
        /// <summary>
        /// Declared as a static initializer, so it exists before the static constructor calls
        /// InitCalendarCategoryIcons, which locks on it.
        /// </summary>
        readonly private static object CalendarIconsLock = new object();

        public static ImageList CalendarCategoryIcons
        {
            get { return calendarCategoryIcons; }
            private set { calendarCategoryIcons = value; }
        }

        /// <summary>
        /// Produces the same content as TaskStatusIcons, one shared project type image per id
        /// starting at position 0, but builds it while holding CalendarIconsLock through TimedLock
        /// for the length of the using block.
        /// </summary>
        private static void InitCalendarCategoryIcons()
        {
            using (TimedLock.Lock(CalendarIconsLock))
            {
                CalendarCategoryIcons = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth24Bit, TransparentColor = Color.Transparent };

                for (int i = 1; i <= ProjectTypeIconCount; i++)
                {
                    CalendarCategoryIcons.Images.Add(ImageList.Images[GetProjectTypeIconIndex(i, false)]);
                }
            }
        }

        /// <summary>
        /// Reads under the same lock as the builder. The index is not checked here, so a position
        /// outside the list raises the image collection's own out-of-range error instead of the
        /// ApplicationException used by GetIcon.
        /// </summary>
        public static Image GetCalendarCategoryIconsImage(int index)
        {
            using (TimedLock.Lock(CalendarIconsLock))
            {
                return CalendarCategoryIcons.Images[index];
            }
        }


        /// <summary>
        /// Declared with this, so it can be called on any Image as image.ToIcon(). The returned
        /// Icon is a clone that belongs to the caller.
        /// </summary>
        public static System.Drawing.Icon ToIcon(this Image image)
        {
            // Throws InvalidCastException unless the image is a Bitmap. GetHicon creates an
            // unmanaged icon handle that an Icon made by FromHandle does not own, so the Icon is
            // cloned and the handle destroyed.
            IntPtr hIcon = ((Bitmap) image).GetHicon();
            System.Drawing.Icon icon = (System.Drawing.Icon) System.Drawing.Icon.FromHandle(hIcon).Clone();
            ExtractIcon.DestroyIcon(hIcon);
            return icon;
        }

        #endregion
    }
}
