namespace ESSaverProcess
{
	/// <summary>
	/// A value type, so numbers set on a copy do not reach the caller's instance. A default
	/// instance has every reading at zero.
	/// </summary>
	public struct UsageCPUMemoryGraphics
	{
		/// <summary>
		/// The CPUPercentage.
		/// </summary>
		public double CPUPercentage;

		/// <summary>
		/// The TotalWatt.
		/// </summary>
		public double TotalWatt;

		/// <summary>
		/// The CPUWatt.
		/// </summary>
		public double CPUWatt;

		/// <summary>
		/// The GraphicsWatt.
		/// </summary>
		public double GraphicsWatt;

		/// <summary>
		/// The MemoryWatt.
		/// </summary>
		public double MemoryWatt;

		/// <summary>
		/// The NICWatt.
		/// </summary>
		public double NICWatt;

		/// <summary>
		/// The GPUWatt.
		/// </summary>
		public double GPUWatt;
	}
}
