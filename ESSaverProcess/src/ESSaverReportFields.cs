using System;

namespace ESSaverProcess
{
	/// <summary>
	/// As a struct, a copy is taken on assignment or when passed by value, so changing a field of
	/// the copy leaves the original row unchanged. Unset strings are null, not empty, and numbers
	/// are zero.
	/// </summary>
	public struct ESSaverReportFields
	{
		/// <summary>
		/// Field for recording date
		/// </summary>
		public DateTime	Date;

		/// <summary>
		/// Field for recording the moment of reporting, as FormatESSaverDatetime writes it
		/// </summary>
		public string	ESSaverDate;

		/// <summary>
		/// Field for recording machine id
		/// </summary>
		public string	MachineID;

		/// <summary>
		/// Field for recording organisation name
		/// </summary>
		public string	Organisation;

		/// <summary>
		/// Field for recording username
		/// </summary>
		public string	UserName;

		/// <summary>
		///  Field for recording ESSaver serial number
		/// </summary>
		public string	ESSaverSerialNumber;

		/// <summary>
		/// Field for recording the saving setting
		/// </summary>
		public double	SaveSetting;

		/// <summary>
		/// Field for recording the idle timeout
		/// </summary>
		public int		IdleTime;

		/// <summary>
		/// Field for recording the monitor time
		/// </summary>
		public int		MonitorTime;

		/// <summary>
		/// Field for recording the savings time
		/// </summary>
		public int		SavingsTime;

		/// <summary>
		/// Field for recording KWHProcess
		/// </summary>
		public double	KWHProcess;

		/// <summary>
		/// Field for recording KWHHardware
		/// </summary>
		public double	KWHHardware;

		/// <summary>
		/// Field for recording KWHUserIdle
		/// </summary>
		public double	KWHUserIdle;

		/// <summary>
		///  Field for recording KWH
		/// </summary>
		public double	KWH;

		/// <summary>
		/// Field for recording KWH process saved
		/// </summary>
		public double	KWHProcessSaved;

		/// <summary>
		/// Field for recording KWH hardware saved
		/// </summary>
		public double	KWHHardwareSaved;

		/// <summary>
		/// Field for recording KWH user idle saved
		/// </summary>
		public double	KWHUserIdleSaved;

		/// <summary>
		/// Field for recording KWH saved
		/// </summary>
		public double	KWHSaved;

		/// <summary>
		/// Field for recording Euros
		/// </summary>
		public double	Euro;

		/// <summary>
		/// Field for recording Euros saved
		/// </summary>
		public double	EuroSaved;

		/// <summary>
		/// Field for recording Carbon
		/// </summary>
		public double	Carbon;

		/// <summary>
		/// Field for recording Carbon saved
		/// </summary>
		public double	CarbonSaved;
	}
}
