/*
 * Auto-sizes to its text, which wraps at 500 pixels, and shows either OK alone or Yes and No,
 * aligned right. The constructor picks the visible buttons and the Enter and Escape buttons from
 * yesNo. With no owner, it centres the window on the screen and keeps it on top. ExceptionTextOut
 * shows an exception's message this way as a modal dialog, and the other windows' handlers send
 * their errors to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace largetrayclock
{
    #region class FormMessage
    /// <summary>A message with OK, or a question with Yes and No that set DialogResult.</summary>
    public class FormMessage : Form
    {
        #region Designer controls
        private TableLayoutPanel tableLayoutPanel1;
        private Label            labelText;
        private FlowLayoutPanel  flowLayoutPanelButtons;
        private Button           buttonOk;
        private Button           buttonYes;
        private Button           buttonNo;
        #endregion
        #region FormMessage()
        public FormMessage(string title, string text, bool yesNo, Form owner)
        {
            this.InitializeComponent();
            this.Text              = title;
            this.labelText.Text    = text;
            this.buttonOk.Visible  = !yesNo;
            this.buttonYes.Visible = yesNo;
            this.buttonNo.Visible  = yesNo;
            // In Yes/No mode Enter answers Yes and Escape answers No; in OK mode both give OK.
            this.AcceptButton      = yesNo ? this.buttonYes : this.buttonOk;
            this.CancelButton      = yesNo ? this.buttonNo : this.buttonOk;
            this.StartPosition     = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            this.TopMost           = owner == null;
        }
        #endregion
        #region FormMessage_Load()
        private void FormMessage_Load(object sender, EventArgs e)
        {
            try
            {
                Theme.setFontSize(this);
                Theme.setForm(this);
                LangClass.applyLangDict(this);
            }
            catch
            {
                // ignored: this window itself shows the errors
            }
        }
        #endregion
        #region ExceptionTextOut()
        public static void ExceptionTextOut(Exception exception)
        {
            // With no owner the window is screen-centred and on top, and the using block disposes
            // it once ShowDialog returns.
            using (var formMessage = new FormMessage(Application.ProductName, exception.Message, false, null))
            {
                formMessage.ShowDialog();
            }
        }
        #endregion
        #region InitializeComponent()
        private void InitializeComponent()
        {
            this.tableLayoutPanel1      = new TableLayoutPanel();
            this.labelText              = new Label();
            this.flowLayoutPanelButtons = new FlowLayoutPanel();
            this.buttonOk               = new Button();
            this.buttonYes              = new Button();
            this.buttonNo               = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            #region tableLayoutPanel1
            this.tableLayoutPanel1.AutoSize    = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.labelText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelButtons, 0, 1);
            this.tableLayoutPanel1.Dock        = DockStyle.Fill;
            this.tableLayoutPanel1.Name        = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount    = 2;
            #endregion
            #region labelText
            this.labelText.AutoSize    = true;
            this.labelText.MaximumSize = new Size(500, 0);
            this.labelText.Margin      = new Padding(15);
            this.labelText.Name        = "labelText";
            #endregion
            #region flowLayoutPanelButtons
            this.flowLayoutPanelButtons.Anchor        = AnchorStyles.Right;
            this.flowLayoutPanelButtons.AutoSize      = true;
            this.flowLayoutPanelButtons.Controls.AddRange(new Control[] { this.buttonNo, this.buttonYes, this.buttonOk });
            this.flowLayoutPanelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanelButtons.Name          = "flowLayoutPanelButtons";
            this.buttonOk.AutoSize                    = true;
            this.buttonOk.DialogResult                = DialogResult.OK;
            this.buttonOk.Name                        = "buttonOk";
            this.buttonOk.Text                        = "OK";
            this.buttonYes.AutoSize                   = true;
            this.buttonYes.DialogResult               = DialogResult.Yes;
            this.buttonYes.Name                       = "buttonYes";
            this.buttonYes.Text                       = "Yes";
            this.buttonNo.AutoSize                    = true;
            this.buttonNo.DialogResult                = DialogResult.No;
            this.buttonNo.Name                        = "buttonNo";
            this.buttonNo.Text                        = "No";
            #endregion
            #region FormMessage
            this.AutoSize        = true;
            this.AutoSizeMode    = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox     = false;
            this.MaximizeBox     = false;
            this.MinimumSize     = new Size(250, 0);
            this.Name            = "FormMessage";
            this.ShowInTaskbar   = false;
            this.Load           += this.FormMessage_Load;
            #endregion
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion
}
