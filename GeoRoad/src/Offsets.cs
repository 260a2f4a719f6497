/*
 * Stores a station and its horizontal and vertical offsets as doubles; the station can only be set
 * through a constructor, while either offset can be reassigned later.
 */
namespace GeoRoad
{
    public class Offsets
    {
        public double Station { get; private set; }

        public double HorizontalOffset { get; set; }

        public double VerticalOffset { get; set; }

        public Offsets()
        {
            Station = 0.0;
            HorizontalOffset = 0.0;
            VerticalOffset = 0.0;
        }

        /// <summary>
        /// Both offsets start at zero here.
        /// </summary>
        public Offsets(double stn)
        {
            Station = stn;
            HorizontalOffset = 0.0;
            VerticalOffset = 0.0;
        }

        public Offsets(double stn, double hOffset, double vOffset)
        {
            Station = stn;
            HorizontalOffset = hOffset;
            VerticalOffset = vOffset;
        }
    }
}
