using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace PartsComposition
{
	/// <summary>
	/// The XML form saved in a .apc file.
	/// </summary>
	public class CompositionExport
	{
		public Size Size { get; set; }
		public string BaseGraphicName { get; set; }
		public string ExportGfxPath { get; set; }
		public string ExportFileName { get; set; }
		public TreeNodeData Tree { get; set; }
		public List<Parts> Parts { get; set; }
		/// <summary>
		/// The file it was read from. Not saved.
		/// </summary>
		[XmlIgnore]
		public string FileName { get; set; }

		public static CompositionExport FromFile(string file)
		{
			using (FileStream fs = File.OpenRead(file))
			{
				CompositionExport ce = (CompositionExport)new XmlSerializer(typeof(CompositionExport)).Deserialize(fs);
				ce.FileName = file;
				return ce;
			}
		}

		internal void Save(string file)
		{
			using (FileStream fs = File.Create(file))
			{
				new XmlSerializer(typeof(CompositionExport)).Serialize(fs, this);
			}
		}
	}
}
