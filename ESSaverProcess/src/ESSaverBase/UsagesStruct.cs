namespace ESSaverBase
{
	/// <summary>The sums of a set of tblusages rows (Usages.GetTodaysUsage): seconds and kWh.</summary>
	public struct UsagesStruct
	{
		public int MonitorTime;
		public int SavingsTime;
		public int IdleTime;
		public double UsageHardware;
		public double UsageProcess;
		public double UsageUsers;
		public double SaveHardware;
		public double SaveProcesses;
		public double SaveUsers;
	}
}
