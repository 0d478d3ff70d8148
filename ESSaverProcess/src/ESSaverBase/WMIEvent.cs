using System;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace ESSaverBase
{
	/// <summary>
	/// This machine as WMI describes it (id, CPU, memory, video, chassis), and two event watchers: USB devices
	/// plugged in (a message when ShowUSBMessages) and the battery, whose charging is power drawn by this
	/// machine (CurrentWattUsage; TotalkWhUsage is its energy so far). StopWMI ends the watching.
	/// </summary>
	public class WMIEvent
	{
		private static readonly object InstanceLock = new object();
		private static WMIEvent instance;
		private readonly ManagementEventWatcher usbWatcher;
		private readonly ManagementEventWatcher batteryWatcher;
		private double totalkWhUsage;
		private DateTime lastUpdate = DateTime.Now;

		private WMIEvent()
		{
			try
			{
				usbWatcher = new ManagementEventWatcher(new WqlEventQuery(
					"SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub'"));
				usbWatcher.EventArrived += UsbArrived;
				usbWatcher.Start();
				batteryWatcher = new ManagementEventWatcher(new ManagementScope("root\\WMI"), new WqlEventQuery(
					"SELECT * FROM __InstanceModificationEvent WITHIN 10 WHERE TargetInstance ISA 'BatteryStatus'"));
				batteryWatcher.EventArrived += (sender, e) => SetChargeRate();
				batteryWatcher.Start();
				SetChargeRate();
			}
			catch (Exception ex)
			{
				new ErrorLogger.ErrorLogger().WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "WMIEvent start");
			}
		}

		public static WMIEvent Instance
		{
			get
			{
				lock (InstanceLock)
				{
					return instance ?? (instance = new WMIEvent());
				}
			}
		}

		public bool ShowUSBMessages { get; set; }

		/// <summary>The watts that charge the batteries now.</summary>
		public double CurrentWattUsage { get; private set; }

		public double TotalkWhUsage
		{
			get
			{
				AddUsage();
				return totalkWhUsage;
			}
		}

		public void StopWMI()
		{
			usbWatcher?.Stop();
			batteryWatcher?.Stop();
		}

		public string GetMachineGUID()
		{
			return First("root\\CIMV2", "SELECT UUID FROM Win32_ComputerSystemProduct", "UUID");
		}

		public string GetCPUName()
		{
			return First("root\\CIMV2", "SELECT Name FROM Win32_Processor", "Name").Trim();
		}

		/// <summary>The type of the memory and its size, e.g. "DDR3 4096 MB".</summary>
		public string GetMemoryDeviceName()
		{
			using (var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT Capacity, MemoryType FROM Win32_PhysicalMemory"))
			{
				ManagementBaseObject[] modules = searcher.Get().Cast<ManagementBaseObject>().ToArray();
				if (modules.Length == 0)
					return "";
				ulong megabytes = modules.Aggregate(0UL, (sum, m) => sum + Convert.ToUInt64(m["Capacity"])) >> 20;
				string type;
				switch (Convert.ToUInt16(modules[0]["MemoryType"]))
				{
					case 20: type = "DDR"; break;
					case 21: type = "DDR2"; break;
					case 24: type = "DDR3"; break;
					case 26: type = "DDR4"; break;
					default: type = "Unknown"; break;
				}
				return type + " " + megabytes + " MB";
			}
		}

		/// <summary>The names of the video controllers, or "" when there are none.</summary>
		public string GetVideoController()
		{
			using (var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT Name FROM Win32_VideoController"))
			{
				return string.Join(", ", searcher.Get().Cast<ManagementBaseObject>().Select(v => v["Name"]));
			}
		}

		/// <summary>"Laptop / Mobile" for a portable chassis, otherwise "Desktop" (the texts of the configuration).</summary>
		public string GetComputerType()
		{
			// SMBIOS chassis types: Portable, Laptop, Notebook, Hand Held, Sub Notebook, Tablet, Convertible, Detachable.
			ushort[] portable = { 8, 9, 10, 11, 14, 30, 31, 32 };
			using (var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT ChassisTypes FROM Win32_SystemEnclosure"))
			{
				foreach (ManagementBaseObject enclosure in searcher.Get())
					if (((ushort[])enclosure["ChassisTypes"]).Any(portable.Contains))
						return "Laptop / Mobile";
			}
			return "Desktop";
		}

		private static string First(string scope, string query, string property)
		{
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				return searcher.Get().Cast<ManagementBaseObject>().Select(o => Convert.ToString(o[property])).FirstOrDefault() ?? "";
			}
		}

		private void SetChargeRate()
		{
			using (var searcher = new ManagementObjectSearcher("root\\WMI", "SELECT ChargeRate FROM BatteryStatus"))
			{
				double watt = searcher.Get().Cast<ManagementBaseObject>().Sum(b => Convert.ToDouble(b["ChargeRate"])) / 1000;
				AddUsage();
				CurrentWattUsage = watt;
			}
		}

		/// <summary>Adds the energy at the current watts since the last addition.</summary>
		private void AddUsage()
		{
			lock (InstanceLock)
			{
				totalkWhUsage += CurrentWattUsage / 1000 * (DateTime.Now - lastUpdate).TotalHours;
				lastUpdate = DateTime.Now;
			}
		}

		private void UsbArrived(object sender, EventArrivedEventArgs e)
		{
			if (ShowUSBMessages)
				MessageBox.Show("USB device connected: " + ((ManagementBaseObject)e.NewEvent["TargetInstance"])["Name"], "ESSaver",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
