/*
 * Holds two groups of parallel string lists: a cal_ group with name, X, Y, Z, V, H and use
 * columns, and a g_ group with name, X, Y, Z. The constructor creates every list empty, so callers
 * can add rows without null checks.
 */
using System.Collections.Generic;

namespace GeoUtil2._0
{
    class Cal_Info
    {
        /// <summary>
        /// A row is the same index across every list of one group. Nothing here keeps the lengths
        /// equal, so each row must be added to all lists of its group.
        /// </summary>
        public List<string> cal_pointname;
        public List<string> cal_X;
        public List<string> cal_Y;
        public List<string> cal_Z;
        public List<string> cal_V;
        public List<string> cal_H;
        public List<string> cal_use;

        public List<string> g_pointname;
        public List<string> g_X;
        public List<string> g_Y;
        public List<string> g_Z;


        public Cal_Info()
        {
            this.cal_pointname = new List<string>();
            this.cal_X = new List<string>();
            this.cal_Y = new List<string>();
            this.cal_Z = new List<string>();
            this.cal_V = new List<string>();
            this.cal_H = new List<string>();
            this.cal_use = new List<string>();

            this.g_pointname = new List<string>();
            this.g_X = new List<string>();
            this.g_Y = new List<string>();
            this.g_Z = new List<string>();
        }
    }
}
