using System.Windows.Forms;
using Microsoft.Win32;

namespace ESSaverMonitor
{
    /// <summary>
    /// Registers the monitor under the machine-wide Run key, as value "ESSaverMonitor" (the key and
    /// value that the management application's configuration sets and clears).
    /// </summary>
    public class Autostart
    {
        private const string RUN_LOCATION = @"Software\Microsoft\Windows\CurrentVersion\Run";

        public void SetAutoStart()
        {
            using (RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(RUN_LOCATION))
            {
                registryKey?.SetValue("ESSaverMonitor", Application.ExecutablePath);
            }
        }
    }
}
