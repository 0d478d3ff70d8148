/*
 * Loads, for the CPU named in the settings, one XML document from the database and turns its three
 * sections into tables mapping a key (load or size) to a value. Loading happens once, on the first
 * access to Instance; a later change of CPUType takes effect only when LoadCharacterisation is
 * called again. A missing row or section gives empty tables and empty descriptions instead of an
 * error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Xml;

namespace ESSaverBase
{
	/// <summary>
	/// The characteristics of this machine's CPU (ESSaverSingleton.CPUType) from tblCharacteristics:
	/// per section (CPU, Memory, Graphic) a Description and Point Key/Value pairs, e.g.
	/// &lt;Characteristics&gt;&lt;CPU Description="..."&gt;&lt;Point Key="100" Value="65"/&gt;&lt;/CPU&gt;...&lt;/Characteristics&gt;.
	/// CPU and Graphic: load % to Watt; Memory: megabytes to tenths of a Watt.
	/// </summary>
	public class XmlCharacterisations
	{
		private static readonly object InstanceLock = new object();
		private static XmlCharacterisations instance;

		public static XmlCharacterisations Instance
		{
			get
			{
				lock (InstanceLock)
				{
					if (instance == null)
					{
						instance = new XmlCharacterisations();
						// Loading inside the lock makes other threads asking for Instance wait
						// until the tables are filled.
						instance.LoadCharacterisation();
					}
					return instance;
				}
			}
		}

		public string CPUDescription { get; private set; } = "";
		public string MemoryDescription { get; private set; } = "";
		public string GraphicDescription { get; private set; } = "";
		public Dictionary<double, double> CpuDictionary { get; private set; } = new Dictionary<double, double>();
		public Dictionary<double, double> MemoryDictionary { get; private set; } = new Dictionary<double, double>();
		public Dictionary<double, double> GraphicDictionary { get; private set; } = new Dictionary<double, double>();

		/// <summary>The Watt of the largest memory size given.</summary>
		public double MemoryWatt
		{
			get
			{
				// The key starts at -1, so a point with key 0 can still be chosen; with no points
				// the result is 0. E.g. points {512: 20, 1024: 30} pick 1024 and give 30 / 10 = 3
				// W.
				double key = -1, watt = 0;
				foreach (KeyValuePair<double, double> pair in MemoryDictionary)
					if (pair.Key > key)
					{
						key = pair.Key;
						watt = pair.Value / 10;
					}
				return watt;
			}
		}

		public void LoadCharacterisation()
		{
			var document = new XmlDocument();
			DataTable rows = Database.Query("SELECT xml FROM tblCharacteristics WHERE cpu = @p0", ESSaverSingleton.Instance.CPUType);
			// With no row the document stays empty, DocumentElement is null and every section
			// comes back empty.
			if (rows.Rows.Count > 0)
				document.LoadXml(rows.Rows[0][0].ToString());
			string description;
			// Each section gets a new dictionary, so a reader holding an older one keeps seeing
			// the old points.
			CpuDictionary = Section(document, "CPU", out description);
			CPUDescription = description;
			MemoryDictionary = Section(document, "Memory", out description);
			MemoryDescription = description;
			GraphicDictionary = Section(document, "Graphic", out description);
			GraphicDescription = description;
		}

		private static Dictionary<double, double> Section(XmlDocument document, string name, out string description)
		{
			var points = new Dictionary<double, double>();
			// The indexer returns the first child element with that name, or null.
			XmlElement section = document.DocumentElement?[name];
			description = section?.GetAttribute("Description") ?? "";
			// Points are found at any depth below the section; a repeated Key keeps its last
			// Value, and a missing or non-numeric attribute makes double.Parse throw.
			if (section != null)
				foreach (XmlElement point in section.GetElementsByTagName("Point"))
					points[double.Parse(point.GetAttribute("Key"), CultureInfo.InvariantCulture)] =
						double.Parse(point.GetAttribute("Value"), CultureInfo.InvariantCulture);
			return points;
		}
	}
}
