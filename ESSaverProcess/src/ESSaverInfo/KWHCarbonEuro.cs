namespace ESSaverInfo
{
	/// <summary>
	/// An energy figure with its carbon (kg CO2) and cost (euro); Watt and the per-hour figures are filled by
	/// ESSaverFunctions.CalculateAndConvertUsages.
	/// </summary>
	public struct KWHCarbonEuro
	{
		public double KWH;
		public double Carbon;
		public double Euro;
		public double Watt;
		public double CarbonPerHour;
		public double EuroPerHour;
	}
}
