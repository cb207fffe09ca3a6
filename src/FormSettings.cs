/*
 * Implements the settings window for the tray clock, reading each option from
 * Properties.Settings.Default into its control and writing it back and saving as soon as the user
 * changes it. Load runs font sizing, theming, general window setup, the per-group control setup
 * and then translation, in that order. Handlers are wired during setup but stay inert until Shown
 * sets initOk, so filling controls from stored values never writes anything back. Changes that
 * affect the clock's look either call mainForm1.setAppearance or set a flag on the main form
 * (changeOffset, changeReducedWidth). Reset and import rewrite the whole settings store and then
 * relaunch the application.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace largetrayclock
{
    /// <summary>
    /// Settings dialog bound to one main form; every control reads from and writes to the shared
    /// static savedSettings instance.
    /// </summary>
    public class FormSettings : Form
    {
        /// <summary>
        /// Main window passed to the constructor; used to push appearance changes, raise its change
        /// flags and close it on restart.
        /// </summary>
        private Form1 mainForm1;
        /// <summary>
        /// Stays false until the Shown event, so every value and checked handler returns at once
        /// while Load is still filling controls from saved values.
        /// </summary>
        private bool initOk;
        /// <summary>
        /// Shown in the font group title as the hint that holding this key switches the buttons to
        /// size mode.
        /// </summary>
        private const string ctrlText = "Ctrl";
        /// <summary>
        /// Recoloured icon pairs for the three font buttons: minus/zero/plus are shown while Ctrl
        /// is held, left/up/right otherwise; all are built in initGroupBoxFont.
        /// </summary>
        private Image minusImage;
        private Image zeroImage;
        private Image plusImage;
        private Image leftImage;
        private Image upImage;
        private Image rightImage;
        /// <summary>
        /// Inclusive range of the stored offset; the track bar uses the same range but runs
        /// inverted (see initGroupBoxPosition).
        /// </summary>
        public const int minOffset = 0;
        public const int maxOffset = 100;
        // this gets the user settings data
        static Properties.Settings savedSettings = Properties.Settings.Default;
        /// <summary>
        /// Never placed on the form; it serves as the form's CancelButton, and its Click handler
        /// closes the window.
        /// </summary>
        private Button exitButton = new Button();
        /// <summary>
        /// True while Ctrl is up; it is cleared on the first Ctrl key-down so that auto-repeated
        /// key-down events do not swap the button icons again.
        /// </summary>
        private bool enableCtrl = true;
        /// <summary>
        /// Updates the sample text of the time-type radio buttons; it is not in components, so
        /// Dispose frees it separately.
        /// </summary>
        private Timer timeTypeTimer = new Timer();
        /// <summary>
        /// Stored in each font button's Tag so that the single FontButton_Click handler can tell
        /// the three buttons apart.
        /// </summary>
        private enum FontButtonEnum
        {
            Down,
            Default,
            Up
        }

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox groupBoxPosition;
        private TableLayoutPanel tableLayoutPanelRow3;
        private GroupBox groupBoxFullScreenMode;
        private GroupBox groupBoxHideDuration;
        private GroupBox groupBoxHideType;
        private GroupBox groupBoxTimeType;
        private GroupBox groupBoxOthers;
        private GroupBox groupBoxFont;
        private TableLayoutPanel tableLayoutPanelRow1;
        private Button btnUp;
        private Button btnDown;
        private ComboBox comboBoxFont;
        private TableLayoutPanel tableLayoutPanelFullScreenMode;
        private NumericUpDown numericUpDownFullScreenMode;
        private Label labelFullScreenMode;
        private TableLayoutPanel tableLayoutPanelHideDuration;
        private CheckBox checkBoxOnlyIdle;
        private NumericUpDown numericUpDownHideDuration;
        private Label labelHideDuration;
        private TableLayoutPanel tableLayoutPanelHideType;
        private RadioButton radioButtonSystemTray;
        private RadioButton radioButtonTaskbar;
        private TableLayoutPanel tableLayoutPanelTimeType;
        private RadioButton radioButtonLong;
        private RadioButton radioButtonShort;
        private TableLayoutPanel tableLayoutPanelRow2;
        private TrackBar trackBarOffset;
        private Label labelOffset;
        private Button btnDefaultFont;
        private TableLayoutPanel tableLayoutPanelOthers;
        private CheckBox checkBoxAutostart;
        private CheckBox checkBoxAutoColor;
        private RadioButton radioButtonFullSize;
        private RadioButton radioButtonReducedSize;
        private CheckBox checkBoxFadeEffect;
        private LinkLabel linkLabelExclusions;
        private CheckBox checkBoxHotCorners;
        private LinkLabel linkLabelReset;
        private LinkLabel linkLabelImport;

        /// <summary>
        /// The designer layout is built first; all value loading and wiring happens later in the
        /// Load handler.
        /// </summary>
        public FormSettings(Form1 mainForm)
        {
            InitializeComponent();
            mainForm1 = mainForm;
        }

        /// <summary>
        /// Order matters: theme and font sizing run before initControls, which reads this.ForeColor
        /// for icon tints and link colours, and langInit runs last so translated texts replace the
        /// designer texts.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            try
            {
                fontSettings();
                setTheme();
                generalInit();
                initControls();
                langInit();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// The only place initOk becomes true, which enables every change handler, key handler and
        /// the timer's text refresh.
        /// </summary>
        private void FormSettings_Shown(object sender, EventArgs e)
        {
            try
            {
                initOk = true;
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// The size is fixed at 600x600 as the minimum and capped at 800x700. KeyPreview lets the
        /// form's key handlers see Ctrl even while a child control has focus.
        /// </summary>
        private void generalInit()
        {
            this.Text = Application.ProductName + " - " + LangClass.getTextFromDict("Settings");
            this.Icon = Properties.Resources.iconmulti;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.CancelButton = exitButton;
            this.Size = new Size(600, 600);
            this.MinimumSize = this.Size;
            this.MaximumSize = new Size(this.Width + 200, this.Height + 100);

            this.Padding = new Padding(5, 0, 5, 10);
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.FormSettings_KeyDown);
            this.KeyUp += new KeyEventHandler(this.FormSettings_KeyUp);
            this.exitButton.Click += new EventHandler(this.ExitButton_Click);
        }

        /// <summary>
        /// Releasing Ctrl re-arms enableCtrl and restores the arrow icons and the "+Ctrl" hint in
        /// the font group title.
        /// </summary>
        private void FormSettings_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                if (e.KeyCode == Keys.ControlKey)
                {
                    this.enableCtrl = true;
                    setFontButtonIcon();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// e.Modifiers must equal exactly Keys.Control, so Ctrl combined with Shift or Alt does not
        /// switch the buttons to size mode.
        /// </summary>
        private void FormSettings_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                if (e.Modifiers == Keys.Control)
                {
                    if (this.enableCtrl)
                    {
                        this.enableCtrl = false;
                        setFontButtonIcon(true);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// The hot-corners label keeps its translated text and gets a suffix naming the Ctrl +
        /// mouse shortcut; the exclusions link text is wrapped in brackets.
        /// </summary>
        private void langInit()
        {
            LangClass.applyLangDict(this);
            labelHideDuration.Text = LangClass.getTextFromDict("Second");
            labelFullScreenMode.Text = LangClass.getTextFromDict("Minute");
            this.checkBoxHotCorners.Text += " [Ctrl + "+ LangClass.getTextFromDict("Mouse") + "]";
            this.groupBoxOthers.Text = LangClass.getTextFromDict("Others");
            this.linkLabelReset.Text = LangClass.getTextFromDict("Reset");
            this.linkLabelImport.Text = LangClass.getTextFromDict("Import");
            this.linkLabelExclusions.Text = "[" + LangClass.getTextFromDict("Exclusions")+ "]";
        }

        /// <summary>
        /// initGroupBoxFullScreenMode must run before initGroupBoxOthers, because the latter copies
        /// the link styling that the former sets on linkLabelExclusions.
        /// </summary>
        private void initControls()
        {
            initTableLayoutPanelRow3();
            initGroupBoxFont();
            initGroupBoxPosition();
            initGroupBoxTimeType();
            initGroupBoxHideType();
            initGroupBoxHideDuration();
            initGroupBoxFullScreenMode();
            initGroupBoxOthers();
        }

        /// <summary>
        /// The three check boxes copy anchor and margin from checkBoxOnlyIdle, which
        /// initTableLayoutPanelRow3 has already set to left-anchored with a 20-pixel indent. Any
        /// failure disables the whole group box instead of letting the error escape.
        /// </summary>
        private void initGroupBoxOthers()
        {
            try
            {
                this.checkBoxAutostart.Anchor = this.checkBoxOnlyIdle.Anchor;
                this.checkBoxAutostart.Margin = this.checkBoxOnlyIdle.Margin;
                this.checkBoxAutostart.Checked = ClassAutostart.getAutostartInit();

                this.checkBoxHotCorners.Anchor = this.checkBoxOnlyIdle.Anchor;
                this.checkBoxHotCorners.Margin = this.checkBoxOnlyIdle.Margin;
                this.checkBoxHotCorners.Checked = savedSettings.enableHotCorners;

                this.checkBoxFadeEffect.Anchor = this.checkBoxOnlyIdle.Anchor;
                this.checkBoxFadeEffect.Margin = this.checkBoxOnlyIdle.Margin;
                this.checkBoxFadeEffect.Checked = savedSettings.fadeInEffect;

                // Every LinkLabel in this panel (reset and import) takes the exclusions link's
                // colours and shares one click handler, which tells them apart by the sender.
                foreach (Control control in this.tableLayoutPanelOthers.Controls)
                {
                    if (control is LinkLabel)
                    {
                        LinkLabel linkLabel = (LinkLabel)control;
                        linkLabel.LinkBehavior = this.linkLabelExclusions.LinkBehavior;
                        linkLabel.LinkColor = this.linkLabelExclusions.LinkColor;
                        linkLabel.VisitedLinkColor = this.linkLabelExclusions.VisitedLinkColor;
                        linkLabel.ActiveLinkColor = this.linkLabelExclusions.ActiveLinkColor;
                        linkLabel.Click += new EventHandler(LinkLabelSavedSettings_Click);
                    }
                }

                this.checkBoxHotCorners.CheckedChanged += new EventHandler(this.CheckBoxHotCorners_CheckedChanged);
                this.checkBoxAutostart.CheckedChanged += new EventHandler(this.CheckBoxAutostart_CheckedChanged);
                this.checkBoxFadeEffect.CheckedChanged += new EventHandler(this.CheckBoxFadeEffect_CheckedChanged);
            }
            catch
            {
                this.groupBoxOthers.Enabled = false;
            }
        }

        /// <summary>
        /// Import is refused with a message when no other user.config exists. Otherwise the user
        /// confirms a two-line question (the action, then a note about restarting). Reset restores
        /// defaults and import calls Upgrade to pull values from the previous version; both are
        /// saved before the application restarts.
        /// </summary>
        private void LinkLabelSavedSettings_Click(object sender, EventArgs e)
        {
            try
            {
                LinkLabel linkLabel = (LinkLabel)sender;
                if (linkLabel == this.linkLabelImport && !HasPreviousUserConfig())
                {
                    using (FormMessage fm = new FormMessage(LangClass.getTextFromDict("NoPrevious"), Environment.NewLine + LangClass.getTextFromDict("CurrentVersion") + ": " + Application.ProductVersion, false, this))
                    {
                        fm.ShowDialog(this);
                    }
                    return;
                }
                string question = "1. " + linkLabel.Text + Environment.NewLine;
                question += "2. " + LangClass.getTextFromDict("RestartApp");
                if (!areYouSure(question, this))
                {
                    return;
                }
                if (linkLabel == this.linkLabelReset)
                {
                    savedSettings.Reset();
                }
                else
                {
                    savedSettings.Upgrade();
                }
                savedSettings.Save();
                restart();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Launches a new copy of the entry assembly with Form1.restartArg, then closes the main
        /// form and exits this process. The admin flag adds the "runas" verb, which asks Windows to
        /// start the new copy with elevation.
        /// </summary>
        private void restart(bool admin = false)
        {
            ProcessStartInfo pi = new ProcessStartInfo();
            pi.FileName = System.Reflection.Assembly.GetEntryAssembly().Location;
            pi.Arguments = Form1.restartArg;
            if (admin)
            {
                pi.Verb = "runas";
            }
            Process.Start(pi);
            this.mainForm1.Close();
            Application.Exit();
        }

        /// <summary>
        /// Returns true only when the confirmation dialog closes with DialogResult.Yes; any other
        /// result, including closing the window, counts as no.
        /// </summary>
        private bool areYouSure(string question, Form ownerForm = null)
        {
            bool result = false;
            using (FormMessage fm = new FormMessage(LangClass.getTextFromDict("Areyousure"), question, true, ownerForm))
            {
                fm.ShowDialog(ownerForm);
                if (fm.DialogResult == DialogResult.Yes)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the current per-user config file, steps up to its parent folder and counts
        /// user.config files in all subfolders. Because .NET keeps user settings in a folder per
        /// application version, a count above 1 means another version's file exists. A missing
        /// file, a missing parent or any I/O error returns false.
        /// </summary>
        private bool HasPreviousUserConfig()
        {
            try
            {
                string currentPath = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                if (!File.Exists(currentPath))
                {
                    return false;
                }
                string currentDir = Path.GetDirectoryName(currentPath);
                if (String.IsNullOrEmpty(currentDir))
                {
                    return false;
                }
                DirectoryInfo parent = Directory.GetParent(currentDir);
                if (parent == null)
                {
                    return false;
                }
                return Directory.EnumerateFiles(parent.FullName, "user.config", SearchOption.AllDirectories).Count() > 1;
            }
            catch
            {
                return false;
            }
        }

        private void CheckBoxFadeEffect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                savedSettings.fadeInEffect = this.checkBoxFadeEffect.Checked;
                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void CheckBoxHotCorners_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                savedSettings.enableHotCorners = this.checkBoxHotCorners.Checked;
                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void CheckBoxAutostart_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                ClassAutostart.setAutostartRegistry(this.checkBoxAutostart.Checked);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void initTableLayoutPanelRow3()
        {
            try
            {
                // Spans let the long check boxes under the numeric boxes use the full row width
                // instead of only the first column.
                this.tableLayoutPanelHideDuration.SetColumnSpan(this.checkBoxOnlyIdle, 2);
                this.tableLayoutPanelFullScreenMode.SetColumnSpan(this.checkBoxAutoColor, 3);

                this.tableLayoutPanelTimeType.Padding = new Padding(0, 0, 0, 10);
                this.tableLayoutPanelHideType.Padding = this.tableLayoutPanelTimeType.Padding;

                Padding marginColumnPadding;
                Padding marginRowPadding;
                // Builds each group box margin from its column and row. For example, the hide-type
                // box at column 1, row 0 gets Padding(6,0,0,3), which leaves a 6-pixel gap between
                // columns and 3 pixels between rows.
                foreach (Control ctrl in tableLayoutPanelRow3.Controls)
                {
                    if (ctrl is GroupBox)
                    {
                        if (tableLayoutPanelRow3.GetColumn(ctrl) == 0)
                        {
                            marginColumnPadding = new Padding(0, 0, 6, 0);
                        }
                        else
                        {
                            marginColumnPadding = new Padding(6, 0, 0, 0);
                        }

                        if (tableLayoutPanelRow3.GetRow(ctrl) == 0)
                        {
                            marginRowPadding = new Padding(0, 0, 0, 3);
                        }
                        else
                        {
                            marginRowPadding = new Padding(0, 3, 0, 0);
                        }

                        Padding marginPadding = new Padding(marginColumnPadding.Left + marginRowPadding.Left,
                            marginColumnPadding.Top + marginRowPadding.Top,
                            marginColumnPadding.Right + marginRowPadding.Right,
                            marginColumnPadding.Bottom + marginRowPadding.Bottom);

                        ctrl.Margin = marginPadding;

                        foreach (Control subCtrl in ctrl.Controls)
                        {
                            if (subCtrl is TableLayoutPanel)
                            {
                                foreach (Control sub2ctrl in subCtrl.Controls)
                                {
                                    // The exclusions link is centred in its cell with no margin;
                                    // the loop skips the indent rules below for it.
                                    if (subCtrl == this.tableLayoutPanelFullScreenMode && sub2ctrl is LinkLabel)
                                    {
                                        sub2ctrl.Anchor = AnchorStyles.None;
                                        sub2ctrl.Margin = Padding.Empty;
                                        continue;
                                    }

                                    sub2ctrl.Anchor = AnchorStyles.Left;
                                    // The unit labels sit flush beside their numeric boxes; all
                                    // other inner controls get a 20-pixel left indent.
                                    if (sub2ctrl == labelHideDuration || sub2ctrl == labelFullScreenMode)
                                    {
                                        sub2ctrl.Margin = Padding.Empty;
                                    }
                                    else
                                    {
                                        sub2ctrl.Margin = new Padding(20, 0, 0, 0);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any layout error disables the whole 2x2 block of group boxes.
                this.tableLayoutPanelRow3.Enabled = false;
            }
        }

        /// <summary>
        /// Minimum and Maximum are set before Value, so a stored minute count outside 2..99 throws
        /// and the catch disables this group. ReadOnly blocks typing, so only the arrows change the
        /// value, and each step is saved at once.
        /// </summary>
        private void initGroupBoxFullScreenMode()
        {
            try
            {
                this.numericUpDownFullScreenMode.Minimum = 2;
                this.numericUpDownFullScreenMode.Maximum = 99;
                this.numericUpDownFullScreenMode.TextAlign = HorizontalAlignment.Center;
                this.numericUpDownFullScreenMode.Value = savedSettings.fullScreenModeMinute;
                this.numericUpDownFullScreenMode.ReadOnly = true;
                this.checkBoxAutoColor.Checked = savedSettings.autoColor;
                this.checkBoxAutoColor.CheckedChanged += new EventHandler(this.CheckBoxAutoColor_CheckedChanged);
                this.linkLabelExclusions.LinkBehavior = LinkBehavior.HoverUnderline;
                this.linkLabelExclusions.LinkColor = this.ForeColor;
                this.linkLabelExclusions.VisitedLinkColor = this.ForeColor;
                this.linkLabelExclusions.ActiveLinkColor = Color.Red;
                this.linkLabelExclusions.Click += new EventHandler(this.LinkLabelExclusions_Click);
                this.numericUpDownFullScreenMode.ValueChanged += new EventHandler(this.NumericUpDownFullScreenMode_ValueChanged);
            }
            catch
            {
                this.groupBoxFullScreenMode.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the exclusions editor as a 400x300 modal dialog centred on this window; using
        /// disposes it once it closes.
        /// </summary>
        private void LinkLabelExclusions_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormExclusions formExclusions = new FormExclusions())
                {
                    formExclusions.Text = Application.ProductName + " - " + LangClass.getTextFromDict("Exclusions");
                    formExclusions.StartPosition = FormStartPosition.CenterParent;
                    formExclusions.Size = new Size(400, 300);
                    formExclusions.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void CheckBoxAutoColor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                savedSettings.autoColor = this.checkBoxAutoColor.Checked;
                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// The value is cast to int because NumericUpDown.Value is decimal; with no decimal places
        /// set, the value is always a whole number.
        /// </summary>
        private void NumericUpDownFullScreenMode_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                savedSettings.fullScreenModeMinute = (int)this.numericUpDownFullScreenMode.Value;
                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Same setup as the full-screen group: range 2..99, read-only text, and a stored value
        /// outside that range disables the group through the catch.
        /// </summary>
        private void initGroupBoxHideDuration()
        {
            try
            {
                this.numericUpDownHideDuration.Minimum = 2;
                this.numericUpDownHideDuration.Maximum = 99;
                this.numericUpDownHideDuration.TextAlign = HorizontalAlignment.Center;
                this.numericUpDownHideDuration.Value = savedSettings.hideDuration;
                this.numericUpDownHideDuration.ReadOnly = true;
                this.checkBoxOnlyIdle.Checked = savedSettings.onlyWhenIdle;
                this.checkBoxOnlyIdle.CheckedChanged += new EventHandler(this.CheckBoxOnlyIdle_CheckedChanged);
                this.numericUpDownHideDuration.ValueChanged += new EventHandler(this.NumericUpDownHideDuration_ValueChanged);
            }
            catch
            {
                this.groupBoxHideDuration.Enabled = false;
            }
        }

        private void CheckBoxOnlyIdle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                savedSettings.onlyWhenIdle = this.checkBoxOnlyIdle.Checked;
                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void NumericUpDownHideDuration_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                savedSettings.hideDuration = (int)this.numericUpDownHideDuration.Value;
                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Any stored value other than Short selects Long. The Tag holds the enum value so the
        /// shared handler knows which setting to write. The timer starts here, but its ticks do
        /// nothing until initOk is set.
        /// </summary>
        private void initGroupBoxTimeType()
        {
            try
            {
                this.radioButtonShort.Tag = Form1.TimeTypeEnum.Short;
                this.radioButtonLong.Tag = Form1.TimeTypeEnum.Long;
                if (savedSettings.timeTypeEnumInt == (int)Form1.TimeTypeEnum.Short)
                {
                    this.radioButtonShort.Checked = true;
                }
                else
                {
                    this.radioButtonLong.Checked = true;
                }
                this.radioButtonShort.CheckedChanged += new EventHandler(RadioButtonCommon_CheckedChanged);
                this.radioButtonLong.CheckedChanged += new EventHandler(RadioButtonCommon_CheckedChanged);
                timeTypeTimer.Interval = 100;
                timeTypeTimer.Tick += new EventHandler(this.TimeTypeTimer_Tick);
                timeTypeTimer.Start();
            }
            catch
            {
                this.groupBoxTimeType.Enabled = false;
            }
        }

        /// <summary>
        /// Any stored value other than Taskbar selects SystemTray.
        /// </summary>
        private void initGroupBoxHideType()
        {
            try
            {
                this.radioButtonTaskbar.Tag = Form1.HideTypeEnum.Taskbar;
                this.radioButtonSystemTray.Tag = Form1.HideTypeEnum.SystemTray;
                if (savedSettings.hideTypeEnumInt == (int)Form1.HideTypeEnum.Taskbar)
                {
                    this.radioButtonTaskbar.Checked = true;
                }
                else
                {
                    this.radioButtonSystemTray.Checked = true;
                }
                this.radioButtonTaskbar.CheckedChanged += new EventHandler(RadioButtonCommon_CheckedChanged);
                this.radioButtonSystemTray.CheckedChanged += new EventHandler(RadioButtonCommon_CheckedChanged);
            }
            catch
            {
                this.groupBoxHideType.Enabled = false;
            }
        }

        /// <summary>
        /// One handler serves both radio groups; the Tag's enum type decides whether the time type
        /// or the hide type is stored. A time-type change in reduced-size mode also sets
        /// changeReducedWidth on the main form, since the clock text length changes.
        /// </summary>
        private void RadioButtonCommon_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                RadioButton radioButton = (RadioButton)sender;
                if (radioButton.Tag is Form1.TimeTypeEnum)
                {
                    savedSettings.timeTypeEnumInt = (int)radioButton.Tag;
                }
                else if (radioButton.Tag is Form1.HideTypeEnum)
                {
                    savedSettings.hideTypeEnumInt = (int)radioButton.Tag;
                }
                else
                {
                    return;
                }
                savedSettings.Save();
                if (!savedSettings.fullSize && radioButton.Tag is Form1.TimeTypeEnum)
                {
                    this.mainForm1.changeReducedWidth = true;
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Shows the current time in both formats as the button captions, refreshed every 100 ms.
        /// Errors are ignored so that a failing tick never shows a dialog ten times a second.
        /// </summary>
        private void TimeTypeTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                this.radioButtonShort.Text = DateTime.Now.ToShortTimeString();
                this.radioButtonLong.Text = DateTime.Now.ToLongTimeString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Icons are tinted to the form's ForeColor. Entry 0 of the list is a translated "Default"
        /// placeholder, followed by Form1.allFontNameList. A stored font name missing from that
        /// list selects entry 0. The selection is made before the handler is attached.
        /// </summary>
        private void initGroupBoxFont()
        {
            try
            {
                this.minusImage = ClassMyImages.ChangeToColor(Properties.Resources.minus, this.ForeColor);
                this.zeroImage = ClassMyImages.ChangeToColor(Properties.Resources.zero, this.ForeColor);
                this.plusImage = ClassMyImages.ChangeToColor(Properties.Resources.plus, this.ForeColor);
                this.leftImage = ClassMyImages.ChangeToColor(Properties.Resources.left, this.ForeColor);
                this.upImage = ClassMyImages.ChangeToColor(Properties.Resources.up, this.ForeColor);
                this.rightImage = ClassMyImages.ChangeToColor(Properties.Resources.right, this.ForeColor);
                this.comboBoxFont.FlatStyle = savedSettings.darkTheme == true
                    ? FlatStyle.Flat
                    : FlatStyle.Standard;
                this.comboBoxFont.DropDownHeight = 234;
                this.comboBoxFont.DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboBoxFont.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                this.comboBoxFont.Margin = new Padding(30, 0, 30, 0);
                this.tableLayoutPanelRow1.Padding = new Padding(0, 0, 0, 10);

                this.comboBoxFont.Items.Add("-- " + LangClass.getTextFromDict("Default") + " --");
                foreach (string fontName in Form1.allFontNameList)
                {
                    this.comboBoxFont.Items.Add(fontName);
                }

                if (Form1.allFontNameList.Contains(savedSettings.selectedFontName))
                {
                    this.comboBoxFont.SelectedItem = savedSettings.selectedFontName;
                }
                else
                {
                    this.comboBoxFont.SelectedIndex = 0;
                }

                this.btnDown.Tag = FontButtonEnum.Down;
                this.btnDefaultFont.Tag = FontButtonEnum.Default;
                this.btnUp.Tag = FontButtonEnum.Up;

                // Every button in the row becomes a flat, text-less 50-pixel icon button as tall
                // as the combo box; all share FontButton_Click.
                foreach (Control control in this.tableLayoutPanelRow1.Controls)
                {
                    if (control is Button)
                    {
                        (control as Button).Size = new Size(50, this.comboBoxFont.Height);
                        (control as Button).Text = "";
                        (control as Button).FlatStyle = FlatStyle.Flat;
                        (control as Button).Anchor = AnchorStyles.None;
                        (control as Button).Click += new EventHandler(this.FontButton_Click);
                    }
                }

                this.setFontButtonIcon();
                this.comboBoxFont.SelectedIndexChanged += new EventHandler(this.ComboBoxFont_SelectedIndexChanged);
            }
            catch
            {
                this.groupBoxFont.Enabled = false;
            }
        }

        /// <summary>
        /// With Ctrl held, the buttons become minus/zero/plus and the title shows the current size
        /// offset; otherwise they become arrows and the title shows the "+Ctrl" hint.
        /// </summary>
        private void setFontButtonIcon(bool withControlKey = false)
        {
            if (withControlKey)
            {
                this.btnDown.Image = this.minusImage;
                this.btnDefaultFont.Image = this.zeroImage;
                this.btnUp.Image = this.plusImage;
                this.showCurrentFontSize();
            }
            else
            {
                this.btnDown.Image = this.leftImage;
                this.btnDefaultFont.Image = this.upImage;
                this.btnUp.Image = this.rightImage;
                this.groupBoxFont.Text = LangClass.getTextFromDict("Font") + " [" + LangClass.getTextFromDict("Size") + ": +"+ FormSettings.ctrlText + "]";
            }
        }

        private void showCurrentFontSize()
        {
            this.groupBoxFont.Text = LangClass.getTextFromDict("Font") + " [" + LangClass.getTextFromDict("Size") + ": " + savedSettings.fontSizeOffset.ToString() + "]";
        }

        /// <summary>
        /// With Ctrl held, the buttons step fontSizeOffset within -15..10 or reset it to 0, then
        /// save and apply it; at a limit SysTrayClass.tick() is called instead of changing the
        /// value. Without Ctrl they move through the font list: Down at entry 0, Up at the last
        /// entry, or Default when already on entry 0 also call tick. List moves go through
        /// ComboBoxFont_SelectedIndexChanged for saving.
        /// </summary>
        private void FontButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                FontButtonEnum fontButtonEnum = (FontButtonEnum)((Button)sender).Tag;
                // ModifierKeys is read at click time, so a mouse click while Ctrl is held takes
                // the size branch even if focus left the form before the key-down.
                if (ModifierKeys == Keys.Control)
                {
                    switch (fontButtonEnum)
                    {
                        case FontButtonEnum.Down:
                            {
                                if (savedSettings.fontSizeOffset > -15)
                                {
                                    savedSettings.fontSizeOffset--;
                                }
                                else
                                {
                                    SysTrayClass.tick();
                                }
                            }
                            break;
                        case FontButtonEnum.Default:
                            {
                                if (savedSettings.fontSizeOffset != 0)
                                {
                                    savedSettings.fontSizeOffset = 0;
                                }
                                else
                                {
                                    SysTrayClass.tick();
                                }
                            }
                            break;
                        case FontButtonEnum.Up:
                            {
                                if (savedSettings.fontSizeOffset < 10)
                                {
                                    savedSettings.fontSizeOffset++;
                                }
                                else
                                {
                                    SysTrayClass.tick();
                                }
                            }
                            break;
                    }
                    // Saving and reapplying run even when the value hit a limit and did not
                    // change.
                    savedSettings.Save();
                    this.showCurrentFontSize();
                    this.mainForm1.setAppearance(Form1.AppearanceEnum.Font);
                    if (!savedSettings.fullSize)
                    {
                        this.mainForm1.changeReducedWidth = true;
                    }
                }
                else
                {
                    int index = this.comboBoxFont.SelectedIndex;
                    switch (fontButtonEnum)
                    {
                        case FontButtonEnum.Down:
                            {
                                if (index > 0)
                                {
                                    this.comboBoxFont.SelectedIndex--;
                                }
                                else
                                {
                                    SysTrayClass.tick();
                                }
                            }
                            break;
                        case FontButtonEnum.Default:
                            {
                                if (index != 0)
                                {
                                    this.comboBoxFont.SelectedIndex = 0;
                                }
                                else
                                {
                                    SysTrayClass.tick();
                                }
                            }
                            break;
                        case FontButtonEnum.Up:
                            {
                                if (index < this.comboBoxFont.Items.Count - 1)
                                {
                                    this.comboBoxFont.SelectedIndex++;
                                }
                                else
                                {
                                    SysTrayClass.tick();
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Any font change resets the size offset to 0. Choosing entry 0 stores its placeholder
        /// text as the font name; because that text is not in allFontNameList, the next load falls
        /// back to entry 0 again.
        /// </summary>
        private void ComboBoxFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                if (savedSettings.fontSizeOffset != 0)
                {
                    savedSettings.fontSizeOffset = 0;
                }
                savedSettings.selectedFontName = this.comboBoxFont.SelectedItem.ToString();
                savedSettings.Save();
                this.mainForm1.setAppearance(Form1.AppearanceEnum.Font);
                if (!savedSettings.fullSize)
                {
                    this.mainForm1.changeReducedWidth = true;
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// The track bar runs inverted: Value = 100 - offset, so a stored offset of 30 puts the
        /// thumb at 70. A stored offset outside 0..100 puts the thumb at Maximum (offset 0), while
        /// the label still shows the stored number. Only the full-size button gets a handler,
        /// because its CheckedChanged also fires when the reduced-size button takes the check.
        /// </summary>
        private void initGroupBoxPosition()
        {
            try
            {
                this.tableLayoutPanelRow2.SetRowSpan(this.trackBarOffset, 2);
                this.tableLayoutPanelRow2.SetRowSpan(this.labelOffset, 2);
                this.trackBarOffset.Minimum = minOffset;
                this.trackBarOffset.Maximum = maxOffset;
                this.trackBarOffset.TickFrequency = 5;
                this.trackBarOffset.TickStyle = TickStyle.Both;
                this.trackBarOffset.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                this.trackBarOffset.Margin = new Padding(30, 0, 10, 0);

                int offset = savedSettings.offset;
                if (offset <= maxOffset && offset >= minOffset)
                {
                    this.trackBarOffset.Value = this.trackBarOffset.Maximum - offset;
                }
                else
                {
                    this.trackBarOffset.Value = this.trackBarOffset.Maximum;
                }
                this.trackBarOffset.ValueChanged += new EventHandler(this.TrackBarOffset_ValueChanged);
                this.labelOffset.Anchor = AnchorStyles.Left;
                this.labelOffset.Margin = new Padding(0, 0, 0, 6);
                this.labelOffset.Text = this.getLabelOffsetText();
                this.radioButtonFullSize.Anchor = AnchorStyles.Left;
                this.radioButtonFullSize.Margin = new Padding(30, 0, 0, 0);
                this.radioButtonFullSize.Checked = savedSettings.fullSize;
                this.radioButtonReducedSize.Anchor = this.radioButtonFullSize.Anchor;
                this.radioButtonReducedSize.Margin = new Padding(30, 0, 0, 15);
                this.radioButtonReducedSize.Checked = !savedSettings.fullSize;
                this.radioButtonFullSize.CheckedChanged += new EventHandler(this.RadioButtonFullSize_CheckedChanged);
            }
            catch
            {
                this.groupBoxPosition.Enabled = false;
            }
        }

        /// <summary>
        /// Fires for both checking and unchecking. Full size raises changeOffset on the main form;
        /// reduced size raises changeReducedWidth.
        /// </summary>
        private void RadioButtonFullSize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                savedSettings.fullSize = this.radioButtonFullSize.Checked;
                savedSettings.Save();
                if (savedSettings.fullSize)
                {
                    this.mainForm1.changeOffset = true;
                }
                else
                {
                    this.mainForm1.changeReducedWidth = true;
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private string getLabelOffsetText()
        {
            return "[" + savedSettings.offset.ToString() + "]";
        }

        /// <summary>
        /// Converts the thumb back to an offset (Maximum - Value) before saving. The main form is
        /// only told when full size is active, since the offset only matters in that mode.
        /// </summary>
        private void TrackBarOffset_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                savedSettings.offset = this.trackBarOffset.Maximum - this.trackBarOffset.Value;
                savedSettings.Save();
                this.labelOffset.Text = this.getLabelOffsetText();
                if (savedSettings.fullSize)
                {
                    this.mainForm1.changeOffset = true;
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void fontSettings()
        {
            Theme.setFontSize(this);
        }

        private void setTheme()
        {
            Theme.setForm(this);
        }

        /// <summary>
        /// The timer is disposed here because it was created as a field rather than added to
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                timeTypeTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a main table with four rows sized 20/20/40/20 percent holds
        /// the font group, the position group, the 2x2 block of time, hide-type, hide-duration and
        /// full-screen groups, and the others group. In the font row the down button is in column
        /// 1, up in column 2 and default in column 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.groupBoxPosition = new GroupBox();
            this.tableLayoutPanelRow2 = new TableLayoutPanel();
            this.trackBarOffset = new TrackBar();
            this.labelOffset = new Label();
            this.radioButtonFullSize = new RadioButton();
            this.radioButtonReducedSize = new RadioButton();
            this.tableLayoutPanelRow3 = new TableLayoutPanel();
            this.groupBoxFullScreenMode = new GroupBox();
            this.tableLayoutPanelFullScreenMode = new TableLayoutPanel();
            this.numericUpDownFullScreenMode = new NumericUpDown();
            this.labelFullScreenMode = new Label();
            this.checkBoxAutoColor = new CheckBox();
            this.linkLabelExclusions = new LinkLabel();
            this.groupBoxHideDuration = new GroupBox();
            this.tableLayoutPanelHideDuration = new TableLayoutPanel();
            this.checkBoxOnlyIdle = new CheckBox();
            this.numericUpDownHideDuration = new NumericUpDown();
            this.labelHideDuration = new Label();
            this.groupBoxHideType = new GroupBox();
            this.tableLayoutPanelHideType = new TableLayoutPanel();
            this.radioButtonSystemTray = new RadioButton();
            this.radioButtonTaskbar = new RadioButton();
            this.groupBoxTimeType = new GroupBox();
            this.tableLayoutPanelTimeType = new TableLayoutPanel();
            this.radioButtonLong = new RadioButton();
            this.radioButtonShort = new RadioButton();
            this.groupBoxOthers = new GroupBox();
            this.tableLayoutPanelOthers = new TableLayoutPanel();
            this.checkBoxHotCorners = new CheckBox();
            this.checkBoxAutostart = new CheckBox();
            this.checkBoxFadeEffect = new CheckBox();
            this.linkLabelReset = new LinkLabel();
            this.linkLabelImport = new LinkLabel();
            this.groupBoxFont = new GroupBox();
            this.tableLayoutPanelRow1 = new TableLayoutPanel();
            this.comboBoxFont = new ComboBox();
            this.btnDown = new Button();
            this.btnDefaultFont = new Button();
            this.btnUp = new Button();
            this.tableLayoutPanelMain.SuspendLayout();
            this.groupBoxPosition.SuspendLayout();
            this.tableLayoutPanelRow2.SuspendLayout();
            ((ISupportInitialize)(this.trackBarOffset)).BeginInit();
            this.tableLayoutPanelRow3.SuspendLayout();
            this.groupBoxFullScreenMode.SuspendLayout();
            this.tableLayoutPanelFullScreenMode.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownFullScreenMode)).BeginInit();
            this.groupBoxHideDuration.SuspendLayout();
            this.tableLayoutPanelHideDuration.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownHideDuration)).BeginInit();
            this.groupBoxHideType.SuspendLayout();
            this.tableLayoutPanelHideType.SuspendLayout();
            this.groupBoxTimeType.SuspendLayout();
            this.tableLayoutPanelTimeType.SuspendLayout();
            this.groupBoxOthers.SuspendLayout();
            this.tableLayoutPanelOthers.SuspendLayout();
            this.groupBoxFont.SuspendLayout();
            this.tableLayoutPanelRow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxPosition, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelRow3, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxOthers, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxFont, 0, 0);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelMain.Size = new Size(592, 568);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // groupBoxPosition
            // 
            this.groupBoxPosition.Controls.Add(this.tableLayoutPanelRow2);
            this.groupBoxPosition.Dock = DockStyle.Fill;
            this.groupBoxPosition.Location = new Point(3, 116);
            this.groupBoxPosition.Name = "groupBoxPosition";
            this.groupBoxPosition.Size = new Size(586, 107);
            this.groupBoxPosition.TabIndex = 1;
            this.groupBoxPosition.TabStop = false;
            this.groupBoxPosition.Text = "Position and Size";
            // 
            // tableLayoutPanelRow2
            // 
            this.tableLayoutPanelRow2.ColumnCount = 3;
            this.tableLayoutPanelRow2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tableLayoutPanelRow2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanelRow2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanelRow2.Controls.Add(this.trackBarOffset, 0, 0);
            this.tableLayoutPanelRow2.Controls.Add(this.labelOffset, 1, 0);
            this.tableLayoutPanelRow2.Controls.Add(this.radioButtonFullSize, 2, 0);
            this.tableLayoutPanelRow2.Controls.Add(this.radioButtonReducedSize, 2, 1);
            this.tableLayoutPanelRow2.Dock = DockStyle.Fill;
            this.tableLayoutPanelRow2.Location = new Point(3, 16);
            this.tableLayoutPanelRow2.Name = "tableLayoutPanelRow2";
            this.tableLayoutPanelRow2.RowCount = 2;
            this.tableLayoutPanelRow2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelRow2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelRow2.Size = new Size(580, 88);
            this.tableLayoutPanelRow2.TabIndex = 0;
            // 
            // trackBarOffset
            // 
            this.trackBarOffset.Location = new Point(3, 3);
            this.trackBarOffset.Name = "trackBarOffset";
            this.trackBarOffset.Size = new Size(296, 38);
            this.trackBarOffset.TabIndex = 4;
            // 
            // labelOffset
            // 
            this.labelOffset.AutoSize = true;
            this.labelOffset.Location = new Point(321, 0);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new Size(35, 13);
            this.labelOffset.TabIndex = 5;
            this.labelOffset.Text = "Offset";
            // 
            // radioButtonFullSize
            // 
            this.radioButtonFullSize.AutoSize = true;
            this.radioButtonFullSize.Location = new Point(371, 3);
            this.radioButtonFullSize.Name = "radioButtonFullSize";
            this.radioButtonFullSize.Size = new Size(64, 17);
            this.radioButtonFullSize.TabIndex = 6;
            this.radioButtonFullSize.TabStop = true;
            this.radioButtonFullSize.Text = "Full Size";
            this.radioButtonFullSize.UseVisualStyleBackColor = true;
            // 
            // radioButtonReducedSize
            // 
            this.radioButtonReducedSize.AutoSize = true;
            this.radioButtonReducedSize.Location = new Point(371, 47);
            this.radioButtonReducedSize.Name = "radioButtonReducedSize";
            this.radioButtonReducedSize.Size = new Size(92, 17);
            this.radioButtonReducedSize.TabIndex = 7;
            this.radioButtonReducedSize.TabStop = true;
            this.radioButtonReducedSize.Text = "Reduced Size";
            this.radioButtonReducedSize.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelRow3
            // 
            this.tableLayoutPanelRow3.ColumnCount = 2;
            this.tableLayoutPanelRow3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelRow3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelRow3.Controls.Add(this.groupBoxFullScreenMode, 1, 1);
            this.tableLayoutPanelRow3.Controls.Add(this.groupBoxHideDuration, 0, 1);
            this.tableLayoutPanelRow3.Controls.Add(this.groupBoxHideType, 1, 0);
            this.tableLayoutPanelRow3.Controls.Add(this.groupBoxTimeType, 0, 0);
            this.tableLayoutPanelRow3.Dock = DockStyle.Fill;
            this.tableLayoutPanelRow3.Location = new Point(3, 229);
            this.tableLayoutPanelRow3.Name = "tableLayoutPanelRow3";
            this.tableLayoutPanelRow3.RowCount = 2;
            this.tableLayoutPanelRow3.RowStyles.Add(new RowStyle(SizeType.Percent, 45F));
            this.tableLayoutPanelRow3.RowStyles.Add(new RowStyle(SizeType.Percent, 55F));
            this.tableLayoutPanelRow3.Size = new Size(586, 221);
            this.tableLayoutPanelRow3.TabIndex = 2;
            // 
            // groupBoxFullScreenMode
            // 
            this.groupBoxFullScreenMode.Controls.Add(this.tableLayoutPanelFullScreenMode);
            this.groupBoxFullScreenMode.Dock = DockStyle.Fill;
            this.groupBoxFullScreenMode.Location = new Point(296, 102);
            this.groupBoxFullScreenMode.Name = "groupBoxFullScreenMode";
            this.groupBoxFullScreenMode.Size = new Size(287, 116);
            this.groupBoxFullScreenMode.TabIndex = 8;
            this.groupBoxFullScreenMode.TabStop = false;
            this.groupBoxFullScreenMode.Text = "Full Screen Mode";
            // 
            // tableLayoutPanelFullScreenMode
            // 
            this.tableLayoutPanelFullScreenMode.ColumnCount = 3;
            this.tableLayoutPanelFullScreenMode.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanelFullScreenMode.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelFullScreenMode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelFullScreenMode.Controls.Add(this.numericUpDownFullScreenMode, 0, 0);
            this.tableLayoutPanelFullScreenMode.Controls.Add(this.labelFullScreenMode, 1, 0);
            this.tableLayoutPanelFullScreenMode.Controls.Add(this.checkBoxAutoColor, 0, 1);
            this.tableLayoutPanelFullScreenMode.Controls.Add(this.linkLabelExclusions, 2, 0);
            this.tableLayoutPanelFullScreenMode.Dock = DockStyle.Fill;
            this.tableLayoutPanelFullScreenMode.Location = new Point(3, 16);
            this.tableLayoutPanelFullScreenMode.Name = "tableLayoutPanelFullScreenMode";
            this.tableLayoutPanelFullScreenMode.RowCount = 2;
            this.tableLayoutPanelFullScreenMode.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelFullScreenMode.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelFullScreenMode.Size = new Size(281, 97);
            this.tableLayoutPanelFullScreenMode.TabIndex = 0;
            // 
            // numericUpDownFullScreenMode
            // 
            this.numericUpDownFullScreenMode.Location = new Point(3, 3);
            this.numericUpDownFullScreenMode.Name = "numericUpDownFullScreenMode";
            this.numericUpDownFullScreenMode.Size = new Size(51, 20);
            this.numericUpDownFullScreenMode.TabIndex = 1;
            // 
            // labelFullScreenMode
            // 
            this.labelFullScreenMode.AutoSize = true;
            this.labelFullScreenMode.Location = new Point(83, 0);
            this.labelFullScreenMode.Name = "labelFullScreenMode";
            this.labelFullScreenMode.Size = new Size(23, 13);
            this.labelFullScreenMode.TabIndex = 2;
            this.labelFullScreenMode.Text = "Full";
            // 
            // checkBoxAutoColor
            // 
            this.checkBoxAutoColor.AutoSize = true;
            this.checkBoxAutoColor.Location = new Point(3, 51);
            this.checkBoxAutoColor.Name = "checkBoxAutoColor";
            this.checkBoxAutoColor.Size = new Size(74, 17);
            this.checkBoxAutoColor.TabIndex = 3;
            this.checkBoxAutoColor.Text = "Auto Color";
            this.checkBoxAutoColor.UseVisualStyleBackColor = true;
            // 
            // linkLabelExclusions
            // 
            this.linkLabelExclusions.AutoSize = true;
            this.linkLabelExclusions.Location = new Point(112, 0);
            this.linkLabelExclusions.Name = "linkLabelExclusions";
            this.linkLabelExclusions.Size = new Size(57, 13);
            this.linkLabelExclusions.TabIndex = 4;
            this.linkLabelExclusions.TabStop = true;
            this.linkLabelExclusions.Text = "Exclusions";
            // 
            // groupBoxHideDuration
            // 
            this.groupBoxHideDuration.Controls.Add(this.tableLayoutPanelHideDuration);
            this.groupBoxHideDuration.Dock = DockStyle.Fill;
            this.groupBoxHideDuration.Location = new Point(3, 102);
            this.groupBoxHideDuration.Name = "groupBoxHideDuration";
            this.groupBoxHideDuration.Size = new Size(287, 116);
            this.groupBoxHideDuration.TabIndex = 5;
            this.groupBoxHideDuration.TabStop = false;
            this.groupBoxHideDuration.Text = "Hiding Duration";
            // 
            // tableLayoutPanelHideDuration
            // 
            this.tableLayoutPanelHideDuration.ColumnCount = 2;
            this.tableLayoutPanelHideDuration.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanelHideDuration.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelHideDuration.Controls.Add(this.checkBoxOnlyIdle, 0, 1);
            this.tableLayoutPanelHideDuration.Controls.Add(this.numericUpDownHideDuration, 0, 0);
            this.tableLayoutPanelHideDuration.Controls.Add(this.labelHideDuration, 1, 0);
            this.tableLayoutPanelHideDuration.Dock = DockStyle.Fill;
            this.tableLayoutPanelHideDuration.Location = new Point(3, 16);
            this.tableLayoutPanelHideDuration.Name = "tableLayoutPanelHideDuration";
            this.tableLayoutPanelHideDuration.RowCount = 2;
            this.tableLayoutPanelHideDuration.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelHideDuration.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelHideDuration.Size = new Size(281, 97);
            this.tableLayoutPanelHideDuration.TabIndex = 0;
            // 
            // checkBoxOnlyIdle
            // 
            this.checkBoxOnlyIdle.AutoSize = true;
            this.checkBoxOnlyIdle.Location = new Point(3, 51);
            this.checkBoxOnlyIdle.Name = "checkBoxOnlyIdle";
            this.checkBoxOnlyIdle.Size = new Size(74, 17);
            this.checkBoxOnlyIdle.TabIndex = 3;
            this.checkBoxOnlyIdle.Text = "Only When Idle";
            this.checkBoxOnlyIdle.UseVisualStyleBackColor = true;
            // 
            // numericUpDownHideDuration
            // 
            this.numericUpDownHideDuration.Location = new Point(3, 3);
            this.numericUpDownHideDuration.Name = "numericUpDownHideDuration";
            this.numericUpDownHideDuration.Size = new Size(51, 20);
            this.numericUpDownHideDuration.TabIndex = 1;
            // 
            // labelHideDuration
            // 
            this.labelHideDuration.AutoSize = true;
            this.labelHideDuration.Location = new Point(83, 0);
            this.labelHideDuration.Name = "labelHideDuration";
            this.labelHideDuration.Size = new Size(29, 13);
            this.labelHideDuration.TabIndex = 2;
            this.labelHideDuration.Text = "Hide";
            // 
            // groupBoxHideType
            // 
            this.groupBoxHideType.Controls.Add(this.tableLayoutPanelHideType);
            this.groupBoxHideType.Dock = DockStyle.Fill;
            this.groupBoxHideType.Location = new Point(296, 3);
            this.groupBoxHideType.Name = "groupBoxHideType";
            this.groupBoxHideType.Size = new Size(287, 93);
            this.groupBoxHideType.TabIndex = 3;
            this.groupBoxHideType.TabStop = false;
            this.groupBoxHideType.Text = "Hide Type";
            // 
            // tableLayoutPanelHideType
            // 
            this.tableLayoutPanelHideType.ColumnCount = 1;
            this.tableLayoutPanelHideType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelHideType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelHideType.Controls.Add(this.radioButtonSystemTray, 0, 1);
            this.tableLayoutPanelHideType.Controls.Add(this.radioButtonTaskbar, 0, 0);
            this.tableLayoutPanelHideType.Dock = DockStyle.Fill;
            this.tableLayoutPanelHideType.Location = new Point(3, 16);
            this.tableLayoutPanelHideType.Name = "tableLayoutPanelHideType";
            this.tableLayoutPanelHideType.RowCount = 2;
            this.tableLayoutPanelHideType.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelHideType.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelHideType.Size = new Size(281, 74);
            this.tableLayoutPanelHideType.TabIndex = 0;
            // 
            // radioButtonSystemTray
            // 
            this.radioButtonSystemTray.AutoSize = true;
            this.radioButtonSystemTray.Location = new Point(3, 40);
            this.radioButtonSystemTray.Name = "radioButtonSystemTray";
            this.radioButtonSystemTray.Size = new Size(103, 17);
            this.radioButtonSystemTray.TabIndex = 4;
            this.radioButtonSystemTray.TabStop = true;
            this.radioButtonSystemTray.Text = "Notification Area";
            this.radioButtonSystemTray.UseVisualStyleBackColor = true;
            // 
            // radioButtonTaskbar
            // 
            this.radioButtonTaskbar.AutoSize = true;
            this.radioButtonTaskbar.Location = new Point(3, 3);
            this.radioButtonTaskbar.Name = "radioButtonTaskbar";
            this.radioButtonTaskbar.Size = new Size(64, 17);
            this.radioButtonTaskbar.TabIndex = 3;
            this.radioButtonTaskbar.TabStop = true;
            this.radioButtonTaskbar.Text = "Taskbar";
            this.radioButtonTaskbar.UseVisualStyleBackColor = true;
            // 
            // groupBoxTimeType
            // 
            this.groupBoxTimeType.Controls.Add(this.tableLayoutPanelTimeType);
            this.groupBoxTimeType.Dock = DockStyle.Fill;
            this.groupBoxTimeType.Location = new Point(3, 3);
            this.groupBoxTimeType.Name = "groupBoxTimeType";
            this.groupBoxTimeType.Size = new Size(287, 93);
            this.groupBoxTimeType.TabIndex = 2;
            this.groupBoxTimeType.TabStop = false;
            this.groupBoxTimeType.Text = "Time Type";
            // 
            // tableLayoutPanelTimeType
            // 
            this.tableLayoutPanelTimeType.ColumnCount = 1;
            this.tableLayoutPanelTimeType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelTimeType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelTimeType.Controls.Add(this.radioButtonLong, 0, 1);
            this.tableLayoutPanelTimeType.Controls.Add(this.radioButtonShort, 0, 0);
            this.tableLayoutPanelTimeType.Dock = DockStyle.Fill;
            this.tableLayoutPanelTimeType.Location = new Point(3, 16);
            this.tableLayoutPanelTimeType.Name = "tableLayoutPanelTimeType";
            this.tableLayoutPanelTimeType.RowCount = 2;
            this.tableLayoutPanelTimeType.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelTimeType.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelTimeType.Size = new Size(281, 74);
            this.tableLayoutPanelTimeType.TabIndex = 0;
            // 
            // radioButtonLong
            // 
            this.radioButtonLong.AutoSize = true;
            this.radioButtonLong.Location = new Point(3, 40);
            this.radioButtonLong.Name = "radioButtonLong";
            this.radioButtonLong.Size = new Size(49, 17);
            this.radioButtonLong.TabIndex = 2;
            this.radioButtonLong.TabStop = true;
            this.radioButtonLong.Text = "Long";
            this.radioButtonLong.UseVisualStyleBackColor = true;
            // 
            // radioButtonShort
            // 
            this.radioButtonShort.AutoSize = true;
            this.radioButtonShort.Location = new Point(3, 3);
            this.radioButtonShort.Name = "radioButtonShort";
            this.radioButtonShort.Size = new Size(50, 17);
            this.radioButtonShort.TabIndex = 1;
            this.radioButtonShort.TabStop = true;
            this.radioButtonShort.Text = "Short";
            this.radioButtonShort.UseVisualStyleBackColor = true;
            // 
            // groupBoxOthers
            // 
            this.groupBoxOthers.Controls.Add(this.tableLayoutPanelOthers);
            this.groupBoxOthers.Dock = DockStyle.Fill;
            this.groupBoxOthers.Location = new Point(3, 456);
            this.groupBoxOthers.Name = "groupBoxOthers";
            this.groupBoxOthers.Size = new Size(586, 109);
            this.groupBoxOthers.TabIndex = 3;
            this.groupBoxOthers.TabStop = false;
            this.groupBoxOthers.Text = "Others";
            // 
            // tableLayoutPanelOthers
            // 
            this.tableLayoutPanelOthers.ColumnCount = 2;
            this.tableLayoutPanelOthers.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelOthers.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelOthers.Controls.Add(this.checkBoxHotCorners, 0, 2);
            this.tableLayoutPanelOthers.Controls.Add(this.checkBoxAutostart, 0, 0);
            this.tableLayoutPanelOthers.Controls.Add(this.checkBoxFadeEffect, 0, 1);
            this.tableLayoutPanelOthers.Controls.Add(this.linkLabelReset, 1, 0);
            this.tableLayoutPanelOthers.Controls.Add(this.linkLabelImport, 1, 1);
            this.tableLayoutPanelOthers.Dock = DockStyle.Fill;
            this.tableLayoutPanelOthers.Location = new Point(3, 16);
            this.tableLayoutPanelOthers.Name = "tableLayoutPanelOthers";
            this.tableLayoutPanelOthers.RowCount = 3;
            this.tableLayoutPanelOthers.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanelOthers.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanelOthers.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanelOthers.Size = new Size(580, 90);
            this.tableLayoutPanelOthers.TabIndex = 0;
            // 
            // checkBoxHotCorners
            // 
            this.checkBoxHotCorners.AutoSize = true;
            this.checkBoxHotCorners.Location = new Point(3, 63);
            this.checkBoxHotCorners.Name = "checkBoxHotCorners";
            this.checkBoxHotCorners.Size = new Size(82, 17);
            this.checkBoxHotCorners.TabIndex = 3;
            this.checkBoxHotCorners.Text = "Hot Corners";
            this.checkBoxHotCorners.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutostart
            // 
            this.checkBoxAutostart.AutoSize = true;
            this.checkBoxAutostart.Location = new Point(3, 3);
            this.checkBoxAutostart.Name = "checkBoxAutostart";
            this.checkBoxAutostart.Size = new Size(68, 17);
            this.checkBoxAutostart.TabIndex = 1;
            this.checkBoxAutostart.Text = "Autostart";
            this.checkBoxAutostart.UseVisualStyleBackColor = true;
            // 
            // checkBoxFadeEffect
            // 
            this.checkBoxFadeEffect.AutoSize = true;
            this.checkBoxFadeEffect.Location = new Point(3, 33);
            this.checkBoxFadeEffect.Name = "checkBoxFadeEffect";
            this.checkBoxFadeEffect.Size = new Size(92, 17);
            this.checkBoxFadeEffect.TabIndex = 1;
            this.checkBoxFadeEffect.Text = "Fade-in Effect";
            this.checkBoxFadeEffect.UseVisualStyleBackColor = true;
            // 
            // linkLabelReset
            // 
            this.linkLabelReset.AutoSize = true;
            this.linkLabelReset.Location = new Point(293, 0);
            this.linkLabelReset.Name = "linkLabelReset";
            this.linkLabelReset.Size = new Size(74, 13);
            this.linkLabelReset.TabIndex = 4;
            this.linkLabelReset.TabStop = true;
            this.linkLabelReset.Text = "Reset settings";
            // 
            // linkLabelImport
            // 
            this.linkLabelImport.AutoSize = true;
            this.linkLabelImport.Location = new Point(293, 30);
            this.linkLabelImport.Name = "linkLabelImport";
            this.linkLabelImport.Size = new Size(139, 13);
            this.linkLabelImport.TabIndex = 5;
            this.linkLabelImport.TabStop = true;
            this.linkLabelImport.Text = "Import from previous version";
            // 
            // groupBoxFont
            // 
            this.groupBoxFont.Controls.Add(this.tableLayoutPanelRow1);
            this.groupBoxFont.Dock = DockStyle.Fill;
            this.groupBoxFont.Location = new Point(3, 3);
            this.groupBoxFont.Name = "groupBoxFont";
            this.groupBoxFont.Size = new Size(586, 107);
            this.groupBoxFont.TabIndex = 4;
            this.groupBoxFont.TabStop = false;
            this.groupBoxFont.Text = "Font";
            // 
            // tableLayoutPanelRow1
            // 
            this.tableLayoutPanelRow1.ColumnCount = 4;
            this.tableLayoutPanelRow1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelRow1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanelRow1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanelRow1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanelRow1.Controls.Add(this.comboBoxFont, 0, 0);
            this.tableLayoutPanelRow1.Controls.Add(this.btnDown, 1, 0);
            this.tableLayoutPanelRow1.Controls.Add(this.btnDefaultFont, 3, 0);
            this.tableLayoutPanelRow1.Controls.Add(this.btnUp, 2, 0);
            this.tableLayoutPanelRow1.Dock = DockStyle.Fill;
            this.tableLayoutPanelRow1.Location = new Point(3, 16);
            this.tableLayoutPanelRow1.Name = "tableLayoutPanelRow1";
            this.tableLayoutPanelRow1.RowCount = 1;
            this.tableLayoutPanelRow1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelRow1.Size = new Size(580, 88);
            this.tableLayoutPanelRow1.TabIndex = 1;
            // 
            // comboBoxFont
            // 
            this.comboBoxFont.FormattingEnabled = true;
            this.comboBoxFont.Location = new Point(3, 3);
            this.comboBoxFont.Name = "comboBoxFont";
            this.comboBoxFont.Size = new Size(256, 21);
            this.comboBoxFont.TabIndex = 4;
            // 
            // btnDown
            // 
            this.btnDown.Location = new Point(343, 3);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(74, 28);
            this.btnDown.TabIndex = 5;
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            // 
            // btnDefaultFont
            // 
            this.btnDefaultFont.Location = new Point(503, 3);
            this.btnDefaultFont.Name = "btnDefaultFont";
            this.btnDefaultFont.Size = new Size(74, 28);
            this.btnDefaultFont.TabIndex = 8;
            this.btnDefaultFont.Text = "DefaultFont";
            this.btnDefaultFont.UseVisualStyleBackColor = true;
            // 
            // btnUp
            // 
            this.btnUp.Location = new Point(423, 3);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(74, 28);
            this.btnUp.TabIndex = 7;
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = true;
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(592, 568);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "FormSettings";
            this.Text = "FormSettings";
            this.Load += new EventHandler(this.FormSettings_Load);
            this.Shown += new EventHandler(this.FormSettings_Shown);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.groupBoxPosition.ResumeLayout(false);
            this.tableLayoutPanelRow2.ResumeLayout(false);
            this.tableLayoutPanelRow2.PerformLayout();
            ((ISupportInitialize)(this.trackBarOffset)).EndInit();
            this.tableLayoutPanelRow3.ResumeLayout(false);
            this.groupBoxFullScreenMode.ResumeLayout(false);
            this.tableLayoutPanelFullScreenMode.ResumeLayout(false);
            this.tableLayoutPanelFullScreenMode.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownFullScreenMode)).EndInit();
            this.groupBoxHideDuration.ResumeLayout(false);
            this.tableLayoutPanelHideDuration.ResumeLayout(false);
            this.tableLayoutPanelHideDuration.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownHideDuration)).EndInit();
            this.groupBoxHideType.ResumeLayout(false);
            this.tableLayoutPanelHideType.ResumeLayout(false);
            this.tableLayoutPanelHideType.PerformLayout();
            this.groupBoxTimeType.ResumeLayout(false);
            this.tableLayoutPanelTimeType.ResumeLayout(false);
            this.tableLayoutPanelTimeType.PerformLayout();
            this.groupBoxOthers.ResumeLayout(false);
            this.tableLayoutPanelOthers.ResumeLayout(false);
            this.tableLayoutPanelOthers.PerformLayout();
            this.groupBoxFont.ResumeLayout(false);
            this.tableLayoutPanelRow1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
