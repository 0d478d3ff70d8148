using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace ESSaverBase
{
	/// <summary>
	/// The load of the CPU (WMI Win32_Processor.LoadPercentage) and the watts it draws at that load, read off
	/// the CPU characteristics (XmlCharacterisations: load % to Watt, straight lines between the points).
	/// </summary>
	public class CPUActivity
	{
		private static readonly CPUActivity instance = new CPUActivity();
		private float lastUsage;

		public static CPUActivity Instance => instance;

		/// <summary>The load in percent, averaged over the processors.</summary>
		public float getCurrentCpuUsage()
		{
			using (var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT LoadPercentage FROM Win32_Processor"))
			{
				List<double> loads = searcher.Get().Cast<ManagementBaseObject>().Select(p => Convert.ToDouble(p["LoadPercentage"])).ToList();
				lastUsage = loads.Count == 0 ? 0 : (float)loads.Average();
			}
			return lastUsage;
		}

		/// <summary>The watts of the CPU at the load of the last getCurrentCpuUsage.</summary>
		public double CalculateWatt()
		{
			return Watt(lastUsage);
		}

		/// <summary>The watts of the CPU at a load in percent; 0 without characteristics.</summary>
		public static double Watt(double percentage)
		{
			List<KeyValuePair<double, double>> points = XmlCharacterisations.Instance.CpuDictionary.OrderBy(p => p.Key).ToList();
			if (points.Count == 0)
				return 0;
			KeyValuePair<double, double> low = points[0], high = points[points.Count - 1];
			foreach (KeyValuePair<double, double> point in points)
			{
				if (point.Key <= percentage)
					low = point;
				if (point.Key >= percentage)
				{
					high = point;
					break;
				}
			}
			return high.Key == low.Key ? low.Value : low.Value + (high.Value - low.Value) * (percentage - low.Key) / (high.Key - low.Key);
		}
	}
}
