using System;
using System.Windows.Forms;
namespace largetrayclock
{
    #region class Program
    static class Program
    {
        #region Main()
        /// <summary>The entry point: the clock lives in Form1 and its tray icon.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono builds the window anew, and loads the form a second time, when ShowInTaskbar
            // changes once the window exists, as Form1_Load does: so it is set before.
            var form1 = new Form1
            {
                ShowInTaskbar = false
            };
            // Nor does Mono end the main loop when Form1 closes inside a modal window, as a
            // restart from the settings window does: so the program ends once Form1 is gone
            // and the loop is idle again.
            form1.Disposed += (sender, e) => Application.Idle += (idleSender, idleE) => Environment.Exit(0);
            Application.Run(form1);
        }
        #endregion
    }
    #endregion
}
