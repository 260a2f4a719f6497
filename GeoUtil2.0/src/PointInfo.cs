/*
 * Holds the attributes of a set of points as seven separate string lists, one per attribute, all
 * created empty by the constructor.
 */
using System;
using System.Collections.Generic;

namespace GeoUtil2._0
{
    class PointInfo
    {
        public List<String> Pointname;  //이름
        public List<String> Pointcode;  //코드
        public List<string> Pointmemo;  //메모
        public List<String> PointZvalue;
        /// <summary>
        /// Latitude, longitude and height are kept as text, not numbers, so readers must parse
        /// them.
        /// </summary>
        public List<string> PointLat; //Latitude (float)
        public List<string> PointLon; //Longitude (float)
        public List<string> PointH;   //height

        public PointInfo()
        {             
            Pointname = new List<String>();
            Pointcode = new List<String>();
            Pointmemo = new List<string>();
            PointZvalue = new List<String>();
            PointLat = new List<string>();
            PointLon = new List<string>();
            PointH = new List<string>();           
        }
    }
}
