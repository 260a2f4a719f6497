/*
 * Collects what JXLReader takes from a job file: a version string and the point, media file and
 * tunnel cross-section records. The constructor creates all three lists empty rather than null.
 * Version stays null when the file gives none.
 */
using System;
using System.Collections.Generic;
using SyteLin.DatabaseService.Job;
using SyteLin.DatabaseService.LandXML;

namespace SyteLin.DatabaseService.JobXml
{
	public class JXL
	{
		public string Version { get; set; }
		public List<TunnelCrossSectionRecord> TunnelCrossSectionRecords { get; set; }
		public List<PointRecord> PointRecords { get; set; }
		public List<MediaFileRecord> MediaFileRecords { get; set; }
		public JXL()
		{
			this.TunnelCrossSectionRecords = new List<TunnelCrossSectionRecord>();
			this.PointRecords = new List<PointRecord>();
			this.MediaFileRecords = new List<MediaFileRecord>();
		}
	}
}
