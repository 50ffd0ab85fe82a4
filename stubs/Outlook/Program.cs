// Stand-in for Outlook (in-memory): the host program. In place of Outlook loading the add-in, it
// builds the sample mailbox, creates the add-in module, starts it, shows the current folder's items
// and one button per add-in command, and shuts the module down when the window closes.
using System;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;

namespace OutlookStandIn
{
    internal static class Program
    {
        /// <param name="args">Optional: the licence service address (default: the licence server
        /// stand-in on this machine).</param>
        [STAThread]
        private static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            brareLor.brareLorValue.Default.LicenceServiceAddress =
                args.Length > 0 ? args[0] : "https://127.0.0.1:8443/brareLorService/brareLorService.svc";
            OutlookApplication outlook = Mailbox.CreateSample();
            var module = new brareLor.AddinModule();
            module.HostApplication = outlook;
            using (var window = new HostWindow(outlook, module))
            {
                System.Windows.Forms.Application.Run(window);
            }
            module.RaiseBeginShutdown();
        }
    }

    /// <summary>The explorer window: a folder choice, the folder's items and the add-in's commands.</summary>
    internal class HostWindow : Form
    {
        private readonly OutlookApplication m_outlook;
        private readonly OutlookExplorer m_explorer;
        private readonly ComboBox m_folders = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ListView m_items = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly FlowLayoutPanel m_commands = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };

        public HostWindow(OutlookApplication outlook, ADXAddinModule module)
        {
            m_outlook = outlook;
            m_explorer = (OutlookExplorer)outlook.ActiveExplorer();
            Text = "Outlook stand-in - " + outlook.Session.CurrentUser.Address;
            Width = 800;
            Height = 500;
            foreach (string column in new[] { "Subject", "From", "Received", "Categories" })
                m_items.Columns.Add(column, 180);
            m_folders.Items.AddRange(outlook.Session.AllFolders().Cast<object>().ToArray());
            m_folders.SelectedItem = m_explorer.CurrentFolder;
            m_folders.SelectedIndexChanged += (sender, e) => { m_explorer.CurrentFolder = (OutlookFolder)m_folders.SelectedItem; ShowItems(); };
            m_items.SelectedIndexChanged += (sender, e) => m_explorer.Select(m_items.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag).ToArray());
            m_items.DoubleClick += (sender, e) => (m_items.SelectedItems.Cast<ListViewItem>().FirstOrDefault()?.Tag as OutlookItem)?.Display(false);
            foreach (ADXCommandButton command in module.Commands)
            {
                var button = new Button { Text = command.Caption, AutoSize = true, Tag = command };
                button.Click += (sender, e) => { command.PerformClick(); ShowItems(); };
                m_commands.Controls.Add(button);
            }
            var receive = new Button { Text = "Receive a mail", AutoSize = true };
            receive.Click += (sender, e) => { ReceiveMail(); ShowItems(); };
            m_commands.Controls.Add(receive);
            Controls.Add(m_items);
            Controls.Add(m_folders);
            Controls.Add(m_commands);
            ShowItems();
            // As in Outlook, the add-in starts once the explorer window is up.
            Shown += (sender, e) => { module.RaiseStartupComplete(); ShowItems(); };
        }

        /// <summary>A new mail to the user arrives in the Inbox, so that the Inbox's ItemAdd fires.</summary>
        private void ReceiveMail()
        {
            OutlookMailItem mail = Mailbox.ReceivedMail("New mail " + DateTime.Now.ToLongTimeString(), "frank@example.org", DateTime.Now);
            m_outlook.Session.Deliver(mail.AddRecipient(Mailbox.UserAddress, Microsoft.Office.Interop.Outlook.OlMailRecipientType.olTo));
        }

        /// <summary>Lists the current folder's items and takes over each command's caption and enabled state.</summary>
        private void ShowItems()
        {
            foreach (Button button in m_commands.Controls.OfType<Button>().Where(b => b.Tag is ADXCommandButton))
            {
                button.Text = ((ADXCommandButton)button.Tag).Caption;
                button.Enabled = ((ADXCommandButton)button.Tag).Enabled;
            }
            m_items.Items.Clear();
            foreach (OutlookItem item in ((OutlookFolder)m_explorer.CurrentFolder).Items)
            {
                var row = new ListViewItem(item.Subject) { Tag = item };
                row.SubItems.Add((item as OutlookMailItem)?.SenderEmailAddress ?? string.Empty);
                row.SubItems.Add(item.ReceivedTime.ToString());
                row.SubItems.Add(item.Categories ?? string.Empty);
                m_items.Items.Add(row);
            }
        }
    }
}
