namespace brareLor.Utility
{
    partial class AttachmentExplorer
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttachmentExplorer));
            this.pnlAttachment = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lstAttachmentExplorer = new ListViewNF();
            this.File = new System.Windows.Forms.ColumnHeader();
            this.Subject = new System.Windows.Forms.ColumnHeader();
            this.Sender = new System.Windows.Forms.ColumnHeader();
            this.Received = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbAttachmentExplorer = new System.Windows.Forms.ProgressBar();
            this.btnCancelExplorerProcess = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpFileTypes = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.chkOtherFileTypes = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chkListBoxFileTypes = new System.Windows.Forms.CheckedListBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusCompleted = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlAttachment.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpFileTypes.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.Controls.Add(this.panel3);
            this.pnlAttachment.Controls.Add(this.panel2);
            this.pnlAttachment.Controls.Add(this.panel1);
            this.pnlAttachment.Controls.Add(this.statusStrip1);
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttachment.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(784, 561);
            this.pnlAttachment.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lstAttachmentExplorer);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 72);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(784, 430);
            this.panel3.TabIndex = 8;
            // 
            // lstAttachmentExplorer
            // 
            this.lstAttachmentExplorer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.File,
            this.Subject,
            this.Sender,
            this.Received});
            this.lstAttachmentExplorer.FullRowSelect = true;
            this.lstAttachmentExplorer.GridLines = true;
            this.lstAttachmentExplorer.HideSelection = false;
            this.lstAttachmentExplorer.Location = new System.Drawing.Point(0, 0);
            this.lstAttachmentExplorer.MultiSelect = false;
            this.lstAttachmentExplorer.Name = "lstAttachmentExplorer";
            this.lstAttachmentExplorer.ShowGroups = false;
            this.lstAttachmentExplorer.ShowItemToolTips = true;
            this.lstAttachmentExplorer.Size = new System.Drawing.Size(784, 430);
            this.lstAttachmentExplorer.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstAttachmentExplorer.TabIndex = 6;
            this.lstAttachmentExplorer.UseCompatibleStateImageBehavior = false;
            this.lstAttachmentExplorer.View = System.Windows.Forms.View.List;
            this.lstAttachmentExplorer.DoubleClick += new System.EventHandler(this.lstAttachmentExplorer_DoubleClick);
            this.lstAttachmentExplorer.Resize += new System.EventHandler(this.lstAttachmentExplorer_Resize);
            // 
            // File
            // 
            this.File.Text = "File";
            this.File.Width = 250;
            // 
            // Subject
            // 
            this.Subject.Text = "Subject";
            this.Subject.Width = 250;
            // 
            // Sender
            // 
            this.Sender.Text = "Sender";
            this.Sender.Width = 150;
            // 
            // Received
            // 
            this.Received.Text = "Received";
            this.Received.Width = 150;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pbAttachmentExplorer);
            this.panel2.Controls.Add(this.btnCancelExplorerProcess);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 502);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(784, 37);
            this.panel2.TabIndex = 7;
            // 
            // pbAttachmentExplorer
            // 
            this.pbAttachmentExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbAttachmentExplorer.ForeColor = System.Drawing.SystemColors.Desktop;
            this.pbAttachmentExplorer.Location = new System.Drawing.Point(0, 0);
            this.pbAttachmentExplorer.Name = "pbAttachmentExplorer";
            this.pbAttachmentExplorer.Size = new System.Drawing.Size(666, 37);
            this.pbAttachmentExplorer.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbAttachmentExplorer.TabIndex = 6;
            this.pbAttachmentExplorer.UseWaitCursor = true;
            // 
            // btnCancelExplorerProcess
            // 
            this.btnCancelExplorerProcess.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancelExplorerProcess.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelExplorerProcess.Location = new System.Drawing.Point(666, 0);
            this.btnCancelExplorerProcess.Name = "btnCancelExplorerProcess";
            this.btnCancelExplorerProcess.Size = new System.Drawing.Size(118, 37);
            this.btnCancelExplorerProcess.TabIndex = 7;
            this.btnCancelExplorerProcess.Text = "Cancel";
            this.btnCancelExplorerProcess.UseVisualStyleBackColor = true;
            this.btnCancelExplorerProcess.Visible = false;
            this.btnCancelExplorerProcess.Click += new System.EventHandler(this.btnCancelExplorerProcess_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpFileTypes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 72);
            this.panel1.TabIndex = 6;
            // 
            // grpFileTypes
            // 
            this.grpFileTypes.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grpFileTypes.Controls.Add(this.panel6);
            this.grpFileTypes.Controls.Add(this.panel5);
            this.grpFileTypes.Controls.Add(this.panel4);
            this.grpFileTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFileTypes.Location = new System.Drawing.Point(0, 0);
            this.grpFileTypes.Name = "grpFileTypes";
            this.grpFileTypes.Size = new System.Drawing.Size(784, 72);
            this.grpFileTypes.TabIndex = 4;
            this.grpFileTypes.TabStop = false;
            this.grpFileTypes.Text = "File Extension";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.chkOtherFileTypes);
            this.panel6.Location = new System.Drawing.Point(520, 16);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(144, 53);
            this.panel6.TabIndex = 13;
            // 
            // chkOtherFileTypes
            // 
            this.chkOtherFileTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOtherFileTypes.Location = new System.Drawing.Point(0, 0);
            this.chkOtherFileTypes.Margin = new System.Windows.Forms.Padding(78, 15, 15, 15);
            this.chkOtherFileTypes.Name = "chkOtherFileTypes";
            this.chkOtherFileTypes.Size = new System.Drawing.Size(144, 31);
            this.chkOtherFileTypes.TabIndex = 12;
            this.chkOtherFileTypes.Text = "Other File Extensions";
            this.chkOtherFileTypes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkOtherFileTypes.UseVisualStyleBackColor = true;
            this.chkOtherFileTypes.CheckedChanged += new System.EventHandler(this.chkOtherFileTypes_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.chkListBoxFileTypes);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(661, 53);
            this.panel5.TabIndex = 12;
            // 
            // chkListBoxFileTypes
            // 
            this.chkListBoxFileTypes.BackColor = System.Drawing.Color.LightSteelBlue;
            this.chkListBoxFileTypes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkListBoxFileTypes.CheckOnClick = true;
            this.chkListBoxFileTypes.ColumnWidth = 45;
            this.chkListBoxFileTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkListBoxFileTypes.FormattingEnabled = true;
            this.chkListBoxFileTypes.Items.AddRange(new object[] {
            "docx",
            "doc",
            "rtf",
            "xlsx",
            "xls",
            "csv",
            "pptx",
            "ppt",
            "pps",
            "pdf",
            "txt",
            "odt",
            "png",
            "gif",
            "dat",
            "jpeg",
            "jpg",
            "bmp",
            "zip",
            "rar",
            "7z",
            "html",
            "htm",
            "eml",
            "bak",
            "log",
            "msg",
            "vcf",
            "tif",
            "tiff"});
            this.chkListBoxFileTypes.Location = new System.Drawing.Point(0, 0);
            this.chkListBoxFileTypes.MultiColumn = true;
            this.chkListBoxFileTypes.Name = "chkListBoxFileTypes";
            this.chkListBoxFileTypes.Size = new System.Drawing.Size(661, 53);
            this.chkListBoxFileTypes.TabIndex = 6;
            this.chkListBoxFileTypes.ThreeDCheckBoxes = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSearch);
            this.panel4.Controls.Add(this.btnClearAll);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(664, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(117, 53);
            this.panel4.TabIndex = 11;
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(0, 24);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(117, 24);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnClearAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearAll.Location = new System.Drawing.Point(0, 0);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(117, 24);
            this.btnClearAll.TabIndex = 9;
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusCompleted});
            this.statusStrip1.Location = new System.Drawing.Point(0, 539);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusCompleted
            // 
            this.toolStripStatusCompleted.Name = "toolStripStatusCompleted";
            this.toolStripStatusCompleted.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AttachmentExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pnlAttachment);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "AttachmentExplorer";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AttachmentExplorer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AttachementExplorer_FormClosed);
            this.Load += new System.EventHandler(this.AttachmentExplorer_Load);
            this.Shown += new System.EventHandler(this.AttachementExplorer_Shown);
            this.pnlAttachment.ResumeLayout(false);
            this.pnlAttachment.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpFileTypes.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlAttachment;
        private System.Windows.Forms.GroupBox grpFileTypes;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCompleted;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private ListViewNF lstAttachmentExplorer;
        private System.Windows.Forms.ColumnHeader File;
        private System.Windows.Forms.ColumnHeader Subject;
        private System.Windows.Forms.ColumnHeader Sender;
        private System.Windows.Forms.ColumnHeader Received;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ProgressBar pbAttachmentExplorer;
        private System.Windows.Forms.Button btnCancelExplorerProcess;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chkOtherFileTypes;
        private System.Windows.Forms.CheckedListBox chkListBoxFileTypes;
    }
}
