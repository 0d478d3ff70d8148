using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using ESSaverBase;
using ESSaverInfo;
using ESSaverProcess;

namespace ESSaverservice
{
	/// <summary>
	/// The energy of the processes, per process name, from WMIProcessCounters; and the energy saved by the
	/// processes that tblProcessUsages marks shut down, while they do not run, at the average watts they drew
	/// when they ran. Totals count since the start; the "UserProcesses" totals count only while the user is idle.
	/// SaveProcessUsages adds the figures not yet saved to tblProcessUsages.
	/// </summary>
	public class ProcessMonitor
	{
		private class Figures
		{
			public bool Running;
			public double Watt, KWh, Seconds, SavedKWh, SavedSeconds;
		}

		private static readonly ProcessMonitor instance = new ProcessMonitor();
		private readonly Dictionary<string, Figures> figures = new Dictionary<string, Figures>(StringComparer.OrdinalIgnoreCase);
		private ArrayList processes = new ArrayList();
		private DateTime lastUpdate = DateTime.Now;
		private DateTime lastShutdownUpdate = DateTime.Now;

		public static ProcessMonitor Instance => instance;

		public double CurrentWattUsage { get; private set; }
		public double TotalkWhUsage { get; private set; }
		public double TotalkWhUsageUserProcesses { get; private set; }
		public double TotalkWhSaved { get; private set; }
		public double TotalkWhSavedUserProcesses { get; private set; }
		/// <summary>Seconds that shut-down processes stayed off, added over the processes.</summary>
		public double SwitchedOffProcessTime { get; private set; }

		public void GetProcessUsages()
		{
			WMIProcessCounters.Instance.GetUsages(out ArrayList list);
			lock (figures)
				processes = list;
		}

		public void CalculateWatt()
		{
			lock (figures)
			{
				foreach (Figures f in figures.Values)
				{
					f.Running = false;
					f.Watt = 0;
				}
				double watt = 0;
				foreach (WMIProcessData p in processes)
				{
					if (WMIProcessCounters.IsIdleOrTotal(p.ProcessName))
						continue;
					Figures f = Get(p.ProcessName);
					f.Running = true;
					f.Watt += p.Watt;
					watt += p.Watt;
				}
				CurrentWattUsage = watt;
			}
		}

		/// <summary>Adds the energy at the current watts since the last update.</summary>
		public void UpdateFigures()
		{
			lock (figures)
			{
				double seconds = (DateTime.Now - lastUpdate).TotalSeconds;
				lastUpdate = DateTime.Now;
				double kwh = 0;
				foreach (Figures f in figures.Values)
					if (f.Running)
					{
						double processKwh = f.Watt / 1000 * seconds / 3600;
						f.KWh += processKwh;
						f.Seconds += seconds;
						kwh += processKwh;
					}
				TotalkWhUsage += kwh;
				if (UserIdleTime.Instance.UserWasIdle)
					TotalkWhUsageUserProcesses += kwh;
			}
		}

		/// <summary>Adds the time and energy saved since the last call by the shut-down processes that do not run.</summary>
		public void UpdateShutdownProcessTimes()
		{
			DataTable rows = Database.Query("SELECT processname, KWHUsed, RunSeconds FROM tblProcessUsages WHERE shutdowndatum <> ''");
			lock (figures)
			{
				double seconds = (DateTime.Now - lastShutdownUpdate).TotalSeconds;
				lastShutdownUpdate = DateTime.Now;
				foreach (DataRow row in rows.Rows)
				{
					Figures f = Get(row["processname"].ToString());
					if (f.Running)
						continue;
					double runSeconds = Convert.ToDouble(row["RunSeconds"]) + f.Seconds;
					double watt = runSeconds > 0 ? (Convert.ToDouble(row["KWHUsed"]) + f.KWh) * 1000 * 3600 / runSeconds : 0;
					double kwh = watt / 1000 * seconds / 3600;
					f.SavedKWh += kwh;
					f.SavedSeconds += seconds;
					TotalkWhSaved += kwh;
					if (UserIdleTime.Instance.UserWasIdle)
						TotalkWhSavedUserProcesses += kwh;
					SwitchedOffProcessTime += seconds;
				}
			}
		}

		/// <summary>Adds each process's figures since the last save to its row (made when missing).</summary>
		public void SaveProcessUsages()
		{
			try
			{
				lock (figures)
					using (SQLiteConnection connection = Database.Open())
					using (SQLiteTransaction transaction = connection.BeginTransaction())
					{
						ESSaverFunctions functions = ESSaverFunctions.Instance;
						foreach (KeyValuePair<string, Figures> p in figures)
						{
							Figures f = p.Value;
							long run = (long)f.Seconds, saved = (long)f.SavedSeconds;
							KWHCarbonEuro used = functions.ConvertUsages(f.KWh), save = functions.ConvertUsages(f.SavedKWh);
							Database.Execute(connection, "INSERT OR IGNORE INTO tblProcessUsages (processname) VALUES (@p0)", p.Key);
							Database.Execute(connection, "UPDATE tblProcessUsages SET KWHUsed = KWHUsed + @p1, CarbonUsed = CarbonUsed + @p2, EuroUsed = EuroUsed + @p3, "
								+ "KWHSaved = KWHSaved + @p4, CarbonSaved = CarbonSaved + @p5, EuroSaved = EuroSaved + @p6, "
								+ "RunSeconds = RunSeconds + @p7, SavedSeconds = SavedSeconds + @p8 WHERE processname = @p0",
								p.Key, used.KWH, used.Carbon, used.Euro, save.KWH, save.Carbon, save.Euro, run, saved);
							f.KWh = f.SavedKWh = 0;
							f.Seconds -= run;
							f.SavedSeconds -= saved;
						}
						transaction.Commit();
					}
			}
			catch (Exception ex)
			{
				new ErrorLogger.ErrorLogger().WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "ProcessMonitor SaveProcessUsages");
			}
		}

		private Figures Get(string processName)
		{
			if (!figures.TryGetValue(processName, out Figures f))
				figures[processName] = f = new Figures();
			return f;
		}
	}
}
