using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ESSaverBase;

namespace ESSaverservice
{
	public class USBMonitor
	{
		public USBHandler usbhandler = new USBHandler();
	}

	/// <summary>
	/// The USB devices present (/sys/bus/usb/devices), each drawing the power it asks of the bus (bMaxPower
	/// at 5 V). Reading TotalkWhUsage adds each device's kWh since the last reading to its row in tblUSB.
	/// </summary>
	public class USBHandler
	{
		private const string DevicesFolder = "/sys/bus/usb/devices";
		private const double BusVolt = 5.0;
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

		/// <summary>Name (product and bus position) and watts of each device.</summary>
		private static Dictionary<string, double> Devices()
		{
			var devices = new Dictionary<string, double>();
			if (!Directory.Exists(DevicesFolder))
				return devices;
			foreach (string folder in Directory.GetDirectories(DevicesFolder))
			{
				string product = Path.Combine(folder, "product");
				string maxPower = Path.Combine(folder, "bMaxPower");
				if (!File.Exists(product) || !File.Exists(maxPower))
					continue;
				string milliAmpere = new string(File.ReadAllText(maxPower).TakeWhile(char.IsDigit).ToArray());
				double watt = milliAmpere.Length == 0 ? 0 : int.Parse(milliAmpere) / 1000.0 * BusVolt;
				devices[File.ReadAllText(product).Trim() + " (" + Path.GetFileName(folder) + ")"] = watt;
			}
			return devices;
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
