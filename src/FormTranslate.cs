/*
 * Fills a grid of key, English text and custom text from LangClass.langDict, and only the custom
 * column can be edited. Load takes the first value of each key's array as the English text and
 * uses the key's customDict entry as the custom text, falling back to the English text when there
 * is none. OK writes every row's custom cell back into customDict, saves the custom file and sets
 * DialogResult to OK. Cancel or Escape closes without touching customDict.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace largetrayclock
{
    #region class FormTranslate
    /// <summary>Each text with its English original and its custom one to edit; OK saves the custom language file.</summary>
    public class FormTranslate : Form
    {
        #region Designer controls
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView     dataGridViewTexts;
        private FlowLayoutPanel  flowLayoutPanelButtons;
        private Button           buttonOk;
        private Button           buttonCancel;
        #endregion
        #region FormTranslate()
        public FormTranslate()
        {
            this.InitializeComponent();
        }
        #endregion
        #region FormTranslate_Load()
        private void FormTranslate_Load(object sender, EventArgs e)
        {
            try
            {
                Theme.setFontSize(this);
                Theme.setForm(this);
                LangClass.applyLangDict(this);
                this.Text = Application.ProductName + " - " + LangClass.getTextFromDict("Translate");
                this.Icon = Properties.Resources.iconmulti;
                this.dataGridViewTexts.Columns.Add("key", "");
                this.dataGridViewTexts.Columns.Add("english", LangClass.getTextFromDict("English"));
                this.dataGridViewTexts.Columns.Add("custom", LangClass.getTextFromDict("CustomLanguage"));
                this.dataGridViewTexts.Columns[0].ReadOnly = true;
                this.dataGridViewTexts.Columns[1].ReadOnly = true;
                foreach (var pair in LangClass.langDict)
                {
                    // TryGetValue leaves text null for a missing key, and the ?? then shows the
                    // English text, so an untranslated key starts as a copy of English.
                    LangClass.customDict.TryGetValue(pair.Key, out var text);
                    this.dataGridViewTexts.Rows.Add(pair.Key, pair.Value[0], text ?? pair.Value[0]);
                }
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }
        #endregion
        #region buttonOk_Click()
        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit commits a cell that is still being edited; without it the last typed
                // value would not yet be in Cells[2].Value.
                this.dataGridViewTexts.EndEdit();
                foreach (DataGridViewRow row in this.dataGridViewTexts.Rows)
                {
                    // A cleared cell reads as null and is stored as an empty string, so its key
                    // stays in customDict.
                    LangClass.customDict[(string)row.Cells[0].Value] = (string)row.Cells[2].Value ?? "";
                }
                LangClass.saveCustomFile();
                // Setting DialogResult on a window shown with ShowDialog closes it.
                this.DialogResult = DialogResult.OK;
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
            this.tableLayoutPanel1      = new TableLayoutPanel();
            this.dataGridViewTexts      = new DataGridView();
            this.flowLayoutPanelButtons = new FlowLayoutPanel();
            this.buttonOk               = new Button();
            this.buttonCancel           = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTexts)).BeginInit();
            this.SuspendLayout();
            #region tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewTexts, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelButtons, 0, 1);
            this.tableLayoutPanel1.Dock        = DockStyle.Fill;
            this.tableLayoutPanel1.Name        = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount    = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            #endregion
            #region dataGridViewTexts
            this.dataGridViewTexts.AllowUserToAddRows    = false;
            this.dataGridViewTexts.AllowUserToDeleteRows = false;
            this.dataGridViewTexts.AutoSizeColumnsMode   = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewTexts.Dock                  = DockStyle.Fill;
            this.dataGridViewTexts.Name                  = "dataGridViewTexts";
            this.dataGridViewTexts.RowHeadersVisible     = false;
            #endregion
            #region flowLayoutPanelButtons
            this.flowLayoutPanelButtons.Anchor        = AnchorStyles.Right;
            this.flowLayoutPanelButtons.AutoSize      = true;
            this.flowLayoutPanelButtons.Controls.AddRange(new Control[] { this.buttonCancel, this.buttonOk });
            this.flowLayoutPanelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanelButtons.Name          = "flowLayoutPanelButtons";
            this.buttonOk.AutoSize                    = true;
            this.buttonOk.Name                        = "buttonOk";
            this.buttonOk.Text                        = "OK";
            this.buttonOk.Click                      += this.buttonOk_Click;
            this.buttonCancel.AutoSize                = true;
            this.buttonCancel.DialogResult            = DialogResult.Cancel;
            this.buttonCancel.Name                    = "buttonCancel";
            this.buttonCancel.Text                    = "Cancel";
            #endregion
            #region FormTranslate
            this.ClientSize    = new Size(700, 500);
            this.Controls.Add(this.tableLayoutPanel1);
            this.CancelButton  = this.buttonCancel;
            this.MinimizeBox   = false;
            this.Name          = "FormTranslate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load         += this.FormTranslate_Load;
            #endregion
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTexts)).EndInit();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
