/*
 * Keeps a list of horizontal and vertical offsets, at most one per station value, held in
 * ascending station order. AlignmentOffset.Add is the way in that keeps this order: it drops any
 * entry with an equal station, appends the new one and re-sorts. ApplyOffsets is the per-station
 * record, with offsets defaulting to zero, and Copy gives an independent instance with the same
 * three values.
 */
using System;
using System.Collections.Generic;

namespace SyteLin.DatabaseService.Tunnel
{
    /// <summary>
    /// 차단평면도 저장을 위해
    /// </summary>
    public class AlignmentOffset
    {
        public List<ApplyOffsets> Offsets { get; set; }
        public AlignmentOffset()
        {
            this.Offsets = new List<ApplyOffsets>();
        }
        public void Add(ApplyOffsets offset)
        {
            // The match uses exact double equality, so 100.0 replaces 100.0, but 100.0000001 is
            // kept as a separate entry.
            ApplyOffsets find = this.Offsets.Find(a => { return a.Station == offset.Station; });
            if (find != null)
            {
                this.Offsets.Remove(find);
            }
            this.Offsets.Add(offset);
            // Sorting after every add keeps Offsets ascending by station even when stations arrive
            // out of order.
            this.Offsets.Sort((ao1, ao2) => { return ao1.Station.CompareTo(ao2.Station); });
        }
    }

    public class ApplyOffsets
    {
        public double Station { get; set; }
        public double HorizontalOffset { get; set; }
        public double VerticalOffset { get; set; }
        public ApplyOffsets(double stn)
        {
            this.Station = stn;
            this.HorizontalOffset = 0.0;
            this.VerticalOffset = 0.0;
        }
        public ApplyOffsets(double stn, double hOffset, double vOffset)
        {
            this.Station = stn;
            this.HorizontalOffset = hOffset;
            this.VerticalOffset = vOffset;
        }
        public ApplyOffsets Copy()
        {
            ApplyOffsets offset = new ApplyOffsets(this.Station, this.HorizontalOffset, this.VerticalOffset);
            return offset;
        }
    }

}
