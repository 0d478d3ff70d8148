using System;
using System.Xml;

namespace ESSaverBase
{
	/// <summary>
	/// The power characteristics of a CPU as the web service returns them (XML), kept in tblCharacteristics
	/// by CPU name and read by XmlCharacterisations.
	/// </summary>
	public class Characteristics
	{
		public bool CheckCharacteristics(string cpu)
		{
			return Database.Query("SELECT 1 FROM tblCharacteristics WHERE cpu = @p0", cpu).Rows.Count > 0;
		}

		public void DeleteOldCharacteristics(string cpu)
		{
			Database.Execute("DELETE FROM tblCharacteristics WHERE cpu = @p0", cpu);
		}

		/// <summary>Stores the XML for the CPU; an empty or malformed answer is not stored (false), so it is asked again.</summary>
		public bool GetCharacteristics(string cpu, string xml)
		{
			try
			{
				new XmlDocument().LoadXml(xml ?? "");
			}
			catch (XmlException)
			{
				return false;
			}
			Database.Execute("INSERT OR REPLACE INTO tblCharacteristics (cpu, xml, Datum) VALUES (@p0, @p1, @p2)",
				cpu, xml, ESSaverSingleton.Instance.FormatESSaverDatetime(DateTime.Now, false));
			return true;
		}
	}
}
