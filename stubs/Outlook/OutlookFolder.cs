// Stand-in for Outlook (in-memory): folders with subfolders, folder paths and EntryIDs, the items
// of a folder (ItemAdd, Restrict, Sort) and the master category list. Replaces the message store
// behind Outlook's folder, item-collection and category objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    /// <summary>A folder; FolderPath is like \\user@example.com\Inbox\Sub.</summary>
    public class OutlookFolder : Folder
    {
        private string m_name;

        internal OutlookFolder(OutlookSession session, OutlookFolder parent, string name, OlItemType defaultItemType)
        {
            Session = session;
            ParentFolder = parent;
            m_name = name;
            DefaultItemType = defaultItemType;
            EntryID = OutlookItem.NewEntryID();
            Folders = new OutlookFolders(session, this);
            Items = new OutlookItems(this);
            PropertyAccessor = new OutlookPropertyAccessor(this);
        }

        public OutlookSession Session { get; }

        /// <summary>The folder above, or null for the root folder of a store.</summary>
        public OutlookFolder ParentFolder { get; internal set; }

        public OlItemType DefaultItemType { get; }

        public string EntryID { get; }

        public string Name
        {
            get => m_name;
            set => m_name = string.IsNullOrEmpty(value) ? throw new COMException("The operation failed.", unchecked((int)0x80004005)) : value;
        }

        public string FolderPath => ParentFolder == null ? "\\\\" + Name : ParentFolder.FolderPath + "\\" + Name;

        public OutlookFolders Folders { get; }

        Folders MAPIFolder.Folders => Folders;

        public OutlookItems Items { get; }

        Items MAPIFolder.Items => Items;

        public PropertyAccessor PropertyAccessor { get; }

        /// <summary>Copies the folder with its items and subfolders into the destination (new EntryIDs).</summary>
        public MAPIFolder CopyTo(MAPIFolder DestinationFolder)
        {
            OutlookFolder destination = DestinationFolder as OutlookFolder ?? throw new COMException("The operation failed.", unchecked((int)0x80004005));
            if (destination == this || destination.FolderPath.StartsWith(FolderPath + "\\", StringComparison.OrdinalIgnoreCase))
                throw new COMException("Cannot copy the folder into itself.", unchecked((int)0x80004005));
            OutlookFolder copy = destination.Folders.Add(Name, DefaultItemType);
            foreach (OutlookItem item in Items.Cast<OutlookItem>().ToList())
                copy.Items.Add(item.Duplicate());
            foreach (OutlookFolder child in Folders.Cast<OutlookFolder>().ToList())
                child.CopyTo(copy);
            return copy;
        }

        public override string ToString() => FolderPath;
    }

    /// <summary>The subfolders of a folder (or the stores' root folders of a session).</summary>
    public class OutlookFolders : Folders, IEnumerable
    {
        private readonly OutlookSession m_session;
        private readonly OutlookFolder m_parent;
        private readonly List<OutlookFolder> m_folders = new List<OutlookFolder>();

        internal OutlookFolders(OutlookSession session, OutlookFolder parent)
        {
            m_session = session;
            m_parent = parent;
        }

        public int Count => m_folders.Count;

        /// <summary>By position (from 1) or by name.</summary>
        public MAPIFolder this[object Index]
        {
            get
            {
                if (Index is string name)
                    return m_folders.FirstOrDefault(f => f.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                        ?? throw new COMException("The attempted operation failed.  An object could not be found.", unchecked((int)0x8004010F));
                return m_folders[OutlookItems.Position(Index, m_folders.Count)];
            }
        }

        /// <summary>Adds a subfolder; its default item type is the parent's (mail at the root).</summary>
        public OutlookFolder Add(string name) => Add(name, m_parent?.DefaultItemType ?? OlItemType.olMailItem);

        public OutlookFolder Add(string name, OlItemType defaultItemType)
        {
            if (string.IsNullOrEmpty(name) || m_folders.Any(f => f.Name.Equals(name, StringComparison.OrdinalIgnoreCase)))
                throw new COMException("Cannot create the folder.", unchecked((int)0x80004005));
            var folder = new OutlookFolder(m_session, m_parent, name, defaultItemType);
            m_folders.Add(folder);
            return folder;
        }

        internal void Remove(OutlookFolder folder) => m_folders.Remove(folder);

        public IEnumerator GetEnumerator() => m_folders.ToList().GetEnumerator();
    }

    /// <summary>
    /// The items of a folder, or a filtered set of them made by Restrict. Positions count from 1.
    /// Adding an item to a folder's own items raises ItemAdd with the item.
    /// </summary>
    public class OutlookItems : Items, IEnumerable
    {
        /// <summary>The one filter the add-in uses: items that have attachments.</summary>
        public const string HasAttachmentFilter = "@SQL=urn:schemas:httpmail:hasattachment = True";

        private readonly OutlookFolder m_folder;
        private List<object> m_items = new List<object>();

        internal OutlookItems(OutlookFolder folder)
        {
            m_folder = folder;
        }

        private OutlookItems(IEnumerable<object> items)
        {
            m_items = items.ToList();
        }

        public event ItemsEvents_ItemAddEventHandler ItemAdd;

        public int Count => m_items.Count;

        public object this[object Index] => m_items[Position(Index, m_items.Count)];

        /// <summary>Adds an item to the folder (taking it out of the folder it was in) and raises ItemAdd.</summary>
        public void Add(OutlookItem item)
        {
            if (m_folder == null)
                throw new COMException("The operation failed.", unchecked((int)0x80004005));
            (item.Parent as OutlookFolder)?.Items.m_items.Remove(item);
            item.Parent = m_folder;
            m_items.Add(item);
            ItemAdd?.Invoke(item);
        }

        internal bool Contains(object item) => m_items.Contains(item);

        internal void Remove(OutlookItem item) => m_items.Remove(item);

        public Items Restrict(string Filter)
        {
            if (!HasAttachmentFilter.Equals((Filter ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase))
                throw new COMException("Cannot parse condition. Error at \"" + Filter + "\".", unchecked((int)0x80020009));
            return new OutlookItems(m_items.Where(i => ((OutlookItem)i).HasAttachments));
        }

        /// <summary>Sorts by [ReceivedTime], the one property the add-in sorts by; Descending true puts the newest first.</summary>
        public void Sort(string Property, object Descending)
        {
            Func<object, IComparable> key;
            switch ((Property ?? string.Empty).Trim().ToLowerInvariant())
            {
                case "[receivedtime]": key = i => ((OutlookItem)i).ReceivedTime; break;
                default: throw new COMException("The property \"" + Property + "\" in the sort is unknown.", unchecked((int)0x80020009));
            }
            bool descending = Descending != null && !(Descending is Missing) && Convert.ToBoolean(Descending);
            m_items = descending ? m_items.OrderByDescending(key).ToList() : m_items.OrderBy(key).ToList();
        }

        public IEnumerator GetEnumerator() => m_items.ToList().GetEnumerator();

        /// <summary>Turns an Outlook index (from 1) into a list position; anything else fails as Outlook's does.</summary>
        internal static int Position(object index, int count)
        {
            int position = index is IConvertible && !(index is string) ? Convert.ToInt32(index) : 0;
            if (position < 1 || position > count)
                throw new COMException("Array index out of bounds.", unchecked((int)0x8002000B));
            return position - 1;
        }
    }

    /// <summary>
    /// The master category list. The indexer by name gives null for a name not in the list; Add of a
    /// name already there and Remove of one not there fail.
    /// </summary>
    public class OutlookCategories : Categories, IEnumerable<OutlookCategory>
    {
        private readonly List<OutlookCategory> m_categories = new List<OutlookCategory>();

        public int Count => m_categories.Count;

        public Category this[object Index]
        {
            get
            {
                if (Index is string name)
                    return Find(name);
                return m_categories[OutlookItems.Position(Index, m_categories.Count)];
            }
        }

        public Category Add(string Name, object Color, object ShortcutKey)
        {
            if (string.IsNullOrEmpty(Name) || Find(Name) != null)
                throw new COMException("The operation failed.", unchecked((int)0x80004005));
            var category = new OutlookCategory(Name, (OlCategoryColor)ValueOf(Color), (OlCategoryShortcutKey)ValueOf(ShortcutKey));
            m_categories.Add(category);
            return category;
        }

        public void Remove(object Index)
        {
            OutlookCategory category = Index is string name ? Find(name) : (OutlookCategory)this[Index];
            if (category == null)
                throw new COMException("The attempted operation failed.  An object could not be found.", unchecked((int)0x8004010F));
            m_categories.Remove(category);
        }

        public OutlookCategory Find(string name) => m_categories.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));

        public IEnumerator<OutlookCategory> GetEnumerator() => m_categories.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private static int ValueOf(object optional) => optional == null || optional is Missing ? 0 : Convert.ToInt32(optional);
    }

    public class OutlookCategory : Category
    {
        internal OutlookCategory(string name, OlCategoryColor color, OlCategoryShortcutKey shortcutKey)
        {
            Name = name;
            Color = color;
            ShortcutKey = shortcutKey;
        }

        public string Name { get; }

        public OlCategoryColor Color { get; }

        public OlCategoryShortcutKey ShortcutKey { get; }
    }

    /// <summary>The property accessor of a folder; the add-in reads none of its properties.</summary>
    public class OutlookPropertyAccessor : PropertyAccessor
    {
        internal OutlookPropertyAccessor(OutlookFolder owner)
        {
            Owner = owner;
        }

        public OutlookFolder Owner { get; }
    }
}
