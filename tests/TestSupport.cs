using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>What several test classes do to reach the programs' windows.</summary>
    internal static class TestSupport
    {
        /// <summary>The control of that name anywhere inside parent.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Starts a copy of a system program under another name, so that it is found by that name.</summary>
        public static Process StartAs(string name, string program, string arguments)
        {
            string copy = Path.Combine(Path.GetTempPath(), name);
            File.Copy(program, copy, true);
            return Process.Start(new ProcessStartInfo(copy, arguments) { UseShellExecute = false });
        }

        /// <summary>Runs xdotool on the test display and returns what it printed.</summary>
        public static string Xdotool(string arguments)
        {
            var info = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }
    }
}
