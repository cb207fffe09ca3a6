/*
 * Shows the product name and version in a fixed dialog whose title joins the product name with the
 * dictionary text for the AboutEnum value it is given. Font size, theme and language are applied
 * at Load. OK is both the accept and the cancel button, so Enter and Escape both close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace largetrayclock
{
    #region enum AboutEnum
    public enum AboutEnum
    {
        About
    }
    #endregion
    #region class FormAbout
    /// <summary>The program's name and version.</summary>
    public class FormAbout : Form
    {
        #region Designer controls
        private TableLayoutPanel tableLayoutPanel1;
        private Label            labelAbout;
        private Button           buttonOk;
        #endregion
        #region FormAbout()
        public FormAbout(AboutEnum aboutEnum)
        {
            this.InitializeComponent();
            // The enum value's name, such as "About", is the dictionary key.
            this.Text = Application.ProductName + " - " + LangClass.getTextFromDict(aboutEnum.ToString());
        }
        #endregion
        #region FormAbout_Load()
        private void FormAbout_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure in this setup is shown in a message window instead of leaving Load.
                Theme.setFontSize(this);
                Theme.setForm(this);
                LangClass.applyLangDict(this);
                this.Icon            = Properties.Resources.iconmulti;
                this.labelAbout.Text = Application.ProductName + Environment.NewLine + Application.ProductVersion;
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }
        #endregion
        #region InitializeComponent()
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelAbout        = new Label();
            this.buttonOk          = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            #region tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.labelAbout, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 0, 1);
            this.tableLayoutPanel1.Dock        = DockStyle.Fill;
            this.tableLayoutPanel1.Name        = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount    = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            #endregion
            #region labelAbout, buttonOk
            this.labelAbout.Dock          = DockStyle.Fill;
            this.labelAbout.Name          = "labelAbout";
            this.labelAbout.TextAlign     = ContentAlignment.MiddleCenter;
            this.buttonOk.Anchor          = AnchorStyles.None;
            this.buttonOk.AutoSize        = true;
            this.buttonOk.DialogResult    = DialogResult.OK;
            this.buttonOk.Name            = "buttonOk";
            this.buttonOk.Text            = "OK";
            #endregion
            #region FormAbout
            this.ClientSize      = new Size(300, 160);
            this.Controls.Add(this.tableLayoutPanel1);
            this.AcceptButton    = this.buttonOk;
            this.CancelButton    = this.buttonOk;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox     = false;
            this.MaximizeBox     = false;
            this.Name            = "FormAbout";
            this.StartPosition   = FormStartPosition.CenterScreen;
            this.Load           += this.FormAbout_Load;
            #endregion
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
