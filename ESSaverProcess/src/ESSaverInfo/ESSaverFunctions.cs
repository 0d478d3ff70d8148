using ESSaverBase;

namespace ESSaverInfo
{
	/// <summary>
	/// Converts watts over time to kWh, and kWh to carbon and euro with the rates of the settings
	/// (CarbonPerKwh in grams, EuroPerKwh in cents).
	/// </summary>
	public class ESSaverFunctions
	{
		private static readonly ESSaverFunctions instance = new ESSaverFunctions();

		public static ESSaverFunctions Instance => instance;

		/// <summary>The kWh of the last CalculateSavings or CalculateAndConvertUsages.</summary>
		public double KiloWattUsage { get; private set; }

		/// <summary>The energy of watts during seconds, with its carbon and euro.</summary>
		public KWHCarbonEuro CalculateSavings(double seconds, double watt)
		{
			KiloWattUsage = (watt / 1000) * (seconds / 3600);
			return ConvertUsages(KiloWattUsage);
		}

		public KWHCarbonEuro ConvertUsages(double kwh)
		{
			ESSaverSingleton settings = ESSaverSingleton.Instance;
			KWHCarbonEuro result;
			result.KWH = kwh;
			result.Carbon = kwh * settings.CarbonPerKwh * 0.001;
			result.Euro = kwh * settings.EuroPerKwh * 0.01;
			result.Watt = 0;
			result.CarbonPerHour = 0;
			result.EuroPerHour = 0;
			return result;
		}

		/// <summary>
		/// The usage of watts during one interval of milliseconds (a Refresh* setting), with the watts and the
		/// carbon and euro per hour at that rate.
		/// </summary>
		public KWHCarbonEuro CalculateAndConvertUsages(double milliseconds, double watt)
		{
			KWHCarbonEuro perHour = ConvertUsages(watt / 1000);
			KWHCarbonEuro result = CalculateSavings(milliseconds * 0.001, watt);
			result.Watt = watt;
			result.CarbonPerHour = perHour.Carbon;
			result.EuroPerHour = perHour.Euro;
			return result;
		}
	}
}
