using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using ESSaverBase;

namespace ESSaverservice
{
	public class USBMonitor
	{
		public USBHandler usbhandler = new USBHandler();
	}

	/// <summary>
	/// The USB devices present (WMI's Win32_USBHub), each a row of tblUSB named from its Name. Windows's WMI gives no
	/// power figure for a USB device, so each counts the USB 2.0 port budget: 500 mA at 5 V, 2.5 W. Reading
	/// TotalkWhUsage adds each device's kWh since the last reading to its row in tblUSB.
	/// </summary>
	public class USBHandler
	{
		private const double PortWatt = 0.5 * 5.0;
		private double totalkWhUsage;
		private DateTime lastUpdate = DateTime.Now;

		public double CurrentWattUsage
		{
			get { return Devices().Values.Sum(); }
		}

		public double TotalkWhUsage
		{
			get
			{
				Update();
				return totalkWhUsage;
			}
		}

		/// <summary>Name and watts of the devices; devices of the same name share their row.</summary>
		private static Dictionary<string, double> Devices()
		{
			using (var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT Name FROM Win32_USBHub"))
			{
				return searcher.Get().Cast<ManagementBaseObject>().GroupBy(d => Convert.ToString(d["Name"]))
					.ToDictionary(g => g.Key, g => g.Count() * PortWatt);
			}
		}

		private void Update()
		{
			DateTime now = DateTime.Now;
			double hours = (now - lastUpdate).TotalHours;
			lastUpdate = now;
			Dictionary<string, double> devices = Devices();
			if (devices.Count == 0)
				return;
			try
			{
				foreach (KeyValuePair<string, double> device in devices)
				{
					double kwh = device.Value / 1000 * hours;
					totalkWhUsage += kwh;
					Database.Execute("INSERT OR IGNORE INTO tblUSB (USBName, Watt) VALUES (@p0, @p1);"
						+ "UPDATE tblUSB SET Watt = @p1, TotalKWHUsed = TotalKWHUsed + @p2 WHERE USBName = @p0;",
						device.Key, device.Value, kwh);
				}
			}
			catch (Exception ex)
			{
				var err = new ErrorLogger.ErrorLogger();
				err.WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "USB usage");
			}
		}
	}
}
