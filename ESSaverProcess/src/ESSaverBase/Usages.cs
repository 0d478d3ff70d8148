/*
 * Turns an interval's seconds and watts into kWh, carbon and euro through ESSaverFunctions, and
 * stores per-interval readings as rows of tblusages. The in-memory totals are loaded from the
 * database by CalculateTotals and then advanced by each AddUsage, so they follow the table without
 * a new query. Sum builds the single aggregate query behind both the totals and today's figures.
 */
using System;
using System.Data;
using ESSaverInfo;

namespace ESSaverBase
{
	/// <summary>
	/// The usage of an interval (CalculateUsages), the rows of tblusages (AddUsage, SetUsagesSend) and the
	/// totals of the rows not yet sent to the web server (CalculateTotals, kept up by AddUsage, reset by
	/// FrmMonitorMain after an upload).
	/// </summary>
	public class Usages
	{
		/// <summary>
		/// Created with the type, so every caller shares the same totals.
		/// </summary>
		private static readonly Usages instance = new Usages();

		public static Usages Instance => instance;

		/// <summary>The kWh, carbon and euro of the last CalculateUsages interval.</summary>
		public double KiloWattUsage { get; set; }
		public double CarbonUsage { get; set; }
		public double EuroUsage { get; private set; }

		public double KiloWattSaved { get; set; }
		public double EuroSaved { get; set; }
		public double CarbonHardwareSaved { get; set; }
		public double CarbonProcessesSaved { get; set; }

		/// <summary>Sums over the unsent rows, in kWh (TotalUserTime in seconds).</summary>
		public double TotalUsageHardware { get; set; }
		public double TotalUsageProcess { get; set; }
		public double TotalUsageUsers { get; set; }
		public double TotalSavehardwarekwh { get; set; }
		public double TotalSaveprocessorkwh { get; set; }
		public double TotalSaveuserkwh { get; set; }
		public double Totaluserkwh { get; private set; }
		public double TotalUserTime { get; private set; }

		public void CalculateUsages(double seconds, double watts)
		{
			// The three results are copied from the one KWHCarbonEuro value returned for this
			// interval.
			KWHCarbonEuro usage = ESSaverFunctions.Instance.CalculateSavings(seconds, watts);
			KiloWattUsage = usage.KWH;
			CarbonUsage = usage.Carbon;
			EuroUsage = usage.Euro;
		}

		public void CalculateTotals()
		{
			// Only rows not yet sent (senttoweb = 0) count; the filter text is fixed here.
			UsagesStruct sums = Sum("senttoweb = 0");
			TotalUsageHardware = sums.UsageHardware;
			TotalUsageProcess = sums.UsageProcess;
			TotalUsageUsers = sums.UsageUsers;
			// Totaluserkwh gets the same sum as TotalUsageUsers, and AddUsage raises both by the
			// same amount.
			Totaluserkwh = sums.UsageUsers;
			TotalSavehardwarekwh = sums.SaveHardware;
			TotalSaveprocessorkwh = sums.SaveProcesses;
			TotalSaveuserkwh = sums.SaveUsers;
			// TotalUserTime holds the sum of the Savingstime column.
			TotalUserTime = sums.SavingsTime;
		}

		public UsagesStruct GetTodaysUsage()
		{
			// Day holds date-only text from FormatESSaverDatetime, so matching today's formatted
			// date finds all of today's rows, sent or not.
			return Sum("Day = @p0", ESSaverSingleton.Instance.FormatESSaverDatetime(DateTime.Now, true));
		}

		public void AddUsage(double usageHardware, double usageProcess, double usageUsers, double saveHardware,
			double saveProcesses, double saveUsers, int monitorTime, int idleTime, int savingsTime, double saveSetting)
		{
			ESSaverSingleton settings = ESSaverSingleton.Instance;
			DateTime now = DateTime.Now;
			// Datum stores date and time and Day only the date, so rows can be grouped by day;
			// each new row starts as unsent.
			Database.Execute("INSERT INTO tblusages (Datum, Day, monitortime, Idletime, Savingstime, UsageHardware, UsageProcess, UsageUsers, "
				+ "SaveHardware, SaveProcesses, SaveUsers, SaveSetting, senttoweb) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, 0)",
				settings.FormatESSaverDatetime(now, false), settings.FormatESSaverDatetime(now, true), monitorTime, idleTime, savingsTime,
				usageHardware, usageProcess, usageUsers, saveHardware, saveProcesses, saveUsers, saveSetting);
			// The totals move with the inserted row, so they match what CalculateTotals would now
			// read.
			TotalUsageHardware += usageHardware;
			TotalUsageProcess += usageProcess;
			TotalUsageUsers += usageUsers;
			Totaluserkwh += usageUsers;
			TotalSavehardwarekwh += saveHardware;
			TotalSaveprocessorkwh += saveProcesses;
			TotalSaveuserkwh += saveUsers;
			TotalUserTime += savingsTime;
		}

		/// <summary>Marks the rows of that day as sent.</summary>
		public void SetUsagesSend(DateTime datum)
		{
			// Matches on the Day text, so every row of that calendar day is marked at once.
			Database.Execute("UPDATE tblusages SET senttoweb = 1 WHERE Day = @p0",
				ESSaverSingleton.Instance.FormatESSaverDatetime(datum, true));
		}

		private static UsagesStruct Sum(string where, params object[] values)
		{
			// TOTAL in SQLite returns 0.0 instead of NULL when no row matches, so an empty
			// selection gives all zeros and the conversions below never see DBNull.
			DataRow row = Database.Query("SELECT TOTAL(monitortime), TOTAL(Savingstime), TOTAL(Idletime), TOTAL(UsageHardware), "
				+ "TOTAL(UsageProcess), TOTAL(UsageUsers), TOTAL(SaveHardware), TOTAL(SaveProcesses), TOTAL(SaveUsers) FROM tblusages WHERE " + where,
				values).Rows[0];
			UsagesStruct sums;
			// The time sums come back as floating point; Convert.ToInt32 rounds them to the
			// nearest whole number.
			sums.MonitorTime = Convert.ToInt32(row[0]);
			sums.SavingsTime = Convert.ToInt32(row[1]);
			sums.IdleTime = Convert.ToInt32(row[2]);
			sums.UsageHardware = Convert.ToDouble(row[3]);
			sums.UsageProcess = Convert.ToDouble(row[4]);
			sums.UsageUsers = Convert.ToDouble(row[5]);
			sums.SaveHardware = Convert.ToDouble(row[6]);
			sums.SaveProcesses = Convert.ToDouble(row[7]);
			sums.SaveUsers = Convert.ToDouble(row[8]);
			return sums;
		}
	}
}
