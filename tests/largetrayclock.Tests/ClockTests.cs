/*
 * Exercises Form1 and the helper classes through the clock's own timer, menu and click handlers,
 * moving the mouse pointer and then checking the form's position, visibility, opacity and colours.
 * Each Form1 test begins with Ui.FreshSettings and a form from Ui.StartForm1 inside using, then
 * changes settings on the returned object between ticks. The expected rectangles assume a primary
 * screen with a 40-pixel taskbar across its bottom and a 160-pixel-wide notification area at its
 * right end, and the idle test runs the xdotool program.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using largetrayclock;
using Xunit;

namespace largetrayclock.Tests
{
    public class ClockTests
    {
        /// <summary>
        /// A point taken to lie outside the taskbar, the notification area and every hot corner, so
        /// ticks with the pointer there do not hide the clock.
        /// </summary>
        static readonly Point away = new Point(300, 300);

        static void Tick(Form1 form1) => Ui.Call(form1, "Timer_Tick", form1, EventArgs.Empty);

        /// <summary>
        /// Centre of a rectangle: (1760, 1040, 160, 40) gives (1840, 1060).
        /// </summary>
        static Point Inside(Rectangle rectangle) => new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);

        [Fact]
        public void ClockCoversTheNotificationAreaAtFullSizeAndTheTaskbarEndAtReducedSize()
        {
            var settings = Ui.FreshSettings();
            using (var form1 = Ui.StartForm1())
            {
                Cursor.Position = away;
                Tick(form1);
                var screen = Screen.PrimaryScreen.Bounds;
                Assert.Equal(new Rectangle(screen.Right - 160, screen.Bottom - 40, 160, 40), SysTrayClass.TrayNotifyWndRectangle);
                Assert.Equal(new Rectangle(0, screen.Bottom - 40, screen.Width, 40), SysTrayClass.ShellTrayWndRectangle);
                Assert.True(form1.Visible);
                Assert.True(form1.TopMost);
                // After the first tick the time type is no longer Init.
                Assert.NotEqual((int)Form1.TimeTypeEnum.Init, settings.timeTypeEnumInt);
                Assert.Equal(SysTrayClass.TrayNotifyWndRectangle, form1.Bounds);
                // Either time format is accepted, because the test does not fix which one is
                // chosen.
                Assert.Contains(Ui.Get<Label>(form1, "label1").Text, new[] { DateTime.Now.ToShortTimeString(), DateTime.Now.ToLongTimeString() });

                settings.fullSize = false;
                form1.changeReducedWidth = true;
                Tick(form1);
                // At reduced size the clock stays right-aligned and level with the notification
                // area, but narrower.
                Assert.Equal(screen.Right, form1.Bounds.Right);
                Assert.Equal(SysTrayClass.TrayNotifyWndRectangle.Y, form1.Top);
                Assert.True(form1.Width < SysTrayClass.TrayNotifyWndRectangle.Width);
            }
        }

        [Fact]
        public void MouseOnTheTargetAreaHidesTheClockUntilTheHideDurationHasPassed()
        {
            var settings = Ui.FreshSettings();
            settings.hideDuration = 1;
            using (var form1 = Ui.StartForm1())
            {
                Cursor.Position = Inside(SysTrayClass.TrayNotifyWndRectangle);
                Tick(form1);
                Assert.False(form1.Visible);
                // Hiding drops opacity to 0, so the next showing fades in from nothing.
                Assert.Equal(0, form1.Opacity);
                Cursor.Position = away;
                Tick(form1);
                // Moving the pointer away is not enough: the hide duration must pass first.
                Assert.False(form1.Visible);
                Thread.Sleep(1100);
                Tick(form1);
                Assert.True(form1.Visible);
                Tick(form1);
                // The opacity goes 0, 0.1, 0.2 over the two ticks, in steps of fadeInStep; the 2
                // is the decimal precision of the comparison.
                Assert.Equal(0.2, form1.Opacity, 2);

                // With the taskbar as the target, its whole row hides the clock.
                settings.hideTypeEnumInt = (int)Form1.HideTypeEnum.Taskbar;
                // Five pixels from the left and 20 above the bottom: inside the assumed 40-pixel
                // taskbar row, outside the notification area and clear of the 10-pixel hot corner.
                Cursor.Position = new Point(5, Screen.PrimaryScreen.Bounds.Bottom - 20);
                Tick(form1);
                Assert.False(form1.Visible);
            }
        }

        [Fact]
        public void OnlyWhenIdleTheClockComesBackOnceTheUserHasRested()
        {
            var settings = Ui.FreshSettings();
            settings.hideDuration = 1;
            settings.onlyWhenIdle = true;
            using (var form1 = Ui.StartForm1())
            {
                Cursor.Position = Inside(SysTrayClass.TrayNotifyWndRectangle);
                Tick(form1);
                // xdotool moves the pointer through simulated input rather than by setting
                // Cursor.Position.
                Ui.Run("xdotool", "mousemove 300 300");
                Thread.Sleep(1100);
                // A one-pixel nudge right after the hide duration counts as activity, so with
                // onlyWhenIdle on the clock stays hidden even though the time has passed.
                Ui.Run("xdotool", "mousemove_relative 1 1");
                Tick(form1);
                Assert.False(form1.Visible);
                Thread.Sleep(1100);
                // After another 1.1 s with no input, the clock returns.
                Tick(form1);
                Assert.True(form1.Visible);
            }
        }

        [Fact]
        public void LeftClickOnTheTrayIconOpensTheTimeAndDatePopupAndASecondClosesIt()
        {
            Ui.FreshSettings();
            using (var form1 = Ui.StartForm1())
            {
                var notifyIcon = Ui.Get<NotifyIcon>(form1, "notifyIcon");
                var popup = Ui.Get<ContextMenuStrip>(form1, "contextMenuStripLeft");
                var leftClick = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                Ui.Call(form1, "NotifyIcon_MouseClick", notifyIcon, leftClick);
                Assert.True(popup.Visible);
                // The popup shows today's date in long form.
                Assert.Equal(DateTime.Now.ToLongDateString(), Ui.Get<Label>(form1, "labelLeftDate").Text);
                Ui.Call(form1, "NotifyIcon_MouseClick", notifyIcon, leftClick);
                Assert.False(popup.Visible);
                Ui.Pump(300);
            }
        }

        [Fact]
        public void ThemeMenuColoursTheMenusAndIsCheckedAsSaved()
        {
            var settings = Ui.FreshSettings();
            using (var form1 = Ui.StartForm1())
            {
                var menu = Ui.Get<ContextMenuStrip>(form1, "contextMenuStrip1");
                var themeMenu = Ui.Get<ToolStripMenuItem>(form1, "themeMenu");
                var darkMenu = Ui.Get<ToolStripMenuItem>(form1, "darkMenu");
                var lightMenu = Ui.Get<ToolStripMenuItem>(form1, "lightMenu");
                Ui.Call(form1, "themeMenu_DropDownItemClicked", themeMenu, new ToolStripItemClickedEventArgs(darkMenu));
                Assert.True(settings.darkTheme);
                // ToArgb compares only the colour value, since Color equality also compares
                // whether a colour is a named one.
                Assert.Equal(Color.White.ToArgb(), menu.ForeColor.ToArgb());
                Ui.Call(form1, "themeMenu_DropDownItemClicked", themeMenu, new ToolStripItemClickedEventArgs(lightMenu));
                Assert.False(settings.darkTheme);
                Assert.Equal(SystemColors.MenuText, menu.ForeColor);
                // Opening the menu sets the check marks from the saved setting.
                Ui.Call(form1, "themeMenu_DropDownOpening", themeMenu, EventArgs.Empty);
                Assert.True(lightMenu.Checked);
                Assert.False(darkMenu.Checked);
            }
        }

        [Fact]
        public void RefreshColorsIsEnabledOnlyWhenTheTaskbarColourDiffersAndRereadsIt()
        {
            Ui.FreshSettings();
            using (var form1 = Ui.StartForm1())
            {
                var refreshColorsMenu = Ui.Get<ToolStripMenuItem>(form1, "refreshColorsMenu");
                Ui.Call(form1, "contextMenuStrip1_Opening", null, new CancelEventArgs());
                // When the form's colour equals the taskbar's, there is nothing to refresh, so the
                // item is disabled.
                Assert.False(refreshColorsMenu.Enabled);
                form1.BackColor = Color.Red;
                Ui.Call(form1, "contextMenuStrip1_Opening", null, new CancelEventArgs());
                Assert.True(refreshColorsMenu.Enabled);
                Ui.Call(form1, "contextMenuStrip1_ItemClicked", null, new ToolStripItemClickedEventArgs(refreshColorsMenu));
                // The click re-reads the taskbar pixel and sets the form's background to its
                // opaque version.
                Assert.Equal(SysTrayClass.getTaskBarColorStruct(null).A255Color, form1.BackColor);
            }
        }

        [Fact]
        public void ModeMenuTogglesTheClockAndTheFullScreenClock()
        {
            var settings = Ui.FreshSettings();
            using (var form1 = Ui.StartForm1())
            {
                var modeMenu = Ui.Get<ToolStripMenuItem>(form1, "modeMenu");
                void Click(string item) => Ui.Call(form1, "modeMenu_DropDownItemClicked", modeMenu, new ToolStripItemClickedEventArgs(Ui.Get<ToolStripMenuItem>(form1, item)));
                // Clicking the system-tray item turns only that mode off and leaves full screen
                // on.
                Click("systemTrayMenu");
                Assert.False(settings.enableSystemTray);
                Assert.True(settings.enableFullScreen);
                Ui.Call(form1, "modeMenu_DropDownOpening", modeMenu, EventArgs.Empty);
                Assert.False(Ui.Get<ToolStripMenuItem>(form1, "systemTrayMenu").Checked);
                form1.Hide();
                Cursor.Position = away;
                Tick(form1);
                // A hidden clock stays hidden while the system-tray mode is off.
                Assert.False(form1.Visible);
                Click("disableBothMenu");
                Assert.False(settings.enableFullScreen);
                Click("enableBothMenu");
                Assert.True(settings.enableSystemTray && settings.enableFullScreen);
                Tick(form1);
                // With both modes on again, the next tick shows the clock.
                Assert.True(form1.Visible);
            }
        }

        [Fact]
        public void ChangeToColorKeepsEachPixelsAlpha()
        {
            var bitmap = new Bitmap(3, 1);
            bitmap.SetPixel(0, 0, Color.FromArgb(0, 10, 20, 30));
            bitmap.SetPixel(1, 0, Color.FromArgb(128, 200, 0, 0));
            bitmap.SetPixel(2, 0, Color.FromArgb(255, 0, 0, 255));
            var result = ClassMyImages.ChangeToColor(bitmap, Color.Lime);
            for (int x = 0; x < 3; x++)
            {
                // Alpha is kept pixel by pixel: 0, 128 and 255 stay as they were.
                Assert.Equal(bitmap.GetPixel(x, 0).A, result.GetPixel(x, 0).A);
            }
            // The fully opaque pixel becomes exactly Lime.
            Assert.Equal(Color.FromArgb(255, Color.Lime).ToArgb(), result.GetPixel(2, 0).ToArgb());
        }

        [Fact]
        public void TaskbarColourSplitsIntoDarkAndLightAndBecomesOpaque()
        {
            // (40,60,90) weighs 57440 against 128000, so it is dark; its alpha of 100 survives
            // only in OriginalColor.
            var dark = SysTrayClass.getTaskBarColorStruct(Color.FromArgb(100, 40, 60, 90));
            Assert.True(dark.IsDark);
            Assert.Equal(Color.FromArgb(255, 40, 60, 90), dark.A255Color);
            Assert.Equal(100, dark.OriginalColor.A);
            // (200,200,120) weighs 190880, so it is light; pure blue weighs only 29070, so it is
            // dark even with one channel at full.
            Assert.False(SysTrayClass.getTaskBarColorStruct(Color.FromArgb(255, 200, 200, 120)).IsDark);
            Assert.True(SysTrayClass.getTaskBarColorStruct(Color.FromArgb(255, 0, 0, 255)).IsDark);
        }

        [Fact]
        public void HotCornersLieInEachCornerOfTheScreen()
        {
            SysTrayClass.buildHotCornerRectangleList();
            var bounds = Screen.PrimaryScreen.Bounds;
            // Right and Bottom are exclusive, so the last pixel of each edge is one less.
            foreach (var corner in new[] { new Point(0, 0), new Point(bounds.Right - 1, 0), new Point(0, bounds.Bottom - 1), new Point(bounds.Right - 1, bounds.Bottom - 1) })
            {
                Assert.Contains(SysTrayClass.hotCornerRectangleList, r => r.Contains(corner));
            }
            // The screen's centre lies far from every 10-pixel corner square.
            Assert.DoesNotContain(SysTrayClass.hotCornerRectangleList, r => r.Contains(new Point(bounds.Width / 2, bounds.Height / 2)));
        }
    }
}
