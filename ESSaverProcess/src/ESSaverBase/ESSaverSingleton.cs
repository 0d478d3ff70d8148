/*
 * Keeps the INI settings in memory as one case-insensitive map from "SECTION\nkey" to text, plus a
 * second map of pending edits, both guarded by one static lock. Typed getters parse that text with
 * the invariant culture and fall back to a default when the key is missing or cannot be parsed.
 * Setters only touch the two maps until a save. Saving rewrites the file line by line, replacing
 * or inserting only the affected keys, so comments, order and unknown keys survive. Small helpers
 * format dates for the database, probe a folder for write access and check an upload interval.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ESSaverBase
{
	/// <summary>
	/// The settings of both programs, kept in ESSaver.ini in the program folder. Properties read the values
	/// loaded by ReloadIniValues; a property that is set is written by the next SetIniValues or ReloadIniValues,
	/// so a save writes only what this program changed. IniReadValue and IniWriteValue go to the file at once.
	/// </summary>
	public class ESSaverSingleton
	{
		public enum ChassisTypes
		{
			Desktop,
			Portable,
		}

		/// <summary>What locking Windows (Windows key + L) does.</summary>
		public enum WindowsL
		{
			Disabled,
			Archived,
			Hibernate,
			TurnOffMonitor,
		}

		/// <summary>
		/// One lock covers instance creation, both maps and every file access. Monitor locks are
		/// reentrant, which ReloadIniValues relies on when it calls SetIniValues while holding the
		/// lock, and so does the constructor when it runs under the Instance lock.
		/// </summary>
		private static readonly object IniLock = new object();
		private static ESSaverSingleton instance;
		private readonly string iniFile;
		/// <summary>
		/// Replaced as a whole by each reload; Set and IniWriteValue update it in place, so getters
		/// see new values before they are saved.
		/// </summary>
		private Dictionary<string, string> values;
		/// <summary>
		/// Holds only what Set stored since the last save; a later Set of the same key overwrites
		/// the pending text, so only the last value reaches the file.
		/// </summary>
		private readonly Dictionary<string, string> changed = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		private ESSaverSingleton()
		{
			iniFile = Path.Combine(GetESSaverDirectory(), "ESSaver.ini");
			ReloadIniValues();
		}

		public static ESSaverSingleton Instance
		{
			get
			{
				lock (IniLock)
				{
					// Created on first access; the constructor reads the file at that moment, and
					// a missing file simply yields every default.
					return instance ?? (instance = new ESSaverSingleton());
				}
			}
		}

		#region CONFIGURATION, MODUS
		public string UserName { get => Text("CONFIGURATION", "UserName", ""); set => Set("CONFIGURATION", "UserName", value); }
		public string Organisation { get => Text("CONFIGURATION", "Organisation", ""); set => Set("CONFIGURATION", "Organisation", value); }
		public string ESSaverSerialNumber { get => Text("CONFIGURATION", "ESSaverSerialNumber", ""); set => Set("CONFIGURATION", "ESSaverSerialNumber", value); }
		public string Key { get => Text("CONFIGURATION", "Key", ""); set => Set("CONFIGURATION", "Key", value); }
		public string AuthorizationLevel { get => Text("CONFIGURATION", "AuthorizationLevel", "USER"); set => Set("CONFIGURATION", "AuthorizationLevel", value); }
		public bool TestMode { get => Flag("CONFIGURATION", "TestMode", false); set => Set("CONFIGURATION", "TestMode", value ? "1" : "0"); }
		public bool AutoStart { get => Flag("CONFIGURATION", "AutostartMonitor", true); set => Set("CONFIGURATION", "AutostartMonitor", value ? "1" : "0"); }
		public bool AutoStartESSaver { get => Flag("CONFIGURATION", "AutostartESSaver", true); set => Set("CONFIGURATION", "AutostartESSaver", value ? "1" : "0"); }
		public bool CheckUpdates { get => Flag("CONFIGURATION", "CheckUpdates", true); set => Set("CONFIGURATION", "CheckUpdates", value ? "1" : "0"); }
		public bool ShowUSBMessages { get => Flag("CONFIGURATION", "ShowUSBMessages", true); set => Set("CONFIGURATION", "ShowUSBMessages", value ? "1" : "0"); }
		/// <summary>Timer intervals in milliseconds.</summary>
		public int RefreshProcesses { get => Number("CONFIGURATION", "RefreshProcesses", 5000); set => Set("CONFIGURATION", "RefreshProcesses", value); }
		public int RefreshHardware { get => Number("CONFIGURATION", "RefreshHardware", 1000); set => Set("CONFIGURATION", "RefreshHardware", value); }
		public int RefreshEnergyScheme { get => Number("CONFIGURATION", "RefreshEnergyScheme", 1000); set => Set("CONFIGURATION", "RefreshEnergyScheme", value); }
		public int RefreshUserProces { get => Number("CONFIGURATION", "RefreshUserProces", 1000); set => Set("CONFIGURATION", "RefreshUserProces", value); }
		public string Modus { get => Text("MODUS", "Modus", "Standard"); set => Set("MODUS", "Modus", value); }
		#endregion

		#region FILELOCATIONS (relative paths count from the program folder)
		public string DatabaseLocation { get => FullPath("DatabaseLocation", "essaver.sqlite"); set => Set("FILELOCATIONS", "DatabaseLocation", value); }
		public string ControlCenterApplication { get => FullPath("ControlCenterApplication", "ESSaver.exe"); set => Set("FILELOCATIONS", "ControlCenterApplication", value); }
		public string ESSaverApplication { get => FullPath("ESSaverApplication", "ESSaver.exe"); set => Set("FILELOCATIONS", "ESSaverApplication", value); }
		public string ProcessUsagesXMLFile { get => Text("FILELOCATIONS", "ProcessUsagesXMLFile", ""); set => Set("FILELOCATIONS", "ProcessUsagesXMLFile", value); }
		public string UsagesXMLFile { get => Text("FILELOCATIONS", "UsagesXMLFile", ""); set => Set("FILELOCATIONS", "UsagesXMLFile", value); }
		public string USBXMLFile { get => Text("FILELOCATIONS", "USBXMLFile", ""); set => Set("FILELOCATIONS", "USBXMLFile", value); }
		public string OccurranceXMLFile { get => Text("FILELOCATIONS", "OccuranceXMLFile", ""); set => Set("FILELOCATIONS", "OccuranceXMLFile", value); }
		#endregion

		#region CHARACTERIZATION
		public string ComputerTypeDescription { get => Text("CHARACTERIZATION", "COMPUTERTYPEDESCRIPTION", "Desktop"); set => Set("CHARACTERIZATION", "COMPUTERTYPEDESCRIPTION", value); }
		/// <summary>
		/// Only the exact, case-sensitive text "Laptop / Mobile" counts as Portable; any other
		/// description, including the default, gives Desktop.
		/// </summary>
		public ChassisTypes Chassistype => ComputerTypeDescription == "Laptop / Mobile" ? ChassisTypes.Portable : ChassisTypes.Desktop;
		public string CPUType { get => Text("CHARACTERIZATION", "CPUTYPE", ""); set => Set("CHARACTERIZATION", "CPUTYPE", value); }
		public double CPUBenchMark { get => Real("CHARACTERIZATION", "CPUBENCHMARK", 0); set => Set("CHARACTERIZATION", "CPUBENCHMARK", value); }
		public string MemoryType { get => Text("CHARACTERIZATION", "MEMORYTYPE", ""); set => Set("CHARACTERIZATION", "MEMORYTYPE", value); }
		public string VideoType { get => Text("CHARACTERIZATION", "VIDEOTYPE", ""); set => Set("CHARACTERIZATION", "VIDEOTYPE", value); }
		/// <summary>Watts of the memory.</summary>
		public double PowerMemory { get => Real("CHARACTERIZATION", "POWERMEMORY", 0); set => Set("CHARACTERIZATION", "POWERMEMORY", value); }
		/// <summary>Base watts of the computer, without monitor.</summary>
		public double PowerPC { get => Real("CHARACTERIZATION", "POWERPC", 60); set => Set("CHARACTERIZATION", "POWERPC", value); }
		/// <summary>Watts of the monitor.</summary>
		public int PowerPCMonitor { get => Number("CHARACTERIZATION", "POWERPCMONITOR", 30); set => Set("CHARACTERIZATION", "POWERPCMONITOR", value); }
		/// <summary>Grams of CO2 per kWh.</summary>
		public double CarbonPerKwh { get => Real("CHARACTERIZATION", "CARBONPERKWH", 500); set => Set("CHARACTERIZATION", "CARBONPERKWH", value); }
		/// <summary>Euro cents per kWh.</summary>
		public double EuroPerKwh { get => Real("CHARACTERIZATION", "EUROPERKWH", 25); set => Set("CHARACTERIZATION", "EUROPERKWH", value); }
		/// <summary>kWh that a save level of 100 % saves.</summary>
		public double SavingsPotential { get => Real("CHARACTERIZATION", "SAVINGSPOTENTIAL", 200); set => Set("CHARACTERIZATION", "SAVINGSPOTENTIAL", value); }
		#endregion

		#region SCHEME (times in minutes)
		public string Upload { get => Text("SCHEME", "Upload", "Never"); set => Set("SCHEME", "Upload", value); }
		public int PowerDownDisplayTime { get => Number("SCHEME", "PowerDownDisplayTime", 10); set => Set("SCHEME", "PowerDownDisplayTime", value); }
		public int DimDisplayTime { get => Number("SCHEME", "DimDisplayTime", 5); set => Set("SCHEME", "DimDisplayTime", value); }
		public int PowerDownHDTime { get => Number("SCHEME", "PowerDownHDTime", 20); set => Set("SCHEME", "PowerDownHDTime", value); }
		public int PowerDownUSBTime { get => Number("SCHEME", "PowerDownUSBTime", 10); set => Set("SCHEME", "PowerDownUSBTime", value); }
		public int PowerDownComputerTime { get => Number("SCHEME", "PowerDownComputerTime", 60); set => Set("SCHEME", "PowerDownComputerTime", value); }
		#endregion

		#region SAVEVALUES, POWERSAVERSETTINGS
		public int SaveValuesAmount { get => Number("SAVEVALUES", "Amount", 50); set => Set("SAVEVALUES", "Amount", value); }
		public int MinSaveValue { get => Number("SAVEVALUES", "Min", 0); set => Set("SAVEVALUES", "Min", value); }
		public int MaxSaveValue { get => Number("SAVEVALUES", "Max", 100); set => Set("SAVEVALUES", "Max", value); }
		public int Threshold { get => Number("POWERSAVERSETTINGS", "THRESHOLD", 10); set => Set("POWERSAVERSETTINGS", "THRESHOLD", value); }
		public int BrightnessBattery { get => Number("POWERSAVERSETTINGS", "BRIGHTNESSBATTERY", 50); set => Set("POWERSAVERSETTINGS", "BRIGHTNESSBATTERY", value); }
		/// <summary>"Hibernate" or "Suspend".</summary>
		public string SuspendState { get => Text("POWERSAVERSETTINGS", "SUSPENDSTATE", "Suspend"); set => Set("POWERSAVERSETTINGS", "SUSPENDSTATE", value); }
		public WindowsL WindowsKeyL
		{
			// Parsing ignores case, so "hibernate" works; a missing or unknown name gives
			// Disabled. Enum.TryParse also accepts a number, e.g. "3" gives TurnOffMonitor.
			get => Enum.TryParse(Text("POWERSAVERSETTINGS", "WINDOWSKEYL", ""), true, out WindowsL w) ? w : WindowsL.Disabled;
			set => Set("POWERSAVERSETTINGS", "WINDOWSKEYL", value.ToString());
		}
		public bool DisableWifi { get => Flag("POWERSAVERSETTINGS", "DISABLEWIFI", false); set => Set("POWERSAVERSETTINGS", "DISABLEWIFI", value ? "1" : "0"); }
		public bool DisableBluetooth { get => Flag("POWERSAVERSETTINGS", "DISABLEBLUETOOTH", false); set => Set("POWERSAVERSETTINGS", "DISABLEBLUETOOTH", value ? "1" : "0"); }
		public bool DisableRouter { get => Flag("POWERSAVERSETTINGS", "DISABLEROUTER", false); set => Set("POWERSAVERSETTINGS", "DISABLEROUTER", value ? "1" : "0"); }
		public bool DisableWebcam { get => Flag("POWERSAVERSETTINGS", "DISABLEWEBCAM", false); set => Set("POWERSAVERSETTINGS", "DISABLEWEBCAM", value ? "1" : "0"); }
		public bool DisableAudioIntern { get => Flag("POWERSAVERSETTINGS", "DISABLEAUDIOINTERN", false); set => Set("POWERSAVERSETTINGS", "DISABLEAUDIOINTERN", value ? "1" : "0"); }
		public bool DisableAudioExtern { get => Flag("POWERSAVERSETTINGS", "DISABLEAUDIOEXTERN", false); set => Set("POWERSAVERSETTINGS", "DISABLEAUDIOEXTERN", value ? "1" : "0"); }
		#endregion

		/// <summary>The program folder, which holds ESSaver.ini.</summary>
		public string GetESSaverDirectory()
		{
			return Application.StartupPath;
		}

		/// <summary>Writes the properties set since the last save.</summary>
		public void SetIniValues()
		{
			lock (IniLock)
			{
				// With nothing pending the file is not touched at all.
				if (changed.Count == 0) return;
				// ToList takes a snapshot to write; changed is cleared only after WriteIni
				// returns, so if writing throws, the edits stay pending and the next save tries
				// them again.
				WriteIni(changed.ToList());
				changed.Clear();
			}
		}

		/// <summary>Saves what was set, then loads every value from the file again.</summary>
		public void ReloadIniValues()
		{
			lock (IniLock)
			{
				// Pending edits are written first because values is about to be replaced by the
				// file's content and they would otherwise be lost; the reload also picks up keys
				// the other program wrote in the meantime.
				SetIniValues();
				values = ReadIni();
			}
		}

		/// <summary>The value in the file, or "" when the key is missing.</summary>
		public string IniReadValue(string section, string key)
		{
			return IniReadValue(section, key, "", false);
		}

		/// <summary>The value in the file, or defaultValue when the key is missing; writeDefault then stores it.</summary>
		public string IniReadValue(string section, string key, string defaultValue, bool writeDefault)
		{
			lock (IniLock)
			{
				// Reads the file itself rather than the cache, so it sees changes made by the
				// other program; a value found here is not copied into the cache.
				if (ReadIni().TryGetValue(section + "\n" + key, out string value)) return value;
				// With writeDefault the missing key goes to both the file and the cache, so the
				// next read finds it.
				if (writeDefault) IniWriteValue(section, key, defaultValue);
				return defaultValue;
			}
		}

		public void IniWriteValue(string section, string key, string value)
		{
			lock (IniLock)
			{
				string name = section + "\n" + key;
				// The cache is updated and any pending Set of the same key is dropped, so a later
				// SetIniValues cannot overwrite this direct write with older text.
				values[name] = value;
				changed.Remove(name);
				WriteIni(new[] { new KeyValuePair<string, string>(name, value) });
			}
		}

		/// <summary>The date (dateOnly) or date and time as stored in the database and the INI file.</summary>
		public string FormatESSaverDatetime(DateTime dateTime, bool dateOnly)
		{
			// The invariant culture keeps "-" and ":" independent of the user's locale; the
			// fixed-width form, largest unit first, makes string order in SQL match time order.
			return dateTime.ToString(dateOnly ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		/// <summary>Reads back what FormatESSaverDatetime wrote; dateOnly drops the time of day.</summary>
		public DateTime GetESSaverDateTime(string text, bool dateOnly)
		{
			// Throws FormatException on text it cannot parse; with dateOnly the time is cut back
			// to midnight of that day.
			DateTime dateTime = DateTime.Parse(text, CultureInfo.InvariantCulture);
			return dateOnly ? dateTime.Date : dateTime;
		}

		/// <summary>Whether a file can be created in the folder of the given file.</summary>
		public bool HaveWritePermissions(string path)
		{
			try
			{
				// A fresh GUID name means no existing file can be overwritten; GetFullPath
				// resolves a relative path against the current directory.
				string probe = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), Guid.NewGuid().ToString("N") + ".tmp");
				File.WriteAllText(probe, "");
				File.Delete(probe);
				return true;
			}
			catch (Exception)
			{
				// Any failure, such as denied access, a missing folder or an unusable path, counts
				// as no permission.
				return false;
			}
		}

		/// <summary>Whether the text is a whole number (an upload interval in days).</summary>
		public bool IsTextValidated(string text)
		{
			// At most five digits, so the largest accepted value is 99999 and it always fits an
			// int; char.IsDigit accepts any Unicode decimal digit, not only 0 to 9.
			return !string.IsNullOrEmpty(text) && text.Length < 6 && text.All(char.IsDigit);
		}

		private string Text(string section, string key, string defaultValue)
		{
			lock (IniLock)
			{
				// The map ignores case, so "Configuration\nusername" finds the same value as the
				// property does.
				return values.TryGetValue(section + "\n" + key, out string value) ? value : defaultValue;
			}
		}

		private int Number(string section, string key, int defaultValue)
		{
			// A missing key reads as "", which fails to parse and gives the default, as does text
			// such as "5.5" or "abc".
			return int.TryParse(Text(section, key, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out int n) ? n : defaultValue;
		}

		private double Real(string section, string key, double defaultValue)
		{
			return double.TryParse(Text(section, key, ""), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : defaultValue;
		}

		private bool Flag(string section, string key, bool defaultValue)
		{
			// Only the text "1" is true; "0", "true" or anything else is false. The default is
			// turned into "1" or "0", so a missing key goes through the same comparison.
			return Text(section, key, defaultValue ? "1" : "0") == "1";
		}

		private string FullPath(string key, string defaultValue)
		{
			string path = Text("FILELOCATIONS", key, defaultValue);
			// Empty text stays empty and a rooted path is returned unchanged; e.g.
			// "data\essaver.sqlite" becomes the program folder followed by data\essaver.sqlite.
			return path.Length == 0 || Path.IsPathRooted(path) ? path : Path.Combine(GetESSaverDirectory(), path);
		}

		private void Set(string section, string key, object value)
		{
			// Invariant formatting writes 0.5 as "0.5" in every locale, which is exactly what Real
			// parses back.
			string text = Convert.ToString(value, CultureInfo.InvariantCulture);
			lock (IniLock)
			{
				values[section + "\n" + key] = text;
				changed[section + "\n" + key] = text;
			}
		}

		/// <summary>All values of the file, keyed "SECTION\nkey" (case-insensitive, as Windows reads INI files).</summary>
		private Dictionary<string, string> ReadIni()
		{
			var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			// With no file the map is empty, so every getter returns its default.
			if (!File.Exists(iniFile)) return result;
			string section = "";
			foreach (string raw in File.ReadAllLines(iniFile))
			{
				string line = raw.Trim();
				// Whitespace inside the brackets is trimmed, so "[ SCHEME ]" is the section
				// SCHEME; lines before the first header belong to the section "".
				if (line.StartsWith("[") && line.EndsWith("]"))
					section = line.Substring(1, line.Length - 2).Trim();
				else if (line.Contains("=") && !line.StartsWith(";"))
				{
					// Lines starting with ";" are comments; the key ends at the first "=", so the
					// value may itself contain "=".
					int eq = line.IndexOf('=');
					string name = section + "\n" + line.Substring(0, eq).Trim();
					// When a key appears twice in a section, the first occurrence wins.
					if (!result.ContainsKey(name)) result[name] = line.Substring(eq + 1).Trim();
				}
			}
			return result;
		}

		/// <summary>Replaces or adds each "SECTION\nkey" = value, keeping the other lines of the file.</summary>
		private void WriteIni(IEnumerable<KeyValuePair<string, string>> entries)
		{
			// The whole file is read and rewritten once per call, so passing all pending edits
			// together costs a single write.
			List<string> lines = File.Exists(iniFile) ? File.ReadAllLines(iniFile).ToList() : new List<string>();
			foreach (var entry in entries)
			{
				// Names are always built as "SECTION\nkey", so Split yields exactly the section
				// and the key.
				string[] parts = entry.Key.Split('\n');
				string section = parts[0], key = parts[1];
				// Takes the first matching header, ignoring case and surrounding spaces.
				int start = lines.FindIndex(l => l.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
				if (start < 0)
				{
					// A section not yet in the file is appended at the end together with its key.
					lines.Add("[" + section + "]");
					lines.Add(key + "=" + entry.Value);
					continue;
				}
				// The section ends at the next line starting with "[", or at the end of the file.
				int end = lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
				if (end < 0) end = lines.Count;
				int at = lines.FindIndex(start + 1, end - start - 1,
					l => l.Contains("=") && l.Substring(0, l.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase));
				if (at >= 0)
				{
					// The whole line is replaced, so spacing around "=" and any text after the
					// value are not kept.
					lines[at] = key + "=" + entry.Value;
					continue;
				}
				while (end > start + 1 && lines[end - 1].Trim().Length == 0) end--;
				// The insert point was moved back over blank lines at the end of the section, so
				// the new key follows the last entry and the blank separator stays before the next
				// header; e.g. header 3, blanks at 5 and 6 and next header 7 give an insert at 5.
				lines.Insert(end, key + "=" + entry.Value);
			}
			File.WriteAllLines(iniFile, lines);
		}
	}
}
