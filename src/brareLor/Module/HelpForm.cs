/*
 * Shows one help topic: a bold heading docked on top over a read-only, scrolling text box, filled
 * by the constructor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace brareLor.Module
{
    /// <summary>
    /// A plain help window: the caller's title, the topic as its heading and the topic's help
    /// text from the string table ("Help_" + topic).
    /// </summary>
    public class HelpForm : Form
    {
        private Label lblTopic;
        private TextBox txtHelp;

        public HelpForm(string topic, Context context, string title)
        {
            // Must come first, since it creates the two controls that the next lines fill.
            InitializeComponent();
            this.Text = title;
            this.lblTopic.Text = topic;
            this.txtHelp.Text = context.GetCultureInfo.m_resourceManger.GetString("Help_" + topic);
        }

        private void InitializeComponent()
        {
            this.lblTopic = new Label();
            this.txtHelp = new TextBox();
            this.SuspendLayout();
            this.lblTopic.Dock = DockStyle.Top;
            this.lblTopic.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
            this.lblTopic.Height = 28;
            this.lblTopic.Name = "lblTopic";
            this.lblTopic.TextAlign = ContentAlignment.MiddleLeft;
            this.txtHelp.Dock = DockStyle.Fill;
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = ScrollBars.Vertical;
            this.ClientSize = new Size(420, 260);
            this.Controls.Add(this.txtHelp);
            this.Controls.Add(this.lblTopic);
            this.Name = "HelpForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
