/*
 * Drives the CategoryColor form, AttachmentExplorer, the Notes help button and HelpForm by setting
 * private controls and invoking private handlers through reflection. It then checks both the
 * messages shown and what was stored. brareLorValue.Default holds the colour settings the
 * CategoryColor form shows when built and writes on save, so OpenCategoryColor sets known values
 * first. The last two tests check the resource string table. One scans the src tree for every
 * literal GetString key and checks each resolves to the same non-empty text in both resource
 * managers. The other checks status numbers and category names for clashes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using brareLor.Module;
using brareLor.Utility;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace brareLor.Tests
{
    /// <summary>The screens (category colours, attachments, help) and the string table.</summary>
    public class ScreensTests
    {
        /// <summary>
        /// Reads a non-public instance field declared on the form's concrete type.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Click(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        private static string S(string key) => new melsaTra.ResourceHandler().m_resourceManger.GetString(key);

        /// <summary>
        /// Selects the combo entry whose OutlookColorEnum equals the colour's integer value; First
        /// throws if the combo lacks that colour.
        /// </summary>
        private static void Choose(CategoryColor form, string combo, Outlook.OlCategoryColor color)
        {
            ComboBox box = Field<ComboBox>(form, combo);
            box.SelectedItem = box.Items.Cast<OutlookCategory>().First(c => c.OutlookColorEnum == (int)color);
        }

        private static CategoryColor OpenCategoryColor(AddinModule module)
        {
            // Four distinct starting colours and IsClassificationSet false, set before the form is
            // built, since the combos start from the stored values (see the green check in the
            // save test).
            brareLorValue.Default.To = (int)Outlook.OlCategoryColor.olCategoryColorGreen;
            brareLorValue.Default.To_Only = (int)Outlook.OlCategoryColor.olCategoryColorRed;
            brareLorValue.Default.CC = (int)Outlook.OlCategoryColor.olCategoryColorOrange;
            brareLorValue.Default.Fwd_To = (int)Outlook.OlCategoryColor.olCategoryColorYellow;
            brareLorValue.Default.IsClassificationSet = false;
            return new CategoryColor(module.m_brareLorContext);
        }

        [Fact]
        public void CategoryColor_RefusesOneColourForTwoCategories()
        {
            CategoryColor form = OpenCategoryColor(TestHost.Start());
            Choose(form, "cmbCC", Outlook.OlCategoryColor.olCategoryColorGreen); // the colour To has

            // Saving with CC equal to To shows only the duplicate message and stores nothing: CC
            // stays orange and IsClassificationSet stays false.
            var shown = TestHost.Answer(DialogResult.OK, () => Click(form, "btnSave_Click"));

            Assert.Equal(new[] { S("CategoryColorForm_DuplicateCategory") }, shown);
            Assert.Equal((int)Outlook.OlCategoryColor.olCategoryColorOrange, brareLorValue.Default.CC);
            Assert.False(brareLorValue.Default.IsClassificationSet);
        }

        [Fact]
        public void CategoryColor_SaveStoresColoursAndCreatesCategories()
        {
            AddinModule module = TestHost.Start();
            CategoryColor form = OpenCategoryColor(module);
            // The To combo starts on the stored green before any change.
            Assert.Equal("Green", ((OutlookCategory)Field<ComboBox>(form, "cmbTo").SelectedItem).OutlookCategoryColorName);
            Choose(form, "cmbTo", Outlook.OlCategoryColor.olCategoryColorRed);
            Choose(form, "cmbToOnly", Outlook.OlCategoryColor.olCategoryColorBlue);
            Choose(form, "cmbCC", Outlook.OlCategoryColor.olCategoryColorTeal);
            Choose(form, "cmbFwdTo", Outlook.OlCategoryColor.olCategoryColorPurple);

            // A valid save must store all four colours, set IsClassificationSet, and give each
            // Outlook category, named by its resource string, the chosen colour.
            var shown = TestHost.Answer(DialogResult.OK, () => Click(form, "btnSave_Click"));

            Assert.Equal(new[] { S("CategoryColorForm_SaveSuccess") }, shown);
            Assert.Equal((int)Outlook.OlCategoryColor.olCategoryColorRed, brareLorValue.Default.To);
            Assert.Equal((int)Outlook.OlCategoryColor.olCategoryColorBlue, brareLorValue.Default.To_Only);
            Assert.Equal((int)Outlook.OlCategoryColor.olCategoryColorTeal, brareLorValue.Default.CC);
            Assert.Equal((int)Outlook.OlCategoryColor.olCategoryColorPurple, brareLorValue.Default.Fwd_To);
            Assert.True(brareLorValue.Default.IsClassificationSet);
            Outlook.Categories categories = module.OutlookApp.GetNamespace("MAPI").Categories;
            Assert.Equal(Outlook.OlCategoryColor.olCategoryColorRed, categories[S("Category_To")].Color);
            Assert.Equal(Outlook.OlCategoryColor.olCategoryColorBlue, categories[S("Category_ToOnly")].Color);
            Assert.Equal(Outlook.OlCategoryColor.olCategoryColorTeal, categories[S("Category_CC")].Color);
            Assert.Equal(Outlook.OlCategoryColor.olCategoryColorPurple, categories[S("Category_FwdTo")].Color);
        }

        /// <summary>Runs a search and waits until the worker has filled the list; returns the file names.</summary>
        private static List<string> Search(AttachmentExplorer form, DialogResult answer, List<string> shown)
        {
            // The worker fills the list after the click returns, so the loop keeps the form's
            // messages pumping until the completed status gets text. It gives up after 20 seconds.
            shown.AddRange(TestHost.Answer(answer, () => Click(form, "btnSearch_Click")));
            ToolStripStatusLabel status = Field<ToolStripStatusLabel>(form, "toolStripStatusCompleted");
            DateTime until = DateTime.Now.AddSeconds(20);
            while (status.Text == "" && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Names are sorted so the order in which the worker adds files does not matter.
            return Field<ListView>(form, "lstAttachmentExplorer").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToList();
        }

        [Fact]
        public void AttachmentExplorer_FiltersByCheckedTypesOtherTypesOrAll()
        {
            AddinModule module = TestHost.Start();
            // A new folder under the Inbox holding one mail with these attachments; its EntryID.
            string folderId = TestHost.AddMailFolder("Attachments", "a.pdf", "b.docx", "c.xyz");
            var form = new AttachmentExplorer(module.m_brareLorContext, folderId);
            form.Show();
            try
            {
                var shown = new List<string>();
                CheckedListBox types = Field<CheckedListBox>(form, "chkListBoxFileTypes");
                // With everything cleared and only pdf checked, only a.pdf is found.
                Click(form, "btnClearAll_Click");
                types.SetItemChecked(types.Items.IndexOf("pdf"), true);
                Assert.Equal(new[] { "a.pdf" }, Search(form, DialogResult.OK, shown));

                // With chkOtherFileTypes also on, the result is c.xyz alone. Neither search raises
                // a message.
                Field<CheckBox>(form, "chkOtherFileTypes").Checked = true;
                Assert.Equal(new[] { "c.xyz" }, Search(form, DialogResult.OK, shown));
                Assert.Empty(shown);

                // With nothing checked, the search asks before searching all types, and Yes lists
                // all three files.
                Click(form, "btnClearAll_Click");
                Assert.Equal(new[] { "a.pdf", "b.docx", "c.xyz" }, Search(form, DialogResult.Yes, shown));
                Assert.Equal(new[] { S("AttachmentConfirmSearchAll") }, shown);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void NotesHelp_OpensHelpWindowWithTitleAndTopic()
        {
            AddinModule module = TestHost.Start();
            // Built with a null folder; only the help button is used.
            var notes = new NotesExplorer(null, module.m_brareLorContext);
            notes.Show();
            Field<Button>(notes, "btnNotesTabHelp").PerformClick();

            // Single fails if the button opened no help form or more than one.
            HelpForm help = Application.OpenForms.OfType<HelpForm>().Single();
            Assert.Equal(S("NotesDisplayForm_Text"), help.Text);
            Assert.Equal("Notes", Field<Label>(help, "lblTopic").Text);
            Assert.NotEmpty(Field<TextBox>(help, "txtHelp").Text);
            help.Close();
            notes.Close();
        }

        [Fact]
        public void StringTable_HasEveryKeyTheCodeReads()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up to the first ancestor holding a src folder. TrimEnd matters because
            // GetDirectoryName of a path ending in a separator returns the same folder. At the
            // root GetDirectoryName gives null, which ends the loop.
            while (root != null && !Directory.Exists(Path.Combine(root, "src")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            Assert.NotNull(root);
            // Only literal GetString("Key") calls with letters and underscores are matched. Keys
            // built at run time, like the "ActivateForm_" + k keys below, are not collected.
            var keys = Directory.GetFiles(Path.Combine(root, "src"), "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "GetString\\(\"([A-Za-z_]+)\"\\)").Cast<Match>())
                .Select(m => m.Groups[1].Value).Distinct().ToList();

            // Proves the scan found something, so an empty key list cannot pass unnoticed.
            Assert.Contains("CategoryColorForm_SaveSuccess", keys);
            // Each key must have non-empty text in the melsaTra table and the same text in
            // brareLor.Utility.Resources. Comparing with an empty array makes a failure list the
            // offending keys.
            Assert.Equal(new string[0], keys.Where(k => string.IsNullOrEmpty(S(k)) || brareLor.Utility.Resources.ResourceManager.GetString(k) != S(k)).ToArray());
        }

        [Fact]
        public void StringTable_StatusNumbersAndCategoryNamesAreDistinct()
        {
            // The six status codes are read as integers and must all differ.
            var numbers = new[] { "SuccessMessageNo", "MachineIdExistsNo", "InvalidLicenseKeyNo", "QuantityExhaustedNo", "ServerErrorNo", "UserAlreadyRegisteredErrorNo" }
                .Select(k => int.Parse(S("ActivateForm_" + k))).ToList();
            Assert.Equal(numbers.Count, numbers.Distinct().Count());

            // Each category has a name of its own, and no name holds another.
            var names = new[] { "To", "ToOnly", "CC", "FwdTo", "Note" }.Select(k => S("Category_" + k)).ToList();
            // All five category names must be distinct, and no name may contain another as a
            // substring.
            Assert.Equal(names.Count, names.Distinct().Count());
            Assert.Empty(names.SelectMany(a => names.Where(b => a != b && a.Contains(b))));
            Assert.Equal(3, S("ForwardSubjectOutlook").Length);
            Assert.Equal(4, S("ForwardSubjectOthers").Length);
        }
    }
}
