/*
 * Holds a named point with a code and north, east and elevation values. Both constructors leave Id
 * null and Code empty; JXLReader sets Id from the ID attribute, and tunnel deltas find their point
 * by it.
 */
namespace SyteLin.DatabaseService.Job
{
    public class PointRecord
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public double N { get; set; }
        public double E { get; set; }
        public double Z { get; set; }
        public PointRecord()
        {
            Name = "";
            Code = "";
            N = 0d;
            E = 0d;
            Z = 0d;
        }
        public PointRecord(string name, double n, double e, double z)
        {
            Name = name;
            N = n;
            E = e;
            Z = z;
            Code = "";
        }
    }
}
