// Stand-in for the WMI providers behind System.Management: the instances of the WMI classes that the
// project queries, read off this machine (/proc, /sys). A class the machine has nothing for (no Wi-Fi,
// no battery, no backlight) has no instances. The environment variable WMI_STANDIN_ROOT, when set, names
// a folder that stands for "/" (a machine laid out in files).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace System.Management
{
	internal static class Machine
	{
		private class Sample
		{
			public DateTime Time;
			public long Total, Idle;
			public Dictionary<int, KeyValuePair<string, long>> Processes;
		}

		private static readonly Dictionary<string, Sample> LastSample = new Dictionary<string, Sample>();

		public static List<ManagementObject> Instances(string scope, string className)
		{
			bool wmi = scope.TrimEnd('\\').EndsWith("\\WMI", StringComparison.OrdinalIgnoreCase);
			switch ((wmi ? "wmi:" : "cimv2:") + className.ToLowerInvariant())
			{
				case "cimv2:win32_processor": return Processor();
				case "cimv2:win32_perfformatteddata_perfproc_process": return ProcessTimes();
				case "cimv2:win32_physicalmemory": return Memory();
				case "cimv2:win32_videocontroller": return Video();
				case "cimv2:win32_systemenclosure": return Enclosure();
				case "cimv2:win32_computersystemproduct": return Product();
				case "cimv2:win32_usbhub": return Usb();
				case "wmi:wmimonitorbrightnessmethods": return Backlights();
				case "wmi:msndis_80211_receivedsignalstrength": return Wireless();
				case "wmi:batterystatus": return Batteries();
				case "wmi:wmimonitorid": return MonitorIds();
				default: throw new ManagementException("Invalid class");
			}
		}

		public static object Invoke(ManagementObject target, string methodName, object[] args)
		{
			if (target.ClassName != "WmiMonitorBrightnessMethods" || methodName != "WmiSetBrightness")
				throw new ManagementException("Invalid method");
			string folder = Sys("/sys/class/backlight/" + target.Key);
			long max = long.Parse(File.ReadAllText(Path.Combine(folder, "max_brightness")).Trim());
			File.WriteAllText(Path.Combine(folder, "brightness"), (max * Convert.ToInt32(args[1]) / 100).ToString());
			return 0u;
		}

		private static string Sys(string path)
		{
			return (Environment.GetEnvironmentVariable("WMI_STANDIN_ROOT") ?? "") + path;
		}

		private static string Read(string path)
		{
			try { return File.ReadAllText(Sys(path)).Trim(); }
			catch (IOException) { return null; }
			catch (UnauthorizedAccessException) { return null; }
		}

		private static long Number(string path)
		{
			long.TryParse(Read(path), out long n);
			return n;
		}

		private static IEnumerable<string> Folders(string path)
		{
			return Directory.Exists(Sys(path)) ? Directory.GetDirectories(Sys(path)).Select(Path.GetFileName).OrderBy(n => n) : Enumerable.Empty<string>();
		}

		private static ManagementObject New(string className, string key, params object[] properties)
		{
			var o = new ManagementObject(className, key);
			for (int i = 0; i < properties.Length; i += 2)
				o[(string)properties[i]] = properties[i + 1];
			return o;
		}

		/// <summary>The CPU times of the machine and of every process, in clock ticks.</summary>
		private static Sample Take()
		{
			long[] cpu = (Read("/proc/stat") ?? "cpu 0").Split('\n')[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
				.Skip(1).Take(8).Select(long.Parse).ToArray();
			var s = new Sample { Time = DateTime.UtcNow, Total = cpu.Sum(), Idle = cpu.Skip(3).Take(2).Sum(), Processes = new Dictionary<int, KeyValuePair<string, long>>() };
			foreach (string pid in Folders("/proc").Where(n => n.All(char.IsDigit)))
			{
				string stat = Read("/proc/" + pid + "/stat");
				if (stat == null)
					continue;
				int open = stat.IndexOf('('), close = stat.LastIndexOf(')');
				string[] f = stat.Substring(close + 2).Split(' ');
				// Kernel threads (no command line) count as Windows counts its own: as the process System.
				string name = (Read("/proc/" + pid + "/cmdline") ?? "") == "" ? "System" : stat.Substring(open + 1, close - open - 1);
				s.Processes[int.Parse(pid)] = new KeyValuePair<string, long>(name, long.Parse(f[11]) + long.Parse(f[12]));
			}
			return s;
		}

		/// <summary>The sample before and the sample now, at least 200 ms apart, kept per class as WMI's refresher does.</summary>
		private static Sample[] Samples(string className)
		{
			lock (LastSample)
			{
				Sample now = Take();
				if (!LastSample.TryGetValue(className, out Sample before) || (now.Time - before.Time).TotalMilliseconds < 200)
				{
					Thread.Sleep(250);
					before = now;
					now = Take();
				}
				LastSample[className] = now;
				return new[] { before, now };
			}
		}

		private static List<ManagementObject> Processor()
		{
			Sample[] s = Samples("Win32_Processor");
			long total = Math.Max(1, s[1].Total - s[0].Total);
			string name = (Read("/proc/cpuinfo") ?? "").Split('\n').Where(l => l.StartsWith("model name")).Select(l => l.Substring(l.IndexOf(':') + 1).Trim()).FirstOrDefault() ?? "";
			return new List<ManagementObject>
			{
				New("Win32_Processor", "CPU0", "DeviceID", "CPU0", "Name", name, "NumberOfLogicalProcessors", (uint)Environment.ProcessorCount,
					"LoadPercentage", (ushort)Math.Round(100.0 * (total - (s[1].Idle - s[0].Idle)) / total))
			};
		}

		/// <summary>Per process: Name (without .exe), IDProcess and PercentProcessorTime (of one CPU); also Idle and _Total.</summary>
		private static List<ManagementObject> ProcessTimes()
		{
			Sample[] s = Samples("Win32_PerfFormattedData_PerfProc_Process");
			double oneCpu = Math.Max(1, s[1].Total - s[0].Total) / (double)Environment.ProcessorCount;
			var list = new List<ManagementObject>
			{
				New("Win32_PerfFormattedData_PerfProc_Process", "Idle", "Name", "Idle", "IDProcess", 0u, "PercentProcessorTime", (ulong)Math.Round((s[1].Idle - s[0].Idle) * 100 / oneCpu))
			};
			foreach (var p in s[1].Processes)
			{
				long before = s[0].Processes.TryGetValue(p.Key, out var b) ? b.Value : 0;
				list.Add(New("Win32_PerfFormattedData_PerfProc_Process", p.Key.ToString(), "Name", p.Value.Key, "IDProcess", (uint)p.Key,
					"PercentProcessorTime", (ulong)Math.Round((p.Value.Value - before) * 100 / oneCpu)));
			}
			ulong sum = (ulong)list.Sum(o => (decimal)(ulong)o["PercentProcessorTime"]);
			list.Add(New("Win32_PerfFormattedData_PerfProc_Process", "_Total", "Name", "_Total", "IDProcess", 0u, "PercentProcessorTime", sum));
			return list;
		}

		/// <summary>The memory modules that EDAC lists, or else one module of all the memory, of unknown type.</summary>
		private static List<ManagementObject> Memory()
		{
			var list = new List<ManagementObject>();
			foreach (string mc in Folders("/sys/devices/system/edac/mc"))
				foreach (string dimm in Folders("/sys/devices/system/edac/mc/" + mc).Where(n => n.StartsWith("dimm") || n.StartsWith("rank")))
				{
					string dir = "/sys/devices/system/edac/mc/" + mc + "/" + dimm + "/";
					string type = Read(dir + "dimm_mem_type") ?? "";
					ushort code = (ushort)(type.Contains("DDR4") ? 26 : type.Contains("DDR3") ? 24 : type.Contains("DDR2") ? 21 : type.Contains("DDR") ? 20 : 0);
					list.Add(New("Win32_PhysicalMemory", mc + dimm, "Tag", mc + dimm, "Capacity", (ulong)Number(dir + "size") << 20, "MemoryType", code));
				}
			if (list.Count == 0)
			{
				string total = (Read("/proc/meminfo") ?? "").Split('\n').FirstOrDefault(l => l.StartsWith("MemTotal:")) ?? "MemTotal: 0 kB";
				ulong kb = ulong.Parse(total.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
				list.Add(New("Win32_PhysicalMemory", "0", "Tag", "Physical Memory 0", "Capacity", kb * 1024, "MemoryType", (ushort)0));
			}
			return list;
		}

		/// <summary>PCI display controllers (class 0x03).</summary>
		private static List<ManagementObject> Video()
		{
			var list = new List<ManagementObject>();
			foreach (string dev in Folders("/sys/bus/pci/devices").Where(d => (Read("/sys/bus/pci/devices/" + d + "/class") ?? "").StartsWith("0x03")))
			{
				string dir = "/sys/bus/pci/devices/" + dev + "/";
				string id = "PCI\\VEN_" + Read(dir + "vendor").Substring(2).ToUpperInvariant() + "&DEV_" + Read(dir + "device").Substring(2).ToUpperInvariant();
				list.Add(New("Win32_VideoController", dev, "DeviceID", dev, "PNPDeviceID", id, "Name", Read(dir + "label") ?? id));
			}
			return list;
		}

		/// <summary>ChassisTypes as SMBIOS numbers them (2 = Unknown when the firmware tables cannot be read).</summary>
		private static List<ManagementObject> Enclosure()
		{
			long type = Number("/sys/class/dmi/id/chassis_type");
			return new List<ManagementObject> { New("Win32_SystemEnclosure", "1", "Tag", "System Enclosure 0", "ChassisTypes", new[] { (ushort)(type > 0 ? type : 2) }) };
		}

		/// <summary>UUID: the firmware's, or else the machine id shaped as one.</summary>
		private static List<ManagementObject> Product()
		{
			string uuid = Read("/sys/class/dmi/id/product_uuid");
			if (string.IsNullOrEmpty(uuid))
				uuid = new Guid(Read("/etc/machine-id") ?? Read("/var/lib/dbus/machine-id")).ToString();
			return new List<ManagementObject> { New("Win32_ComputerSystemProduct", uuid, "UUID", uuid.ToUpperInvariant()) };
		}

		private static List<ManagementObject> Usb()
		{
			var list = new List<ManagementObject>();
			foreach (string dev in Folders("/sys/bus/usb/devices").Where(d => Read("/sys/bus/usb/devices/" + d + "/idVendor") != null))
			{
				string dir = "/sys/bus/usb/devices/" + dev + "/";
				string id = "USB\\VID_" + Read(dir + "idVendor").ToUpperInvariant() + "&PID_" + Read(dir + "idProduct").ToUpperInvariant() + "\\" + dev;
				list.Add(New("Win32_USBHub", id, "DeviceID", id, "Name", Read(dir + "product") ?? "USB device"));
			}
			return list;
		}

		private static List<ManagementObject> Backlights()
		{
			return Folders("/sys/class/backlight").Select(b => New("WmiMonitorBrightnessMethods", b, "InstanceName", b, "Active", true)).ToList();
		}

		/// <summary>Wireless interfaces from /proc/net/wireless: signal level in dBm.</summary>
		private static List<ManagementObject> Wireless()
		{
			var list = new List<ManagementObject>();
			foreach (string line in (Read("/proc/net/wireless") ?? "").Split('\n').Skip(2).Where(l => l.Contains(":")))
			{
				string[] f = line.Split(new[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
				int level = (int)double.Parse(f[3].TrimEnd('.'), CultureInfo.InvariantCulture);
				list.Add(New("MSNdis_80211_ReceivedSignalStrength", f[0], "InstanceName", f[0], "Active", true, "Ndis80211ReceivedSignalStrength", level));
			}
			return list;
		}

		/// <summary>The monitors whose EDID /sys/class/drm has: UserFriendlyName is the text of the monitor-name
		/// descriptor (tag 0xFC) as 13 UInt16 character codes, zeros after the name.</summary>
		private static List<ManagementObject> MonitorIds()
		{
			var list = new List<ManagementObject>();
			foreach (string connector in Folders("/sys/class/drm"))
			{
				string file = Sys("/sys/class/drm/" + connector + "/edid");
				byte[] edid = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
				if (edid.Length < 128)
					continue;
				var name = new ushort[13];
				// The four 18-byte descriptors start at byte 54; a display descriptor starts with 0, 0, 0, tag.
				for (int offset = 54; offset < 126; offset += 18)
					if (edid[offset] == 0 && edid[offset + 1] == 0 && edid[offset + 2] == 0 && edid[offset + 3] == 0xFC)
					{
						string text = Encoding.ASCII.GetString(edid, offset + 5, 13).Split('\n')[0].Trim();
						for (int i = 0; i < text.Length; i++)
							name[i] = text[i];
					}
				list.Add(New("WmiMonitorID", connector, "InstanceName", connector, "Active", true, "UserFriendlyName", name));
			}
			return list;
		}

		/// <summary>Batteries from /sys/class/power_supply: rates in mW.</summary>
		private static List<ManagementObject> Batteries()
		{
			var list = new List<ManagementObject>();
			bool online = Folders("/sys/class/power_supply").Any(p => Read("/sys/class/power_supply/" + p + "/type") == "Mains" && Number("/sys/class/power_supply/" + p + "/online") == 1);
			foreach (string bat in Folders("/sys/class/power_supply").Where(p => Read("/sys/class/power_supply/" + p + "/type") == "Battery"))
			{
				string dir = "/sys/class/power_supply/" + bat + "/";
				string status = Read(dir + "status");
				long microwatt = Read(dir + "power_now") != null ? Number(dir + "power_now") : Number(dir + "current_now") * Number(dir + "voltage_now") / 1000000;
				uint mw = (uint)Math.Abs(microwatt / 1000);
				list.Add(New("BatteryStatus", bat, "InstanceName", bat, "PowerOnline", online, "Charging", status == "Charging", "Discharging", status == "Discharging",
					"ChargeRate", status == "Charging" ? mw : 0u, "DischargeRate", status == "Discharging" ? mw : 0u));
			}
			return list;
		}
	}
}
