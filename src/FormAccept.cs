/*
 * Shows the terms in a read-only, non-tabbable text box with two buttons; Enter maps to Accept and
 * Escape to Decline. Accept stores true in the accept setting, saves the settings at once and
 * closes the window. Decline only closes it, so a caller learns the choice by reading the setting
 * after the window is gone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace largetrayclock
{
    #region class FormAccept
    /// <summary>The terms of use: Accept saves the accept setting, Decline leaves it unset.</summary>
    public class FormAccept : Form
    {
        #region Designer controls
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox          textBoxTerms;
        private Button           buttonAccept;
        private Button           buttonDecline;
        #endregion
        #region FormAccept()
        public FormAccept()
        {
            this.InitializeComponent();
        }
        #endregion
        #region FormAccept_Load()
        private void FormAccept_Load(object sender, EventArgs e)
        {
            try
            {
                Theme.setFontSize(this);
                Theme.setForm(this);
                LangClass.applyLangDict(this);
                this.Text = Application.ProductName;
                this.Icon = Properties.Resources.iconmulti;
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }
        #endregion
        #region buttonAccept_Click()
        private void buttonAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // The settings are saved right away, so the acceptance persists even if the
                // program ends soon after.
                Properties.Settings.Default.accept = true;
                Properties.Settings.Default.Save();
                this.Close();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }
        #endregion
        #region buttonDecline_Click()
        private void buttonDecline_Click(object sender, EventArgs e)
        {
            try
            {
                // No DialogResult is set here, so a caller that opened this window with ShowDialog
                // gets Cancel.
                this.Close();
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
            this.textBoxTerms      = new TextBox();
            this.buttonAccept      = new Button();
            this.buttonDecline     = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            #region tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.textBoxTerms, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxTerms, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonAccept, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonDecline, 1, 1);
            this.tableLayoutPanel1.Dock     = DockStyle.Fill;
            this.tableLayoutPanel1.Name     = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            #endregion
            #region textBoxTerms, buttonAccept, buttonDecline
            this.textBoxTerms.Dock        = DockStyle.Fill;
            this.textBoxTerms.Multiline   = true;
            this.textBoxTerms.ReadOnly    = true;
            this.textBoxTerms.TabStop     = false;
            this.textBoxTerms.Name        = "textBoxTerms";
            this.buttonAccept.Anchor      = AnchorStyles.None;
            this.buttonAccept.AutoSize    = true;
            this.buttonAccept.Name        = "buttonAccept";
            this.buttonAccept.Text        = "Accept";
            this.buttonAccept.Click      += this.buttonAccept_Click;
            this.buttonDecline.Anchor     = AnchorStyles.None;
            this.buttonDecline.AutoSize   = true;
            this.buttonDecline.Name       = "buttonDecline";
            this.buttonDecline.Text       = "Decline";
            this.buttonDecline.Click     += this.buttonDecline_Click;
            #endregion
            #region FormAccept
            this.ClientSize      = new Size(420, 220);
            this.Controls.Add(this.tableLayoutPanel1);
            this.AcceptButton    = this.buttonAccept;
            this.CancelButton    = this.buttonDecline;
            this.MinimizeBox     = false;
            this.MaximizeBox     = false;
            this.Name            = "FormAccept";
            this.StartPosition   = FormStartPosition.CenterScreen;
            this.Load           += this.FormAccept_Load;
            #endregion
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
