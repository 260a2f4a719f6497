/*
 * Holds polygon name, code and memo values as three string lists, created empty; the layout is the
 * same as polylineinfo.
 */
using System;
using System.Collections.Generic;

namespace GeoUtil2._0
{
    class polygoninfo
    {
        public List<String> Pointname;  //이름
        public List<String> Pointcode;  //코드
        public List<string> Pointmemo;  //메모
        
        public polygoninfo()
        {
            Pointname = new List<String>();
            Pointcode = new List<String>();
            Pointmemo = new List<string>();
               
        }
    }
}
