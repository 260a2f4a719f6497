/*
 * Keeps SimplePoint objects in insertion order and returns them by index, either as a new
 * SimplePoint or as separate out values. Every read on an empty list returns -99 coordinates and
 * empty strings instead of failing. On a non-empty list, an index outside 0..COUNT-1 throws
 * ArgumentOutOfRangeException from the underlying List.
 */
using System.Collections.Generic;

namespace GeoUtil2._0
{
    class SimplePointList
    {
        System.Collections.Generic.List<SimplePoint> PntList;

        public int COUNT
        {
            get { return PntList.Count; }
        }

        public SimplePointList()
        {
            PntList = new List<SimplePoint>();
        }

        /// <summary>
        /// Stores the given object itself, so later changes to it show up in the list.
        /// </summary>
        public void AddPoint(SimplePoint simplePnt)
        {
            PntList.Add(simplePnt);
        }

        public void AddPoint(string name, double x, double y, double z)
        {
            SimplePoint simplePnt = new SimplePoint(name, x, y, z);
            PntList.Add(simplePnt);
        }
        public void AddPoint(string name, double x, double y, double z, string code)
        {
            SimplePoint simplePnt = new SimplePoint(name, x, y, z, code);
            PntList.Add(simplePnt);
        }
        public void AddPoint(string name, double x, double y, double z, string code, string Memo)
        {
            SimplePoint simplePnt = new SimplePoint(name, x, y, z, code, Memo);
            PntList.Add(simplePnt);
        }

        /// <summary>
        /// Builds a new SimplePoint from the stored fields, so editing the result leaves the list
        /// unchanged.
        /// </summary>
        public void GetPoint(int index, out SimplePoint simplePnt)
        {
            if (PntList.Count == 0)
            {
                simplePnt = new SimplePoint();
                return;
            }
            simplePnt = new SimplePoint(PntList[index]._name, PntList[index]._x, PntList[index]._y, PntList[index]._z, PntList[index]._code, PntList[index]._memo);
        }
        public void GetPoint(int index, out string name, out double x, out double y, out double z)
        {
            if (PntList.Count == 0)
            {
                name = string.Empty;
                x = -99;
                y = -99;
                z = -99;
                return;
            }
            name = PntList[index]._name;
            x = PntList[index]._x;
            y = PntList[index]._y;
            z = PntList[index]._z;
        }
        public void GetPoint(int index, out string name, out double x, out double y, out double z, out string code)
        {
            if (PntList.Count == 0)
            {
                name = string.Empty;
                x = -99;
                y = -99;
                z = -99;
                code = string.Empty;
                return;
            }
            name = PntList[index]._name;
            x = PntList[index]._x;
            y = PntList[index]._y;
            z = PntList[index]._z;
            code = PntList[index]._code;
        }

        /// <summary>
        /// The only out-value accessor that returns the memo, which is null for points added
        /// without one.
        /// </summary>
        public void GetPoint(int index, out string name, out double x, out double y, out double z, out string code, out string Memo)
        {
            if (PntList.Count == 0)
            {
                name = string.Empty;
                x = -99;
                y = -99;
                z = -99;
                code = string.Empty;
                Memo = string.Empty;
                return;
            }
            name = PntList[index]._name;
            x = PntList[index]._x;
            y = PntList[index]._y;
            z = PntList[index]._z;
            code = PntList[index]._code;
            Memo = PntList[index]._memo;
        }

        /// <summary>
        /// Index -1 clears the whole list. On an empty list, no index has any effect; otherwise an
        /// out-of-range index throws.
        /// </summary>
        public void Remove(int index)
        {
            if (PntList.Count == 0)
            {
                return;
            }
            if (index == -1)
            {
                PntList.Clear();
                return;
            }
            PntList.RemoveAt(index);
        }
    }
}
