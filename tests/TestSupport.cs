using System.Diagnostics;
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
