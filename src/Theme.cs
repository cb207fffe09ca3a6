/*
 * Applies the light or dark palette and a fixed font size to forms and context menus. The
 * darkTheme setting is read at each call, so a change to the setting shows only once these methods
 * run again.
 */
using System.Drawing;
using System.Windows.Forms;
namespace largetrayclock
{
    #region class Theme
    /// <summary>Light or dark windows and menus, as the darkTheme setting says.</summary>
    public static class Theme
    {
        #region Constants
        /// <summary>
        /// Point size shared by forms and menus; only the size changes, and each font keeps its
        /// family.
        /// </summary>
        private const float fontSize      = 10F;
        private static readonly Color darkBackColor = Color.FromArgb(32, 32, 32);
        #endregion
        #region setFontSize()
        public static void setFontSize(Form form)
        {
            form.Font = new Font(form.Font.FontFamily, fontSize);
        }
        #endregion
        #region getFont()
        /// <summary>
        /// Returns a new Font on each call, which the caller then owns.
        /// </summary>
        public static Font getFont(ContextMenuStrip contextMenuStrip)
        {
            return new Font(contextMenuStrip.Font.FontFamily, fontSize);
        }
        #endregion
        #region setMenuTheme()
        public static void setMenuTheme(ContextMenuStrip contextMenuStrip)
        {
            setItemsTheme(contextMenuStrip, contextMenuStrip.Items);
        }
        #endregion
        #region setItemsTheme()
        private static void setItemsTheme(ToolStrip toolStrip, ToolStripItemCollection items)
        {
            var dark            = Properties.Settings.Default.darkTheme;
            // Light mode uses system colours, so it follows the desktop's own palette.
            toolStrip.BackColor = dark ? darkBackColor : SystemColors.Menu;
            toolStrip.ForeColor = dark ? Color.White : SystemColors.MenuText;
            foreach (ToolStripItem item in items)
            {
                item.BackColor = toolStrip.BackColor;
                item.ForeColor = toolStrip.ForeColor;
                if (item is ToolStripMenuItem menuItem && menuItem.HasDropDownItems)
                {
                    // Submenus get the same palette recursively, so drop-downs nested at any depth
                    // match the top strip.
                    setItemsTheme(menuItem.DropDown, menuItem.DropDownItems);
                }
            }
        }
        #endregion
        #region setForm()
        public static void setForm(Form form)
        {
            var dark       = Properties.Settings.Default.darkTheme;
            form.BackColor = dark ? darkBackColor : SystemColors.Control;
            form.ForeColor = dark ? Color.White : SystemColors.ControlText;
        }
        #endregion
    }
    #endregion
}
