/*
 * Builds the four colour rows in code, fills them from the stored settings and writes them back on
 * save. The constructor lays out the controls first, then stores the context and loads text and
 * colours, because LoadUIControls reads the context's string table and fills the combo boxes that
 * the layout created. Each combo box draws its own items through cmbColor_DrawItem. Save checks
 * that the four colours differ before it touches the settings or Outlook.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using brareLor.Utility;

namespace brareLor.Module
{
    /// <summary>
    /// Lets the user choose the Outlook colour of each category that incoming mail gets (To, To
    /// only, CC, Fwd to), stores the choice in the settings and creates the categories.
    /// </summary>
    public class CategoryColor : Form
    {
        private Label lblChooseColorUserPref;
        private Label lblTo;
        private ComboBox cmbTo;
        private Label lblToUserInf;
        private Label lblToOnly;
        private ComboBox cmbToOnly;
        private Label lblToOnlyUserInf;
        private Label lblCC;
        private ComboBox cmbCC;
        private Label lblCCUserInf;
        private Label lblFwdTo;
        private ComboBox cmbFwdTo;
        private Label lblFWToUserInf;
        private Button btnSave;
        private Button btnCancel;
        /// <summary>
        /// Set after InitializeComponent and before LoadUIControls, which is the first code to read
        /// it.
        /// </summary>
        private Context m_brareLorContext;

        public CategoryColor(Context context)
        {
            InitializeComponent();
            this.m_brareLorContext = context;
            LoadUIControls();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblChooseColorUserPref = new Label();
            this.lblChooseColorUserPref.Location = new Point(12, 9);
            this.lblChooseColorUserPref.Size = new Size(460, 30);
            this.Controls.Add(this.lblChooseColorUserPref);
            AddCategoryRow(45, out this.lblTo, out this.cmbTo, out this.lblToUserInf);
            AddCategoryRow(90, out this.lblToOnly, out this.cmbToOnly, out this.lblToOnlyUserInf);
            AddCategoryRow(135, out this.lblCC, out this.cmbCC, out this.lblCCUserInf);
            AddCategoryRow(180, out this.lblFwdTo, out this.cmbFwdTo, out this.lblFWToUserInf);
            this.btnSave = new Button();
            this.btnSave.Location = new Point(286, 230);
            this.btnSave.Size = new Size(90, 27);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel = new Button();
            this.btnCancel.Location = new Point(382, 230);
            this.btnCancel.Size = new Size(90, 27);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnSave;
            this.ClientSize = new Size(484, 268);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CategoryColor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One row: the category's name, its colour choice (owner-drawn swatches) and a line
        /// saying which mail gets it.
        /// </summary>
        private void AddCategoryRow(int top, out Label name, out ComboBox colors, out Label info)
        {
            name = new Label();
            name.Location = new Point(12, top + 3);
            name.Size = new Size(120, 20);
            colors = new ComboBox();
            colors.DropDownStyle = ComboBoxStyle.DropDownList;
            // OwnerDrawFixed makes the box raise DrawItem for every item, so without the handler
            // below the items would show no text or swatch.
            colors.DrawMode = DrawMode.OwnerDrawFixed;
            colors.Location = new Point(138, top);
            colors.Size = new Size(150, 21);
            colors.DrawItem += new DrawItemEventHandler(this.cmbColor_DrawItem);
            info = new Label();
            info.Location = new Point(138, top + 24);
            info.Size = new Size(334, 18);
            this.Controls.AddRange(new Control[] { name, colors, info });
        }

        private void LoadUIControls()
        {
            ResourceManager strings = m_brareLorContext.GetCultureInfo.m_resourceManger;
            this.Text = strings.GetString("CategoryColorForm_Text");
            this.lblChooseColorUserPref.Text = strings.GetString("CategoryColorForm_lblChooseColorUserPref");
            this.lblTo.Text = strings.GetString("CategoryColorForm_lblTo");
            this.lblToUserInf.Text = strings.GetString("CategoryColorForm_lblToUserInf");
            this.lblToOnly.Text = strings.GetString("CategoryColorForm_lblToOnly");
            this.lblToOnlyUserInf.Text = strings.GetString("CategoryColorForm_lblToOnlyUserInf");
            this.lblCC.Text = strings.GetString("CategoryColorForm_lblCC");
            this.lblCCUserInf.Text = strings.GetString("CategoryColorForm_lblCCUserInf");
            this.lblFwdTo.Text = strings.GetString("CategoryColorForm_lblFwdTo");
            this.lblFWToUserInf.Text = strings.GetString("CategoryColorForm_lblFWToUserInf");
            this.btnSave.Text = strings.GetString("CategoryColorForm_btnSave");
            this.btnCancel.Text = strings.GetString("CategoryColorForm_btnCancel");

            // One list feeds all four boxes; each box gets its own Items collection holding the
            // same OutlookCategory objects.
            List<OutlookCategory> colors = new CategoryColors().lstCategoryColors;
            FillColors(this.cmbTo, colors, brareLorValue.Default.To);
            FillColors(this.cmbToOnly, colors, brareLorValue.Default.To_Only);
            FillColors(this.cmbCC, colors, brareLorValue.Default.CC);
            FillColors(this.cmbFwdTo, colors, brareLorValue.Default.Fwd_To);
        }

        /// <summary>
        /// Lists every colour and selects the stored one. Items are added one by one (no shared
        /// DataSource), so that the four choices stay independent.
        /// </summary>
        private static void FillColors(ComboBox combo, List<OutlookCategory> colors, int storedColor)
        {
            combo.Items.AddRange(colors.ToArray());
            // Find returns null when no colour has the stored number, which leaves the box with no
            // selection.
            combo.SelectedItem = colors.Find(c => c.OutlookColorEnum == storedColor);
        }

        private void cmbColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when the box draws its empty edit area; in that case only the background
            // and the focus rectangle are drawn.
            if (e.Index >= 0)
            {
                OutlookCategory color = (OutlookCategory)((ComboBox)sender).Items[e.Index];
                // For a 16-pixel-high item at left 0, the swatch is 24 by 11 at (2, 2) and the
                // name starts at x 30, four pixels right of the swatch.
                Rectangle swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 24, e.Bounds.Height - 5);
                using (SolidBrush fill = new SolidBrush(color.OutlookCategoryColor))
                {
                    e.Graphics.FillRectangle(fill, swatch);
                }
                e.Graphics.DrawRectangle(Pens.Gray, swatch);
                TextRenderer.DrawText(e.Graphics, color.OutlookCategoryColorName, e.Font, new Point(swatch.Right + 4, e.Bounds.Top + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Refuses one colour for two categories; otherwise stores the colours, marks the
        /// classification as set, saves the settings and creates the categories in Outlook.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            ResourceManager strings = m_brareLorContext.GetCultureInfo.m_resourceManger;
            try
            {
                // A box with no selection makes its cast yield null, so the property read throws,
                // and the catch below turns that into the error message.
                int to = ((OutlookCategory)this.cmbTo.SelectedItem).OutlookColorEnum;
                int toOnly = ((OutlookCategory)this.cmbToOnly.SelectedItem).OutlookColorEnum;
                int cc = ((OutlookCategory)this.cmbCC.SelectedItem).OutlookColorEnum;
                int fwdTo = ((OutlookCategory)this.cmbFwdTo.SelectedItem).OutlookColorEnum;
                // Distinct drops repeated colour numbers, so any shared colour gives fewer than
                // four. For 5, 5, 7, 9 the count is 3, and the warning is shown without saving
                // anything.
                if (new[] { to, toOnly, cc, fwdTo }.Distinct().Count() < 4)
                {
                    MessageBox.Show(strings.GetString("CategoryColorForm_DuplicateCategory"), strings.GetString("PluginName"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The settings are saved before the categories are created, so a failure in
                // CreateCategories still leaves the new colours and the set flag stored.
                brareLorValue.Default.To = to;
                brareLorValue.Default.To_Only = toOnly;
                brareLorValue.Default.CC = cc;
                brareLorValue.Default.Fwd_To = fwdTo;
                brareLorValue.Default.IsClassificationSet = true;
                brareLorValue.Default.Save();
                brareLorUtility.CreateCategories();
                MessageBox.Show(strings.GetString("CategoryColorForm_SaveSuccess"), strings.GetString("PluginName"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form closes only on success; the warning and exception paths leave it open
                // for another try.
                Close();
            }
            catch (Exception ex)
            {
                // The message is logged and flushed at once, before the error box is shown.
                XmlLog.WriteError("", ex.Message);
                XmlLog.FlushToFile();
                MessageBox.Show(strings.GetString("CategoryColorForm_Exception"), strings.GetString("PluginName"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ResourceManager strings = m_brareLorContext.GetCultureInfo.m_resourceManger;
            // Closing needs a Yes; a No leaves the form and its unsaved choices as they are.
            if (MessageBox.Show(strings.GetString("CategoryColorForm_CancelPrompt"), strings.GetString("PluginName"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Close();
            }
        }
    }
}
