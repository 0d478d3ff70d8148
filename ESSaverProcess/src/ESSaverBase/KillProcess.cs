/*
 * Ends every running process whose name tblProcessUsages lists with a shutdown date, and returns
 * how many were ended.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace ESSaverBase
{
	/// <summary>Ends the running processes that tblProcessUsages marks shut down (a shutdowndatum is set).</summary>
	public class KillProcess
	{
		/// <summary>Returns how many processes it ended.</summary>
		public int Kill()
		{
			int killed = 0;
			try
			{
				DataTable rows = Database.Query("SELECT processname FROM tblProcessUsages WHERE shutdowndatum <> ''");
				int self = Process.GetCurrentProcess().Id;
				foreach (DataRow row in rows.Rows)
				{
					string name = row["processname"].ToString();
					// GetProcessesByName expects names without the extension, so "notepad.exe"
					// becomes "notepad".
					if (name.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
						name = name.Substring(0, name.Length - 4);
					foreach (Process process in Process.GetProcessesByName(name))
					{
						// This process is never ended, even when its own name is listed.
						if (process.Id == self)
							continue;
						try
						{
							process.Kill();
							killed++;
						}
						catch (Exception ex)
						{
							// A failure on one process is logged and the loop goes on; a failure
							// outside it, such as in the query, stops the run and the count so far
							// is returned.
							new ErrorLogger.ErrorLogger().WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "KillProcess " + name);
						}
					}
				}
			}
			catch (Exception ex)
			{
				new ErrorLogger.ErrorLogger().WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "KillProcess");
			}
			return killed;
		}
	}
}
