/*
 * Serves every user-visible text of the program in the language numbered by the currentLanguage
 * setting. getTextFromDict looks a key up in the built-in two-language table or in the custom
 * dictionary, and applyLangDict walks a form's control tree, setting each matching control's text
 * through it. languageChangedInit fills the custom dictionary from a key=text file, and
 * saveCustomFile writes it back with a line for every built-in key, so a fresh file lists each key
 * with its English text. customDict starts empty, so the custom language gives only English until
 * languageChangedInit has run.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
namespace largetrayclock
{
    #region class LangClass
    /// <summary>
    /// The texts of the menus and windows in English (0), Hungarian (1) or the custom language (2),
    /// as the currentLanguage setting says. A key is either a word that the code asks for, or the
    /// name of a control whose text applyLangDict sets. The custom language is a plain text file,
    /// one "key=text" a line, in the user's data folder.
    /// </summary>
    public static class LangClass
    {
        #region Variables
        /// <summary>
        /// Names of controls that applyLangDict leaves untouched even when langDict has a text for
        /// them; names are matched exactly and case-sensitively.
        /// </summary>
        public static List<string> ignoredItems = new List<string>();
        /// <summary>
        /// Custom texts by key. languageChangedInit replaces the whole object, so a reference taken
        /// earlier keeps the old contents.
        /// </summary>
        internal static Dictionary<string, string> customDict = new Dictionary<string, string>();
        /// <summary>
        /// The per-user roaming application data folder, then a folder named after the product,
        /// then the file; saveCustomFile creates the folder when it is missing.
        /// </summary>
        internal static readonly string customFilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), Application.ProductName, "customLanguage.txt");
        #endregion
        #region langDict: English and Hungarian texts
        /// <summary>
        /// Index 0 is English and 1 is Hungarian, matching currentLanguage values 0 and 1; every
        /// entry has both, so texts[1] never runs out of range. applyLangDict tries every key
        /// against control names, and the set of keys also decides which lines saveCustomFile
        /// writes.
        /// </summary>
        internal static readonly Dictionary<string, string[]> langDict = new Dictionary<string, string[]>
        {
            { "Settings",               new[] { "Settings", "Beállítások" } },
            { "Languages",              new[] { "Languages", "Nyelvek" } },
            { "About",                  new[] { "About", "Névjegy" } },
            { "Exit",                   new[] { "Exit", "Kilépés" } },
            { "Mode",                   new[] { "Mode", "Mód" } },
            { "Theme",                  new[] { "Theme", "Téma" } },
            { "RefreshColors",          new[] { "Refresh Colors", "Színek frissítése" } },
            { "SystemTray",             new[] { "System Tray", "Értesítési terület" } },
            { "FullScreen",             new[] { "Full Screen", "Teljes képernyő" } },
            { "EnableBoth",             new[] { "Enable Both", "Mindkettő be" } },
            { "DisableBoth",            new[] { "Disable Both", "Mindkettő ki" } },
            { "Light",                  new[] { "Light", "Világos" } },
            { "Dark",                   new[] { "Dark", "Sötét" } },
            { "Auto",                   new[] { "Auto", "Automatikus" } },
            { "English",                new[] { "English", "Angol" } },
            { "Hungarian",              new[] { "Hungarian", "Magyar" } },
            { "CustomLanguage",         new[] { "Custom", "Egyéni" } },
            { "Translate",              new[] { "Translate", "Fordítás" } },
            { "Second",                 new[] { "Second", "Másodperc" } },
            { "Minute",                 new[] { "Minute", "Perc" } },
            { "Mouse",                  new[] { "Mouse", "Egér" } },
            { "Others",                 new[] { "Others", "Egyebek" } },
            { "Reset",                  new[] { "Reset settings", "Beállítások visszaállítása" } },
            { "Import",                 new[] { "Import from previous version", "Importálás az előző verzióból" } },
            { "Exclusions",             new[] { "Exclusions", "Kivételek" } },
            { "NoPrevious",             new[] { "No previous version", "Nincs előző verzió" } },
            { "CurrentVersion",         new[] { "Current version", "Jelenlegi verzió" } },
            { "RestartApp",             new[] { "Restart the program", "A program újraindítása" } },
            { "Areyousure",             new[] { "Are you sure?", "Biztos vagy benne?" } },
            { "Default",                new[] { "Default", "Alapértelmezett" } },
            { "Font",                   new[] { "Font", "Betűtípus" } },
            { "Size",                   new[] { "Size", "Méret" } },
            { "groupBoxPosition",       new[] { "Position and Size", "Pozíció és méret" } },
            { "radioButtonFullSize",    new[] { "Full Size", "Teljes méret" } },
            { "radioButtonReducedSize", new[] { "Reduced Size", "Csökkentett méret" } },
            { "groupBoxTimeType",       new[] { "Time Type", "Időformátum" } },
            { "groupBoxHideType",       new[] { "Hide Type", "Elrejtés helye" } },
            { "radioButtonTaskbar",     new[] { "Taskbar", "Tálca" } },
            { "radioButtonSystemTray",  new[] { "Notification Area", "Értesítési terület" } },
            { "groupBoxHideDuration",   new[] { "Hiding Duration", "Elrejtés időtartama" } },
            { "checkBoxOnlyIdle",       new[] { "Only When Idle", "Csak tétlenség esetén" } },
            { "groupBoxFullScreenMode", new[] { "Full Screen Mode", "Teljes képernyős mód" } },
            { "checkBoxAutoColor",      new[] { "Auto Color", "Automatikus szín" } },
            { "checkBoxAutostart",      new[] { "Autostart", "Automatikus indítás" } },
            { "checkBoxFadeEffect",     new[] { "Fade-in Effect", "Beúszó effektus" } },
            { "checkBoxHotCorners",     new[] { "Hot Corners", "Aktív sarkok" } },
            { "textBoxTerms",           new[] { "This program is free to use and comes without any warranty: its author is not liable for any damage or loss that its use may cause. Accept these terms to use the program.",
                                                "A program szabadon használható, és semmilyen garanciát nem nyújt: szerzője nem felel a használatából eredő károkért és veszteségekért. A program használatához fogadd el ezeket a feltételeket." } },
            { "buttonAccept",           new[] { "Accept", "Elfogadom" } },
            { "buttonDecline",          new[] { "Decline", "Elutasítom" } },
            { "buttonOk",               new[] { "OK", "OK" } },
            { "buttonCancel",           new[] { "Cancel", "Mégse" } },
            { "buttonYes",              new[] { "Yes", "Igen" } },
            { "buttonNo",               new[] { "No", "Nem" } },
            { "labelExclusions",        new[] { "Words of window titles that stop the full-screen clock, one a line:",
                                                "Ablakcímek szavai, amelyeknél nem jelenik meg a teljes képernyős óra, soronként egy:" } },
        };
        #endregion
        #region langMenuInit()
        /// <summary>Tags the English, Hungarian and Custom items, the first three of the menu, with their numbers.</summary>
        public static void langMenuInit(ToolStripMenuItem languagesMenu)
        {
            // Each index equals the currentLanguage number that getTextFromDict tests for that
            // language: 0 English, 1 Hungarian, 2 custom. A menu with fewer than three drop-down
            // items throws ArgumentOutOfRangeException.
            for (int i = 0; i < 3; i++)
            {
                languagesMenu.DropDownItems[i].Tag = i;
            }
        }
        #endregion
        #region languageChangedInit()
        /// <summary>Reads the custom language file anew.</summary>
        public static void languageChangedInit()
        {
            // Starting from an empty dictionary means a deleted file, or one without valid lines,
            // leaves every custom lookup to fall back to English.
            customDict = new Dictionary<string, string>();
            if (!File.Exists(customFilePath))
            {
                return;
            }
            // Only the first '=' splits a line: "Exit=A=B" gives key "Exit" and text "A=B". Lines
            // without '=' or beginning with it are skipped, the key keeps any spaces around it,
            // and a repeated key keeps its last text.
            foreach (var line in File.ReadAllLines(customFilePath, Encoding.UTF8))
            {
                var index = line.IndexOf('=');
                if (index > 0)
                {
                    customDict[line.Substring(0, index)] = line.Substring(index + 1);
                }
            }
        }
        #endregion
        #region saveCustomFile()
        /// <summary>Writes every text of the custom language, the English one where none is translated yet.</summary>
        public static void saveCustomFile()
        {
            var lines = new List<string>();
            foreach (var pair in langDict)
            {
                // A key with a custom text keeps it, even an empty one; any other key gets
                // English, so a missing custom "Exit" writes "Exit=Exit". Custom keys absent from
                // langDict are not written.
                lines.Add(pair.Key + "=" + (customDict.TryGetValue(pair.Key, out var text) ? text : pair.Value[0]));
            }
            // CreateDirectory does nothing when the folder already exists; without it,
            // WriteAllLines fails on the first save.
            Directory.CreateDirectory(Path.GetDirectoryName(customFilePath));
            File.WriteAllLines(customFilePath, lines, Encoding.UTF8);
        }
        #endregion
        #region currentLanguageOut()
        public static void currentLanguageOut(Form1 form1)
        {
            // Passes the form on to the general overload; nothing else is done with form1 here.
            applyLangDict(form1);
        }
        #endregion
        #region applyLangDict()
        /// <summary>Sets the text of each control of the form that has one in the dictionary and is not ignored.</summary>
        public static void applyLangDict(Form form)
        {
            applyLangDict(form.Controls);
        }

        /// <summary>
        /// Goes depth-first over the whole control tree, so a radio button inside a group box is
        /// reached through the group box's Controls.
        /// </summary>
        private static void applyLangDict(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                // Only langDict keys are matched: a key that is present only in the custom file
                // never sets a control's text.
                if (langDict.ContainsKey(control.Name) && !ignoredItems.Contains(control.Name))
                {
                    control.Text = getTextFromDict(control.Name);
                }
                // Recurses for every control, matched or not, since a container without a text of
                // its own can still hold controls that have one.
                applyLangDict(control.Controls);
            }
        }
        #endregion
        #region getTextFromDict()
        /// <summary>The text in the current language, else the English one, else the key itself.</summary>
        public static string getTextFromDict(string key)
        {
            // A currentLanguage value other than 1 or 2, such as 0, skips both branches and leaves
            // text null, so the English text is used.
            var language = Properties.Settings.Default.currentLanguage;
            string text  = null;
            langDict.TryGetValue(key, out var texts);
            // A missing or empty custom text falls through to English below; for example, "Exit="
            // gives "Exit".
            if (language == 2)
            {
                customDict.TryGetValue(key, out text);
            }
            else if (language == 1)
            {
                text = texts?[1];
            }
            if (string.IsNullOrEmpty(text))
            {
                text = texts?[0];
            }
            // An unknown key comes back unchanged: "Foo" gives "Foo", so a missing entry shows its
            // key rather than an empty text.
            return string.IsNullOrEmpty(text) ? key : text;
        }
        #endregion
    }
    #endregion
}
