/*
 * Edits the exclusions setting as free text. Load writes each saved word on its own line. Closing
 * the window by OK, Escape or the title bar turns the lines back into a collection and saves it,
 * so every close keeps what the box holds.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
namespace largetrayclock
{
    #region class FormExclusions
    /// <summary>
    /// The words that, found in the active window's title, stop the full-screen clock: one a line,
    /// saved in lower case, as Form1.fullScreenMode() compares them, when the window closes.
    /// </summary>
    public class FormExclusions : Form
    {
        #region Variables
        /// <summary>
        /// A static reference to the default settings instance, so reads and writes here act on the
        /// program's shared settings.
        /// </summary>
        private static Properties.Settings savedSettings = Properties.Settings.Default;
        #endregion
        #region Designer controls
        private TableLayoutPanel tableLayoutPanel1;
        private Label            labelExclusions;
        private TextBox          textBoxExclusions;
        private Button           buttonOk;
        #endregion
        #region FormExclusions()
        public FormExclusions()
        {
            this.InitializeComponent();
        }
        #endregion
        #region FormExclusions_Load()
        private void FormExclusions_Load(object sender, EventArgs e)
        {
            try
            {
                Theme.setFontSize(this);
                Theme.setForm(this);
                LangClass.applyLangDict(this);
                this.Icon = Properties.Resources.iconmulti;
                foreach (string word in savedSettings.exclusionsCollection)
                {
                    // AppendText leaves a trailing newline, which becomes an empty last line that
                    // the closing step skips.
                    this.textBoxExclusions.AppendText(word + Environment.NewLine);
                }
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }
        #endregion
        #region FormExclusions_FormClosing()
        private void FormExclusions_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                var words = new StringCollection();
                foreach (var line in this.textBoxExclusions.Lines)
                {
                    // Example: the lines " Game ", "game" and "" give the single entry "game",
                    // because trimming and lower-casing merge the first two and the blank line is
                    // dropped.
                    var word = line.Trim().ToLower();
                    if (word.Length > 0 && !words.Contains(word))
                    {
                        words.Add(word);
                    }
                }
                // The whole collection is replaced, so a word deleted from the box is removed from
                // the setting.
                savedSettings.exclusionsCollection = words;
                savedSettings.Save();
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
            this.labelExclusions   = new Label();
            this.textBoxExclusions = new TextBox();
            this.buttonOk          = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            #region tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.labelExclusions, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxExclusions, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 0, 2);
            this.tableLayoutPanel1.Dock        = DockStyle.Fill;
            this.tableLayoutPanel1.Name        = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount    = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            #endregion
            #region labelExclusions, textBoxExclusions, buttonOk
            this.labelExclusions.AutoSize      = true;
            this.labelExclusions.Name          = "labelExclusions";
            this.labelExclusions.Text          = "Exclusions";
            this.textBoxExclusions.Dock        = DockStyle.Fill;
            this.textBoxExclusions.Multiline   = true;
            this.textBoxExclusions.ScrollBars  = ScrollBars.Vertical;
            this.textBoxExclusions.Name        = "textBoxExclusions";
            this.buttonOk.Anchor               = AnchorStyles.None;
            this.buttonOk.AutoSize             = true;
            this.buttonOk.DialogResult         = DialogResult.OK;
            this.buttonOk.Name                 = "buttonOk";
            this.buttonOk.Text                 = "OK";
            #endregion
            #region FormExclusions
            this.Controls.Add(this.tableLayoutPanel1);
            this.CancelButton   = this.buttonOk;
            this.MinimizeBox    = false;
            this.MaximizeBox    = false;
            this.Name           = "FormExclusions";
            this.FormClosing   += this.FormExclusions_FormClosing;
            this.Load          += this.FormExclusions_Load;
            #endregion
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
