using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using largetrayclock;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace largetrayclock.Tests
{
    /// <summary>Reaches the forms' own members and drives their modal windows, as a user would.</summary>
    static class Ui
    {
        const BindingFlags any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string name) =>
            (T)(owner.GetType().GetField(name, any)?.GetValue(owner) ?? owner.GetType().GetProperty(name, any).GetValue(owner));

        public static object Call(object owner, string name, params object[] arguments) =>
            owner.GetType().GetMethod(name, any).Invoke(owner, arguments);

        /// <summary>Fresh settings that have passed the terms gate.</summary>
        public static Properties.Settings FreshSettings()
        {
            var settings = Properties.Settings.Default;
            settings.Reset();
            settings.accept = true;
            settings.Save();
            return settings;
        }

        /// <summary>Form1 as Program starts it: created, then shown, until its timer has run.</summary>
        public static Form1 StartForm1()
        {
            var form1 = new Form1 { ShowInTaskbar = false };
            form1.Show();
            Pump(300);
            return form1;
        }

        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (DateTime.Now < end);
        }

        /// <summary>Once a window of type T opens (a modal one included), acts on it.</summary>
        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    action(form);
                }
            };
            timer.Start();
        }

        /// <summary>Runs a tool, such as xdotool for real input, to its end.</summary>
        public static void Run(string fileName, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }

        public static void Click(object form, string buttonName) => Get<Button>(form, buttonName).PerformClick();
    }
}
