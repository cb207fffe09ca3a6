using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
namespace  largetrayclock
{
    #region class Form1

    public class Form1 : Form
    {
        #region Constants
        public const string restartArg = "pp1966";
        public const string dateTimeToFileNameString = "yyMMddHHmmss";
        public const string autostartText = "autostart";
        public const string space=" ";
        #endregion
        #region Private variables.
        private readonly NotifyIcon notifyIcon             = new NotifyIcon();
        private readonly Timer      timer                  = new Timer();
        private readonly DateTime   startDateTime          = DateTime.Now;
        private readonly Timer      appearanceSettingTimer = new Timer();
        private bool                initOk;
        private DateTime            hideDateTime           = DateTime.MinValue;
        private Rectangle           lastHotCornerRectangle = new Rectangle();
        private int                 fullScreenModeCounter;
        private int                 reducedWidth = 123;
        public  bool                changeReducedWidth=true;
        public  bool                changeOffset=true;
        private bool                isFormSettings;
        private Label               labelLeftTime  = new Label();
        private Label               labelLeftDate  = new Label();
        #endregion
        #region Designer controls
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel    tableLayoutPanel1;
        private Label               label1;
        private ContextMenuStrip    contextMenuStrip1;
        private ToolStripMenuItem   exitMenu;
        public  ToolStripMenuItem   languagesMenu;
        private ToolStripMenuItem   englishMenu;
        private ToolStripMenuItem   hungarianMenu;
        private ToolStripMenuItem   customMenu;
        private ToolStripSeparator  toolStripSeparator1;
        public  ToolStripMenuItem   translateMenu;
        private ToolStripMenuItem   settingsMenu;
        private ToolStripMenuItem   aboutMenu;
        private ToolStripMenuItem   refreshColorsMenu;
        private ToolStripMenuItem   modeMenu;
        private ToolStripMenuItem   systemTrayMenu;
        private ToolStripMenuItem   fullScreenMenu;
        private ToolStripSeparator  toolStripSeparator2;
        private ToolStripMenuItem   enableBothMenu;
        private ToolStripMenuItem   disableBothMenu;
        private ContextMenuStrip    contextMenuStripLeft;
        private ToolStripMenuItem   themeMenu;
        private ToolStripMenuItem   lightMenu;
        private ToolStripMenuItem   darkMenu;
        private ToolStripMenuItem   autoMenu;
        #endregion
        #region private static variables
        private static Properties.Settings savedSettings = Properties.Settings.Default;
        #endregion
        #region Particular variables
        public static List<string> allFontNameList = new List<string>();
        public static bool         isFormFullScreen=false;
        #endregion
        #region Form1()
        public Form1()
        {
            string oldNames = ClassInstances.getConcurrentApps();
            var args = Environment.GetCommandLineArgs();
            if (args.Count() == 2 && args[1] == restartArg)
            {
                oldNames = "";
            }
            if (string.IsNullOrWhiteSpace(oldNames))
            {
                if (!savedSettings.accept)
                {
                    var f = new FormAccept
                    {
                        TopMost = true
                    };
                    f.ShowDialog();
                }
                if (!savedSettings.accept)
                {
                    Environment.Exit(0);
                }
            }
            else
            {
                MessageBox.Show(oldNames, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
            this.InitializeComponent();
        }
        #endregion
        #region Form1_Load()
        private void Form1_Load(object sender, EventArgs e)
        {
            #region NotifyIcon kijelző beállítása
            this.notifyIcon.Icon    = Properties.Resources.iconmulti;
            this.notifyIcon.Visible = true;
            #endregion
            this.buildAllFontNameList();
            this.fontSettings();
            this.generalInit();
            if (Form1.savedSettings.firstRun)
            {
                this.setAppearance();
            }
            else
            {
                this.setAppearance(AppearanceEnum.ColorSaved);
            }
        }
        #endregion
        #region Form1_Shown()
        private void Form1_Shown(object sender, EventArgs e)
        {
            #if DEBUG
            #else
            Visible = false;
            #endif
            Opacity = 1.0;
            this.timer.Start();
            if (savedSettings.firstRun)
            {
                this.appearanceSettingTimer.Start();
            }
            this.initOk = true;
        }
        #endregion
        #region generalInit();
        private void generalInit()
        {
            langInit();
            this.initControls();
            this.hideDateTimeReset();
            SysTrayClass.buildHotCornerRectangleList();
            if (savedSettings.exclusionsCollection==null)
            {
                savedSettings.exclusionsCollection = new StringCollection {"youtube"};
                Form1.savedSettings.Save();
            }

            SystemEvents.UserPreferenceChanged += this.SystemEvents_UserPreferenceChanged;
            SystemEvents.DisplaySettingsChanged += this.SystemEvents_DisplaySettingsChanged;
            SystemEvents.SessionEnding += this.SystemEvents_SessionEnding;
        }
        #endregion
        #region buildAllFontNameList()
        void buildAllFontNameList()
        {
            allFontNameList.Add(SystemFonts.MenuFont.Name);
            var unsuitableWordList         = new string[] { "light", "black", "bold", "medium", "cond", "dings", "math", "amiri","marlett","arabic" };
            foreach (FontFamily fontFamily in FontFamily.Families)
            {
                try
                {
                    if (!fontFamily.IsStyleAvailable(FontStyle.Bold))
                    {
                        continue;
                    }
                    var fontName=fontFamily.Name;
                    if (string.IsNullOrWhiteSpace(fontName))
                    {
                        continue;
                    }
                    if (fontName.Length > 32)
                    {
                        continue;
                    }
                    if (fontName.Length < 4)
                    {
                        continue;
                    }
                    var unSuitable = false;
                    var lowerName  = fontName.ToLower();

                    foreach (var word in unsuitableWordList)
                    {
                        if (lowerName.Contains(word))
                        {
                            unSuitable = true;
                            break;
                        }
                    }

                    if (unSuitable)
                    {
                        continue;
                    }
                    if (allFontNameList.Contains(fontName))
                    {
                        continue;
                    }
                    var linPerEm=1000.0 / fontFamily.GetLineSpacing(FontStyle.Bold);
                    var emHeight=fontFamily.GetEmHeight((FontStyle.Bold))* linPerEm;
                    if (emHeight > 900)
                    {
                        continue;
                    }
                    if (emHeight < 620)
                    {
                        continue;
                    }
                    var font=new Font(fontFamily, 40, FontStyle.Bold, GraphicsUnit.Pixel);
                    var w00 = TextRenderer.MeasureText("00", font).Width;
                    var fixedWidthFont = true;
                    for (int i = 1; i < 10; i++)
                    {
                        if (w00!= TextRenderer.MeasureText(i.ToString()+i.ToString(), font).Width)
                        {
                            fixedWidthFont = false;
                            break;
                        }
                    }
                    font.Dispose();

                    if (fixedWidthFont)
                    {
                        allFontNameList.Add(fontName);
                    }
                }
                catch
                {
                    // ignored
                }
            }
            allFontNameList.Sort();
        }
        #endregion
        #region SystemEvents_SessionEnding()
        private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            try
            {
                this.initOk = false;
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region SystemEvents_DisplaySettingsChanged()
        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            try
            {
                this.commonSystemEvents();
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region SystemEvents_UserPreferenceChanged()
        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            try
            {
                this.commonSystemEvents();
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region void commonSystemEvents();
        void commonSystemEvents()
        {
            if (!this.initOk)
            {
                return;
            }
            if (DateTime.Now - this.startDateTime < TimeSpan.FromSeconds(33))
            {
                return;
            }
            this.appearanceSettingTimer.Start();
        }
        #endregion
        #region InitControls();
        /// <summary>Initialize the  controls, menus</summary>
        private void initControls()
        {
            this.Text                              = Application.ProductName;
            this.Icon                              = Properties.Resources.iconmulti;
            this.StartPosition                     = FormStartPosition.Manual;
            this.FormBorderStyle                   = FormBorderStyle.None;
            this.ShowInTaskbar                     = false;
            this.label1.Padding                    = Padding.Empty;
            this.label1.Margin                     = Padding.Empty;
            this.label1.Anchor                     = AnchorStyles.Right;
            this.label1.BackColor                  = Color.Transparent;
            this.label1.TextAlign                  = ContentAlignment.MiddleCenter;
            this.label1.Text                       = @"98:76";
            this.tableLayoutPanel1.Padding         = Padding.Empty;
            this.tableLayoutPanel1.Margin          = Padding.Empty;
            this.tableLayoutPanel1.BackColor       = this.label1.BackColor;
            this.notifyIcon.ContextMenuStrip       = this.contextMenuStrip1;
            this.notifyIcon.MouseClick            += this.NotifyIcon_MouseClick;
            this.contextMenuStripLeft.Items.Add("Cica");
            this.contextMenuStripLeft.AutoClose    = false;
            this.contextMenuStripLeft.ShowImageMargin=false;
            this.timer.Interval                    = 100;
            this.timer.Tick                       += this.Timer_Tick;
            this.appearanceSettingTimer.Interval   = 1000;
            this.appearanceSettingTimer.Tick      += this.AppearanceSettingTimer_Tick;
            this.lightMenu.Tag                     = AutoThemeEnum.Light;
            this.darkMenu.Tag                      = AutoThemeEnum.Dark;
            this.autoMenu.Tag                      = AutoThemeEnum.Auto;
            this.exitMenu.Image                    = ClassMyImages.getCross(Color.Red);
            this.disableBothMenu.Image             = ClassMyImages.getCircle(Color.Red);
            this.enableBothMenu.Image              = ClassMyImages.getCircle(Color.Green);
            foreach (ToolStripMenuItem menu in this.contextMenuStrip1.Items)
            {
                if (menu != this.themeMenu)
                {
                    menu.Image = ClassMyImages.ChangeToColor((Bitmap)menu.Image, Color.Black);
                }
            }
        }
        #endregion
        #region NotifyIcon_MouseClick()
        private void NotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                #region Other buttons
                if (e.Button != MouseButtons.Left)
                {
                    if (this.contextMenuStripLeft.Visible)
                    {
                        this.contextMenuStripLeft.Close();
                    }
                    return;
                }
                #endregion
                #region Fail if the taskbar has just closed.
                if (this.notifyIcon.ContextMenuStrip == null)
                {
                    return;
                }
                #endregion
                #region If FormFullScreen is opened. 
                if (isFormFullScreen)
                {
                    this.closeFormFullScreen();
                    return;
                }
                #endregion
                #region  Open or close the window.
                if (this.contextMenuStripLeft.Visible)
                {
                    this.contextMenuStripLeft.Close();
                    this.lastHotCornerRectangle = new Rectangle();
                }
                else
                {
                    SetForegroundWindow(new HandleRef(this.notifyIcon.ContextMenuStrip, this.notifyIcon.ContextMenuStrip.Handle));
                    this.contextMenuStripLeft.Show(Cursor.Position);
                }
                #endregion
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }
        #endregion
        #region AppearanceSettingTimer_Tick()
        private void AppearanceSettingTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.appearanceSettingTimer.Stop();
                if (Form1.savedSettings.firstRun)
                {
                    this.setAppearance(AppearanceEnum.Color);
                    Form1.savedSettings.firstRun = false;
                    Form1.savedSettings.Save();
                }
                else
                {
                    SysTrayClass.buildHotCornerRectangleList();
                    this.setAppearance();
                }
                if (savedSettings.enableSystemTray)
                {
                    this.hideDateTimeReset();
                }
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region void hideDateTimeReset();
        void hideDateTimeReset()
        {
            this.hideDateTime = DateTime.Now - TimeSpan.FromSeconds(savedSettings.hideDuration);
        }
        #endregion
        #region Timer_Tick()
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.fullScreenMode();
                #region If the context menu is open during hot corner event. 
                if (this.contextMenuStrip1.Visible)
                {
                    return;
                }
                #endregion
                #region If FormFullScreen is opened. 
                if (isFormFullScreen)
                {
                    return;
                }
                #endregion
                #region Hot corner funktion 
                if (savedSettings.enableHotCorners && Control.ModifierKeys == Keys.Control)
                {
                    var r = SysTrayClass.hotCornerRectangleList.Find(r => r.Contains(Cursor.Position));
                    if (r != this.lastHotCornerRectangle && r != Rectangle.Empty)
                    {
                        this.lastHotCornerRectangle = r;
                        if (this.contextMenuStripLeft.Visible)
                        {
                            this.contextMenuStripLeft.Close();
                        }
                        this.NotifyIcon_MouseClick(sender, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 1));
                        this.Hide();
                    }
                }
                #endregion
                #region Refresh if the LeftMouse Menu is opened
                if (this.contextMenuStripLeft.Visible) 
                {
                    this.labelLeftTime.Text = DateTime.Now.ToLongTimeString();
                    this.labelLeftDate.Text = DateTime.Now.ToLongDateString();
                    return;
                }
                #endregion
                #region Fail if SystemTray not enable
                if (!savedSettings.enableSystemTray && !isFormSettings)
                {
                    return;
                }
                #endregion
                #region refressh TrayRectangles
                SysTrayClass.refreshTrayRectangles();
                #endregion
                #region Hide Conditions
                var targetRectangle = savedSettings.hideTypeEnumInt == (int)HideTypeEnum.SystemTray ? SysTrayClass.TrayNotifyWndRectangle : SysTrayClass.ShellTrayWndRectangle;
                var isInTargetArea  = targetRectangle.Contains(Cursor.Position);
                if (isInTargetArea
                    || !Screen.PrimaryScreen.Bounds.Contains(SysTrayClass.TrayNotifyWndRectangle)
                    || SysTrayClass.ShellTrayWndRectangle.Height > SysTrayClass.ShellTrayWndRectangle.Width
                    || SysTrayClass.IsFullscreen())
                {
                    if (isInTargetArea)
                    {
                        this.hideDateTime = savedSettings.onlyWhenIdle ? DateTime.MaxValue : DateTime.Now;
                    }
                    else
                    {
                        this.hideDateTimeReset();
                    }
                    this.Hide();
                    if (savedSettings.fadeInEffect && Opacity != 0)
                    {
                        Opacity = 0;
                    }
                    return;
                }
                if (!isFormSettings)
                {
                    if (savedSettings.onlyWhenIdle)
                    {
                        if (this.hideDateTime == DateTime.MaxValue && GetIdleTime() < (savedSettings.hideDuration * 1000))
                        {
                            return;
                        }
                        this.hideDateTimeReset();
                    }
                    else
                    {
                        if (DateTime.Now - this.hideDateTime < TimeSpan.FromSeconds(savedSettings.hideDuration))
                        {
                            return;
                        }
                    }
                }
                #endregion
                #region Edit label
                var timeTypeEnum = (TimeTypeEnum)savedSettings.timeTypeEnumInt;
                var text = timeTypeEnum == TimeTypeEnum.Short ? DateTime.Now.ToShortTimeString() : DateTime.Now.ToLongTimeString();
                if (savedSettings.fullSize)
                {
                    this.Size     = SysTrayClass.TrayNotifyWndRectangle.Size;
                    this.Location = SysTrayClass.TrayNotifyWndRectangle.Location;
                    this.label1.Anchor = AnchorStyles.Right;
                    if (this.changeOffset)
                    {
                        this.setOffset();
                    }
                }
                else
                {
                    if (changeReducedWidth)
                    {
                        this.refreshReducedWidth();
                    }
                    this.Size     = new Size(this.reducedWidth + savedSettings.offset, SysTrayClass.TrayNotifyWndRectangle.Height);
                    this.Location = new Point(SysTrayClass.ShellTrayWndRectangle.Width - this.Width, SysTrayClass.ShellTrayWndRectangle.Y);
                    this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    this.label1.Margin  = Padding.Empty;
                }
                if (text != this.label1.Text)
                {
                    this.label1.Text = text;
                    if (timeTypeEnum == TimeTypeEnum.Init)
                    {
                        if (this.label1.PreferredWidth > this.Width)
                        {
                            savedSettings.timeTypeEnumInt = (int)TimeTypeEnum.Short;
                        }
                        else
                        {
                            savedSettings.timeTypeEnumInt = (int)TimeTypeEnum.Long;
                        }
                        savedSettings.Save();
                    }
                }
                #endregion
                #region Show label and fadein effect if enable
                SysTrayClass.fadeInEffect(this);
                SysTrayClass.KeepOnTop(this);
                #endregion
            }
            catch 
            {
                // ignored
            }
        }
        #endregion
        #region void refreshReducedWidth();
        public void refreshReducedWidth()
        {
            this.changeReducedWidth = false;
            var t = new DateTime(2025, 11, 15, 23, 59, 59) ;
            var text=savedSettings.timeTypeEnumInt==(int)TimeTypeEnum.Short? t.ToShortTimeString():t.ToLongTimeString();
            this.reducedWidth = TextRenderer.MeasureText(text, label1.Font).Width;
        }
        #endregion
        #region void setOffset();
        void setOffset()
        {
            this.changeOffset = false;
            var offset = Form1.savedSettings.offset;
            if (offset <= FormSettings.maxOffset && offset >= FormSettings.minOffset)
            {
                this.label1.Margin = new Padding(0, 0, offset, 0);
            }
            else
            {
                this.label1.Margin = Padding.Empty;
            }
        }
        #endregion
        #region fullScreenMode()
        private void fullScreenMode()
        {
            if (isFormFullScreen)
            {
                return;
            }
            try
            {
                this.fullScreenModeCounter++;
                if (this.fullScreenModeCounter < 10)
                {
                    return;
                }
                this.fullScreenModeCounter = 0;
                #region If the context menu is open then. 
                if (this.contextMenuStrip1.Visible)
                {
                    return;
                }
                #endregion
                #region If taskbar over. 
                if (this.notifyIcon.ContextMenuStrip == null)
                {
                    return;
                }
                #endregion
                #region If leftmouse open then.
                if (this.contextMenuStripLeft.Visible)
                {
                    return;
                }
                #endregion
                #region If fullscreen not enable then.
                if (!savedSettings.enableFullScreen)
                {
                    return;
                }
                #endregion
                #region If only not fullscreen then.
                if (savedSettings.fullscreenIgnore && SysTrayClass.IsFullscreen())
                {
                    return;
                }
                #endregion
                #region Read the top-level window name and convert it to lowercase.

                var windowName = SysTrayClass.GetActiveWindowTitle();
                if (string.IsNullOrWhiteSpace(windowName))
                {
                    return;
                }
                var lower = windowName.ToLower();
                #endregion
                #region Check that the window name does not belong to the names to be ignored.
                foreach (string name in savedSettings.exclusionsCollection)
                {
                    if (lower.Contains(name))
                    {
                        return;
                    }
                }
                #endregion
                #region If idle times then. 
                if (GetIdleTime()> savedSettings.fullScreenModeMinute*60000)
                {
                    isFormFullScreen = true;
                    this.Hide();
                    using (var form=new FormFullScreen())
                    {
                        form.StartPosition=FormStartPosition.Manual;
                        form.Location = Screen.PrimaryScreen.Bounds.Location;
                        form.TopMost = true;
                        form.WindowState = FormWindowState.Maximized;
                        if (savedSettings.fadeInEffect)
                        {
                            form.Opacity = 0;
                        }
                        if (savedSettings.autoColor)
                        {
                            form.BackColor = this.BackColor;
                            form.ForeColor = this.label1.ForeColor;
                        }
                        else
                        {
                            form.BackColor = Color.FromArgb(30, 30, 30);
                            form.ForeColor = Color.White;
                        }
                        form.ShowDialog(this);
                    }
                }

                #endregion
            }
            catch
            {
                // ignored
            }
            finally
            {
                isFormFullScreen = false;
            }
        }
        #endregion
        #region GetIdleTime()
        internal struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        [DllImport("User32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// Get idle milliseconds
        /// </summary>
        public static uint GetIdleTime()
        {
            var lastInputInfo = new LASTINPUTINFO();
            lastInputInfo.cbSize = (uint)Marshal.SizeOf(lastInputInfo);
            GetLastInputInfo(ref lastInputInfo);
            return ((uint)Environment.TickCount - lastInputInfo.dwTime);
        }
        #endregion
        #region void langInit();
        void langInit()
        {
            LangClass.ignoredItems.Add(this.englishMenu.Name);
            LangClass.ignoredItems.Add(this.hungarianMenu.Name);
            LangClass.ignoredItems.Add(this.customMenu.Name);
            this.addIgnoredItems();
            LangClass.langMenuInit(this.languagesMenu);
            if (savedSettings.currentLanguage != 0)
            {
                LangClass.languageChangedInit();
                LangClass.currentLanguageOut(this);
            }
        }
        #endregion
        #region void addIgnoredItems();
        /// <summary>Adds some controls to an ignore list so that their values are not overwritten when translated.</summary>
        void addIgnoredItems()
        {
            LangClass.ignoredItems.Add("radioButtonLong");
            LangClass.ignoredItems.Add("radioButtonShort");
            LangClass.ignoredItems.Add("btnDown");
            LangClass.ignoredItems.Add("btnDefaultFont");
            LangClass.ignoredItems.Add("btnUp");
            LangClass.ignoredItems.Add("groupBoxFont");
            LangClass.ignoredItems.Add("groupBoxOthers");
        }
        #endregion
        #region void fontSettings();
        void fontSettings()
        {
            Theme.setFontSize(this);
            this.contextMenuStrip1.Font = Theme.getFont(this.contextMenuStrip1);
            this.contextMenuStripLeft.Font = Theme.getFont(this.contextMenuStripLeft);
        }
        #endregion
        #region Auto mode
        #region setAppearance()
        public void setAppearance(AppearanceEnum appearanceEnum= AppearanceEnum.Both)
        {
            SysTrayClass.refreshTrayRectangles();
            #region Backcolor and MenuImages
            if (appearanceEnum == AppearanceEnum.Both || appearanceEnum == AppearanceEnum.Color || appearanceEnum == AppearanceEnum.ColorSaved)
            {
                var autoTheme = (AutoThemeEnum)savedSettings.autoThemeEnumInt;
                TaskBarColorStruct taskBarColorStruct;
                if (appearanceEnum == AppearanceEnum.ColorSaved)
                {
                    taskBarColorStruct = SysTrayClass.getTaskBarColorStruct(savedSettings.taskbarColor);
                }
                else
                {
                    taskBarColorStruct = SysTrayClass.getTaskBarColorStruct(null);
                    savedSettings.taskbarColor = taskBarColorStruct.OriginalColor;
                }
                switch (autoTheme)
                {
                    case AutoThemeEnum.Auto:
                        savedSettings.darkTheme = taskBarColorStruct.IsDark;
                        break;
                    case AutoThemeEnum.Light:
                        savedSettings.darkTheme = false;
                        break;
                    case AutoThemeEnum.Dark:
                        savedSettings.darkTheme = true;
                        break;
                }
                savedSettings.Save();
                Theme.setMenuTheme(this.contextMenuStrip1);
                Theme.setMenuTheme(this.contextMenuStripLeft);
                this.BackColor = taskBarColorStruct.A255Color;
                this.label1.ForeColor = taskBarColorStruct.IsDark ? Color.White : Color.Black ;
            }
            #endregion
            #region Font
            if (appearanceEnum == AppearanceEnum.Both || appearanceEnum == AppearanceEnum.Font || appearanceEnum == AppearanceEnum.ColorSaved)
            {
                var fontName = allFontNameList.Contains(savedSettings.selectedFontName)
                    ? savedSettings.selectedFontName
                    : SystemFonts.MenuFont.Name;
                var wantedHeight = SysTrayClass.TrayNotifyWndRectangle.Height;
                if (wantedHeight > 42)
                {
                    wantedHeight = 42;
                }
                Font font=null;
                for (int i = wantedHeight; i > 10; i--)
                {
                    font?.Dispose();
                    font = new Font(fontName, i, FontStyle.Bold, GraphicsUnit.Pixel);
                    if (TextRenderer.MeasureText(this.label1.Text, font).Height <= wantedHeight) break;
                }
                var oldFont = this.label1.Font;
                if (savedSettings.fontSizeOffset == 0)
                {
                    this.label1.Font = font;
                }
                else
                {
                    if (SysTrayClass.TrayNotifyWndRectangle.Height < 40 && savedSettings.fontSizeOffset < 0)
                    {
                        this.label1.Font = font;
                    }
                    else
                    {
                        this.label1.Font = new Font(font.Name, font.Size+savedSettings.fontSizeOffset, FontStyle.Bold, GraphicsUnit.Pixel);
                        font.Dispose();
                    }
                }
                // Before the first call the label shows the form's font, which is not ours to dispose.
                if (oldFont != this.Font)
                {
                    oldFont.Dispose();
                }
            }
            #endregion

        }
        #endregion
        #endregion
        #region languagesMenu_DropDownOpening()
        private void languagesMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                this.englishMenu.Text =  "[en] " + LangClass.getTextFromDict("English");
                this.hungarianMenu.Text = "[hu] " + LangClass.getTextFromDict("Hungarian");
                this.customMenu.Text = LangClass.getTextFromDict("CustomLanguage");
                this.translateMenu.Text = LangClass.getTextFromDict("Translate");
                foreach (ToolStripItem item in this.languagesMenu.DropDownItems)
                {
                    if (item is ToolStripSeparator || item.Tag == null)
                    {
                        continue;
                    }
                    try
                    {
                        if ((int)item.Tag == Form1.savedSettings.currentLanguage)
                        {
                            item.BackgroundImage = ClassMyImages.menuBackImage(item as ToolStripMenuItem, Color.Red);
                        }
                        else
                        {
                            item.BackgroundImage = null;
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region languagesMenu_DropDownItemClicked()
        private void languagesMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                this.contextMenuStrip1.Close();
                if (e.ClickedItem is ToolStripSeparator)
                {
                    return;
                }
                LangClass.languageChangedInit();
                if (!this.languagesMenu.Enabled)
                {
                    return;
                }
                if (e.ClickedItem.Tag == null)
                {
                    LangClass.saveCustomFile();
                    using (var fLang = new FormTranslate())
                    {
                        this.notifyIcon.ContextMenuStrip = null;
                        fLang.ShowDialog(this);
                        if (fLang.DialogResult == DialogResult.OK)
                        {
                            LangClass.currentLanguageOut(this);
                        }
                    }
                    return;
                }
                Properties.Settings.Default.currentLanguage = (Int32)e.ClickedItem.Tag;
                Form1.savedSettings.Save();
                if (e.ClickedItem == this.customMenu)
                {
                    LangClass.saveCustomFile();
                }
                LangClass.currentLanguageOut(this);
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
            finally
            {
                this.notifyIcon.ContextMenuStrip = this.contextMenuStrip1;
            }
        }
        #endregion
        #region Form1_FormClosing()
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.notifyIcon.Icon = null;
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region contextMenuStrip1_ItemClicked()
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                #region Exit
                if (e.ClickedItem == this.exitMenu)
                {
                    this.Close();
                }
                else
                {
                    #region Settings
                    if (e.ClickedItem == this.settingsMenu)
                    {
                        this.contextMenuStrip1.Close();
                        using (var f = new FormSettings(this))
                        {
                            isFormSettings = true;
                            this.notifyIcon.ContextMenuStrip = null;
                            f.ShowDialog(this);
                        }
                    }
                    #endregion
                    #region About
                    else if (e.ClickedItem == this.aboutMenu)
                    {
                        this.contextMenuStrip1.Close();
                        using (var f = new FormAbout(AboutEnum.About))
                        {
                            this.notifyIcon.ContextMenuStrip = null;
                            f.ShowDialog(this);
                        }

                        
                    }
                    #endregion
                    else if (e.ClickedItem == this.refreshColorsMenu)
                    {
                        setAppearance(AppearanceEnum.Color);
                    }
                }
                #endregion
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
            finally
            {
                if (this.isFormSettings)
                {
                    if (!savedSettings.enableSystemTray)
                    {
                        this.Hide();
                    }
                    this.isFormSettings = false;
                }
                if (savedSettings.enableSystemTray && this.notifyIcon.ContextMenuStrip == null)
                {
                    hideDateTimeReset();
                 }
                this.notifyIcon.ContextMenuStrip = this.contextMenuStrip1;
            }
        }
        #endregion
        #region closeFormFullScreen()
        void closeFormFullScreen()
        {
            var childForm = Application.OpenForms["FormFullScreen"];
            childForm?.Close();
        }
        #endregion
        #region contextMenuStrip1_Opening()
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (isFormFullScreen)
                {
                    this.closeFormFullScreen();
                }
                this.settingsMenu.Text = LangClass.getTextFromDict("Settings");
                this.languagesMenu.Text = LangClass.getTextFromDict("Languages");
                this.aboutMenu.Text = LangClass.getTextFromDict("About");
                this.exitMenu.Text = LangClass.getTextFromDict("Exit");
                this.modeMenu.Text = LangClass.getTextFromDict("Mode");
                this.themeMenu.Text = LangClass.getTextFromDict("Theme");
                this.refreshColorsMenu.Text=LangClass.getTextFromDict("RefreshColors");
                this.refreshColorsMenu.Enabled = false;
                #region Refresh colors if colos changed,..
                if (!savedSettings.enableSystemTray || SysTrayClass.ShellTrayWndRectangle.Height > SysTrayClass.ShellTrayWndRectangle.Width)
                {
                    return;
                }
                var colorNow= SysTrayClass.getTaskBarColorStruct(null).A255Color;
                this.refreshColorsMenu.Enabled = !Equals(colorNow, this.BackColor);
                #endregion
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region modeMenu_DropDownOpening()
        private void modeMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                this.systemTrayMenu.Text = LangClass.getTextFromDict("SystemTray");
                this.fullScreenMenu.Text = LangClass.getTextFromDict("FullScreen");
                this.enableBothMenu.Text = LangClass.getTextFromDict("EnableBoth");
                this.disableBothMenu.Text = LangClass.getTextFromDict("DisableBoth");
                systemTrayMenu.Checked   = savedSettings.enableSystemTray;
                fullScreenMenu.Checked   = savedSettings.enableFullScreen;
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region modeMenu_DropDownItemClicked()
        private void modeMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem==systemTrayMenu)
                {
                    savedSettings.enableSystemTray = !savedSettings.enableSystemTray;
                }
                else if (e.ClickedItem==fullScreenMenu)
                {
                    savedSettings.enableFullScreen = !savedSettings.enableFullScreen;
                }
                else if (e.ClickedItem==enableBothMenu)
                {
                    savedSettings.enableSystemTray = true;
                    savedSettings.enableFullScreen = true;
                }
                else if (e.ClickedItem==disableBothMenu)
                {
                    savedSettings.enableSystemTray = false;
                    savedSettings.enableFullScreen = false;
                }
                savedSettings.Save();
                if (savedSettings.enableSystemTray)
                {
                    hideDateTimeReset();
                }
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }
        #endregion
        #region [DllImport("user32.dll", EntryPoint = "SetForegroundWindow", ExactSpelling = true, CharSet = CharSet.Auto)]
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern bool SetForegroundWindow(HandleRef hWnd);
        #endregion
        #region contextMenuStripLeft_Opening()

        private void contextMenuStripLeft_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                #region
                // The previous opening's panels, labels and fonts are disposed before new ones are built.
                foreach (var host in this.contextMenuStripLeft.Items.OfType<ToolStripControlHost>().ToArray())
                {
                    var hostFont = host.Control.Controls[0].Font;
                    host.Control.Dispose();
                    host.Dispose();
                    hostFont.Dispose();
                }
                this.contextMenuStripLeft.Items.Clear();
                var backColor = this.BackColor;
                var foreColor = this.label1.ForeColor;
                this.contextMenuStripLeft.BackColor=backColor;
                this.contextMenuStripLeft.ForeColor=foreColor;
                this.contextMenuStripLeft.Click -= this.LabelLeft_Click;
                this.contextMenuStripLeft.Click += this.LabelLeft_Click;
                var fontName = allFontNameList.Contains(savedSettings.selectedFontName)
                    ? savedSettings.selectedFontName
                    : SystemFonts.MenuFont.Name;
                var t = 10;
                var div = Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height ? 12 : 22;

                #region Time label
                this.labelLeftTime= new Label();
                this.labelLeftTime.Padding    = new Padding(t*2, t, 0, 0);
                this.labelLeftTime.TextAlign  = ContentAlignment.MiddleCenter;
                this.labelLeftTime.AutoSize   = true;
                this.labelLeftTime.Font       = new Font(fontName, Screen.PrimaryScreen.WorkingArea.Height/div, FontStyle.Bold, GraphicsUnit.Pixel);
                this.labelLeftTime.Text       = DateTime.Now.ToLongTimeString();
                this.labelLeftTime.Click     += this.LabelLeft_Click;
                #endregion
                #region Date label
                this.labelLeftDate = new Label();
                this.labelLeftDate.Padding    = new Padding(t*2, t, 0, t*2);
                this.labelLeftDate.TextAlign  = ContentAlignment.MiddleCenter;
                this.labelLeftDate.AutoSize   = true;
                this.labelLeftDate.Font       = new Font(fontName, this.labelLeftTime.Font.Size/3, FontStyle.Bold, GraphicsUnit.Pixel);
                this.labelLeftDate.Text       = DateTime.Now.ToLongDateString();
                this.labelLeftDate.Click     += this.LabelLeft_Click;
                #endregion
                var w = this.labelLeftTime.PreferredWidth > this.labelLeftDate.PreferredWidth ? this.labelLeftTime.PreferredWidth : this.labelLeftDate.PreferredWidth;
                Size size=new Size(w+33, 0);
                var panelTime = new Panel();
                panelTime.MinimumSize = size;
                panelTime.BackColor   = backColor;
                panelTime.ForeColor   = foreColor;
                this.labelLeftTime.MinimumSize = size;
                panelTime.Controls.Add(this.labelLeftTime);
                var panelDate = new Panel();
                panelDate.MinimumSize = size;
                panelDate.BackColor   = backColor;
                panelDate.ForeColor   = foreColor;
                this.labelLeftDate.MinimumSize = size;
                panelDate.Controls.Add(this.labelLeftDate);
                this.contextMenuStripLeft.Items.Add(new ToolStripControlHost(panelTime));
                this.contextMenuStripLeft.Items.Add(new ToolStripControlHost(panelDate));
                #endregion
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region LabelLeft_Click()
        private void LabelLeft_Click(object sender, EventArgs e)
        {
            try
            {
                this.contextMenuStripLeft.Close();
                this.lastHotCornerRectangle = new Rectangle();
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }
        #endregion
        #region themeMenu_DropDownOpening()
        private void themeMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                this.darkMenu.Text = LangClass.getTextFromDict("Dark");
                this.lightMenu.Text = LangClass.getTextFromDict("Light");
                this.autoMenu.Text = LangClass.getTextFromDict("Auto");
                foreach (ToolStripMenuItem item in this.themeMenu.DropDownItems)
                {
                    item.Checked = (int)item.Tag == savedSettings.autoThemeEnumInt;
                }
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region themeMenu_DropDownItemClicked()
        private void themeMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                savedSettings.autoThemeEnumInt=(int)e.ClickedItem.Tag;
                savedSettings.Save();
                setAppearance(AppearanceEnum.Color);
            }
            catch (Exception exception)
            {
                FormMessage.ExceptionTextOut(exception);
            }
        }
        #endregion
        #region contextMenuStrip1_Closed()
        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                if (savedSettings.enableSystemTray)
                {
                    hideDateTimeReset();
                }
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region contextMenuStripLeft_Closed()
        private void contextMenuStripLeft_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                if (savedSettings.enableSystemTray)
                {
                    hideDateTimeReset();
                }
            }
            catch
            {
                // ignored
            }
        }
        #endregion
        #region enum TimeTypeEnum, AppearanceEnum
        public enum TimeTypeEnum
        {
            Init=0,
            Short=1,
            Long=2
        }
        public enum AppearanceEnum
        {
            Both=0,
            Color=1,
            Font=2,
            ColorSaved=3
        }
        private enum AutoThemeEnum
        {
            Auto = 0,
            Light = 1,
            Dark = 2
        }
        public enum HideTypeEnum
        {
            Taskbar = 0,
            SystemTray = 1
        }
        #endregion

