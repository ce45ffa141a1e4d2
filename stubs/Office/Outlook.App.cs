// Stand-in for Microsoft.Office.Interop.Outlook, Outlook's interop assembly, for what 003's LMSOOutlook
// calls: Outlook is a host program that can't be had here. Plain types holding what is set on them;
// what the real interop returns as object is object. Collections are indexed from 1, as Outlook's are.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);

    public partial class Application
    {
        public event ApplicationEvents_11_ItemSendEventHandler ItemSend;

        public Inspectors Inspectors { get; } = new Inspectors();
        public NameSpace Session { get { return GetNamespace("MAPI"); } }
        public string Version { get; set; }
        public TimeZones TimeZones { get; } = new TimeZones();
        public Explorer ActiveExplorer() { return Session.activeExplorer; }
    }

    public partial class NameSpace
    {
        internal Explorer activeExplorer;
        private readonly Dictionary<OlDefaultFolders, MAPIFolder> defaultFolders = new Dictionary<OlDefaultFolders, MAPIFolder>();

        public NameSpace Session { get { return this; } }
        public Stores Stores { get; } = new Stores();
        public Categories Categories { get; } = new Categories();
        public Folders Folders { get; } = new Folders();

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            MAPIFolder folder;
            if (!defaultFolders.TryGetValue(FolderType, out folder))
            {
                defaultFolders[FolderType] = folder = new MAPIFolder { Session = this };
            }
            return folder;
        }
    }

    public partial class Explorer
    {
        public string Caption { get; set; }
        public object CurrentView { get; set; }
        public MAPIFolder CurrentFolder { get; set; }
        public Selection Selection { get; } = new Selection();
        public AttachmentSelection AttachmentSelection { get; } = new AttachmentSelection();
        public OlWindowState WindowState { get; set; } = OlWindowState.olNormalWindow;
        public NavigationPane NavigationPane { get; } = new NavigationPane();
        public int Top { get; set; }
        public int Left { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public NameSpace Session { get; set; }
        public object ActiveInlineResponse { get; set; }
        public object ActiveInlineResponseWordEditor { get; set; }
        public bool Visible { get; private set; }

        public void Display()
        {
            Visible = true;
            Session.activeExplorer = this;
        }
    }

    public partial class MAPIFolder
    {
        public string Name { get; set; }
        public NameSpace Session { get; set; }
        public Folders Folders { get; } = new Folders();
        public Items Items { get; } = new Items();
        public View CurrentView { get; set; }
        public OlItemType DefaultItemType { get; set; }
        public CalendarSharing CalendarExporter { get; set; }

        public CalendarSharing GetCalendarExporter() { return CalendarExporter; }

        public Explorer GetExplorer(object DisplayMode = null)
        {
            return new Explorer { Session = Session, CurrentFolder = this, Caption = Name };
        }
    }

    public partial class Folder : MAPIFolder
    {
    }

    /// <summary>The Outlook collections: a list of what is put in, read from 1.</summary>
    public partial class OutlookCollection<T> : IEnumerable
    {
        public List<T> List { get; } = new List<T>();
        public int Count { get { return List.Count; } }
        public T this[object Index] { get { return List[(int)Index - 1]; } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public partial class Inspectors : OutlookCollection<Inspector> { }
    public partial class Folders : OutlookCollection<MAPIFolder>
    {
        public MAPIFolder GetFirst() { return List.Count > 0 ? List[0] : null; }
    }
    public partial class Items : OutlookCollection<object> { }
    public partial class Stores : OutlookCollection<Store> { }
    public partial class Categories : OutlookCollection<Category> { }
    public partial class Selection : OutlookCollection<object> { }
    public partial class AttachmentSelection : OutlookCollection<Attachment> { }
    public partial class Recipients : OutlookCollection<Recipient> { }
    public partial class OrderFields : OutlookCollection<OrderField> { }
    public partial class Attachments : OutlookCollection<Attachment> { }

    public partial class Store
    {
        public MAPIFolder RootFolder { get; set; } = new MAPIFolder();
        public MAPIFolder GetRootFolder() { return RootFolder; }
    }

    public partial class Category
    {
    }

    public partial class Attachment
    {
        public string FileName { get; set; }
    }

    public partial class Recipient
    {
        public string Name { get; set; }
        public string Address { get; set; }
    }

    public partial class Inspector
    {
        public string Caption { get; set; }
        public object CurrentItem { get; set; }
        public object WordEditor { get; set; }
    }

    public partial interface _MailItem
    {
        void Save();
        void Close(OlInspectorClose SaveMode);
    }

    public partial interface _MeetingItem
    {
        void Save();
        void Close(OlInspectorClose SaveMode);
        AppointmentItem GetAssociatedAppointment(bool AddToCalendar);
    }

    public partial interface _TaskRequestItem
    {
        void Save();
        void Close(OlInspectorClose SaveMode);
    }

    public partial interface _AppointmentItem
    {
        string Body { get; set; }
    }

    /// <summary>The item stand-ins: what is set on them, Save and Close only record the call.</summary>
    public partial class OutlookItem
    {
        public bool Saved { get; set; }
        public OlInspectorClose? ClosedWith { get; set; }
        public void Save() { Saved = true; }
        public void Close(OlInspectorClose SaveMode) { ClosedWith = SaveMode; }
    }

    public partial class MailItem : OutlookItem, _MailItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string Categories { get; set; }
        public string To { get; set; }
        public Recipients Recipients { get; } = new Recipients();
        public Recipients ReplyRecipients { get; } = new Recipients();
        public string ReplyRecipientNames { get; set; }
        public Attachments Attachments { get; } = new Attachments();
        public string VotingOptions { get; set; }
        public string FlagRequest { get; set; }
        public System.DateTime ReminderTime { get; set; }
        public bool ReadReceiptRequested { get; set; }
        public bool OriginatorDeliveryReportRequested { get; set; }
    }

    public partial class AppointmentItem : OutlookItem, _AppointmentItem
    {
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Body { get; set; }
        public string Categories { get; set; }
        public System.DateTime Start { get; set; }
        public System.DateTime End { get; set; }
        public System.DateTime StartInStartTimeZone { get; set; }
        public System.DateTime EndInEndTimeZone { get; set; }
        public int Duration { get; set; }
        public int ReminderMinutesBeforeStart { get; set; }
        public Recipients Recipients { get; } = new Recipients();
    }

    public partial class TaskItem : OutlookItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public string Categories { get; set; }
        public OlTaskStatus Status { get; set; }
        public Recipients Recipients { get; } = new Recipients();
    }

    public partial class NoteItem : OutlookItem
    {
        public string Body { get; set; }
        public string Categories { get; set; }
    }

    public partial class JournalItem : OutlookItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
    }

    public partial class View
    {
        public string Name { get; set; }
        public OlViewType ViewType { get; set; }
    }

    public partial class TableView : View
    {
        public OrderFields GroupByFields { get; } = new OrderFields();
    }

    public partial class CalendarView : View
    {
        public OlCalendarViewMode CalendarViewMode { get; set; }
        public object DisplayedDates { get; set; }
    }

    public partial class OrderField
    {
        public OlObjectClass Class { get; set; }
        public string ViewXMLSchemaName { get; set; }
    }

    public partial class NavigationPane
    {
        public bool IsCollapsed { get; set; }
        public NavigationModule CurrentModule { get; set; } = new NavigationModule();
        public NavigationModules Modules { get; } = new NavigationModules();
    }

    public partial class NavigationModule
    {
        public OlNavigationModuleType NavigationModuleType { get; set; }
    }

    public partial class NavigationModules : OutlookCollection<NavigationModule>
    {
        public NavigationModule GetNavigationModule(OlNavigationModuleType ModuleType)
        {
            return List.Find(Module => Module.NavigationModuleType == ModuleType);
        }
    }

    public partial class CalendarModule : NavigationModule
    {
        public NavigationGroups NavigationGroups { get; } = new NavigationGroups();
    }

    public partial class NavigationGroups : OutlookCollection<NavigationGroup> { }
    public partial class NavigationFolders : OutlookCollection<NavigationFolder> { }

    public partial class NavigationGroup
    {
        public string Name { get; set; }
        public NavigationFolders NavigationFolders { get; } = new NavigationFolders();
    }

    public partial class NavigationFolder
    {
        public string DisplayName { get; set; }
        public bool IsSelected { get; set; }
    }

    public partial class CalendarSharing
    {
        public Application Application { get; set; }
    }

    public partial class TimeZones
    {
        public TimeZone CurrentTimeZone { get; set; } = new TimeZone();
    }

    public partial class TimeZone
    {
        public string ID { get; set; }
    }

    // Each enum can't be split between files: the members the project names, with Outlook's values.
    public enum OlWindowState
    {
        olMaximized = 0,
        olMinimized = 1,
        olNormalWindow = 2
    }

    public enum OlInspectorClose
    {
        olDiscard = 1
    }

    public enum OlNavigationModuleType
    {
        olModuleMail = 0,
        olModuleCalendar = 1,
        olModuleNotes = 5
    }

    public enum OlCalendarViewMode
    {
        olCalendarViewDay = 0,
        olCalendarViewMonth = 2
    }

    public enum OlViewType
    {
        olTableView = 0
    }

    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlObjectClass
    {
        olOrderField = 144
    }

    /// <summary>All of Outlook's members: the code compares their names with the exercise's.</summary>
    public enum OlTaskStatus
    {
        olTaskNotStarted = 0,
        olTaskInProgress = 1,
        olTaskComplete = 2,
        olTaskWaiting = 3,
        olTaskDeferred = 4
    }
}
