// Stands in for EGIS.ShapeFileLib, the shapefile library GeoUtil2.0 reads and writes shapefiles with
// (JobXML.cs, ShpReader.cs, kml_old.cs, MakeShape.cs). Only the members those files use; the work is
// done by NetTopologySuite.IO.Esri.Shapefile. A record's shape is a list of parts (a point, each line
// of a polyline, each ring of a polygon), each part an array of points; attribute values come back as
// text in the .dbf's field order.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Readers;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;
using Nts = NetTopologySuite.IO.Esri;

namespace EGIS.ShapeFileLib
{
    /// <summary>The shapefile shape types the callers test, with the numbers of the .shp format.</summary>
    public enum ShapeType { Point = 1, PolyLine = 3, Polygon = 5, PointZ = 11, PolyLineZ = 13, PolygonZ = 15 }

    /// <summary>dBASE field types, as their type letters.</summary>
    public enum DbfFieldType { Character = 'C', FloatingPoint = 'F' }

    public struct PointD
    {
        public double X;
        public double Y;
    }

    /// <summary>A .dbf column of a shapefile to be written. RecordOffset is kept but not needed:
    /// the writer lays the columns out itself.</summary>
    public struct DbfFieldDesc
    {
        public string FieldName;
        public DbfFieldType FieldType;
        public int FieldLength;
        public int RecordOffset;
    }

    public class ShapeFile
    {
        private readonly List<Geometry> _shapes = new List<Geometry>();
        private readonly List<string[]> _values = new List<string[]>();
        private readonly string[] _fieldNames;

        /// <summary>Reads the whole shapefile (.shp, .shx, .dbf beside it).</summary>
        public ShapeFile(string path)
        {
            using (ShapefileReader reader = Nts.Shapefile.OpenRead(path))
            {
                _fieldNames = reader.Fields.Select(f => f.Name).ToArray();
                ShapeType = (ShapeType)(int)reader.ShapeType;
                while (reader.Read(out bool deleted))
                {
                    _shapes.Add(reader.Geometry);
                    _values.Add(reader.Fields.Select(f => ToText(f.Value)).ToArray());
                }
            }
        }

        internal static string ToText(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }

        public int RecordCount { get { return _shapes.Count; } }

        public ShapeType ShapeType { get; private set; }

        public string[] GetAttributeFieldNames() { return (string[])_fieldNames.Clone(); }

        /// <summary>The attribute values of record recordNumber, in field order.</summary>
        public string[] GetAttributeFieldValues(int recordNumber) { return (string[])_values[recordNumber].Clone(); }

        public ReadOnlyCollection<PointD[]> GetShapeDataD(int recordNumber)
        {
            return Parts(_shapes[recordNumber]).Select(p => p.Select(c => new PointD { X = c.X, Y = c.Y }).ToArray()).ToList().AsReadOnly();
        }

        public ReadOnlyCollection<PointF[]> GetShapeData(int recordNumber)
        {
            return Parts(_shapes[recordNumber]).Select(p => p.Select(c => new PointF((float)c.X, (float)c.Y)).ToArray()).ToList().AsReadOnly();
        }

        /// <summary>The Z values of each part (NaN where the file has none). The buffer is not needed.</summary>
        public ReadOnlyCollection<double[]> GetShapeZDataD(int recordNumber, byte[] dataBuffer)
        {
            return Parts(_shapes[recordNumber]).Select(p => p.Select(c => c.Z).ToArray()).ToList().AsReadOnly();
        }

        public ShapeFileEnumerator GetShapeFileEnumerator() { return new ShapeFileEnumerator(this); }

        private static List<Coordinate[]> Parts(Geometry g)
        {
            List<Coordinate[]> parts = new List<Coordinate[]>();
            if (g is Polygon poly)
            {
                parts.Add(poly.ExteriorRing.Coordinates);
                parts.AddRange(poly.InteriorRings.Select(r => r.Coordinates));
            }
            else if (g is GeometryCollection multi)
            {
                foreach (Geometry part in multi.Geometries) parts.AddRange(Parts(part));
            }
            else if (g != null && !g.IsEmpty)
            {
                parts.Add(g.Coordinates);
            }
            return parts;
        }
    }

    /// <summary>Walks the records of a ShapeFile in order.</summary>
    public class ShapeFileEnumerator
    {
        private readonly ShapeFile _file;
        private int _record = -1;

        internal ShapeFileEnumerator(ShapeFile file) { _file = file; }

        public bool MoveNext() { return ++_record < _file.RecordCount; }

        public ReadOnlyCollection<PointD[]> Current { get { return _file.GetShapeDataD(_record); } }

        public ReadOnlyCollection<double[]> GetCurrentZValues() { return _file.GetShapeZDataD(_record, null); }
    }

    /// <summary>Reads the records of a .dbf file as text, in the encoding set in StringEncoding.</summary>
    public class DbfReader
    {
        private readonly string _path;

        public DbfReader(string path) { _path = path; StringEncoding = Encoding.Default; }

        public Encoding StringEncoding { get; set; }

        public string[] GetFields(int recordNumber)
        {
            using (Nts.Dbf.DbfReader reader = new Nts.Dbf.DbfReader(_path, StringEncoding))
            {
                return reader.ReadEntry(recordNumber).GetValues().Select(ShapeFile.ToText).ToArray();
            }
        }
    }

    /// <summary>Writes a point shapefile record by record, its text in UTF-8 (named in the .cpg). Text
    /// values are cut to their field's length; floating point columns are written as numbers with four
    /// decimals. A column left without a name is not written.</summary>
    public class ShapeFileWriter
    {
        private readonly ShapefileWriter _writer;
        private readonly DbfFieldDesc[] _fields;

        private ShapeFileWriter(ShapefileWriter writer, DbfFieldDesc[] fields) { _writer = writer; _fields = fields; }

        public static ShapeFileWriter CreateWriter(string directory, string fileName, ShapeType shapeType, DbfFieldDesc[] dataFields)
        {
            if (shapeType != ShapeType.Point) throw new NotSupportedException("Only point shapefiles are written: " + shapeType);
            DbfField[] fields = dataFields.Where(d => d.FieldName != null).Select(d => d.FieldType == DbfFieldType.FloatingPoint
                ? (DbfField)new DbfNumericDoubleField(d.FieldName, d.FieldLength, 4) : new DbfCharacterField(d.FieldName, d.FieldLength)).ToArray();
            ShapefileWriterOptions options = new ShapefileWriterOptions(Nts.ShapeType.Point, fields) { Encoding = Encoding.UTF8 };
            string path = Path.ChangeExtension(Path.Combine(directory, fileName), ".shp");
            return new ShapeFileWriter(Nts.Shapefile.OpenWrite(path, options), dataFields);
        }

        public void AddRecord(PointD[] points, int numPoints, string[] fieldData)
        {
            _writer.Geometry = new NetTopologySuite.Geometries.Point(points[0].X, points[0].Y);
            int f = 0;
            for (int i = 0; i < _fields.Length; i++)
            {
                if (_fields[i].FieldName == null) continue;
                string text = fieldData[i] ?? "";
                _writer.Fields[f++].Value = _fields[i].FieldType == DbfFieldType.FloatingPoint
                    ? (object)Convert.ToDouble(text)
                    : text.Length > _fields[i].FieldLength ? text.Substring(0, _fields[i].FieldLength) : text;
            }
            _writer.Write();
        }

        public void Close() { _writer.Dispose(); }
    }
}
