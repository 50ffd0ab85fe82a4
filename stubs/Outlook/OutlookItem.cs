// Stand-in for Outlook (in-memory): the items (mail with recipients and attachments, meeting,
// task, task request, accept, decline, appointment). Replaces Outlook's item objects: Save keeps a
// snapshot that can be checked, Display opens a plain window titled with the subject, Move and
// Copy work between in-memory folders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    /// <summary>
    /// What all items share. Each item class names its underscore interface before the coclass
    /// interface of the same GUID, so that a COM wrapper of the item answers with the members.
    /// </summary>
    public abstract class OutlookItem
    {
        protected OutlookItem()
        {
            EntryID = NewEntryID();
        }

        public string EntryID { get; private set; }

        public string Subject { get; set; }

        private string categories;

        /// <summary>
        /// The category names as Outlook keeps them, a list: names trimmed, empty ones dropped,
        /// joined with ", "; null when no name is left.
        /// </summary>
        public string Categories
        {
            get { return categories; }
            set
            {
                string[] names = (value ?? string.Empty).Split(',').Select(n => n.Trim()).Where(n => n.Length > 0).ToArray();
                categories = names.Length == 0 ? null : string.Join(", ", names);
            }
        }

        /// <summary>The folder the item is in (null until it is added to one).</summary>
        public object Parent { get; internal set; }

        public DateTime ReceivedTime { get; set; }

        public virtual bool HasAttachments => false;

        /// <summary>How often Save was called, and the categories as last saved.</summary>
        public int SaveCount { get; private set; }

        public string SavedCategories { get; private set; }

        /// <summary>How often Display was called, and the window opened last.</summary>
        public int DisplayCount { get; private set; }

        public Form Window { get; private set; }

        /// <summary>The interface the item is handed out as when wrapped.</summary>
        internal abstract Type ComInterface { get; }

        public void Save()
        {
            SaveCount++;
            SavedCategories = Categories;
        }

        /// <summary>Opens a plain window titled with the subject; modal only when Modal is true.</summary>
        public void Display(object Modal)
        {
            var window = new Form { Text = Subject ?? string.Empty, Width = 600, Height = 400 };
            window.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, Text = Describe() });
            DisplayCount++;
            Window = window;
            OutlookApplication application = (Parent as OutlookFolder)?.Session.Application;
            if (application != null)
            {
                var inspector = new OutlookInspector(this, window);
                application.Opened(inspector);
                window.FormClosed += (sender, e) => application.Closed(inspector);
            }
            if (Modal is bool modal && modal)
                window.ShowDialog();
            else
                window.Show();
        }

        /// <summary>Moves the item into the destination folder (ItemAdd fires there) and returns it.</summary>
        public object Move(MAPIFolder DestFldr)
        {
            OutlookFolder destination = DestFldr as OutlookFolder ?? throw new COMException("The operation failed.", unchecked((int)0x80004005));
            destination.Items.Add(this);
            return this;
        }

        /// <summary>A copy with a new EntryID, in no folder.</summary>
        internal OutlookItem Duplicate()
        {
            var copy = (OutlookItem)MemberwiseClone();
            copy.EntryID = NewEntryID();
            copy.Parent = null;
            copy.SaveCount = 0;
            copy.DisplayCount = 0;
            copy.Window = null;
            copy.CopyParts();
            return copy;
        }

        protected virtual void CopyParts()
        {
        }

        protected virtual string Describe() => "Subject: " + Subject + "\r\nCategories: " + Categories;

        internal static string NewEntryID() => "00000000" + Guid.NewGuid().ToString("N").ToUpperInvariant();

        public override string ToString() => Subject;
    }

    /// <summary>
    /// A mail. A received mail has Sent true and ReceivedByName set; a sent one has Sent true and no
    /// ReceivedByName; a draft has Sent false. Recipients is handed out as a COM wrapper.
    /// </summary>
    public class OutlookMailItem : OutlookItem, _MailItem, MailItem
    {
        private OutlookRecipients m_recipients = new OutlookRecipients();
        private OutlookAttachments m_attachments = new OutlookAttachments();

        public OutlookRecipients RecipientList => m_recipients;

        public Recipients Recipients => (Recipients)ComWrapper.Wrap(m_recipients, typeof(Recipients));

        public Attachments Attachments => m_attachments;

        public bool Sent { get; set; }

        public string ReceivedByName { get; set; }

        public string SenderEmailAddress { get; set; }

        public override bool HasAttachments => m_attachments.Count > 0;

        internal override Type ComInterface => typeof(MailItem);

        public OutlookMailItem AddRecipient(string address, OlMailRecipientType type)
        {
            m_recipients.Add(address, type);
            return this;
        }

        public OutlookMailItem AddAttachment(string fileName)
        {
            m_attachments.Add(fileName);
            return this;
        }

        /// <summary>A copy with a new EntryID in the same folder, as Outlook's Copy makes.</summary>
        public object Copy()
        {
            var copy = (OutlookMailItem)Duplicate();
            (Parent as OutlookFolder)?.Items.Add(copy);
            return copy;
        }

        protected override void CopyParts()
        {
            var recipients = new OutlookRecipients();
            foreach (OutlookRecipient recipient in m_recipients)
                recipients.Add(recipient.Address, (OlMailRecipientType)recipient.Type);
            m_recipients = recipients;
            var attachments = new OutlookAttachments();
            foreach (OutlookAttachment attachment in m_attachments)
                attachments.Add(attachment.FileName);
            m_attachments = attachments;
        }

        protected override string Describe()
        {
            var text = new StringBuilder();
            text.Append("From: ").Append(SenderEmailAddress).Append("\r\n");
            foreach (OlMailRecipientType type in new[] { OlMailRecipientType.olTo, OlMailRecipientType.olCC, OlMailRecipientType.olBCC })
                text.Append(type.ToString().Substring(2)).Append(": ").Append(string.Join("; ", m_recipients.Cast<OutlookRecipient>().Where(r => r.Type == (int)type).Select(r => r.Address))).Append("\r\n");
            text.Append("Received: ").Append(ReceivedTime).Append("\r\n");
            text.Append("Attachments: ").Append(string.Join("; ", m_attachments.Cast<OutlookAttachment>().Select(a => a.FileName))).Append("\r\n");
            return text.Append(base.Describe()).ToString();
        }
    }

    public class OutlookMeetingItem : OutlookItem, _MeetingItem, MeetingItem
    {
        internal override Type ComInterface => typeof(MeetingItem);
    }

    public class OutlookTaskItem : OutlookItem, _TaskItem, TaskItem
    {
        internal override Type ComInterface => typeof(TaskItem);
    }

    public class OutlookTaskRequestItem : OutlookItem, _TaskRequestItem, TaskRequestItem
    {
        internal override Type ComInterface => typeof(TaskRequestItem);
    }

    public class OutlookTaskRequestAcceptItem : OutlookItem, _TaskRequestAcceptItem, TaskRequestAcceptItem
    {
        internal override Type ComInterface => typeof(TaskRequestAcceptItem);
    }

    public class OutlookTaskRequestDeclineItem : OutlookItem, _TaskRequestDeclineItem, TaskRequestDeclineItem
    {
        internal override Type ComInterface => typeof(TaskRequestDeclineItem);
    }

    public class OutlookAppointmentItem : OutlookItem, AppointmentItem
    {
        internal override Type ComInterface => typeof(AppointmentItem);
    }

    public class OutlookRecipient : Recipient
    {
        public OutlookRecipient(string address, int type, string name = null)
        {
            Address = address;
            Type = type;
            Name = name ?? address;
        }

        public string Address { get; }

        /// <summary>An OlMailRecipientType value.</summary>
        public int Type { get; set; }

        public string Name { get; }
    }

    /// <summary>The recipients of a mail; by position (from 1) or by address.</summary>
    public class OutlookRecipients : Recipients, IEnumerable
    {
        private readonly List<OutlookRecipient> m_recipients = new List<OutlookRecipient>();

        public int Count => m_recipients.Count;

        public Recipient this[object Index]
        {
            get
            {
                if (Index is string address)
                    return m_recipients.FirstOrDefault(r => r.Address.Equals(address, StringComparison.OrdinalIgnoreCase))
                        ?? throw new COMException("The attempted operation failed.  An object could not be found.", unchecked((int)0x8004010F));
                return m_recipients[OutlookItems.Position(Index, m_recipients.Count)];
            }
        }

        public OutlookRecipient Add(string address, OlMailRecipientType type)
        {
            var recipient = new OutlookRecipient(address, (int)type);
            m_recipients.Add(recipient);
            return recipient;
        }

        public IEnumerator GetEnumerator() => m_recipients.ToList().GetEnumerator();
    }

    public class OutlookAttachment : Attachment
    {
        public OutlookAttachment(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }
    }

    public class OutlookAttachments : Attachments
    {
        private readonly List<OutlookAttachment> m_attachments = new List<OutlookAttachment>();

        public int Count => m_attachments.Count;

        public Attachment this[object Index] => m_attachments[OutlookItems.Position(Index, m_attachments.Count)];

        public OutlookAttachment Add(string fileName)
        {
            var attachment = new OutlookAttachment(fileName);
            m_attachments.Add(attachment);
            return attachment;
        }

        public IEnumerator GetEnumerator() => m_attachments.ToList().GetEnumerator();
    }
}
