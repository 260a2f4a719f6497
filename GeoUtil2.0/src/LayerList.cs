/*
 * Reads a UTF-8 text file line by line. The line after a "//layer//" marker becomes a list of full
 * .shp paths, and the line after a "//coordSystem//" marker sets the Coord, s5060 and Zone fields.
 * GetFileList returns the paths, and the caller reads the three fields afterward.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GeoUtil2._0
{
    class LayerList
    {
        /// <summary>
        /// These three fields are set only when a coordSystem line is parsed, and stay null if the
        /// file has none.
        /// </summary>
        public String Zone;
        public String Coord;
        public String s5060;

        public List<String> GetFileList(String file_path, String paths)
        {
            List<string> retn = new List<string>();

            FileStream fs = new FileStream(file_path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, Encoding.UTF8);
                  
            sr.BaseStream.Seek(0, SeekOrigin.Begin);

            bool chk_list = false;
            bool chk_coord = false;

            while (sr.Peek() > -1)
            {
                String line = sr.ReadLine();
                if (line.Contains("//layer//"))
                {
                    chk_list = true;
                    continue;
                }
                if (chk_list == true)
                {
                    // Only the single line after the marker is used. Names are joined to paths
                    // with no separator added, so "a,b" with paths "C:\\d\\" gives "C:\\d\\a.shp"
                    // and "C:\\d\\b.shp".
                    String[] file_name = line.Split(',');
                    for (int i = 0; i < file_name.Length; i++)
                    {
                        String file = paths + file_name[i] + ".shp";
                        retn.Add(file);
                    }
                    chk_list = false;
                }
                if (line.Contains("//coordSystem//"))
                {
                    chk_coord = true;
                    continue;
                }
                else if (chk_coord == true)
                {
                    // The line needs at least two fields, or indexing Coords[1] throws. For "2,5"
                    // the result is Coord "1", s5060 "0" and Zone "5". An unlisted code sets Coord
                    // "3" and leaves s5060 as it was.
                    String[] Coords = line.Split(',');
                    if (Coords[0] == "0")
                    {
                        Coord = "0";
                        s5060 = "1";
                    }
                    else if (Coords[0] == "2")
                    {
                        Coord = "1";
                        s5060 = "0";
                    }
                    else
                    {
                        Coord = "3";
                    }
                    Zone = Coords[1];
                    // Reading stops here, so a layer section placed after the coordinate line is
                    // never read.
                    break;
                }
            }
            sr.Close();
            fs.Close();
            return retn;
 
        }
    }
}
