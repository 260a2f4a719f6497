/*
 * Reads a job XML file into a JXL. The constructor opens the file as UTF-8. ReadJobXml loads the
 * whole document, stores it in the static xmlDocBack and then walks point records, media file
 * records and tunnel cross-sections in that order. Points come first because cross-sections look
 * up their points by ID among those already read. An unparsable number inside a record is
 * swallowed and leaves that record incomplete or drops it. Close releases both readers.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Xml;
using SyteLin.DatabaseService.Job;

namespace SyteLin.DatabaseService.JobXml
{
	public class JXLReader
	{
		/// <summary>
		/// Static, so every reader instance shares this one document; each load in ReadJobXml
		/// replaces it.
		/// </summary>
		public static XmlDocument xmlDocBack
		{
			get;
			set;
		}
		/// <summary>
		/// These instance methods read and write the shared static property.
		/// </summary>
		public void setxmlDoc(XmlDocument _xmldoc)
		{
			xmlDocBack = _xmldoc;
		}
		public XmlDocument getxmlDoc()
		{
			return xmlDocBack;
		}

		private StreamReader reader;
		private XmlTextReader xmlReader;
		public JXLReader(string filename)
		{
			reader = new StreamReader(filename, System.Text.Encoding.UTF8);
			xmlReader = new XmlTextReader(reader);
			// With no resolver, DTDs and entities that the file refers to outside itself are not
			// fetched.
			xmlReader.XmlResolver = null;
		}

		public void Close()
		{
			xmlReader.Close();
			reader.Close();
		}

		/// <summary>
		/// ReadXml and ReadJobXml both load from the one reader the constructor opened, and a load
		/// reads it to the end, so call only one of them per instance.
		/// </summary>
		public XmlDocument ReadXml()
		{
			XmlDocument jobXml = new XmlDocument();
			jobXml.Load(xmlReader);
			return jobXml;
		}
		/// <summary>
		/// A load or parse error is passed on to the caller, so no partial result is returned as a
		/// complete one.
		/// </summary>
		public JXL ReadJobXml()
		{
			JXL jxl = new JXL();
			XmlDocument jobXml = new XmlDocument();
			try
			{
				jobXml.Load(xmlReader);
				xmlDocBack = jobXml;

				// Matches JOBFile elements at any depth and takes the version attribute only from
				// the first. With no JOBFile element at all, an empty JXL is returned and no
				// records are parsed.
				XmlNodeList jobFile = jobXml.GetElementsByTagName("JOBFile");
				if (jobFile.Count > 0)
				{
					foreach (XmlAttribute attribute in jobFile[0].Attributes)
					{
						if (attribute.Name == "version")
						{
							jxl.Version = attribute.InnerText;
							break;
						}
					}
				}
				else
				{
					return jxl;
				}

				// A point lacking a name or any of its three coordinates comes back null and is
				// skipped. When several ID attributes appear, the last one sets Id.
				XmlNodeList pointNodeList = jobXml.GetElementsByTagName("PointRecord");
				foreach (XmlNode node in pointNodeList)
				{
					PointRecord point = ReadPointRecord(node.ChildNodes);
					if (point != null)
					{
						foreach (XmlAttribute attribute in node.Attributes)
						{
							if (attribute.Name == "ID")
							{
								point.Id = attribute.InnerText;
							}
						}
						jxl.PointRecords.Add(point);
					}
				}

				XmlNodeList fileNodeList = jobXml.GetElementsByTagName("MediaFileRecord");
				foreach (XmlNode node in fileNodeList)
				{
					// Media file records are always added, carrying empty strings for fields they
					// lack.
					MediaFileRecord mfRec = ReadMediaFileRecord(node);
					jxl.MediaFileRecords.Add(mfRec);
				}

				XmlNodeList tnlNodeList = jobXml.GetElementsByTagName("TunnelCrossSectionRecord");
				foreach (XmlNode node in tnlNodeList)
				{
					TunnelCrossSectionRecord tnlCrossSection = ReadTunnelCrossSectionRecord(node.ChildNodes, ref jxl);
					// Sections with no delta record are dropped. A section whose station exactly
					// equals that of the last stored section has its deltas appended to that
					// section. Stations 10, 10, 20, 10 therefore give three sections: 10 (merged),
					// 20 and 10.
					if (tnlCrossSection != null && tnlCrossSection.TunnelPointDeltaRecords.Count > 0)
					{
						if (jxl.TunnelCrossSectionRecords.Count > 0)
						{
							if (jxl.TunnelCrossSectionRecords[jxl.TunnelCrossSectionRecords.Count - 1].Station == tnlCrossSection.Station)
							{
								for (int index = 0; index < tnlCrossSection.TunnelPointDeltaRecords.Count; index++)
								{
									jxl.TunnelCrossSectionRecords[jxl.TunnelCrossSectionRecords.Count - 1].TunnelPointDeltaRecords.Add(tnlCrossSection.TunnelPointDeltaRecords[index]);
								}
							}
							else
							{
								jxl.TunnelCrossSectionRecords.Add(tnlCrossSection);
							}
						}
						else
						{
							jxl.TunnelCrossSectionRecords.Add(tnlCrossSection);
						}
						
					}
				}
			}
			catch (System.Exception)
			{
				throw;
			}
			return jxl;
		}

		private MediaFileRecord ReadMediaFileRecord(XmlNode fileRec)
		{
			string id = "";
			string recId = ""; ;
			string fileName = "";


			foreach (XmlAttribute attribute in fileRec.Attributes)
			{
				if (attribute.Name == "ID")
				{
					id = attribute.InnerText;
				}
			}

			foreach (XmlNode node in fileRec.ChildNodes)
			{
				if (node.Name == "RecordID")
				{
					recId = node.InnerText;
				}
				else if (node.Name == "FileName")
				{
					fileName = node.InnerText;
				}
			}

			return new MediaFileRecord(id, recId, fileName);
		}
		private PointRecord ReadPointRecord(XmlNodeList xmlNodeList)
		{
			PointRecord pnt = null;
			string name = null;
			string code = "";

			// NaN marks a coordinate not yet read. A missing or unparsable North, East or
			// Elevation stays NaN, and the point is then rejected. An empty Name is accepted,
			// since only null is refused.
			double n = double.NaN;
			double e = double.NaN;
			double z = double.NaN;
			foreach (XmlNode node in xmlNodeList)
			{
				if (node.Name == "Name")
				{
					name = node.InnerText;
				}
				else if (node.Name == "Code")
				{
					code = node.InnerText;
				}
				else if (node.Name == "ComputedGrid")
				{
					// Coordinates come only from the children of ComputedGrid; a later value
					// replaces an earlier one.
					foreach (XmlNode cmpNode in node.ChildNodes)
					{
						if (cmpNode.Name == "North") { try { n = System.Convert.ToDouble(cmpNode.InnerText, CultureInfo.InvariantCulture); } catch { } }
						else if (cmpNode.Name == "East") { try { e = System.Convert.ToDouble(cmpNode.InnerText, CultureInfo.InvariantCulture); } catch { } }
						else if (cmpNode.Name == "Elevation") { try { z = System.Convert.ToDouble(cmpNode.InnerText, CultureInfo.InvariantCulture); } catch { } }
					}
				}
			}

			if (name != null && !double.IsNaN(n) && !double.IsNaN(e) && !double.IsNaN(z))
			{
				pnt = new PointRecord(name, n, e, z);
				pnt.Code = code;
			}

			return pnt;
		}
		private TunnelCrossSectionRecord ReadTunnelCrossSectionRecord(XmlNodeList xmlNodeList, ref JXL jobFile)
		{
			TunnelCrossSectionRecord tnlCrossSection = null;
			string tnlName = null;
			double station = double.NaN;

			// TemplateSurface and TunnelPointDeltaRecord children count only once the section
			// exists. With children in the order TunnelName, Station, TemplateSurface and then
			// deltas, all are kept; a delta placed before Station is dropped.
			foreach (XmlNode node in xmlNodeList)
			{
				if (node.Name == "TunnelName")
				{
					tnlName = node.InnerText;
				}
				else if (node.Name == "Station")
				{
					try
					{
						station = System.Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture);
					}
					catch
					{

					}
				}
				else if (node.Name == "TemplateSurface")
				{
					if (tnlCrossSection != null)
					{
						tnlCrossSection.Surface = node.InnerText;
					}
				}
				else if (node.Name == "TunnelPointDeltaRecord")
				{
					TunnelPointDeltaRecord oTPDRec = ReadTunnelPointDeltaRecord(node.ChildNodes);

					if (tnlCrossSection != null && oTPDRec != null)
					{
						// A delta whose observation ID matches no point is still kept, with
						// Position left null. Find takes the first matching point.
						PointRecord oFindPoint = jobFile.PointRecords.Find(p => p.Id == oTPDRec.ObservationID);
						if (oFindPoint != null)
						{
							oTPDRec.Position = oFindPoint;
						}
						tnlCrossSection.TunnelPointDeltaRecords.Add(oTPDRec);
					}
				}

				// This runs after every child, so the section is created as soon as a non-empty
				// name and a parsed station are both known. Later TunnelName or Station children
				// do not change it.
				if (!string.IsNullOrEmpty(tnlName) && !double.IsNaN(station))
				{
					if (tnlCrossSection == null)
					{
						tnlCrossSection = new TunnelCrossSectionRecord(tnlName, station);
					}
				}
			}

			return tnlCrossSection;
		}
		private TunnelPointDeltaRecord ReadTunnelPointDeltaRecord(XmlNodeList tunnelPntRecords)
		{
			TunnelPointDeltaRecord record = null;
			// Fields are read only after ObservationID has created the record, so earlier children
			// are ignored. A second ObservationID starts a fresh record and discards the values
			// read so far. Without any ObservationID the method returns null, and an unparsable
			// number leaves its field at 0.
			foreach (XmlNode node in tunnelPntRecords)
			{
				if (node.Name == "ObservationID")
				{
					try
					{
						record = new TunnelPointDeltaRecord(node.InnerText);
					}
					catch
					{
					}
				}
				if (record != null)
				{
					if (node.Name == "Delta")
					{
						try
						{
							record.Delta = System.Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture);
						}
						catch
						{
						}
					}
					else if (node.Name == "HorizontalOffset")
					{
						try
						{
							record.HorizontalOffset = System.Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture);
						}
						catch
						{
						}
					}
					else if (node.Name == "VerticalOffset")
					{
						try
						{
							record.VerticalOffset = System.Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture);
						}
						catch
						{
						}
					}
					else if (node.Name == "DeltaStation")
					{
						try
						{
							record.DeltaStation = System.Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture);
						}
						catch
						{
						}
					}
				}
			}
			return record;
		}
	}
}
