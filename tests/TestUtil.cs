/*
 * Creates unique temporary folders, and uses reflection to reach non-public members so tests can
 * drive controls as if Windows Forms delivered the input. Mouse sends a left-button single click
 * to a protected handler at client coordinates, and Field and Call read a field or run a method by
 * name on the owner's runtime type.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DataRecovery.Tests
{
    /// <summary>
    /// Helpers: a fresh temporary folder, and mouse events and private members reached as the
    /// controls themselves receive them.
    /// </summary>
    internal static class TestUtil
    {
        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call names a new folder.
            string dir = Path.Combine(Path.GetTempPath(), "drtest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static void Mouse(Control control, string onEvent, int x, int y)
        {
            // The handler is looked up on Control, but invoking it still dispatches to the
            // control's own override.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // If the name is overloaded on the type, GetMethod throws AmbiguousMatchException;
            // args must match the parameters.
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }
    }
}
