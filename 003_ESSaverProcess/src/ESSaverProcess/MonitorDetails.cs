using System.IO;
using System.Text;

namespace ESSaverProcess
{
	public class ESS_MonitorDetails
	{
		public string Model = string.Empty;
	}

	/// <summary>
	/// The model names of the connected monitors, from their EDID (on Linux /sys/class/drm/*/edid; Windows
	/// keeps the same block in the registry): the text of the monitor-name descriptor (tag 0xFC).
	/// </summary>
	public class MonitorDetails
	{
		private const string DrmFolder = "/sys/class/drm";

		public ESS_MonitorDetails GetMonitorDetails()
		{
			var details = new ESS_MonitorDetails();
			if (!Directory.Exists(DrmFolder))
				return details;
			foreach (string folder in Directory.GetDirectories(DrmFolder))
			{
				string edid = Path.Combine(folder, "edid");
				byte[] data = File.Exists(edid) ? File.ReadAllBytes(edid) : new byte[0];
				// The four 18-byte descriptors start at byte 54; a display descriptor starts with 0, 0, 0, tag.
				for (int offset = 54; offset + 18 <= data.Length && offset < 126; offset += 18)
				{
					if (data[offset] == 0 && data[offset + 1] == 0 && data[offset + 2] == 0 && data[offset + 3] == 0xFC)
					{
						string name = Encoding.ASCII.GetString(data, offset + 5, 13).Split('\n')[0].Trim();
						details.Model = (details.Model + " " + name).Trim();
					}
				}
			}
			return details;
		}
	}
}
