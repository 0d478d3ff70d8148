using System;
using System.Data;

namespace ESSaverBase
{
	/// <summary>
	/// The occurrence log in tblOccurances: one entry per text, to which every occurrence adds its seconds,
	/// kWh, carbon and euro. An entry logged without figures (savings false) stays open until it is closed;
	/// UpdateLockedRecord closes the "Windows Locked" entry with the seconds it lasted.
	/// </summary>
	public class OccuranceLog
	{
		private const string WindowsLocked = "Windows Locked: Hibernation/Suspend";

		private static readonly OccuranceLog instance = new OccuranceLog();

		public static OccuranceLog Instance => instance;

		/// <param name="savings">The figures are savings; false logs an event whose duration is still running.</param>
		public void FindAddUpdateOccuranceSQlite(string text, int seconds, double kWh, double carbon, double euro, bool savings)
		{
			try
			{
				Database.Execute("INSERT INTO tblOccurances (Occurance, Times, Seconds, KWH, Carbon, Euro, Savings, FirstDatum, LastDatum, Open) "
					+ "VALUES (@p0, 1, @p1, @p2, @p3, @p4, @p5, @p6, @p6, @p7) ON CONFLICT (Occurance) DO UPDATE SET Times = Times + 1, "
					+ "Seconds = Seconds + @p1, KWH = KWH + @p2, Carbon = Carbon + @p3, Euro = Euro + @p4, LastDatum = @p6, Open = @p7",
					text, seconds, kWh, carbon, euro, savings ? 1 : 0, ESSaverSingleton.Instance.FormatESSaverDatetime(DateTime.Now, false), savings ? 0 : 1);
			}
			catch (Exception ex)
			{
				new ErrorLogger.ErrorLogger().WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "OccuranceLog " + text);
			}
		}

		/// <summary>Adds the seconds since the open "Windows Locked" entry was last logged, and closes it.</summary>
		public void UpdateLockedRecord()
		{
			try
			{
				DataTable open = Database.Query("SELECT LastDatum FROM tblOccurances WHERE Occurance = @p0 AND Open = 1", WindowsLocked);
				if (open.Rows.Count == 0)
					return;
				DateTime since = ESSaverSingleton.Instance.GetESSaverDateTime(open.Rows[0][0].ToString(), false);
				Database.Execute("UPDATE tblOccurances SET Seconds = Seconds + @p1, Open = 0 WHERE Occurance = @p0",
					WindowsLocked, Convert.ToInt32((DateTime.Now - since).TotalSeconds));
			}
			catch (Exception ex)
			{
				new ErrorLogger.ErrorLogger().WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "OccuranceLog UpdateLockedRecord");
			}
		}
	}
}
