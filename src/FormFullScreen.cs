/*
 * Shows the current time above the date in a borderless window the size of the primary screen, in
 * bold pixel fonts scaled to the screen height. Load picks the font, sizes the labels, fills them
 * once and starts a 100 ms timer. Each tick rewrites both labels and, while the window is visible
 * and not yet opaque, calls SysTrayClass.fadeInEffect. A click on the window, the panel or either
 * label, or any key through KeyPreview, closes it, and FormClosed disposes the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace largetrayclock
{
    #region class FormFullScreen
    /// <summary>
    /// The full-screen clock: the time and the date, large, in the colours the caller sets. It
    /// fades in when the caller hands it Opacity 0, and closes on a click or a key.
    /// </summary>
    public class FormFullScreen : Form
    {
        #region Variables
        private static Properties.Settings savedSettings = Properties.Settings.Default;
        /// <summary>
        /// Owned by this window and disposed in FormClosed, which ends its ticks.
        /// </summary>
        private readonly Timer timer = new Timer();
        #endregion
        #region Designer controls
        private TableLayoutPanel tableLayoutPanel1;
        private Label            labelTime;
        private Label            labelDate;
        #endregion
        #region FormFullScreen()
        public FormFullScreen()
        {
            this.InitializeComponent();
        }
        #endregion
        #region FormFullScreen_Load()
        private void FormFullScreen_Load(object sender, EventArgs e)
        {
            try
            {
                // A saved font name that is not in Form1.allFontNameList falls back to the menu
                // font's name.
                var fontName = Form1.allFontNameList.Contains(savedSettings.selectedFontName)
                    ? savedSettings.selectedFontName
                    : SystemFonts.MenuFont.Name;
                // The size too, as a window manager may not maximize it (or none runs).
                this.Size           = Screen.PrimaryScreen.Bounds.Size;
                // Example: on a screen 1080 pixels high, integer division gives a 216-pixel time
                // font and a 72-pixel date font.
                this.labelTime.Font = new Font(fontName, Screen.PrimaryScreen.Bounds.Height / 5, FontStyle.Bold, GraphicsUnit.Pixel);
                this.labelDate.Font = new Font(fontName, Screen.PrimaryScreen.Bounds.Height / 15, FontStyle.Bold, GraphicsUnit.Pixel);
                // Called once directly, so the labels show the time before the first tick 100 ms
                // later.
                this.Timer_Tick(sender, e);
                this.timer.Interval = 100;
                this.timer.Tick    += this.Timer_Tick;
                this.timer.Start();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }
        #endregion
        #region Timer_Tick()
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.labelTime.Text = DateTime.Now.ToLongTimeString();
                this.labelDate.Text = DateTime.Now.ToLongDateString();
                if (this.Visible && this.Opacity < 1)
                {
                    // This runs on every tick until Opacity reaches 1, and a window handed Opacity
                    // 1 skips it.
                    SysTrayClass.fadeInEffect(this);
                }
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region FormFullScreen_Close()
        /// <summary>A click or a key closes the window.</summary>
        private void FormFullScreen_Close(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }
        #endregion
        #region FormFullScreen_FormClosed()
        private void FormFullScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.timer.Dispose();
        }
        #endregion
        #region InitializeComponent()
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelTime         = new Label();
            this.labelDate         = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            #region tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.labelTime, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDate, 0, 1);
            this.tableLayoutPanel1.Dock        = DockStyle.Fill;
            this.tableLayoutPanel1.Name        = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount    = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.Click      += this.FormFullScreen_Close;
            #endregion
            #region labelTime, labelDate
            this.labelTime.Dock       = DockStyle.Fill;
            this.labelTime.Name       = "labelTime";
            this.labelTime.TextAlign  = ContentAlignment.BottomCenter;
            this.labelTime.Click     += this.FormFullScreen_Close;
            this.labelDate.Dock       = DockStyle.Fill;
            this.labelDate.Name       = "labelDate";
            this.labelDate.TextAlign  = ContentAlignment.TopCenter;
            this.labelDate.Click     += this.FormFullScreen_Close;
            #endregion
            #region FormFullScreen
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview      = true;
            this.Name            = "FormFullScreen";
            this.ShowInTaskbar   = false;
            this.Click          += this.FormFullScreen_Close;
            this.FormClosed     += this.FormFullScreen_FormClosed;
            this.KeyDown        += this.FormFullScreen_Close;
            this.Load           += this.FormFullScreen_Load;
            #endregion
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
