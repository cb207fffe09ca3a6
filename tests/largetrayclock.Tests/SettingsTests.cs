/*
 * Opens FormSettings over a running Form1 and checks that its controls write
 * Properties.Settings.Default at once and that the clock follows. It also checks the windows the
 * settings window opens. Modal windows are answered by Ui.WhenShown callbacks registered before
 * the call that opens them, and private handlers are invoked by name through Ui.Call. Some tests
 * need the real desktop: xdotool holds Ctrl down, SetForegroundWindow activates a window, and the
 * autostart test reads the current user's Run key. Each test begins with Ui.FreshSettings and sets
 * only the values it needs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using largetrayclock;
using Microsoft.Win32;
using Xunit;

namespace largetrayclock.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Shows the window and pumps messages for 200 ms so its load-time handlers have run before
        /// the test touches controls; the caller disposes it.
        /// </summary>
        static FormSettings OpenSettings(Form1 form1)
        {
            var formSettings = new FormSettings(form1);
            formSettings.Show();
            Ui.Pump(200);
            return formSettings;
        }

        [Fact]
        public void EachControlSavesAtOnceAndTheClockFollows()
        {
            var settings = Ui.FreshSettings();
            using (var form1 = Ui.StartForm1())
            using (var formSettings = OpenSettings(form1))
            {
                // Cleared first, so the assertion below proves the reduced-size radio button set
                // it.
                form1.changeReducedWidth = false;
                Ui.Get<RadioButton>(formSettings, "radioButtonReducedSize").Checked = true;
                Assert.False(settings.fullSize);
                Assert.True(form1.changeReducedWidth);
                // The slider is read the other way round from the setting: a track value of 70 is
                // expected to be stored as offset 30 and shown as "[30]".
                Ui.Get<TrackBar>(formSettings, "trackBarOffset").Value = 70;
                Assert.Equal(30, settings.offset);
                Assert.Equal("[30]", Ui.Get<Label>(formSettings, "labelOffset").Text);
                Ui.Get<RadioButton>(formSettings, "radioButtonShort").Checked = true;
                Assert.Equal((int)Form1.TimeTypeEnum.Short, settings.timeTypeEnumInt);
                Ui.Get<RadioButton>(formSettings, "radioButtonTaskbar").Checked = true;
                Assert.Equal((int)Form1.HideTypeEnum.Taskbar, settings.hideTypeEnumInt);
                Ui.Get<NumericUpDown>(formSettings, "numericUpDownHideDuration").Value = 7;
                Assert.Equal(7, settings.hideDuration);
                Ui.Get<CheckBox>(formSettings, "checkBoxOnlyIdle").Checked = true;
                Assert.True(settings.onlyWhenIdle);
                Ui.Get<NumericUpDown>(formSettings, "numericUpDownFullScreenMode").Value = 9;
                Assert.Equal(9, settings.fullScreenModeMinute);
                // Unchecking the three boxes should turn all three flags off, and one assertion
                // covers them with ||.
                Ui.Get<CheckBox>(formSettings, "checkBoxAutoColor").Checked = false;
                Ui.Get<CheckBox>(formSettings, "checkBoxFadeEffect").Checked = false;
                Ui.Get<CheckBox>(formSettings, "checkBoxHotCorners").Checked = false;
                Assert.False(settings.autoColor || settings.fadeInEffect || settings.enableHotCorners);

                // Without Ctrl, btnUp is expected to select the first entry of
                // Form1.allFontNameList, and the clock label switches to that font at once.
                Ui.Click(formSettings, "btnUp");
                Assert.Equal(Form1.allFontNameList[0], settings.selectedFontName);
                Assert.Equal(settings.selectedFontName, Ui.Get<Label>(form1, "label1").Font.Name);

                // ProcessDialogKey is called directly with Escape, and the window is expected to
                // hide.
                Ui.Call(formSettings, "ProcessDialogKey", Keys.Escape);
                Assert.False(formSettings.Visible);
            }
        }

        [Fact]
        public void CtrlWithTheFontButtonsSetsTheSizeOffsetWithinItsBounds()
        {
            var settings = Ui.FreshSettings();
            using (var form1 = Ui.StartForm1())
            using (var formSettings = OpenSettings(form1))
            {
                // xdotool sends keys to the focused window, so the settings window is brought to
                // the front before Ctrl is pressed.
                Form1.SetForegroundWindow(new HandleRef(formSettings, formSettings.Handle));
                // Holding Ctrl makes the font buttons step the size offset; the key is released in
                // finally so a failed assertion cannot leave Ctrl held for later tests.
                Ui.Run("xdotool", "keydown ctrl");
                try
                {
                    Ui.Pump(300);
                    // Starting at 9, two presses stop at 10, and starting at -14, two presses stop
                    // at -15, which shows the offset is kept within -15 to 10.
                    settings.fontSizeOffset = 9;
                    Ui.Click(formSettings, "btnUp");
                    Ui.Click(formSettings, "btnUp");
                    Assert.Equal(10, settings.fontSizeOffset);
                    settings.fontSizeOffset = -14;
                    Ui.Click(formSettings, "btnDown");
                    Ui.Click(formSettings, "btnDown");
                    Assert.Equal(-15, settings.fontSizeOffset);
                    // The default button, even with Ctrl held, resets both the size offset and the
                    // font choice.
                    Ui.Click(formSettings, "btnDefaultFont");
                    Assert.Equal(0, settings.fontSizeOffset);
                    Assert.Equal(0, Ui.Get<ComboBox>(formSettings, "comboBoxFont").SelectedIndex);
                }
                finally
                {
                    Ui.Run("xdotool", "keyup ctrl");
                }
            }
        }

        [Fact]
        public void SavedValuesOutOfRangeDisableOnlyTheirGroupAndTheSliderRunsReversed()
        {
            var settings = Ui.FreshSettings();
            // The settings window is expected to treat a 1-minute full-screen delay and a hide
            // duration of 100 as out of range, disabling only those two groups.
            settings.fullScreenModeMinute = 1;
            settings.hideDuration = 100;
            settings.offset = 30;
            using (var form1 = Ui.StartForm1())
            {
                using (var formSettings = OpenSettings(form1))
                {
                    Assert.False(Ui.Get<GroupBox>(formSettings, "groupBoxFullScreenMode").Enabled);
                    Assert.False(Ui.Get<GroupBox>(formSettings, "groupBoxHideDuration").Enabled);
                    Assert.True(Ui.Get<GroupBox>(formSettings, "groupBoxHideType").Enabled);
                    Assert.True(Ui.Get<GroupBox>(formSettings, "groupBoxOthers").Enabled);
                    // Offset 30 puts the reversed slider at 70.
                    Assert.Equal(70, Ui.Get<TrackBar>(formSettings, "trackBarOffset").Value);
                }
                // An offset of 150 is expected to leave the slider at its end value of 100 and
                // keep the position group enabled.
                settings.offset = 150;
                using (var formSettings = OpenSettings(form1))
                {
                    Assert.Equal(100, Ui.Get<TrackBar>(formSettings, "trackBarOffset").Value);
                    Assert.True(Ui.Get<GroupBox>(formSettings, "groupBoxPosition").Enabled);
                }
            }
        }

        [Fact]
        public void AutostartWritesTheRunEntryAndRemovesIt()
        {
            Ui.FreshSettings();
            using (var form1 = Ui.StartForm1())
            {
                using (var formSettings = OpenSettings(form1))
                {
                    // Checking the box writes the Run entry at once, and leaving the using block
                    // disposes the window before the registry is read.
                    Ui.Get<CheckBox>(formSettings, "checkBoxAutostart").Checked = true;
                }
                using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                {
                    // The expected value is the quoted executable path followed by the argument
                    // autostart, stored under the product name.
                    Assert.Equal("\"" + Application.ExecutablePath + "\" autostart", key.GetValue(Application.ProductName));
                }
                using (var formSettings = OpenSettings(form1))
                {
                    var checkBoxAutostart = Ui.Get<CheckBox>(formSettings, "checkBoxAutostart");
                    // A new window reads the entry back as checked, and unchecking it should make
                    // getAutostartInit report false.
                    Assert.True(checkBoxAutostart.Checked);
                    checkBoxAutostart.Checked = false;
                }
                Assert.False(ClassAutostart.getAutostartInit());
            }
        }

        [Fact]
        public void ExclusionsAreSavedInLowerCaseOneEach()
        {
            var settings = Ui.FreshSettings();
            using (var form1 = Ui.StartForm1())
            using (var formSettings = OpenSettings(form1))
            {
                Ui.WhenShown<FormExclusions>(form =>
                {
                    var textBox = Ui.Get<TextBox>(form, "textBoxExclusions");
                    // Fresh settings are expected to hold "youtube" as the only exclusion.
                    Assert.Equal("youtube", textBox.Text.Trim());
                    // Mixed case, padding, a blank line and a duplicate are entered, and the saved
                    // list should hold each name once, trimmed and lower-cased, in first-seen
                    // order.
                    textBox.Text = "YouTube\r\n  Netflix \r\n\r\nyoutube";
                    form.Close();
                });
                // The link handler shows FormExclusions modally, so the callback above runs inside
                // this call and closing the window is expected to save.
                Ui.Call(formSettings, "LinkLabelExclusions_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "youtube", "netflix" }, settings.exclusionsCollection.Cast<string>());
            }
        }

        [Fact]
        public void ResetAsksFirstAndImportWithNothingToImportSaysSo()
        {
            var settings = Ui.FreshSettings();
            settings.offset = 30;
            using (var form1 = Ui.StartForm1())
            using (var formSettings = OpenSettings(form1))
            {
                string question = null;
                Ui.WhenShown<FormMessage>(form =>
                {
                    question = Ui.Get<Label>(form, "labelText").Text;
                    Ui.Click(form, "buttonNo");
                });
                // The same handler serves the reset and import links and is passed the real link
                // as sender for each.
                Ui.Call(formSettings, "LinkLabelSavedSettings_Click", Ui.Get<LinkLabel>(formSettings, "linkLabelReset"), EventArgs.Empty);
                Assert.Contains("Reset settings", question);
                Assert.Contains("Restart the program", question);
                // Answering No must leave the offset at the 30 set earlier.
                Assert.Equal(30, settings.offset);

                string title = null, text = null;
                Ui.WhenShown<FormMessage>(form =>
                {
                    title = form.Text;
                    text = Ui.Get<Label>(form, "labelText").Text;
                    Ui.Click(form, "buttonOk");
                });
                // Fresh settings hold nothing from a previous version, so the import link only
                // reports that and names the current version.
                Ui.Call(formSettings, "LinkLabelSavedSettings_Click", Ui.Get<LinkLabel>(formSettings, "linkLabelImport"), EventArgs.Empty);
                Assert.Equal("No previous version", title);
                Assert.Contains("Current version: " + Application.ProductVersion, text);
            }
        }

        [Fact]
        public void FullScreenClockComesAfterIdleUnlessTheTitleHoldsAnExclusionAndATrayClickClosesIt()
        {
            var settings = Ui.FreshSettings();
            // A delay of zero minutes, so the full-screen clock is due on the idle ticks below.
            settings.fullScreenModeMinute = 0;
            using (var form1 = Ui.StartForm1())
            using (var window = new Form { Text = "Watching YouTube" })
            {
                window.Show();
                // The exclusion check reads the active window's title, so the window is brought to
                // the front and messages are pumped before the title is asserted.
                Form1.SetForegroundWindow(new HandleRef(window, window.Handle));
                Ui.Pump(200);
                Assert.Equal("Watching YouTube", SysTrayClass.GetActiveWindowTitle());
                FormFullScreen shown = null;
                Color backColor = Color.Empty, foreColor = Color.Empty;
                // The callback records the full-screen window's colors and then clicks the tray
                // icon, which the test expects to close and dispose it.
                Ui.WhenShown<FormFullScreen>(form =>
                {
                    shown = form;
                    backColor = form.BackColor;
                    foreColor = form.ForeColor;
                    Ui.Call(form1, "NotifyIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                });
                // Calls the fullScreenMode handler ten times, as repeated timer ticks would.
                void IdleTicks()
                {
                    for (int i = 0; i < 10; i++)
                    {
                        Ui.Call(form1, "fullScreenMode");
                    }
                }
                // "Watching YouTube" holds the default exclusion "youtube" in another case, so no
                // full-screen window may appear.
                IdleTicks();
                Assert.Null(shown);

                // Once the title no longer matches, the same ticks should show the window, using
                // the clock's back color and the label's fore color.
                window.Text = "Plain window";
                Ui.Pump(200);
                IdleTicks();
                Assert.NotNull(shown);
                Assert.True(shown.IsDisposed);
                Assert.Equal(form1.BackColor, backColor);
                Assert.Equal(Ui.Get<Label>(form1, "label1").ForeColor, foreColor);
                // The static flag is expected to be back to false once the window has closed.
                Assert.False(Form1.isFormFullScreen);
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndExitEndsTheClockAndItsTrayIcon()
        {
            Ui.FreshSettings();
            // Not in a using block, because Exit is expected to dispose the form itself.
            var form1 = Ui.StartForm1();
            string about = null;
            Ui.WhenShown<FormAbout>(form =>
            {
                about = Ui.Get<Label>(form, "labelAbout").Text;
                form.Close();
            });
            Ui.Call(form1, "contextMenuStrip1_ItemClicked", null, new ToolStripItemClickedEventArgs(Ui.Get<ToolStripMenuItem>(form1, "aboutMenu")));
            Assert.Contains(Application.ProductVersion, about);
            var trayIconGone = false;
            // A Disposed handler records whether Exit also disposes the tray icon.
            Ui.Get<NotifyIcon>(form1, "notifyIcon").Disposed += (sender, e) => trayIconGone = true;
            Ui.Call(form1, "contextMenuStrip1_ItemClicked", null, new ToolStripItemClickedEventArgs(Ui.Get<ToolStripMenuItem>(form1, "exitMenu")));
            Assert.True(form1.IsDisposed);
            Assert.True(trayIconGone);
        }

        [Fact]
        public void ErrorsAreShownInAMessageWindow()
        {
            string text = null;
            Ui.WhenShown<FormMessage>(form =>
            {
                text = Ui.Get<Label>(form, "labelText").Text;
                Ui.Click(form, "buttonOk");
            });
            // Needs no Form1 or settings: the exception's message is expected to be shown as the
            // window text.
            FormMessage.ExceptionTextOut(new InvalidOperationException("The clock stopped"));
            Assert.Equal("The clock stopped", text);
        }
    }
}
