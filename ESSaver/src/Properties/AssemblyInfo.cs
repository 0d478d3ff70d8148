using System.Reflection;

// The management application's version: the configuration's caption shows it.
[assembly: AssemblyTitle("ESSaver")]
[assembly: AssemblyProduct("ESSaver")]
[assembly: AssemblyVersion("1.0.0.0")]
