/*
 * Lets the user pick attachment extensions, then walks the chosen Outlook folder and all its
 * subfolders and lists every attachment of its mail items that have attachments. The constructor
 * resolves the folder from its entry ID and localizes the controls. btnSearch_Click fixes the
 * filter mode in searchAllFiles and fileTypes, then runs PopulateAttachmentsListview on a
 * background delegate. That method feeds each folder, depth-first, to AddAttachmentsToListView,
 * which builds rows on the worker and adds them through Invoke on the UI thread. The worker reads
 * the shared isCancelled flag, which Cancel and closing the form set; the completion callback
 * restores the controls, reports the count and re-enables column sorting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Galrodor;

namespace brareLor.Utility
{
    public partial class AttachmentExplorer : Form
    {
        /// <summary>
        /// Reset at the start of each search, set by Cancel and by closing the form, and read by
        /// the worker before each subfolder and each attachment.
        /// </summary>
        private bool isCancelled;
        /// <summary>
        /// True only when the user confirms a search with no type and "other" unchecked; rows are
        /// then added with no extension check.
        /// </summary>
        private bool searchAllFiles;
        private Context m_eSievContext;
        /// <summary>
        /// Extensions without dots, as listed in the check list; holds the checked ones for a
        /// normal search or every listed one in "other" mode.
        /// </summary>
        private string[] fileTypes;
        private MAPIFolder currentSelectedFolder;
        private string selectedFolderEntryId = string.Empty;
        /// <summary>
        /// Shared by every search: one icon is appended per attachment processed and the list is
        /// never cleared here.
        /// </summary>
        private System.Windows.Forms.ImageList attachmentImageList;
        /// <summary>
        /// Next image index, raised once per attachment processed, including ones filtered out, so
        /// it tracks the icons appended to attachmentImageList; it is not reset between searches.
        /// </summary>
        private int nIndex;

        public AttachmentExplorer(Context eSievContext, string folderEntryId)
        {
            InitializeComponent();
            m_eSievContext = eSievContext;
            attachmentImageList = new ImageList();
            selectedFolderEntryId = folderEntryId;
            // The folder must be resolved before LoadUIControls, which puts its Name in the window
            // title.
            currentSelectedFolder = (MAPIFolder)m_eSievContext.addinModule.OutlookApp.GetNamespace("MAPI").GetFolderFromID(selectedFolderEntryId);
            LoadUIControls();
        }

        /// <summary>
        /// Replaces the designer's texts with localized resource strings and ends by checking every
        /// type, so a first search with no changes covers all listed extensions.
        /// </summary>
        private void LoadUIControls()
        {
            btnSearch.Text = m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentExplorerSearchBtn");
            btnClearAll.Text = m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentExplorerClearBtn");
            chkOtherFileTypes.Text = m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentExplorerOtherFileTypesChkBox");
            btnCancelExplorerProcess.Text = m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentExplorerCancelBtn");
            brareLorUtility.SetToolTip(m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentExplorerListViewTP"), lstAttachmentExplorer);
            Text = m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentExplorerFormName") + "::" + currentSelectedFolder.Name;
            grpFileTypes.Text = m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentExplorerFilterGroupBoxText");
            brareLorUtility.SetToolTip(m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentExplorerFilterCheckBoxListTP"), chkListBoxFileTypes);
            brareLorUtility.SetToolTip(m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentExplorerOtherFilterCheckBoxTP"), chkOtherFileTypes);
            brareLorUtility.SetToolTip(m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentExplorerSearchBtnTP"), btnSearch);
            CheckAllFileTypes();
        }

        private void CheckAllFileTypes()
        {
            for (int i = 0; i <= chkListBoxFileTypes.Items.Count - 1; i++)
            {
                chkListBoxFileTypes.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// The designer leaves the marquee bar visible; it is shown again only while a search runs.
        /// </summary>
        private void AttachementExplorer_Shown(object sender, EventArgs e)
        {
            pbAttachmentExplorer.Visible = false;
        }

        /// <summary>
        /// Three cases: "other" unchecked with nothing checked asks to search everything; "other"
        /// unchecked with some checked takes those types; "other" checked keeps the full list
        /// already set by chkOtherFileTypes_CheckedChanged.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            int selCheckedItems = 0;
            isCancelled = false;
            toolStripStatusCompleted.Text = "";
            // Sorting is detached while rows are appended and reattached in the search's callback
            // once the search ends. Removing a handler that is not attached does nothing, so
            // repeated searches never subscribe twice.
            lstAttachmentExplorer.ColumnClick -= new ColumnClickEventHandler(lstAttachmentExplorer_ColumnClick);
            lstAttachmentExplorer.Items.Clear();
            selCheckedItems = chkListBoxFileTypes.CheckedItems.Count;
            if (!chkOtherFileTypes.Checked)
            {
                if (selCheckedItems == 0)
                {
                    DialogResult response = MessageBox.Show(m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentConfirmSearchAll"), m_eSievContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Answering No returns before the progress bar, Cancel button or worker start,
                    // leaving an empty list.
                    if (response == DialogResult.No)
                        return;
                    else
                    {
                        searchAllFiles = true;
                        lstAttachmentExplorer.Items.Clear();
                    }
                }
                else
                {
                    searchAllFiles = false;
                    fileTypes = GetSelectedFileTypes();
                }
            }
            else
            {
                searchAllFiles = false;
            }
            // This try only guards starting the work; errors inside the worker reach the
            // callback's catch through EndInvoke.
            try
            {
                toolStripStatusCompleted.Text = "";
                pbAttachmentExplorer.Show();
                btnCancelExplorerProcess.Show();
                grpFileTypes.Enabled = false;
                var populateInvoker = new Action(PopulateAttachmentsListview);
                // The callback runs on the worker thread after PopulateAttachmentsListview
                // returns, so any UI change inside it goes through Invoke.
                populateInvoker.BeginInvoke(ar =>
                {
                    try
                    {
                        // EndInvoke rethrows any exception left by the worker, so it is logged
                        // here.
                        populateInvoker.EndInvoke(ar);
                    }
                    catch (Exception ex)
                    {
                        XmlLog.WriteError("", ex.Message);
                    }
                    finally
                    {
                        XmlLog.FlushToFile();
                        // After the form is closed the handle is gone and the status update is
                        // skipped.
                        if (pbAttachmentExplorer.IsHandleCreated)
                        {
                            pbAttachmentExplorer.Invoke(new Action(() =>
                            {
                                pbAttachmentExplorer.Hide();
                                btnCancelExplorerProcess.Hide();
                                grpFileTypes.Enabled = true;
                                if (lstAttachmentExplorer.Items.Count == 0)
                                    toolStripStatusCompleted.Text = m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentNoAttachmentsFound");
                                else
                                    toolStripStatusCompleted.Text = string.Format(m_eSievContext.GetCultureInfo.m_resourceManger.GetString("AttachmentItemsAttachmentsFound"), lstAttachmentExplorer.Items.Count.ToString());
                            }));
                        }
                        lstAttachmentExplorer.ColumnClick += new ColumnClickEventHandler(lstAttachmentExplorer_ColumnClick);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                XmlLog.WriteError("", ex.Message);
            }
            finally
            {
                XmlLog.FlushToFile();
            }
        }

        /// <summary>
        /// Opens the mail behind the selected row. MultiSelect is off, so SelectedItems[0] is the
        /// only selection; with none, the indexer throws and the error is only logged.
        /// </summary>
        private void lstAttachmentExplorer_DoubleClick(object sender, EventArgs e)
        {
            MailItem mailItem = null;
            NameSpace session = null;
            var app = m_eSievContext.addinModule.OutlookApp;
            try
            {
                // The message is looked up through the session only when the add-in's OutlookApp
                // is an Outlook Application.
                if (app is Microsoft.Office.Interop.Outlook.Application outlookApp)
                {
                    session = outlookApp.Session;
                    if (session != null)
                    {
                        // SubItems[4] holds the message EntryID, added fourth after the File text
                        // in AddAttachmentsToListView. The list has only four columns, so sub-items
                        // 4 and 5 are never displayed and exist only as lookup data.
                        string entryID = lstAttachmentExplorer.SelectedItems[0].SubItems[4].Text;
                        // The cast yields null for items that are not mail, and then nothing is
                        // displayed.
                        mailItem = session.GetItemFromID(entryID, null) as MailItem;
                        if (mailItem != null)
                        {
                            mailItem.Display(System.Reflection.Missing.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XmlLog.WriteError("", ex.Message);
            }
            finally
            {
                // The item and session COM references are released even when the lookup fails.
                if (mailItem != null)
                    Marshal.ReleaseComObject(mailItem);
                if (session != null)
                    Marshal.ReleaseComObject(session);
            }
        }

        /// <summary>
        /// Only raises the flag; the worker stops at its next check, and the completion callback
        /// hides this button.
        /// </summary>
        private void btnCancelExplorerProcess_Click(object sender, EventArgs e)
        {
            XmlLog.WriteInfo(MethodBase.GetCurrentMethod().Name, MethodBase.GetCurrentMethod().Name);
            isCancelled = true;
        }

        /// <summary>
        /// Stops a running search at its next check; the callback's handle test then leaves the
        /// closed form's controls alone.
        /// </summary>
        private void AttachementExplorer_FormClosed(object sender, FormClosedEventArgs e)
        {
            Thread.Sleep(100);
            isCancelled = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread. It first switches the list from the designer's List view
        /// to Details with the icon list, then scans the selected folder itself, then each direct
        /// subfolder followed by all of its descendants.
        /// </summary>
        private void PopulateAttachmentsListview()
        {
            lstAttachmentExplorer.Invoke(new Action(() =>
            {
                lstAttachmentExplorer.SmallImageList = attachmentImageList;
                lstAttachmentExplorer.View = View.Details;
            }));

            try
            {
                AddAttachmentsToListView(currentSelectedFolder);
                foreach (Folder folder in currentSelectedFolder.Folders)
                {
                    // Cancellation is checked before each subfolder. AddAttachmentsToListView also
                    // checks before each attachment is added.
                    if (isCancelled)
                        break;
                    AddAttachmentsToListView(folder);
                    RecursiveAttachmentFinder(folder);
                }
            }
            catch (Exception ex)
            {
                XmlLog.WriteError("", ex.Message);
            }
            finally
            {
                XmlLog.FlushToFile();
            }
        }

        /// <summary>
        /// Depth-first: each child folder's attachments are added before its own children are
        /// searched. A cancel break ends only this level's loop, but every caller level checks the
        /// flag again before its next folder.
        /// </summary>
        private void RecursiveAttachmentFinder(Folder folder)
        {
            foreach (Folder child in folder.Folders)
            {
                if (isCancelled)
                    break;
                AddAttachmentsToListView(child);
                RecursiveAttachmentFinder(child);
            }
        }

        /// <summary>
        /// Adds one row per attachment of each attachment-bearing mail item in this folder, newest
        /// mail first.
        /// </summary>
        private void AddAttachmentsToListView(MAPIFolder folder)
        {
            Items items = null;
            string folderPath;
            string folderRoot;
            try
            {
                if (folder != null)
                {
                    // The path is taken from the selected root folder, not from the folder
                    // argument, so every row gets the same value. For \\Mailbox\Inbox\Projects,
                    // the split gives three parts, the two leading backslashes are removed, then
                    // "Mailbox\" and "Inbox\" are replaced, leaving "Projects"; with two parts or
                    // fewer the path stays whole.
                    folderPath = currentSelectedFolder.FolderPath;
                    folderRoot = folderPath.TrimStart("\\".ToCharArray());
                    string[] folderTree = folderRoot.Split("\\".ToCharArray());
                    if (folderTree.Length > 2)
                    {
                        folderPath = folderPath.Remove(0, 2);
                        folderPath = folderPath.Replace(folderTree[0] + "\\", "");
                        folderPath = folderPath.Replace(folderTree[1] + "\\", "");
                    }

                    // DASL query that keeps only items with attachments; Sort with true orders
                    // them newest first.
                    string filter = "@SQL=urn:schemas:httpmail:hasattachment = True";
                    items = folder.Items.Restrict(filter);
                    items.Sort("[ReceivedTime]", true);

                    if (items.Count > 0)
                    {
                        // Redrawing is suspended before this folder's rows; the EndUpdate calls
                        // below resume it after each mail item and at every multiple of 500 rows.
                        lstAttachmentExplorer.Invoke(new Action(() => { lstAttachmentExplorer.BeginUpdate(); }));
                        // Outlook collections are 1-based, so both loops run from 1 to Count
                        // inclusive.
                        for (int j = 1; j <= items.Count; j++)
                        {
                            // Non-mail items are skipped even though the filter matched them.
                            if (items[j] is MailItem)
                            {
                                for (int i = 1; i <= (items[j] as MailItem).Attachments.Count; i++)
                                {
                                    var attachmentName = (items[j] as MailItem).Attachments[i].FileName;
                                    string fileExtension = String.Empty;
                                    // The extension keeps its dot and original case, e.g.
                                    // "Report.PDF" gives ".PDF", which the type filter below
                                    // turns into "pdf" for matching.
                                    if (attachmentName.LastIndexOf('.') >= 0)
                                        fileExtension = attachmentName.Substring(attachmentName.LastIndexOf('.'));
                                    // A name without a dot gets ".tst" so that Remove(0, 1) in the
                                    // type filter below always has a character to drop. "tst" is
                                    // not in the type list, so such files count only as other types.
                                    if (string.IsNullOrEmpty(fileExtension))
                                        fileExtension = ".tst";
                                    // Row layout: the file name, then Subject, Sender and Received
                                    // under the four columns, then the EntryID read on
                                    // double-click and the folder path.
                                    ListViewItem lvListItem = new ListViewItem();
                                    lvListItem.Text = attachmentName;
                                    lvListItem.SubItems.Add((items[j] as MailItem).Subject);
                                    lvListItem.SubItems.Add((items[j] as MailItem).SenderEmailAddress);
                                    lvListItem.SubItems.Add((items[j] as MailItem).ReceivedTime.ToString());
                                    lvListItem.SubItems.Add((items[j] as MailItem).EntryID);
                                    lvListItem.SubItems.Add(folderPath);
                                    // An icon is appended for every attachment before filtering,
                                    // so ImageIndex stays aligned with the image list even for
                                    // rows that are never shown.
                                    Galrodor.Imagelist.AddIconOfFileExt(fileExtension, Galrodor.IconSize.Large, false, false, false, attachmentImageList);
                                    lvListItem.ImageIndex = nIndex++;
                                    // Checked after the icon is added but before the row; this
                                    // break leaves only the attachment loop, and the check below
                                    // leaves the mail loop.
                                    if (isCancelled)
                                        break;
                                    // Filtering runs on the UI thread, so
                                    // chkOtherFileTypes.Checked is read there at the time each row
                                    // is added.
                                    lstAttachmentExplorer.Invoke(new Action(() =>
                                    {
                                        if (searchAllFiles)
                                        {
                                            lstAttachmentExplorer.Items.Add(lvListItem);
                                        }
                                        else if (!chkOtherFileTypes.Checked)
                                        {
                                            // fileTypes holds the checked types here (set by
                                            // btnSearch_Click). With "other" checked it holds every
                                            // listed type (set by chkOtherFileTypes_CheckedChanged), so
                                            // the branch below keeps only extensions that are not in
                                            // the list.
                                            if (fileTypes.Contains(fileExtension.Remove(0, 1).ToLower()))
                                                lstAttachmentExplorer.Items.Add(lvListItem);
                                        }
                                        else if (chkOtherFileTypes.Checked)
                                        {
                                            if (!fileTypes.Contains(fileExtension.Remove(0, 1).ToLower()))
                                                lstAttachmentExplorer.Items.Add(lvListItem);
                                        }
                                        // Also true while the count is 0 or stays on a multiple of
                                        // 500 as filtered rows are skipped, e.g. an unmatched
                                        // first attachment triggers a redraw of the empty list.
                                        if (lstAttachmentExplorer.Items.Count % 500 == 0)
                                        {
                                            lstAttachmentExplorer.EndUpdate();
                                            lstAttachmentExplorer.Refresh();
                                        }
                                    }));
                                }
                                if (isCancelled)
                                    break;
                                // Runs after each mail item, so rows appear folder by folder as
                                // the search proceeds.
                                lstAttachmentExplorer.Invoke(new Action(() => {
                                    lstAttachmentExplorer.EndUpdate();
                                    lstAttachmentExplorer.Refresh(); 
                                }));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XmlLog.WriteError("", ex.Message);
            }
            finally
            {
                XmlLog.FlushToFile();
            }
        }

        /// <summary>
        /// Checked entries in list order as strings; btnSearch_Click calls it only when at least
        /// one is checked.
        /// </summary>
        private string[] GetSelectedFileTypes()
        {
            ArrayList targetFileTypes = new ArrayList();
            foreach (Object itemChecked in chkListBoxFileTypes.CheckedItems)
            {
                targetFileTypes.Add(itemChecked.ToString());
            }
            return (string[])targetFileTypes.ToArray(typeof(string));
        }

        /// <summary>
        /// Unchecks every type and "other"; unchecking "other" raises CheckedChanged, which
        /// re-enables the list, and a search now asks to search everything.
        /// </summary>
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            chkListBoxFileTypes.ClearSelected();
            for (int i = 0; i <= chkListBoxFileTypes.Items.Count - 1; i++)
            {
                chkListBoxFileTypes.SetItemChecked(i, false);
            }
            chkOtherFileTypes.Checked = false;
        }

        /// <summary>
        /// Checking "other" clears and locks the type list and loads every listed type into
        /// fileTypes, so the search keeps only unlisted extensions. Unchecking just unlocks the
        /// list; the types stay unchecked until the user picks again.
        /// </summary>
        private void chkOtherFileTypes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkOtherFileTypes.Checked)
            {
                for (int i = 0; i <= chkListBoxFileTypes.Items.Count - 1; i++)
                {
                    chkListBoxFileTypes.SetItemChecked(i, false);
                }
                fileTypes = GetAllFileTypes();
                chkListBoxFileTypes.Enabled = false;
            }
            else
                chkListBoxFileTypes.Enabled = true;
        }

        /// <summary>
        /// Every listed extension regardless of check state, used as the exclusion list in "other"
        /// mode.
        /// </summary>
        private string[] GetAllFileTypes()
        {
            ArrayList targetFileTypes = new ArrayList();
            foreach (Object fileType in chkListBoxFileTypes.Items)
            {
                targetFileTypes.Add(fileType.ToString());
            }
            return (string[])targetFileTypes.ToArray(typeof(string));
        }

        private void AttachmentExplorer_Load(object sender, EventArgs e)
        {
            SizeLastColumn(lstAttachmentExplorer);
        }

        private void lstAttachmentExplorer_Resize(object sender, EventArgs e)
        {
            SizeLastColumn((ListView)sender);
        }

        private void SizeLastColumn(ListView lv)
        {
            // Width -2 makes WinForms size the last column to fill the list's remaining width; it
            // runs on load and on each resize.
            lv.Columns[lv.Columns.Count - 1].Width = -2;
        }

        /// <summary>
        /// The first click on any column creates the comparer ascending on that column; clicking
        /// the same column again flips the order, and clicking another column restarts ascending
        /// there.
        /// </summary>
        private void lstAttachmentExplorer_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            var comparer = lstAttachmentExplorer.ListViewItemSorter as ItemComparer;

            if (comparer == null)
            {
                // A new comparer starts Ascending on the clicked column, so the first click on any
                // column sorts ascending.
                comparer = new ItemComparer(e.Column);
                comparer.Order = SortOrder.Ascending;
                lstAttachmentExplorer.ListViewItemSorter = comparer;
            }
            else if (e.Column == comparer.Column)
            {
                if (comparer.Order == SortOrder.Ascending)
                    comparer.Order = SortOrder.Descending;
                else
                    comparer.Order = SortOrder.Ascending;
            }
            else
            {
                comparer.Column = e.Column;
                comparer.Order = SortOrder.Ascending;
            }

            // The list is re-sorted with the updated column and order.
            lstAttachmentExplorer.Sort();
        }
    }
}
