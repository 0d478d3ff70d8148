/*
 * Holds one hardware detail as category, name and value strings.
 */
namespace ESSaverProcess
{
	public class HardwareInfoItem
	{
		/// <summary>
		/// Each field starts as an empty string, not null.
		/// </summary>
		public string Category = string.Empty;
		public string Name = string.Empty;
		public string Value = string.Empty;

		public HardwareInfoItem()
		{
		}
	}
}