        #region protected override void Dispose(bool disposing)
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent()
        private void InitializeComponent()
        {
            this.components           = new System.ComponentModel.Container();
            this.components.Add(this.notifyIcon);
            this.tableLayoutPanel1    = new TableLayoutPanel();
            this.label1               = new Label();
            this.contextMenuStrip1    = new ContextMenuStrip(this.components);
            this.modeMenu             = new ToolStripMenuItem();
            this.systemTrayMenu       = new ToolStripMenuItem();
            this.fullScreenMenu       = new ToolStripMenuItem();
            this.toolStripSeparator2  = new ToolStripSeparator();
            this.enableBothMenu       = new ToolStripMenuItem();
            this.disableBothMenu      = new ToolStripMenuItem();
            this.themeMenu            = new ToolStripMenuItem();
            this.lightMenu            = new ToolStripMenuItem();
            this.darkMenu             = new ToolStripMenuItem();
            this.autoMenu             = new ToolStripMenuItem();
            this.languagesMenu        = new ToolStripMenuItem();
            this.englishMenu          = new ToolStripMenuItem();
            this.hungarianMenu        = new ToolStripMenuItem();
            this.customMenu           = new ToolStripMenuItem();
            this.toolStripSeparator1  = new ToolStripSeparator();
            this.translateMenu        = new ToolStripMenuItem();
            this.settingsMenu         = new ToolStripMenuItem();
            this.refreshColorsMenu    = new ToolStripMenuItem();
            this.aboutMenu            = new ToolStripMenuItem();
            this.exitMenu             = new ToolStripMenuItem();
            this.contextMenuStripLeft = new ContextMenuStrip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            #region tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Dock     = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name     = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 328F));
            this.tableLayoutPanel1.Size     = new Size(472, 328);
            this.tableLayoutPanel1.TabIndex = 1;
            #endregion
            #region label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 0);
            this.label1.Name     = "label1";
            this.label1.Size     = new Size(35, 13);
            this.label1.TabIndex = 2;
            this.label1.Text     = "label1";
            #endregion
            #region contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.modeMenu,
                this.themeMenu,
                this.languagesMenu,
                this.settingsMenu,
                this.refreshColorsMenu,
                this.aboutMenu,
                this.exitMenu});
            this.contextMenuStrip1.Name         = "contextMenuStrip1";
            this.contextMenuStrip1.Size         = new Size(190, 208);
            this.contextMenuStrip1.Closed      += this.contextMenuStrip1_Closed;
            this.contextMenuStrip1.Opening     += this.contextMenuStrip1_Opening;
            this.contextMenuStrip1.ItemClicked += this.contextMenuStrip1_ItemClicked;
            #endregion
            #region modeMenu
            this.modeMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.systemTrayMenu,
                this.fullScreenMenu,
                this.toolStripSeparator2,
                this.enableBothMenu,
                this.disableBothMenu});
            this.modeMenu.Image                = Properties.Resources.mode;
            this.modeMenu.Name                 = "modeMenu";
            this.modeMenu.Size                 = new Size(189, 26);
            this.modeMenu.Text                 = "Mode";
            this.modeMenu.DropDownOpening     += this.modeMenu_DropDownOpening;
            this.modeMenu.DropDownItemClicked += this.modeMenu_DropDownItemClicked;
            this.systemTrayMenu.Name           = "systemTrayMenu";
            this.systemTrayMenu.Size           = new Size(177, 26);
            this.systemTrayMenu.Text           = "System Tray";
            this.fullScreenMenu.Name           = "fullScreenMenu";
            this.fullScreenMenu.Size           = new Size(177, 26);
            this.fullScreenMenu.Text           = "Full Screen";
            this.toolStripSeparator2.Name      = "toolStripSeparator2";
            this.toolStripSeparator2.Size      = new Size(174, 6);
            this.enableBothMenu.Name           = "enableBothMenu";
            this.enableBothMenu.Size           = new Size(177, 26);
            this.enableBothMenu.Text           = "Enable Both";
            this.disableBothMenu.Name          = "disableBothMenu";
            this.disableBothMenu.Size          = new Size(177, 26);
            this.disableBothMenu.Text          = "Disable Both";
            #endregion
            #region themeMenu
            this.themeMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.lightMenu,
                this.darkMenu,
                this.autoMenu});
            this.themeMenu.Image                = Properties.Resources.theme;
            this.themeMenu.Name                 = "themeMenu";
            this.themeMenu.Size                 = new Size(189, 26);
            this.themeMenu.Text                 = "Theme";
            this.themeMenu.DropDownOpening     += this.themeMenu_DropDownOpening;
            this.themeMenu.DropDownItemClicked += this.themeMenu_DropDownItemClicked;
            this.lightMenu.Name                 = "lightMenu";
            this.lightMenu.Size                 = new Size(180, 26);
            this.lightMenu.Text                 = "Light";
            this.darkMenu.Name                  = "darkMenu";
            this.darkMenu.Size                  = new Size(180, 26);
            this.darkMenu.Text                  = "Dark";
            this.autoMenu.Name                  = "autoMenu";
            this.autoMenu.Size                  = new Size(180, 26);
            this.autoMenu.Text                  = "Auto";
            #endregion
            #region languagesMenu
            this.languagesMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.englishMenu,
                this.hungarianMenu,
                this.customMenu,
                this.toolStripSeparator1,
                this.translateMenu});
            this.languagesMenu.Image                = Properties.Resources.@global;
            this.languagesMenu.Name                 = "languagesMenu";
            this.languagesMenu.Size                 = new Size(189, 26);
            this.languagesMenu.Text                 = "Languages";
            this.languagesMenu.DropDownOpening     += this.languagesMenu_DropDownOpening;
            this.languagesMenu.DropDownItemClicked += this.languagesMenu_DropDownItemClicked;
            this.englishMenu.Image                  = Properties.Resources.en;
            this.englishMenu.Name                   = "englishMenu";
            this.englishMenu.Size                   = new Size(161, 26);
            this.englishMenu.Text                   = "English";
            this.hungarianMenu.Image                = Properties.Resources.hu;
            this.hungarianMenu.Name                 = "hungarianMenu";
            this.hungarianMenu.Size                 = new Size(161, 26);
            this.hungarianMenu.Text                 = "Hungarian";
            this.customMenu.Image                   = Properties.Resources.custom;
            this.customMenu.Name                    = "customMenu";
            this.customMenu.Size                    = new Size(161, 26);
            this.customMenu.Text                    = "Custom";
            this.toolStripSeparator1.Name           = "toolStripSeparator1";
            this.toolStripSeparator1.Size           = new Size(158, 6);
            this.translateMenu.Image                = Properties.Resources.rightarrow;
            this.translateMenu.Name                 = "translateMenu";
            this.translateMenu.Size                 = new Size(161, 26);
            this.translateMenu.Text                 = "Translate";
            #endregion
            #region settingsMenu, refreshColorsMenu, aboutMenu, exitMenu
            this.settingsMenu.Image      = Properties.Resources.settings;
            this.settingsMenu.Name       = "settingsMenu";
            this.settingsMenu.Size       = new Size(189, 26);
            this.settingsMenu.Text       = "Settings";
            this.refreshColorsMenu.Image = Properties.Resources.refreshcolors;
            this.refreshColorsMenu.Name  = "refreshColorsMenu";
            this.refreshColorsMenu.Size  = new Size(189, 26);
            this.refreshColorsMenu.Text  = "Refresh Colors";
            this.aboutMenu.Image         = Properties.Resources.about;
            this.aboutMenu.Name          = "aboutMenu";
            this.aboutMenu.Size          = new Size(189, 26);
            this.aboutMenu.Text          = "About";
            this.exitMenu.Name           = "exitMenu";
            this.exitMenu.Size           = new Size(189, 26);
            this.exitMenu.Text           = "Exit";
            #endregion
            #region contextMenuStripLeft
            this.contextMenuStripLeft.Name     = "contextMenuStripLeft";
            this.contextMenuStripLeft.Size     = new Size(61, 4);
            this.contextMenuStripLeft.Closed  += this.contextMenuStripLeft_Closed;
            this.contextMenuStripLeft.Opening += this.contextMenuStripLeft_Opening;
            #endregion
            #region Form1
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size(472, 328);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name                = "Form1";
            this.Opacity             = 0D;
            this.Text                = "Form1";
            this.FormClosing        += this.Form1_FormClosing;
            this.Load               += this.Form1_Load;
            this.Shown              += this.Form1_Shown;
            #endregion
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
