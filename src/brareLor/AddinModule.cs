/*
 * Routes Outlook events and command clicks to the processor and screens built at startup. The
 * context, module manager and processor fields stay null until startup runs, so every handler and
 * GetString depends on startup having finished. The Inbox hook and the send hook are added
 * together and removed together at shutdown, guarded by the inbox field. Modules are finalized
 * before the log is flushed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AddinExpress.MSO;
using brareLor.Module;
using brareLor.Utility;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace brareLor
{
    /// <summary>
    /// The add-in's start: the host creates it, sets the host application and raises startup.
    /// Startup creates the context, the modules and the processor, then checks the licence; only
    /// a valid licence hooks the Inbox and the send event and enables the other commands.
    /// </summary>
    public class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// Registered in Commands by the constructor; their captions come from the string table at
        /// startup, once the context exists.
        /// </summary>
        private readonly ADXCommandButton btnNotes = new ADXCommandButton();
        private readonly ADXCommandButton btnAttachments = new ADXCommandButton();
        private readonly ADXCommandButton btnClassifyFolder = new ADXCommandButton();
        private readonly ADXCommandButton btnActivateLicense = new ADXCommandButton();

        private ModuleManager m_moduleManager;
        private brareLorProcessor m_brareLorProcessor;
        /// <summary>
        /// Kept in a field so that the Items object whose ItemAdd is hooked stays referenced,
        /// because an interop event sink held only by a local can be collected and stop firing. It
        /// stays null when the licence check fails, and shutdown uses that to tell that nothing was
        /// hooked.
        /// </summary>
        private Outlook.Items m_inboxItems;

        public Context m_brareLorContext;

        public AddinModule()
        {
            CurrentInstance = this;
            Commands.AddRange(new[] { btnNotes, btnAttachments, btnClassifyFolder, btnActivateLicense });
            btnNotes.Click += btnNotes_Click;
            btnAttachments.Click += btnAttachments_Click;
            btnClassifyFolder.Click += btnClassifyFolder_Click;
            btnActivateLicense.Click += btnActivateLicense_Click;
            AddinStartupComplete += AddinModule_AddinStartupComplete;
            AddinBeginShutdown += AddinModule_AddinBeginShutdown;
        }

        public static AddinModule CurrentInstance { get; private set; }

        /// <summary>
        /// Null when the host is not Outlook, since the cast uses as.
        /// </summary>
        public Outlook._Application OutlookApp
        {
            get { return HostApplication as Outlook._Application; }
        }

        private void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            // Order matters: ModuleManager takes the context, the processor takes both, and
            // GetString below reads the context's string table.
            m_brareLorContext = new Context(this);
            m_moduleManager = new ModuleManager(m_brareLorContext);
            m_moduleManager.DoInitialize();
            m_brareLorProcessor = new brareLorProcessor(m_brareLorContext, m_moduleManager);

            btnNotes.Caption = GetString("AddinMainMenuNotesCaption");
            btnAttachments.Caption = GetString("AddinFolderContextAttachmentCaption");
            btnClassifyFolder.Caption = GetString("Addin_ItemContextMenuCaption");
            btnActivateLicense.Caption = GetString("Addin_ActivateLicense");
            // Activation stays open to the user whatever the licence check says.
            btnActivateLicense.Enabled = true;

            // The licence file is looked up in the application domain's base directory. On failure
            // the activation screen opens and the method returns before any event is hooked or the
            // loop below enables the commands.
            if (!brareLorUtility.CheckValidLicense(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "brareLor.ini")))
            {
                new ActivatetZirr(m_brareLorContext).Show();
                return;
            }

            Outlook.Application application = (Outlook.Application)OutlookApp;
            application.ItemSend += OutlookApp_ItemSend;
            m_inboxItems = application.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox).Items;
            m_inboxItems.ItemAdd += InboxItems_ItemAdd;
            // Runs only after a valid licence and enables each registered command, the activation
            // button included.
            foreach (ADXCommandButton command in Commands)
            {
                command.Enabled = true;
            }
        }

        private void AddinModule_AddinBeginShutdown(object sender, EventArgs e)
        {
            // The inbox field is set only on the licensed path, right after ItemSend was hooked,
            // so it also tells whether ItemSend needs unhooking.
            if (m_inboxItems != null)
            {
                m_inboxItems.ItemAdd -= InboxItems_ItemAdd;
                ((Outlook.Application)OutlookApp).ItemSend -= OutlookApp_ItemSend;
            }
            if (m_moduleManager != null)
            {
                m_moduleManager.DoFinalize();
            }
            XmlLog.FlushToFile();
        }

        private void InboxItems_ItemAdd(object Item)
        {
            m_brareLorProcessor.ProcessIncommingItem(Item);
        }

        private void OutlookApp_ItemSend(object Item, ref bool Cancel)
        {
            // Cancel is passed by reference so that the processor can stop the send by setting it
            // to true.
            m_brareLorProcessor.ProcessOutgoingItem(Item, ref Cancel);
        }

        private void btnNotes_Click(object sender, EventArgs e)
        {
            new NotesExplorer(OutlookApp.ActiveExplorer().CurrentFolder, m_brareLorContext).Show();
        }

        private void btnAttachments_Click(object sender, EventArgs e)
        {
            new AttachmentExplorer(m_brareLorContext, OutlookApp.ActiveExplorer().CurrentFolder.EntryID).Show();
        }

        /// <summary>
        /// Classifies every mail of the current folder, after asking.
        /// </summary>
        private void btnClassifyFolder_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(GetString("Addin_FolderClassifyPrompt"), GetString("PluginName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            Outlook.Items items = OutlookApp.ActiveExplorer().CurrentFolder.Items;
            if (items.Count == 0)
            {
                MessageBox.Show(GetString("Addin_FolderClassifyNoItems"), GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Outlook collections are indexed from 1, so the loop runs from 1 through Count
            // inclusive.
            for (int i = 1; i <= items.Count; i++)
            {
                object item = items[i];
                // Only the mail module classifies; other item types have nothing to classify.
                if (item is Outlook.MailItem)
                    m_brareLorProcessor.ClassifyMails(item);
            }
            // Shown after the loop even when no item in the folder was a mail.
            MessageBox.Show(GetString("Addin_FolderClassifySaveSuccess"), GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnActivateLicense_Click(object sender, EventArgs e)
        {
            new ActivatetZirr(m_brareLorContext).Show();
        }

        private string GetString(string name)
        {
            // Reads through the context, so it works only after startup has created it.
            return m_brareLorContext.GetCultureInfo.m_resourceManger.GetString(name);
        }
    }
}
