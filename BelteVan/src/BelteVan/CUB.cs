/*
 * Holds four string values, each starting as "0", and a list of string-array rows that starts
 * empty.
 */
using System.Collections.Generic;

namespace BelteVan
{
    public class CUB
    {
        public string BPN { get; set; }

        public string BPE { get; set; }

        public string EPN { get; set; }

        public string EPE { get; set; }

        public List<string[]> IPList { get; set; }

        public CUB()
        {
            BPN = "0";
            BPE = "0";
            EPN = "0";
            EPE = "0";
            IPList = new List<string[]>();
        }
    }
}
