/*
 * Shows a form listing the stored notes from the data layer in a four-column grid, where the user
 * can open, delete or refresh them. The constructor builds the controls and then replaces their
 * captions with localized resource strings. Each load fills the grid from GetAllNotes and keeps
 * every row's Id as a hidden fifth sub-item. Double-click and Delete read that Id back as an
 * Outlook entry ID and look the item up through the Session, then show it, offer to drop a record
 * whose item is gone, or delete the record once the user confirms. Every change reloads the grid,
 * and header clicks sort it through an ItemComparer kept as the list's sorter.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.IO;
using brareLor.Utility;



namespace brareLor.Module
{
    #region " NotesExplorer Class "

    /// <summary>
    /// This class is used to Display the Notes explorer grid.
    /// </summary>
    public class NotesExplorer : System.Windows.Forms.Form
    {
        #region " Private Members "

        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.ListView lstNotesView;
        private Button btnNotesTabHelp;
        private ColumnHeader notesDescription;
        private ColumnHeader NotesPath;
        private ColumnHeader NotesSubject;
        private ColumnHeader NotesReceived;
        private ImageList imageList1;
        private ContextMenuStrip notesCntxMenuStrip;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem refreshtoolStripMenuItem;
        /// <summary>
        /// Shared add-in context that supplies the resource manager for captions and prompts, the
        /// DataAccess layer for notes, and the Outlook application object.
        /// </summary>
        private Context m_brareLorContext;
        private Outlook.MAPIFolder projectFolder;
        /// <summary>
        /// Help topic key passed to HelpForm; it is readonly, so it can only be assigned in the
        /// constructor.
        /// </summary>
        private readonly string strNotesHelp;
        #endregion


        #region " Protected Methods "

        /// <summary>
        /// Clean up any resources 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the context menu strip and image list created in
            // InitializeComponent, so disposing it releases them along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region " Controls Loading "

        /// <summary>
        /// Designer generated code
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotesExplorer));
            this.btnNotesTabHelp = new System.Windows.Forms.Button();
            this.lstNotesView = new System.Windows.Forms.ListView();
            this.notesDescription = new System.Windows.Forms.ColumnHeader();
            this.NotesPath = new System.Windows.Forms.ColumnHeader();
            this.NotesSubject = new System.Windows.Forms.ColumnHeader();
            this.NotesReceived = new System.Windows.Forms.ColumnHeader();
            this.notesCntxMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.notesCntxMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNotesTabHelp
            // 
            this.btnNotesTabHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotesTabHelp.ImageIndex = 0;
            this.btnNotesTabHelp.ImageList = this.imageList1;
            this.btnNotesTabHelp.Location = new System.Drawing.Point(3, 3);
            this.btnNotesTabHelp.Name = "btnNotesTabHelp";
            this.btnNotesTabHelp.Size = new System.Drawing.Size(75, 23);
            this.btnNotesTabHelp.TabIndex = 15;
            this.btnNotesTabHelp.Text = "Help";
            this.btnNotesTabHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNotesTabHelp.UseVisualStyleBackColor = true;
            this.btnNotesTabHelp.Click += new System.EventHandler(this.btnNotesTabHelp_Click);
            // 
            // lstNotesView
            // 
            this.lstNotesView.AllowColumnReorder = true;
            this.lstNotesView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstNotesView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstNotesView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.notesDescription,
            this.NotesPath,
            this.NotesSubject,
            this.NotesReceived});
            this.lstNotesView.ContextMenuStrip = this.notesCntxMenuStrip;
            this.lstNotesView.FullRowSelect = true;
            this.lstNotesView.GridLines = true;
            this.lstNotesView.Location = new System.Drawing.Point(0, 29);
            this.lstNotesView.MultiSelect = false;
            this.lstNotesView.Name = "lstNotesView";
            this.lstNotesView.Size = new System.Drawing.Size(797, 355);
            this.lstNotesView.TabIndex = 16;
            this.lstNotesView.UseCompatibleStateImageBehavior = false;
            this.lstNotesView.View = System.Windows.Forms.View.Details;
            this.lstNotesView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstNotesView_ColumnClick);
            this.lstNotesView.DoubleClick += new System.EventHandler(this.lstNotesView_DoubleClick);
            this.lstNotesView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstNotesView_MouseClick);
            // 
            // notesDescription
            // 
            this.notesDescription.Text = "Description";
            this.notesDescription.Width = 250;
            // 
            // NotesPath
            // 
            this.NotesPath.Text = "Path";
            this.NotesPath.Width = 250;
            // 
            // NotesSubject
            // 
            this.NotesSubject.Text = "Subject";
            this.NotesSubject.Width = 125;
            // 
            // NotesReceived
            // 
            this.NotesReceived.Text = "Received";
            this.NotesReceived.Width = 170;
            // 
            // notesCntxMenuStrip
            // 
            this.notesCntxMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.refreshtoolStripMenuItem});
            this.notesCntxMenuStrip.Name = "notesCntxMenuStrip";
            this.notesCntxMenuStrip.Size = new System.Drawing.Size(114, 48);
            this.notesCntxMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.notesCntxMenuStrip_Opening);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.deleteToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.deleteToolStripMenuItem.Text = "Delete ";
            this.deleteToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // refreshtoolStripMenuItem
            // 
            this.refreshtoolStripMenuItem.Image = global::brareLor.Properties.Resources.refresh;
            this.refreshtoolStripMenuItem.Name = "refreshtoolStripMenuItem";
            this.refreshtoolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.refreshtoolStripMenuItem.Text = "Refresh";
            this.refreshtoolStripMenuItem.Click += new System.EventHandler(this.refreshtoolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "gmPlanHelp.png");
            // 
            // NotesExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(804, 388);
            this.Controls.Add(this.btnNotesTabHelp);
            this.Controls.Add(this.lstNotesView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1000, 600);
            this.MinimumSize = new System.Drawing.Size(200, 150);
            this.Name = "NotesExplorer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notes";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NotesDisplay_FormClosed);
            this.Load += new System.EventHandler(this.NotesDisplay_Load);
            this.notesCntxMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region " Constructor "

        /// <summary>
        /// Is Used to call the Initializecomponents() & LoadUI controls.
        /// </summary>
        /// <param name="prjFolder"></param>
        public NotesExplorer(Outlook.MAPIFolder prjFolder,Context context)
        {
            // Controls must exist before LoadUIControls writes into lstNotesView.Columns, so this
            // call has to come first.
            InitializeComponent();
            this.projectFolder = prjFolder;
            this.m_brareLorContext = context;
            strNotesHelp = "Notes";
            // Replaces the designer's fixed English captions with localized text, which requires
            // the context assigned just above.
            LoadUIControls();
        }
        #endregion

        #region " Private Methods "

        /// <summary>
        /// Load the resource strings in the current window form's Caption / Labels.
        /// </summary>
        private void LoadUIControls()
        {
            // Column indices 0 to 3 follow the AddRange order in InitializeComponent: Description,
            // Path, Subject, Received.
            this.Text = m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("NotesDisplayForm_Text");
            this.lstNotesView.Columns[0].Text = m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("NotesDisplayGridHeader_Description");
            this.lstNotesView.Columns[1].Text = m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("NotesDisplayGridHeader_Path");
            this.lstNotesView.Columns[2].Text = m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("NotesDisplayGridHeader_Subject");
            this.lstNotesView.Columns[3].Text = m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("NotesDisplayGridHeader_Received");
        }
        
        /// <summary>
        /// Carries out the activities at Form_Load.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NotesDisplay_Load(object sender, EventArgs e)
        {
            XmlLog.WriteInfo(System.Reflection.MethodBase.GetCurrentMethod().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The grid is filled on Load rather than in the constructor, so no data is read until
            // the form is shown.
            NotesLoad();
        }

        /// <summary>
        /// Load a List of Notes to View
        /// </summary>
        private void NotesLoad()
        {
            XmlLog.WriteInfo(System.Reflection.MethodBase.GetCurrentMethod().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Each call queries all notes again, so a reload reflects deletions made through
            // DeleteNotes.
            System.Data.DataTable DtNotes = m_brareLorContext.DataAccess.GetAllNotes();
            if (lstNotesView.Items.Count > 0)
            {
                // Clearing first keeps a reload from appending duplicate rows to the rows already
                // shown.
                lstNotesView.Items.Clear();
            }
            // BeginUpdate and EndUpdate stop the list from repainting for every added row, so a
            // large table redraws only once.
            lstNotesView.BeginUpdate();
            for (int i = 0; i < DtNotes.Rows.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                item.Text = DtNotes.Rows[i]["Description"].ToString();

                // A DBNull column value converts to an empty string here, so missing fields show
                // as blank cells instead of throwing.
                item.SubItems.Add(DtNotes.Rows[i]["FolderPath"].ToString());
                item.SubItems.Add(DtNotes.Rows[i]["Subject"].ToString());
                item.SubItems.Add(DtNotes.Rows[i]["Received"].ToString());
                // Only four columns are defined, so this fifth sub-item (index 4) is stored but
                // never displayed; the open and delete handlers read it as the Outlook entry ID.
                item.SubItems.Add(DtNotes.Rows[i]["Id"].ToString());
                lstNotesView.View = System.Windows.Forms.View.Details;
                lstNotesView.Items.Add(item);
            }
            // Selecting the first row gives the context menu's Delete item a target right after
            // loading; on an empty table no row is selected and Delete stays disabled.
            if (lstNotesView.Items.Count > 0)
            {
                lstNotesView.Items[0].Selected = true;
            }
            lstNotesView.EndUpdate();
        }

        /// <summary>
        /// Opens a Email selected in Note captured grid 
        /// ON DoubleClick it open the email and also checks for the deleted Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstNotesView_DoubleClick(object sender, EventArgs e)
        {
            Outlook.NameSpace outlookCurrentNameSpace = null;
            try
            {
                // Each nested null check skips the whole action without a message when the
                // application or its Session is unavailable.
                if (m_brareLorContext.addinModule.OutlookApp != null)
                {
                    Outlook.Application OutApp = m_brareLorContext.addinModule.OutlookApp as Outlook.Application;
                    string selEntryID = string.Empty;
                    if (OutApp != null)
                    {
                        outlookCurrentNameSpace = OutApp.Session;
                        if (outlookCurrentNameSpace != null)
                        {
                            // If no row is selected, SelectedItems[0] throws, and the outer catch
                            // only logs it.
                            selEntryID = lstNotesView.SelectedItems[0].SubItems[4].Text;
                            object item = null;
                            try
                            {
                                // A lookup that throws, for example for an item removed from
                                // Outlook, is logged, and item is left null so the last branch
                                // below can handle it.
                                item = outlookCurrentNameSpace.GetItemFromID(selEntryID, null);
                            }
                            catch (Exception ex)
                            {
                                XmlLog.WriteError("", ex.Message);
                                item = null;
                            }
                            // Only these six item types are opened; a non-null item of any other
                            // type matches no branch and is just released below.
                            if ((item is Outlook.MailItem) && (item != null))
                            {
                                ((Outlook.MailItem)item).Display(System.Reflection.Missing.Value);
                            }
                            else if (item is Outlook.MeetingItem && item != null)
                            {
                                ((Outlook.MeetingItem)item).Display(System.Reflection.Missing.Value);
                            }
                            else if (item is Outlook.TaskItem && item != null)
                            {
                                ((Outlook.TaskItem)item).Display(System.Reflection.Missing.Value);
                            }
                            else if (item is Outlook.TaskRequestAcceptItem && item != null)
                            {
                                ((Outlook.TaskRequestAcceptItem)item).Display(System.Reflection.Missing.Value);
                            }
                            else if (item is Outlook.TaskRequestDeclineItem && item != null)
                            {
                                ((Outlook.TaskRequestDeclineItem)item).Display(System.Reflection.Missing.Value);
                            }
                            else if (item is Outlook.TaskRequestItem && item != null)
                            {
                                ((Outlook.TaskRequestItem)item).Display(System.Reflection.Missing.Value);
                            }
                            else if (item == null && MessageBox.Show(m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("NotesItemDeletedManually"), m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Runs only when the item lookup failed and the user agreed to
                                // remove the stored record for that entry ID.
                                m_brareLorContext.DataAccess.DeleteNotes(selEntryID);

                                MessageBox.Show(m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("NotesItemDeletedSuccessfully"), m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Reloads so the deleted record's row disappears; this also
                                // selects the first remaining row again.
                                NotesLoad();
                            }
                            // The looked-up item is released right away whether or not it was
                            // displayed, which drops this method's reference to the COM object.
                            if (item != null)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(item);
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
                if (outlookCurrentNameSpace != null)
                {
                    // Only the Session reference is released here; the opened item is released
                    // once it is shown.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(outlookCurrentNameSpace);
                }
            }
        }

        /// <summary>
        /// Disposes the form explicitly
        /// When user closes the form by clicking on X button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NotesDisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form disposes it, so a closed NotesExplorer cannot be shown again; a new
            // instance is needed.
            Dispose(true);
        }


        /// <summary>
        /// Calling Help Form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNotesTabHelp_Click(object sender, EventArgs e)
        {
            // Passes the form's current, localized caption so the help window can use it.
            HelpForm helpForm = new HelpForm(strNotesHelp,m_brareLorContext,this.Text);
            helpForm.Show();
        }

        /// <summary>
        /// Deletes the Selected Note
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is off, so at most one row is selected and the loop normally runs
                // once.
                for (int iCtr = 0; iCtr < lstNotesView.SelectedItems.Count; iCtr++)
                {
                    // Reads the hidden Id sub-item that NotesLoad stored at index 4.
                    string entryID = lstNotesView.SelectedItems[iCtr].SubItems[4].Text;
                    // A fresh Session reference is taken on each pass and released at the end of
                    // that pass.
                    Outlook.NameSpace outlookCurrentNameSpace = m_brareLorContext.addinModule.OutlookApp.Session;
                    object item = null;
                    if (outlookCurrentNameSpace != null)
                    {
                        try
                        {
                            item = outlookCurrentNameSpace.GetItemFromID(entryID, null);
                        }
                        catch (Exception ex)
                        {
                            XmlLog.WriteError("", ex.Message);
                            item = null;
                        }
                        // The confirmation is shown even when the Outlook lookup failed, so the
                        // user can still remove a record whose item no longer exists.
                        DialogResult res = MessageBox.Show(m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("NotesExplorerDeletePrompt"), m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == DialogResult.Yes)
                        {
                            // The note category is removed only from mail items; other item types,
                            // or a failed lookup, skip it.
                            if (item != null && item is Outlook.MailItem)
                            {
                                brareLorUtility.RemoveNoteCategory(entryID);
                            }
                            // The stored note record is deleted for any confirmed entry ID,
                            // whatever the lookup returned.
                            m_brareLorContext.DataAccess.DeleteNotes(entryID);

                            MessageBox.Show(m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("NotesItemDeletedSuccessfully"), m_brareLorContext.GetCultureInfo.m_resourceManger.GetString("PluginName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Reloading replaces the list items, so after this call SelectedItems
                            // refers to the newly selected first row.
                            NotesLoad();
                        }
                        if (item != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(item);
                        }
                        if (outlookCurrentNameSpace != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(outlookCurrentNameSpace);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XmlLog.WriteError("", ex.Message);
            }
        }

        /// <summary>
        /// Notes Context Menu - Opening Event
        /// 1. To Check the Grid as Selected Atleast one
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notesCntxMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Delete needs a selected note; Refresh stays available.
            deleteToolStripMenuItem.Enabled = (lstNotesView.Items.Count > 0 && lstNotesView.SelectedItems.Count > 0);
        }

        /// <summary>
        /// To Show Notes context menu based on Mouse Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstNotesView_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right click opens the menu at the cursor; the Opening handler then decides
            // whether Delete is enabled.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // e.Location is relative to the list, and Show(Point) expects screen coordinates,
                // so the point is converted first.
                Point p = lstNotesView.PointToScreen(e.Location);
                notesCntxMenuStrip.Show(p);
            }
        }

        /// <summary>
        /// Refreshes the Data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void refreshtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Refresh calls the same full reload used on Load, discarding any rows currently
            // shown.
            NotesLoad();
        }

        /// <summary>
        /// ListView Sorting on Click of Columns
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstNotesView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The comparer is created on the first header click and kept as the sorter, so its
            // column and order persist between clicks.
            ItemComparer comp = lstNotesView.ListViewItemSorter as ItemComparer;
            if (comp == null)
            {
                // Example: a first click on Subject (column 2) sets Column 2 and ascending; a
                // second click on it switches to descending.
                comp = new ItemComparer(e.Column);
                comp.Order = SortOrder.Ascending;
                lstNotesView.ListViewItemSorter = comp;
            }
            // The first click sorts ascending, a second click on the same column reverses it,
            // and a click on another column sorts that one ascending.
            else if (e.Column == comp.Column)
            {
                // Toggle sort order
                if (comp.Order == SortOrder.Ascending)
                {
                    comp.Order = SortOrder.Descending;
                }
                else
                {
                    comp.Order = SortOrder.Ascending;
                }

            }
            else
            {
                // Use default sorting
                comp.Column = e.Column;
                comp.Order = SortOrder.Ascending;
            }
            // Sort reapplies the comparer with the column and order just set to all current rows.
            lstNotesView.Sort();
        }
        #endregion
    }
    #endregion
}
