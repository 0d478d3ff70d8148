using System.Reflection;

// The monitor's version: the tray text shows it and WebServiceCaller.CheckVersion compares it with the server's.
[assembly: AssemblyTitle("ESSaverMonitor")]
[assembly: AssemblyProduct("ESSaver")]
[assembly: AssemblyVersion("1.0.0.0")]
