using SyteLin.DatabaseService.Database;
using SyteLin.DatabaseService.Tunnel;
using System;
using System.Collections.Generic;

namespace SyteLin.DatabaseService.RXL
{
    public class RXL
    {
        public string TunnelName { get; set; }
        /// <summary>
        /// Defaults to 20. It is an int, so fractional intervals cannot be stored.
        /// </summary>
        public int StationInterval { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// There are two horizontal alignment properties of the same type: this one, which the older
        /// (_back) reader and writer use, and HAlignment_gd. Both are created empty in
        /// the constructor, and neither is derived from the other here.
        /// </summary>
        public Database.HorizontalAlignment HAlignment { get; set; }

        public HorizontalAlignmentPIs HAlignmentPIs { get; set; }

        public VerticalAlignment VAlignment { get; set; }
        public TemplatePositioning TempPositioning { get; set; }

        public List<TemplateRecord> TemplateRecords { get; set; }

        public AlignmentOffset AlignOffset { get; set; }

        public HorizontalAlignment HAlignment_gd { get; set; }

        /// <summary>
        /// Every collection and alignment is created here, so a new instance has no null members
        /// until a caller assigns one.
        /// </summary>
        public RXL()
        {
            Version = "";
            TunnelName = "";
            StationInterval = 20;

            HAlignment = new Database.HorizontalAlignment();
            HAlignment_gd = new HorizontalAlignment();

            HAlignmentPIs = new HorizontalAlignmentPIs();
            VAlignment = new VerticalAlignment();
            TempPositioning = new TemplatePositioning();
            TemplateRecords = new List<TemplateRecord>();
            AlignOffset = new AlignmentOffset();
        }
    }
}
