using System;
using System.Runtime.InteropServices;

namespace brileDex.client.DataRecovery
{
    /// <summary>
    /// Windows shell bindings.
    /// </summary>
    public static class APIWin32
    {
        [DllImport("shell32.dll", CharSet = CharSet.Ansi)]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);
    }

    /// <summary>
    /// A picture to export: its name and the file it is read from.
    /// </summary>
    public class PicGroupItem
    {
        public string ImageName;
        public string FilePath;
    }

    public static class ControlExtensions
    {
        /// <summary>
        /// Turns double buffering of the control on or off.
        /// </summary>
        public static void SetDoubleBuffered(this System.Windows.Forms.Control control, bool value)
        {
            typeof(System.Windows.Forms.Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(control, value, null);
        }
    }
}
