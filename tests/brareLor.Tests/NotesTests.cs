/*
 * Tests the Note category on mail items and the Notes explorer form that lists tbl_Notes, against
 * the Outlook objects TestHost provides. The Note helper records each id it inserts, and Dispose
 * deletes those notes after every test, even a failed one. The explorer is opened on the Inbox and
 * driven by calling its event handlers by name. Its list is read through lstNotesView, where
 * sub-item 4 holds the note id. Message boxes are answered through TestHost.Answer, whose returned
 * texts are checked against resource strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using brareLor.DataLayer;
using brareLor.Module;
using brareLor.Utility;
using OutlookStandIn;
using Xunit;

namespace brareLor.Tests
{
    /// <summary>The Note category on mails and the Notes explorer over tbl_Notes.</summary>
    [Collection("Database")]
    public class NotesTests : IDisposable
    {
        /// <summary>
        /// Uses the running add-in context's data access, so the explorer and the test read the
        /// same database.
        /// </summary>
        private readonly brareLorDataAccess m_data = TestHost.Start().m_brareLorContext.DataAccess;
        private readonly List<string> m_ids = new List<string>();

        /// <summary>
        /// Expected texts are looked up in the same resource table the code reads.
        /// </summary>
        private static string S(string key) => new melsaTra.ResourceHandler().m_resourceManger.GetString(key);

        private bool Stored(string id) => m_data.GetNotesDescription(id, "tbl_Notes").Rows.Count > 0;

        /// <summary>
        /// Each mail goes into a new, uniquely named folder under the Inbox, so tests never see
        /// each other's mail.
        /// </summary>
        private OutlookMailItem Mail(string subject, string categories = null)
        {
            OutlookMailItem mail = Mailbox.ReceivedMail(subject, "a@example.com", DateTime.Now);
            mail.Categories = categories;
            TestHost.Outlook.Session.Inbox.Folders.Add("Notes " + Guid.NewGuid().ToString("N")).Items.Add(mail);
            return mail;
        }

        /// <summary>
        /// The id is recorded before the insert, so Dispose removes it even if a later step fails.
        /// </summary>
        private string Note(string id, string description, string subject = "s", string received = "2024-01-02 10:00")
        {
            m_ids.Add(id);
            m_data.InsertOrUpdateNotes(new Dictionary<string, string> { { "Id", id }, { "Description", description }, { "FolderPath", @"\\me\Inbox" },
                { "Subject", subject }, { "Received", received }, { "SavedDateTime", "d" }, { "LastModifiedDate", "d" } }, "tbl_Notes");
            return id;
        }

        private static NotesExplorer Open()
        {
            var form = new NotesExplorer(TestHost.Outlook.Session.Inbox, AddinModule.CurrentInstance.m_brareLorContext);
            form.Show();
            return form;
        }

        /// <summary>
        /// Finds the row by note id in sub-item 4. SingleOrDefault gives null when the note is not
        /// listed and throws if it is listed twice.
        /// </summary>
        private static ListViewItem Row(NotesExplorer form, string id) =>
            form.lstNotesView.Items.Cast<ListViewItem>().SingleOrDefault(i => i.SubItems[4].Text == id);

        /// <summary>
        /// Calls a handler by name with a null sender and, unless one is given, EventArgs.Empty.
        /// </summary>
        private static void Click(NotesExplorer form, string handler, EventArgs e = null) => TestHost.Call(form, handler, null, e ?? EventArgs.Empty);

        public void Dispose()
        {
            foreach (string id in m_ids)
                m_data.DeleteNotes(id);
        }

        [Fact]
        public void NoteCategory_AddedOnceThenRemoved()
        {
            OutlookMailItem mail = Mail("Category", "Red");

            // Calling SetCategory twice must append the Note category once after "Red", joined by
            // ", ", and save the mail only once; the second call changes nothing.
            brareLorUtility.SetCategory(mail.EntryID);
            brareLorUtility.SetCategory(mail.EntryID);
            Assert.Equal("Red, " + S("Category_Note"), mail.SavedCategories);
            Assert.Equal(1, mail.SaveCount);

            // Removal leaves "Red" alone and costs a second save.
            brareLorUtility.RemoveNoteCategory(mail.EntryID);
            Assert.Equal("Red", mail.SavedCategories);
            Assert.Equal(2, mail.SaveCount);
        }

        [Fact]
        public void Explorer_ListsFirstRowSelected_RefreshReloads_ColumnClickSortsAndReverses()
        {
            string key = Guid.NewGuid().ToString("N");
            // B is inserted before A and carries its own subject and time, so the column sort
            // below has to reorder them.
            string b = Note("b" + key, "Note B " + key, "Subject B", "2024-03-04 05:06");
            string a = Note("a" + key, "Note A " + key);
            using (NotesExplorer form = Open())
            {
                // The first four sub-items hold description, folder path, subject and received
                // time, in that order.
                Assert.Equal(new[] { "Note B " + key, @"\\me\Inbox", "Subject B", "2024-03-04 05:06" },
                             Row(form, b).SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text));
                Assert.True(form.lstNotesView.Items[0].Selected);
                Assert.Single(form.lstNotesView.SelectedItems);

                // A note stored after the form opened is not listed until the refresh handler
                // reloads. The first row is selected again after the reload.
                string c = Note("c" + key, "Note C " + key);
                Assert.Null(Row(form, c));
                Click(form, "refreshtoolStripMenuItem_Click");
                Assert.NotNull(Row(form, c));
                Assert.True(form.lstNotesView.Items[0].Selected);

                // Only this test's ids are kept, so other notes in the shared table cannot affect
                // the order. Sorting on column 0, the description, gives A, B, C, and a second
                // click on the same column reverses it.
                Func<string[]> order = () => form.lstNotesView.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).Where(m_ids.Contains).ToArray();
                Click(form, "lstNotesView_ColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal(new[] { a, b, c }, order());
                Click(form, "lstNotesView_ColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal(new[] { c, b, a }, order());
            }
        }

        /// <summary>The handler releases the plain session in its finally block, which Mono refuses.</summary>
        private static void DoubleClick(NotesExplorer form)
        {
            // Reflection wraps the handler's exception in TargetInvocationException. The checks
            // after each double-click show the item was still opened or deleted before that
            // exception.
            var thrown = Assert.Throws<TargetInvocationException>(() => Click(form, "lstNotesView_DoubleClick"));
            Assert.IsType<ArgumentException>(thrown.InnerException);
        }

        [Fact]
        public void Explorer_DoubleClickOpensItem_GoneItemOffersDeleteAndDeletes()
        {
            OutlookMailItem mail = Mail("Open me");
            // An id shaped like an EntryID for which no mail exists, so the double-click finds no
            // item.
            string gone = Note("00000000" + Guid.NewGuid().ToString("N").ToUpperInvariant(), "Gone");
            Note(mail.EntryID, "Present");
            using (NotesExplorer form = Open())
            {
                Row(form, mail.EntryID).Selected = true;
                DoubleClick(form);
                // The present mail is displayed once in a visible window. Closing the window keeps
                // it from carrying into the next step.
                Assert.Equal(1, mail.DisplayCount);
                Assert.True(mail.Window.Visible);
                mail.Window.Close();

                Row(form, gone).Selected = true;
                // For the missing item the handler reports it as deleted and, on Yes, confirms
                // deletion. The note row must then be gone from both table and list, while the
                // present mail's row stays.
                var shown = TestHost.Answer(DialogResult.Yes, () => DoubleClick(form));
                Assert.Equal(new[] { S("NotesItemDeletedManually"), S("NotesItemDeletedSuccessfully") }, shown);
                Assert.False(Stored(gone));
                Assert.Null(Row(form, gone));
                Assert.NotNull(Row(form, mail.EntryID));
            }
        }

        [Fact]
        public void Explorer_DeleteAsksRemovesCategoryDeletesNoteAndReloads()
        {
            OutlookMailItem mail = Mail("Delete me");
            // The mail carries the Note category before the delete, so its removal shows:
            // SavedCategories ends null because it was the only category.
            brareLorUtility.SetCategory(mail.EntryID);
            Note(mail.EntryID, "To delete");
            using (NotesExplorer form = Open())
            {
                Row(form, mail.EntryID).Selected = true;
                var shown = TestHost.Answer(DialogResult.Yes, () => Click(form, "deleteToolStripMenuItem_Click"));

                Assert.Equal(new[] { S("NotesExplorerDeletePrompt"), S("NotesItemDeletedSuccessfully") }, shown);
                Assert.Null(mail.SavedCategories);
                Assert.False(Stored(mail.EntryID));
                Assert.Null(Row(form, mail.EntryID));
                // After the reload the list is either empty or has its first row selected.
                Assert.True(form.lstNotesView.Items.Count == 0 || form.lstNotesView.Items[0].Selected);
            }
        }
    }
}
