/*
 * Keeps a value in the current user's Run key, named after the product name, whose data is the
 * quoted executable path, Form1.space and Form1.autostartText. getAutostartInit reports whether
 * that value exists, and setAutostartRegistry writes or removes it.
 */
using Microsoft.Win32;
using System.Windows.Forms;
namespace largetrayclock
{
    #region class ClassAutostart
    /// <summary>The program's entry in the user's Run key, which starts it at logon.</summary>
    public static class ClassAutostart
    {
        #region Constants
        private const string runKeyName = @"Software\Microsoft\Windows\CurrentVersion\Run";
        #endregion
        #region getAutostartInit()
        public static bool getAutostartInit()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(runKeyName))
            {
                // OpenSubKey returns null when the key is absent, so a missing key reads as not
                // enabled instead of throwing.
                return key?.GetValue(Application.ProductName) != null;
            }
        }
        #endregion
        #region setAutostartRegistry()
        public static void setAutostartRegistry(bool enable)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(runKeyName))
            {
                if (enable)
                {
                    key.SetValue(Application.ProductName, "\"" + Application.ExecutablePath + "\"" + Form1.space + Form1.autostartText);
                }
                else
                {
                    // The false argument makes removing a value that is not there a no-op, not an
                    // error.
                    key.DeleteValue(Application.ProductName, false);
                }
            }
        }
        #endregion
    }
    #endregion
}
