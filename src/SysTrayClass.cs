/*
 * Reads desktop geometry through user32 and the screen: the taskbar and notification-area
 * rectangles, the foreground window's bounds and title, and one corner rectangle list, all kept in
 * static fields that other code reads. refreshTrayRectangles has to run before the taskbar colour
 * is read from the screen, because readTaskBarColor samples a pixel inside ShellTrayWndRectangle.
 * The remaining methods change a form's visibility, opacity or z-order, or play a sound.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
namespace largetrayclock
{
    #region class SysTrayClass
    /// <summary>The taskbar, its notification area, the foreground window and the effects of the clock.</summary>
    public static class SysTrayClass
    {
        #region Constants
        /// <summary>
        /// Side in pixels of each hot-corner square.
        /// </summary>
        private const int    hotCornerSize = 10;
        /// <summary>
        /// Opacity added by each fadeInEffect call: starting from 0, ten calls reach 1.
        /// </summary>
        private const double fadeInStep    = 0.1;
        #endregion
        #region Public variables
        /// <summary>
        /// Both stay Rectangle.Empty when the window is not found or its rectangle cannot be read.
        /// </summary>
        public static Rectangle       TrayNotifyWndRectangle;
        public static Rectangle       ShellTrayWndRectangle;
        public static List<Rectangle> hotCornerRectangleList = new List<Rectangle>();
        #endregion
        #region user32
        /// <summary>
        /// Sequential layout with four ints in this order matches the Win32 RECT that GetWindowRect
        /// fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern IntPtr GetShellWindow();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
        #endregion
        #region refreshTrayRectangles()
        public static void refreshTrayRectangles()
        {
            var shellTrayWnd       = FindWindow("Shell_TrayWnd", null);
            // Searched as a child of the taskbar; if the taskbar was not found, the zero parent
            // handle makes FindWindowEx search the desktop's children instead.
            var trayNotifyWnd      = FindWindowEx(shellTrayWnd, IntPtr.Zero, "TrayNotifyWnd", null);
            ShellTrayWndRectangle  = getWindowRectangle(shellTrayWnd);
            TrayNotifyWndRectangle = getWindowRectangle(trayNotifyWnd);
        }
        #endregion
        #region getWindowRectangle()
        private static Rectangle getWindowRectangle(IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero || !GetWindowRect(hWnd, out var rect))
            {
                return Rectangle.Empty;
            }
            // Win32 gives edges and Rectangle wants a size: Left 0 and Right 1920 give Width 1920.
            return Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
        }
        #endregion
        #region buildHotCornerRectangleList()
        /// <summary>A small square in each corner of each screen.</summary>
        public static void buildHotCornerRectangleList()
        {
            hotCornerRectangleList.Clear();
            foreach (var screen in Screen.AllScreens)
            {
                var bounds = screen.Bounds;
                // Right and Bottom lie one past the last pixel, so on a 1920x1080 screen the far
                // squares start at 1910 and 1070 and reach pixels 1919 and 1079.
                hotCornerRectangleList.Add(new Rectangle(bounds.Left, bounds.Top, hotCornerSize, hotCornerSize));
                hotCornerRectangleList.Add(new Rectangle(bounds.Right - hotCornerSize, bounds.Top, hotCornerSize, hotCornerSize));
                hotCornerRectangleList.Add(new Rectangle(bounds.Left, bounds.Bottom - hotCornerSize, hotCornerSize, hotCornerSize));
                hotCornerRectangleList.Add(new Rectangle(bounds.Right - hotCornerSize, bounds.Bottom - hotCornerSize, hotCornerSize, hotCornerSize));
            }
        }
        #endregion
        #region IsFullscreen()
        /// <summary>True when the foreground window, other than the desktop, covers its whole screen.</summary>
        public static bool IsFullscreen()
        {
            var hWnd = GetForegroundWindow();
            // The desktop window covers the screen but is not a full-screen program, so it is
            // excluded.
            if (hWnd == IntPtr.Zero || hWnd == GetShellWindow())
            {
                return false;
            }
            var rectangle = getWindowRectangle(hWnd);
            // True only when the window's rectangle contains the whole screen it mostly lies on. A
            // maximised window that stops at the taskbar is not full screen; a borderless one at
            // or beyond the screen edges is.
            return rectangle.Contains(Screen.FromRectangle(rectangle).Bounds);
        }
        #endregion
        #region GetActiveWindowTitle()
        public static string GetActiveWindowTitle()
        {
            var text = new StringBuilder(256);
            // Titles longer than 255 characters are cut. No foreground window, or an empty title,
            // gives null rather than an empty string.
            return GetWindowText(GetForegroundWindow(), text, text.Capacity) > 0 ? text.ToString() : null;
        }
        #endregion
        #region fadeInEffect()
        /// <summary>Shows the form, and at each call raises its opacity by a step while fade-in is on.</summary>
        public static void fadeInEffect(Form form)
        {
            if (!form.Visible)
            {
                form.Show();
            }
            if (form.Opacity < 1)
            {
                // With fade-in off the form jumps straight to opaque; Math.Min keeps repeated
                // steps from passing 1.
                form.Opacity = Properties.Settings.Default.fadeInEffect ? Math.Min(1, form.Opacity + fadeInStep) : 1;
            }
        }
        #endregion
        #region KeepOnTop()
        public static void KeepOnTop(Form form)
        {
            form.TopMost = true;
        }
        #endregion
        #region getTaskBarColorStruct()
        /// <summary>The given colour, or with null the colour of the taskbar read from the screen.</summary>
        public static TaskBarColorStruct getTaskBarColorStruct(Color? color)
        {
            var originalColor = color ?? readTaskBarColor();
            var a255Color     = Color.FromArgb(255, originalColor);
            return new TaskBarColorStruct
            {
                OriginalColor = originalColor,
                A255Color     = a255Color,
                IsDark        = a255Color.R * 299 + a255Color.G * 587 + a255Color.B * 114 < 128000
            };
        }
        #endregion
        #region readTaskBarColor()
        /// <summary>A pixel of the taskbar at its far end from the notification area.</summary>
        private static Color readTaskBarColor()
        {
            using (var bitmap = new Bitmap(1, 1))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    // Copies one screen pixel, one to the right and two down from the taskbar
                    // rectangle's top-left corner, into the 1x1 bitmap.
                    graphics.CopyFromScreen(ShellTrayWndRectangle.Left + 1, ShellTrayWndRectangle.Top + 2, 0, 0, bitmap.Size);
                }
                // GetPixel returns a Color value, so the result stays valid after the bitmap is
                // disposed.
                return bitmap.GetPixel(0, 0);
            }
        }
        #endregion
        #region tick()
        public static void tick()
        {
            SystemSounds.Beep.Play();
        }
        #endregion
    }
    #endregion
}
