namespace ESSaverProcess
{
	/// <summary>
	/// Microsoft OS list
	/// </summary>
	public enum OS
	{
		/// <summary>
		/// The numbers are fixed explicitly, so any stored integer keeps meaning the same version
		/// if members are reordered. A new member needs a value not used here.
		/// </summary>
		Windows98			= 0,
		WindowsME			= 1,
		WindowsNT40			= 2,
		Windows2000			= 3,
		WindowsXP			= 4,
		WindowsServer2003	= 5,
		WindowsVista2008	= 6,
	}
}
