/*
 * Holds one tunnel's data as a single object: its name, station interval, version, horizontal and
 * vertical alignment, template positioning, section records and an alignment offset. The
 * constructor gives each reference property a non-null starting value, so code that reads a
 * freshly built instance can reach into any member without null checks.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyteLin.DatabaseService.TXL
{
    public class TXL
    {
        #region public data
        //Tunnel Name
        public string TunnelName{get;set;}
        //Station Interval
        public int StationInterval{get;set;}
        //Version
        public string Version{get;set;}
        #region alignment
        //Horizontal Alignment
        public Database.HorizontalAlignment HAlignment{get;set;}
        public SyteLin.DatabaseService.Database.HorizontalAlignmentPIs HAlignmentPIs{get;set;}
        //Vertical Alignment
        public SyteLin.DatabaseService.Database.VerticalAlignment VAlignment{get;set;}
        #endregion
        //Tunnel Template
        public SyteLin.DatabaseService.Tunnel.TemplatePositioning TempPositioning{get;set;}
        //Tunnel Section
        public List<SyteLin.DatabaseService.Tunnel.TemplateRecord> TemplateRecords{get;set;}
        #endregion
        #region Offset
        public SyteLin.DatabaseService.Tunnel.AlignmentOffset AlignOffset{get;set;}
       
        public TXL()
        {
            // Both text fields start as empty strings rather than null.
            Version="";
            TunnelName = "";
            // A new instance uses a station interval of 20 until a caller sets another value.
            StationInterval = 20;
            HAlignment = new Database.HorizontalAlignment();
            // HAlignment_gd gets its own instance, so changes made through HAlignment do not show
            // up here.
            HAlignment_gd = new DatabaseService.Database.HorizontalAlignment();
            HAlignmentPIs = new DatabaseService.Database.HorizontalAlignmentPIs();
            VAlignment = new DatabaseService.Database.VerticalAlignment();
            TempPositioning = new DatabaseService.Tunnel.TemplatePositioning();
            // The list starts empty, so callers can add records without creating it first.
            TemplateRecords = new List<DatabaseService.Tunnel.TemplateRecord>();
            AlignOffset = new DatabaseService.Tunnel.AlignmentOffset();
            
        }

      
        /// <summary>
        /// Kept alongside HAlignment, of the same type: HAlignment is the one the older (_back)
        /// reader and writer use.
        /// </summary>
        public SyteLin.DatabaseService.Database.HorizontalAlignment HAlignment_gd {get;set;}
       
         #endregion

    }

}
