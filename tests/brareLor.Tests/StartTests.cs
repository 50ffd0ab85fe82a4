// The start and item handling: the licence check at startup, the add-in's own ItemAdd and ItemSend
// handlers (called directly, behind the check), the Classify folder command and the rules they
// rest on (ItemAnalyzer's routing, EmailModule's To count, forward rule and skips).
using System;
using System.Linq;
using System.Windows.Forms;
using brareLor.Module;
using brareLor.Module.Project;
using Microsoft.Office.Interop.Outlook;
using OutlookStandIn;
using Xunit;

namespace brareLor.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Each test instance gets the add-in from TestHost.Start, and the startup test reads what
        /// that start opened.
        /// </summary>
        private readonly AddinModule module = TestHost.Start();

        private string S(string key) => module.m_brareLorContext.GetCultureInfo.m_resourceManger.GetString(key);

        /// <summary>
        /// recipients alternates address and OlMailRecipientType, e.g. (other, olTo, user, olCC).
        /// An odd count would index past the end.
        /// </summary>
        private static OutlookMailItem Mail(string subject, params object[] recipients)
        {
            OutlookMailItem mail = Mailbox.ReceivedMail(subject, "sender@example.org", DateTime.Now);
            for (int i = 0; i < recipients.Length; i += 2)
                mail.AddRecipient((string)recipients[i], (OlMailRecipientType)recipients[i + 1]);
            return mail;
        }

        /// <summary>
        /// A uniquely named folder under the Inbox keeps each test's mail apart.
        /// </summary>
        private static OutlookFolder NewFolder() => TestHost.Outlook.Session.Inbox.Folders.Add(Guid.NewGuid().ToString("N"));

        /// <summary>
        /// m_moduleManager is private on AddinModule, so it is read by reflection.
        /// </summary>
        private ModuleManager Modules => (ModuleManager)typeof(AddinModule).GetField("m_moduleManager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(module);

        [Fact]
        public void Startup_ChecksTheLicenceAndOnlyOpensTheActivationWindow()
        {
            // Only the activation window opens at startup. Both modules shown exist, and only the
            // last command is enabled.
            Assert.Equal(new[] { typeof(ActivatetZirr) }, TestHost.StartupWindows);
            Assert.NotNull(Modules.EmailModule);
            Assert.NotNull(Modules.AppointmentModule);
            Assert.Equal(new[] { false, false, false, true }, module.Commands.Select(command => command.Enabled));

            // Nothing is hooked: a mail arriving in the Inbox stays untagged.
            OutlookMailItem mail = TestHost.Outlook.Session.Deliver(Mail("Hello", Mailbox.UserAddress, OlMailRecipientType.olTo));
            Assert.Null(mail.Categories);
        }

        [Fact]
        public void ItemAdd_TagsAMailForTheUserAlone()
        {
            OutlookMailItem mail = Mail("Hello", Mailbox.UserAddress, OlMailRecipientType.olTo);
            // The handler is called directly, past the licence check; a mail to the user alone is
            // tagged ToOnly and saved.
            TestHost.Call(module, "InboxItems_ItemAdd", mail);
            Assert.Equal(S("Category_ToOnly"), mail.SavedCategories);
        }

        [Fact]
        public void EmailModule_TagsByToCountRecipientTypeAndForward()
        {
            string user = Mailbox.UserAddress, other = "other@example.org";
            // Two To recipients give To; the user on CC gives CC; on BCC, the literal "BCC". "FW:"
            // or "fwd:" with the user alone gives FwdTo. A forward with two To recipients stays
            // To, and a bare "Fw" subject is no forward.
            var cases = new[]
            {
                (Mail("Hello", other, OlMailRecipientType.olTo, user, OlMailRecipientType.olTo), S("Category_To")),
                (Mail("Hello", other, OlMailRecipientType.olTo, user, OlMailRecipientType.olCC), S("Category_CC")),
                (Mail("Hello", other, OlMailRecipientType.olTo, user, OlMailRecipientType.olBCC), "BCC"),
                (Mail("FW: Hello", user, OlMailRecipientType.olTo), S("Category_FwdTo")),
                (Mail("fwd: Hello", user, OlMailRecipientType.olTo), S("Category_FwdTo")),
                (Mail("FW: Hello", other, OlMailRecipientType.olTo, user, OlMailRecipientType.olTo), S("Category_To")),
                (Mail("Fw", user, OlMailRecipientType.olTo), S("Category_ToOnly")),
            };
            // Every mail goes through the handler first. One assertion then compares all cases, so
            // a failure shows every result at once.
            foreach (var (mail, _) in cases)
                TestHost.Call(module, "InboxItems_ItemAdd", mail);
            Assert.Equal(cases.Select(c => c.Item2), cases.Select(c => c.Item1.SavedCategories));
        }

        [Fact]
        public void ItemAnalyzer_RoutesEachItemTypeToItsModule()
        {
            ModuleManager modules = Modules;
            // An object of no known item type falls through to the email module.
            Assert.Same(modules.EmailModule, new ItemAnalyzer(Mail("Hello")).GetModuleObject(modules));
            Assert.Same(modules.EmailModule, new ItemAnalyzer(new object()).GetModuleObject(modules));
            Assert.Same(modules.MeetingModule, new ItemAnalyzer(new OutlookMeetingItem()).GetModuleObject(modules));
            Assert.Same(modules.TaskModule, new ItemAnalyzer(new OutlookTaskItem()).GetModuleObject(modules));
            Assert.Same(modules.AppointmentModule, new ItemAnalyzer(new OutlookAppointmentItem()).GetModuleObject(modules));
            foreach (object request in new object[] { new OutlookTaskRequestItem(), new OutlookTaskRequestAcceptItem(), new OutlookTaskRequestDeclineItem() })
                Assert.Same(modules.TaskRequestModule, new ItemAnalyzer(request).GetModuleObject(modules));

            // Through the handler: a meeting is marked received; the task types only resolve the Inbox.
            var meeting = new OutlookMeetingItem { Categories = "Project" };
            TestHost.Call(module, "InboxItems_ItemAdd", meeting);
            // "Received" is appended after the meeting's existing category, joined by ", ".
            Assert.Equal("Project, Received", meeting.Categories);
            // These item types only have to pass through the handler without throwing.
            foreach (object item in new object[] { new OutlookTaskItem(), new OutlookTaskRequestAcceptItem(), new OutlookAppointmentItem() })
                TestHost.Call(module, "InboxItems_ItemAdd", item);
        }

        [Fact]
        public void ItemSend_LeavesTheCancelFlagAsItWas()
        {
            foreach (bool cancel in new[] { false, true })
            {
                object[] args = { Mail("Hello", "other@example.org", OlMailRecipientType.olTo), cancel };
                TestHost.Call(module, "OutlookApp_ItemSend", args);
                // args[1] is read back because Invoke copies by-reference arguments into the
                // array. The flag must leave as it came, both false and true.
                Assert.Equal(cancel, args[1]);
            }
        }

        /// <summary>Runs the Classify folder command on folder, answering its prompt; returns the messages.</summary>
        private System.Collections.Generic.List<string> ClassifyFolder(OutlookFolder folder, DialogResult answer)
        {
            // The command acts on the active explorer's current folder, so the folder is pointed
            // at folder here and restored in finally for later tests.
            var explorer = (OutlookExplorer)TestHost.Outlook.ActiveExplorer();
            MAPIFolder shown = explorer.CurrentFolder;
            explorer.CurrentFolder = folder;
            try
            {
                return TestHost.Answer(answer, () => TestHost.Call(module, "btnClassifyFolder_Click", null, EventArgs.Empty));
            }
            finally
            {
                explorer.CurrentFolder = shown;
            }
        }

        [Fact]
        public void ClassifyFolder_AppendsCategoriesToTheFoldersMail()
        {
            OutlookFolder folder = NewFolder();
            // The user on CC with an existing category: classification appends CC after "Project".
            OutlookMailItem mail = Mail("Hello", Mailbox.UserAddress, OlMailRecipientType.olCC);
            mail.Categories = "Project";
            folder.Items.Add(mail);

            Assert.Equal(new[] { S("Addin_FolderClassifyPrompt"), S("Addin_FolderClassifySaveSuccess") }, ClassifyFolder(folder, DialogResult.Yes));
            Assert.Equal("Project, " + S("Category_CC"), mail.SavedCategories);
        }

        [Fact]
        public void ClassifyFolder_SkipsSentAndClassifiedMailAndSaysWhenThereIsNothing()
        {
            OutlookFolder folder = NewFolder();
            // An empty folder answered Yes gives the prompt, then the no-items message.
            Assert.Equal(new[] { S("Addin_FolderClassifyPrompt"), S("Addin_FolderClassifyNoItems") }, ClassifyFolder(folder, DialogResult.Yes));

            // Four mails: one with an empty ReceivedByName, one not sent, one already carrying an
            // add-in category, and one fresh. Only the fresh one may be saved.
            OutlookMailItem sent = Mail("Sent", Mailbox.UserAddress, OlMailRecipientType.olTo);
            sent.ReceivedByName = "";
            OutlookMailItem draft = Mail("Draft", Mailbox.UserAddress, OlMailRecipientType.olTo);
            draft.Sent = false;
            OutlookMailItem classified = Mail("Done", Mailbox.UserAddress, OlMailRecipientType.olTo);
            classified.Categories = "Project, " + S("Category_CC");
            OutlookMailItem fresh = Mail("New", Mailbox.UserAddress, OlMailRecipientType.olTo);
            foreach (OutlookMailItem mail in new[] { sent, draft, classified, fresh })
                folder.Items.Add(mail);

            // Answering No shows only the prompt and saves nothing.
            Assert.Equal(new[] { S("Addin_FolderClassifyPrompt") }, ClassifyFolder(folder, DialogResult.No));
            Assert.Equal(0, fresh.SaveCount);
            ClassifyFolder(folder, DialogResult.Yes);
            // After Yes, save counts 0, 0, 0, 1 show the three skips. The fresh mail, to the user
            // alone, gets ToOnly.
            Assert.Equal(new[] { 0, 0, 0, 1 }, new[] { sent, draft, classified, fresh }.Select(m => m.SaveCount));
            Assert.Equal(S("Category_ToOnly"), fresh.SavedCategories);
        }
    }
}
