using System.Globalization;
using System.Text.RegularExpressions;

namespace ESSaverBase
{
	public class CPUCharacterization
	{
		/// <summary>
		/// The power index of a CPU: its clock speed in MHz as the name states it ("... @ 3.10GHz" gives 3100),
		/// or 0 when the name states none.
		/// </summary>
		public double SetPowerIndex(string cpuName)
		{
			Match clock = Regex.Match(cpuName ?? "", @"(\d+(?:\.\d+)?)\s*([GM])Hz", RegexOptions.IgnoreCase);
			if (!clock.Success)
				return 0;
			double value = double.Parse(clock.Groups[1].Value, CultureInfo.InvariantCulture);
			return clock.Groups[2].Value.ToUpperInvariant() == "G" ? value * 1000 : value;
		}
	}
}
