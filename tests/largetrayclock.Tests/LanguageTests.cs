/*
 * Drives language switching through the clock's own event handlers, reached by reflection through
 * Ui, and checks the texts in the tray menu and in a newly opened settings window. Each test
 * starts from Ui.FreshSettings, and the tests expect language index 1 for Hungarian and 2 for the
 * custom texts. Two tests write LangClass.customFilePath themselves before
 * LangClass.languageChangedInit reads it. One test adds a name to the static
 * LangClass.ignoredItems and removes it in a finally block, so later tests see the set as it was.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using largetrayclock;
using Xunit;

namespace largetrayclock.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Simulates a click on a Languages submenu item by invoking the handler with the item
        /// looked up by its field name.
        /// </summary>
        static void ChooseLanguage(Form1 form1, string item) =>
            Ui.Call(form1, "languagesMenu_DropDownItemClicked", form1.languagesMenu, new ToolStripItemClickedEventArgs(Ui.Get<ToolStripItem>(form1, item)));

        static string SettingsMenuText(Form1 form1)
        {
            // Raises the context menu's Opening handler before reading the text, as a user opening
            // the menu would, so the check sees the menu as it is shown.
            Ui.Call(form1, "contextMenuStrip1_Opening", null, new CancelEventArgs());
            return Ui.Get<ToolStripMenuItem>(form1, "settingsMenu").Text;
        }

        static string PositionGroupText(Form1 form1)
        {
            // Opens a new settings window for each check and disposes it at the end of the using
            // block, so no window from an earlier language stays open.
            using (var formSettings = new FormSettings(form1))
            {
                formSettings.Show();
                return Ui.Get<GroupBox>(formSettings, "groupBoxPosition").Text;
            }
        }

        [Fact]
        public void HungarianTranslatesTheMenusAndTheSettingsWindowAndIsMarked()
        {
            var settings = Ui.FreshSettings();
            using (var form1 = Ui.StartForm1())
            {
                ChooseLanguage(form1, "hungarianMenu");
                Assert.Equal(1, settings.currentLanguage);
                Assert.Equal("Beállítások", SettingsMenuText(form1));
                Assert.Equal("Pozíció és méret", PositionGroupText(form1));
                // The DropDownOpening handler is expected to mark the current language: only the
                // Hungarian item gets a background image, and its text carries the "[hu]" prefix.
                Ui.Call(form1, "languagesMenu_DropDownOpening", form1.languagesMenu, EventArgs.Empty);
                Assert.NotNull(Ui.Get<ToolStripMenuItem>(form1, "hungarianMenu").BackgroundImage);
                Assert.Null(Ui.Get<ToolStripMenuItem>(form1, "englishMenu").BackgroundImage);
                Assert.Equal("[hu] Magyar", Ui.Get<ToolStripMenuItem>(form1, "hungarianMenu").Text);

                // Switching back checks that both texts return to English, not only that Hungarian
                // was applied once.
                ChooseLanguage(form1, "englishMenu");
                Assert.Equal("Settings", SettingsMenuText(form1));
                Assert.Equal("Position and Size", PositionGroupText(form1));
            }
        }

        [Fact]
        public void TranslateSavesTheEditedTextsThatCustomThenShowsAndCancelKeeps()
        {
            var settings = Ui.FreshSettings();
            // Deletes the custom file so the translate window starts with no custom texts; the
            // grid's second column shows the English text and the third takes the translation.
            File.Delete(LangClass.customFilePath);
            using (var form1 = Ui.StartForm1())
            {
                // Registered before the menu click because FormTranslate is shown modally; the
                // timer in Ui.WhenShown edits the grid and clicks OK while the dialog blocks.
                Ui.WhenShown<FormTranslate>(form =>
                {
                    var grid = Ui.Get<DataGridView>(form, "dataGridViewTexts");
                    var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Settings");
                    Assert.Equal("Settings", row.Cells[1].Value);
                    row.Cells[2].Value = "Setări";
                    Ui.Click(form, "buttonOk");
                });
                ChooseLanguage(form1, "translateMenu");
                // Saving translations does not switch the language: the index stays 0 until the
                // custom item is chosen, which sets it to 2.
                Assert.Equal(0, settings.currentLanguage);
                ChooseLanguage(form1, "customMenu");
                Assert.Equal(2, settings.currentLanguage);
                Assert.Equal("Setări", SettingsMenuText(form1));
                // The group title was not edited, so under the custom language it falls back to
                // the English text.
                Assert.Equal("Position and Size", PositionGroupText(form1));

                Ui.WhenShown<FormTranslate>(form =>
                {
                    // Edits the first row and then cancels; neither the menu text nor the custom
                    // file is expected to pick up the edit.
                    Ui.Get<DataGridView>(form, "dataGridViewTexts").Rows[0].Cells[2].Value = "changed";
                    Ui.Click(form, "buttonCancel");
                });
                ChooseLanguage(form1, "translateMenu");
                Assert.Equal("Setări", SettingsMenuText(form1));
                Assert.DoesNotContain("changed", File.ReadAllText(LangClass.customFilePath));
            }
        }

        [Fact]
        public void TextsFallBackToEnglishThenToTheKey()
        {
            var settings = Ui.FreshSettings();
            Directory.CreateDirectory(Path.GetDirectoryName(LangClass.customFilePath));
            // Exit has a custom text, while About is present with nothing after "=", and the test
            // expects it to be treated as missing.
            File.WriteAllLines(LangClass.customFilePath, new[] { "Exit=Sortie", "About=" });
            settings.currentLanguage = 2;
            LangClass.languageChangedInit();
            Assert.Equal("Sortie", LangClass.getTextFromDict("Exit"));
            Assert.Equal("About", LangClass.getTextFromDict("About"));
            // RefreshColors is not in the file, so the English text is returned, and an unknown
            // key comes back unchanged.
            Assert.Equal("Refresh Colors", LangClass.getTextFromDict("RefreshColors"));
            Assert.Equal("NoSuchKey", LangClass.getTextFromDict("NoSuchKey"));
            // The language is changed without calling languageChangedInit, and the lookups are
            // still expected to return Hungarian.
            settings.currentLanguage = 1;
            Assert.Equal("Kilépés", LangClass.getTextFromDict("Exit"));
            Assert.Equal("NoSuchKey", LangClass.getTextFromDict("NoSuchKey"));
        }

        [Fact]
        public void CustomFileKeepsTheTranslatedTextsAndFillsTheRestInEnglish()
        {
            Ui.FreshSettings();
            Directory.CreateDirectory(Path.GetDirectoryName(LangClass.customFilePath));
            // The value holds a second "=" and spaces, and the test expects the line written back
            // exactly, so only the first "=" separates key from value.
            File.WriteAllLines(LangClass.customFilePath, new[] { "Exit=Sortie = fin" });
            LangClass.languageChangedInit();
            LangClass.saveCustomFile();
            var lines = File.ReadAllLines(LangClass.customFilePath);
            Assert.Contains("Exit=Sortie = fin", lines);
            Assert.Contains("Settings=Settings", lines);
            // One line for each langDict entry: keys missing from the file, such as Settings, are
            // filled with their English text.
            Assert.Equal(LangClass.langDict.Count, lines.Length);
        }

        [Fact]
        public void ApplyLangDictLeavesIgnoredControlsUntouched()
        {
            var settings = Ui.FreshSettings();
            settings.currentLanguage = 1;
            // A bare Form with a nested Panel checks that applyLangDict reaches controls inside
            // containers and matches them by Name.
            var form = new Form();
            var panel = new Panel();
            var translated = new CheckBox { Name = "checkBoxAutostart", Text = "x" };
            var ignored = new CheckBox { Name = "checkBoxFadeEffect", Text = "x" };
            panel.Controls.AddRange(new Control[] { translated, ignored });
            form.Controls.Add(panel);
            LangClass.ignoredItems.Add(ignored.Name);
            try
            {
                LangClass.applyLangDict(form);
            }
            finally
            {
                // ignoredItems is shared static state, so the name is removed even if
                // applyLangDict throws.
                LangClass.ignoredItems.Remove(ignored.Name);
            }
            Assert.Equal("Automatikus indítás", translated.Text);
            Assert.Equal("x", ignored.Text);
        }
    }
}
