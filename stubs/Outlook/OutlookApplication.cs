// Stand-in for Outlook (in-memory): the application, its MAPI session with the current user, the
// default store's folders, the master category list, accounts and stores, the explorer with its
// current folder, view and selection, and the inspectors of displayed items. Replaces the running
// Outlook that hands the add-in its Application object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    /// <summary>
    /// The Outlook application: one MAPI session, one explorer on the Inbox. Send raises ItemSend.
    /// </summary>
    public class OutlookApplication : Microsoft.Office.Interop.Outlook.Application
    {
        private readonly List<OutlookExplorer> m_explorers = new List<OutlookExplorer>();
        private readonly List<OutlookInspector> m_inspectors = new List<OutlookInspector>();

        public OutlookApplication(string userAddress, string userName)
        {
            Session = new OutlookSession(this, userAddress, userName);
            m_explorers.Add(new OutlookExplorer(Session.Inbox));
        }

        public OutlookSession Session { get; }

        NameSpace _Application.Session => Session;

        public Explorers Explorers => new OutlookExplorers(m_explorers);

        public event ApplicationEvents_11_ItemSendEventHandler ItemSend;

        /// <summary>The explorer opened last; null when none is open.</summary>
        public Explorer ActiveExplorer() => m_explorers.LastOrDefault();

        /// <summary>The inspector of the item displayed last whose window is still open, or null.</summary>
        public Inspector ActiveInspector() => m_inspectors.LastOrDefault();

        public NameSpace GetNamespace(string Type)
        {
            if (!"MAPI".Equals(Type, StringComparison.OrdinalIgnoreCase))
                throw new COMException("The operation failed.", unchecked((int)0x80004005));
            return Session;
        }

        /// <summary>
        /// Sends an item as the user's Send does: raises ItemSend; unless a handler cancels, a mail
        /// becomes sent and moves to Sent Items. Returns the Cancel flag.
        /// </summary>
        public bool Send(object item)
        {
            bool cancel = false;
            ItemSend?.Invoke(item, ref cancel);
            if (!cancel && item is OutlookMailItem mail)
            {
                mail.Sent = true;
                mail.ReceivedByName = string.Empty;
                mail.SenderEmailAddress = Session.CurrentUser.Address;
                mail.ReceivedTime = DateTime.Now;
                if (mail.Parent is OutlookFolder)
                    mail.Move(Session.SentItems);
                else
                    Session.SentItems.Items.Add(mail);
            }
            return cancel;
        }

        internal void Opened(OutlookInspector inspector) => m_inspectors.Add(inspector);

        internal void Closed(OutlookInspector inspector) => m_inspectors.Remove(inspector);
    }

    /// <summary>
    /// The MAPI session: the default store (a root folder named after the user's address) with the
    /// default folders, the master category list, the user's account.
    /// </summary>
    public class OutlookSession : NameSpace
    {
        private readonly OutlookFolders m_stores;
        private readonly Dictionary<OlDefaultFolders, OutlookFolder> m_defaultFolders = new Dictionary<OlDefaultFolders, OutlookFolder>();
        private readonly OutlookAccounts m_accounts;

        internal OutlookSession(OutlookApplication application, string userAddress, string userName)
        {
            Application = application;
            CurrentUser = new OutlookRecipient(userAddress, (int)OlMailRecipientType.olOriginator, userName);
            m_accounts = new OutlookAccounts(new OutlookAccount(userAddress, userName));
            m_stores = new OutlookFolders(this, null);
            OutlookFolder root = m_stores.Add(userAddress);
            AddDefault(root, "Inbox", OlDefaultFolders.olFolderInbox, OlItemType.olMailItem);
            AddDefault(root, "Sent Items", OlDefaultFolders.olFolderSentMail, OlItemType.olMailItem);
            AddDefault(root, "Deleted Items", OlDefaultFolders.olFolderDeletedItems, OlItemType.olMailItem);
            AddDefault(root, "Outbox", OlDefaultFolders.olFolderOutbox, OlItemType.olMailItem);
            AddDefault(root, "Drafts", OlDefaultFolders.olFolderDrafts, OlItemType.olMailItem);
            AddDefault(root, "Junk E-mail", OlDefaultFolders.olFolderJunk, OlItemType.olMailItem);
            AddDefault(root, "Calendar", OlDefaultFolders.olFolderCalendar, OlItemType.olAppointmentItem);
            AddDefault(root, "Contacts", OlDefaultFolders.olFolderContacts, OlItemType.olContactItem);
            AddDefault(root, "Tasks", OlDefaultFolders.olFolderTasks, OlItemType.olTaskItem);
            AddDefault(root, "Notes", OlDefaultFolders.olFolderNotes, OlItemType.olNoteItem);
            AddDefault(root, "Journal", OlDefaultFolders.olFolderJournal, OlItemType.olJournalItem);
        }

        public OutlookApplication Application { get; }

        public Recipient CurrentUser { get; }

        /// <summary>The master category list itself (plain); NameSpace.Categories hands it out wrapped.</summary>
        public OutlookCategories CategoryList { get; } = new OutlookCategories();

        /// <summary>Each entry is the root folder of one store.</summary>
        public OutlookFolders Folders => m_stores;

        Folders _NameSpace.Folders => m_stores;

        public Accounts Accounts => m_accounts;

        public Categories Categories => (Categories)ComWrapper.Wrap(CategoryList, typeof(Categories));

        public Stores Stores => new OutlookStores(m_stores);

        public OutlookFolder Inbox => m_defaultFolders[OlDefaultFolders.olFolderInbox];

        public OutlookFolder SentItems => m_defaultFolders[OlDefaultFolders.olFolderSentMail];

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            if (!m_defaultFolders.TryGetValue(FolderType, out OutlookFolder folder))
                throw new COMException("The attempted operation failed.  An object could not be found.", unchecked((int)0x8004010F));
            return folder;
        }

        public MAPIFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore)
        {
            OutlookFolder folder = AllFolders().FirstOrDefault(f => f.EntryID == EntryIDFolder);
            if (folder == null)
                throw new COMException("The attempted operation failed.  An object could not be found.", unchecked((int)0x8004010F));
            return folder;
        }

        /// <summary>Finds the item by EntryID in any folder and hands it out as a COM wrapper.</summary>
        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            OutlookItem item = AllFolders().SelectMany(f => f.Items.Cast<OutlookItem>()).FirstOrDefault(i => i.EntryID == EntryIDItem);
            if (item == null)
                throw new COMException("The attempted operation failed.  An object could not be found.", unchecked((int)0x8004010F));
            return ComWrapper.Wrap(item, item.ComInterface);
        }

        /// <summary>Opens a data file as another store: a root folder named after the file.</summary>
        public void AddStore(object Store)
        {
            string name = Path.GetFileNameWithoutExtension(Convert.ToString(Store));
            if (m_stores.Cast<OutlookFolder>().Any(f => f.Name.Equals(name, StringComparison.OrdinalIgnoreCase)))
                return;
            m_stores.Add(name).Folders.Add("Deleted Items");
        }

        public void RemoveStore(MAPIFolder Folder)
        {
            if (!(Folder is OutlookFolder root) || root.ParentFolder != null || root == Inbox.ParentFolder)
                throw new COMException("The operation failed.", unchecked((int)0x80004005));
            m_stores.Remove(root);
        }

        /// <summary>A mail arrives: it becomes a received mail and is added to the Inbox (ItemAdd fires).</summary>
        public OutlookMailItem Deliver(OutlookMailItem mail)
        {
            mail.Sent = true;
            mail.ReceivedByName = ((OutlookRecipient)CurrentUser).Name;
            if (mail.ReceivedTime == default(DateTime))
                mail.ReceivedTime = DateTime.Now;
            Inbox.Items.Add(mail);
            return mail;
        }

        /// <summary>Every folder of every store, depth first.</summary>
        public IEnumerable<OutlookFolder> AllFolders()
        {
            var pending = new Stack<OutlookFolder>(m_stores.Cast<OutlookFolder>().Reverse());
            while (pending.Count > 0)
            {
                OutlookFolder folder = pending.Pop();
                yield return folder;
                foreach (OutlookFolder child in folder.Folders.Cast<OutlookFolder>().Reverse())
                    pending.Push(child);
            }
        }

        private void AddDefault(OutlookFolder root, string name, OlDefaultFolders kind, OlItemType itemType)
        {
            m_defaultFolders[kind] = root.Folders.Add(name, itemType);
        }
    }

    public class OutlookAccount : Account
    {
        public OutlookAccount(string smtpAddress, string displayName)
        {
            SmtpAddress = smtpAddress;
            DisplayName = displayName;
        }

        public string SmtpAddress { get; }

        public string DisplayName { get; }
    }

    public class OutlookAccounts : Accounts, IEnumerable
    {
        private readonly List<OutlookAccount> m_accounts;

        public OutlookAccounts(params OutlookAccount[] accounts)
        {
            m_accounts = accounts.ToList();
        }

        public int Count => m_accounts.Count;

        public IEnumerator GetEnumerator() => m_accounts.ToList().GetEnumerator();
    }

    /// <summary>The stores of the session, one for each root folder.</summary>
    public class OutlookStores : Stores
    {
        private readonly OutlookFolders m_roots;

        internal OutlookStores(OutlookFolders roots)
        {
            m_roots = roots;
        }

        public int Count => m_roots.Count;
    }

    /// <summary>An explorer window: the folder shown, its table view and the selected items.</summary>
    public class OutlookExplorer : Explorer
    {
        private MAPIFolder m_currentFolder;
        private object m_currentView = new OutlookTableView();
        private List<object> m_selection = new List<object>();

        public OutlookExplorer(MAPIFolder folder)
        {
            m_currentFolder = folder;
        }

        /// <summary>Changing the folder clears the selection.</summary>
        public MAPIFolder CurrentFolder
        {
            get => m_currentFolder;
            set
            {
                m_currentFolder = value ?? throw new COMException("The operation failed.", unchecked((int)0x80004005));
                m_selection = new List<object>();
            }
        }

        public object CurrentView
        {
            get => m_currentView;
            set => m_currentView = value as OutlookTableView ?? throw new COMException("The operation failed.", unchecked((int)0x80004005));
        }

        public Selection Selection => new OutlookSelection(m_selection);

        /// <summary>Selects items of the current folder, as the user's click does.</summary>
        public void Select(params object[] items)
        {
            OutlookItems shown = ((OutlookFolder)m_currentFolder).Items;
            if (items.Any(i => !shown.Contains(i)))
                throw new COMException("The operation failed.", unchecked((int)0x80004005));
            m_selection = items.ToList();
        }
    }

    public class OutlookExplorers : Explorers
    {
        private readonly List<OutlookExplorer> m_explorers;

        internal OutlookExplorers(List<OutlookExplorer> explorers)
        {
            m_explorers = explorers;
        }

        public int Count => m_explorers.Count;

        public IEnumerator GetEnumerator() => m_explorers.ToList().GetEnumerator();
    }

    public class OutlookSelection : Selection
    {
        private readonly List<object> m_items;

        internal OutlookSelection(List<object> items)
        {
            m_items = items.ToList();
        }

        public int Count => m_items.Count;

        public object this[object Index] => m_items[OutlookItems.Position(Index, m_items.Count)];

        public IEnumerator GetEnumerator() => m_items.GetEnumerator();
    }

    /// <summary>The window of a displayed item.</summary>
    public class OutlookInspector : Inspector
    {
        internal OutlookInspector(object item, Form window)
        {
            CurrentItem = item;
            Window = window;
        }

        public object CurrentItem { get; }

        public Form Window { get; }
    }

    /// <summary>A table view with its automatic formatting rules; Save and Apply are counted.</summary>
    public class OutlookTableView : TableView
    {
        private readonly OutlookAutoFormatRules m_rules = new OutlookAutoFormatRules();

        public AutoFormatRules AutoFormatRules => m_rules;

        public int SaveCount { get; private set; }

        public int ApplyCount { get; private set; }

        public void Save() => SaveCount++;

        public void Apply() => ApplyCount++;
    }

    public class OutlookAutoFormatRules : AutoFormatRules, IEnumerable<OutlookAutoFormatRule>
    {
        private readonly List<OutlookAutoFormatRule> m_rules = new List<OutlookAutoFormatRule>();

        public int Count => m_rules.Count;

        public AutoFormatRule this[object Index] => m_rules[OutlookItems.Position(Index, m_rules.Count)];

        public AutoFormatRule Add(string Name)
        {
            var rule = new OutlookAutoFormatRule { Name = Name, Enabled = true };
            m_rules.Add(rule);
            return rule;
        }

        public void Remove(int Index) => m_rules.RemoveAt(OutlookItems.Position(Index, m_rules.Count));

        public IEnumerator<OutlookAutoFormatRule> GetEnumerator() => m_rules.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class OutlookAutoFormatRule : AutoFormatRule
    {
        public string Name { get; set; }

        public bool Enabled { get; set; }

        public ViewFont Font { get; } = new OutlookViewFont();
    }

    public class OutlookViewFont : ViewFont
    {
        public OlColor Color { get; set; } = OlColor.olAutoColor;
    }
}
