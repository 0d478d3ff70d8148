using System;
using System.IO;
using ESSaverBase;

namespace ErrorLogger
{
	/// <summary>
	/// Appends dated entries to ESSaverError.log, beside the settings file.
	/// </summary>
	public class ErrorLogger
	{
		private static readonly object LogLock = new object();

		public void WriteToErrorLog(string message, string stackTrace, string where)
		{
			string file = Path.Combine(ESSaverSingleton.Instance.GetESSaverDirectory(), "ESSaverError.log");
			string entry = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " | " + where + " | " + message
				+ Environment.NewLine + stackTrace + Environment.NewLine;
			lock (LogLock)
			{
				try
				{
					File.AppendAllText(file, entry);
				}
				catch (IOException)
				{
					// A log that cannot be written must not take the caller down with it.
				}
				catch (UnauthorizedAccessException)
				{
				}
			}
		}
	}
}
