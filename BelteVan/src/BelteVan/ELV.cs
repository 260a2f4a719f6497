/*
 * Wraps the superelevation rows that ParseELV fills, a list that starts empty.
 */
using System.Collections.Generic;

namespace BelteVan
{
    public class ELV
    {
        public List<string[]> ELVList { get; set; }

        public ELV()
        {
            ELVList = new List<string[]>();
        }
    }
}
