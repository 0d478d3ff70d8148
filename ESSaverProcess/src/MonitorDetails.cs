using System.Linq;
using System.Management;

namespace ESSaverProcess
{
	public class ESS_MonitorDetails
	{
		public string Model = string.Empty;
	}

	/// <summary>
	/// The model names of the connected monitors, from WMI (root\WMI WmiMonitorID): UserFriendlyName, the name in the
	/// monitor's EDID as UInt16 character codes, zeros at the end.
	/// </summary>
	public class MonitorDetails
	{
		public ESS_MonitorDetails GetMonitorDetails()
		{
			var details = new ESS_MonitorDetails();
			using (var searcher = new ManagementObjectSearcher("root\\WMI", "SELECT UserFriendlyName FROM WmiMonitorID"))
			{
				foreach (ManagementBaseObject monitor in searcher.Get())
				{
					string name = new string(((ushort[])monitor["UserFriendlyName"]).TakeWhile(c => c != 0).Select(c => (char)c).ToArray());
					details.Model = (details.Model + " " + name).Trim();
				}
			}
			return details;
		}
	}
}
