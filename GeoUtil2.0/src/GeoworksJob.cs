/*
 * Holds job data in plain record classes, each with a default constructor that fills -1 IDs, empty
 * strings or zeros, and a constructor that copies another instance field by field. Parallel list
 * classes each wrap a private List<T>. Records go in by reference through the Add methods, while
 * the index and ID getters of most lists hand back new copies through out parameters, so editing a
 * returned object leaves the stored one untouched. ID lookups scan in insertion order and return
 * the first match, or else a default object, an empty string or 0.0. Remove(-1) empties a list.
 */
using System;
using System.Collections.Generic;

namespace GeoUtil2._0
{
    /// <summary>
    /// Four doubles, all zero after default construction; the copying constructor reads each
    /// through its property, so the new instance and the source can then be changed independently.
    /// </summary>
    class JxlProjection
    {
        double _dCentralLatitude;
        double _dCentralLongitude;
        double _dFalseNorthing;
        double _dFalseEasting;

        public JxlProjection()
        {
            _dCentralLatitude = _dCentralLongitude = 0;
            _dFalseNorthing = _dFalseEasting = 0;
        }

        public JxlProjection(JxlProjection projection)
        {
            _dCentralLatitude = projection.CentralLatitude;
            _dCentralLongitude = projection.CentralLongitude;
            _dFalseNorthing = projection.FalseNorthing;
            _dFalseEasting = projection.FalseEasting;
        }

        public double CentralLatitude
        {
            get { return _dCentralLatitude; }
            set { _dCentralLatitude = value; }
        }

        public double CentralLongitude
        {
            get { return _dCentralLongitude; }
            set { _dCentralLongitude = value; }
        }

        public double FalseNorthing
        {
            get { return _dFalseNorthing; }
            set { _dFalseNorthing = value; }
        }

        public double FalseEasting
        {
            get { return _dFalseEasting; }
            set { _dFalseEasting = value; }
        }
    }

    /// <summary>
    /// Because WGS84 and Grid are public fields, callers can replace or change them directly. The
    /// default constructor creates fresh instances, so neither is null on a newly built point.
    /// </summary>
    class JxlPoint
    {
        int _nID;
        String _strName;
        String _strCode;
        String _strSurveyMethod;
        String _strMemo;
        
        public JxlWGS84 WGS84;
        public JxlGrid Grid;

        public JxlPoint()
        {
            // -1 marks a point with no ID yet; GetPointByID only returns such a point when asked
            // for ID -1.
            _nID = -1;
            _strName = _strCode = _strSurveyMethod = _strMemo = String.Empty;
            Grid = new JxlGrid();
            WGS84 = new JxlWGS84();
        }

        public JxlPoint(JxlPoint jxlpoint)
        {
            _nID = jxlpoint.ID;
            _strName = jxlpoint.Name;
            _strCode = jxlpoint.Code;
            _strMemo = jxlpoint.Memo;
            _strSurveyMethod = jxlpoint.SurveyMethod;
            // New Grid and WGS84 instances are built from the source's, so the copy does not share
            // those objects with the source point. The strings are shared, which is harmless
            // because .NET strings are immutable.
            Grid = new JxlGrid(jxlpoint.Grid);
            WGS84 = new JxlWGS84(jxlpoint.WGS84);
        }


        public int ID
        {
            get { return _nID; }
            set { _nID = value; }
        }

        public String Name
        {
            get { return _strName; }
            set { _strName = value; }
        }

        public String Code
        {
            get { return _strCode; }
            set { _strCode = value; }
        }

        public String Memo
        {
            get { return _strMemo; }
            set { _strMemo = value; }
        }

        public String SurveyMethod
        {
            get { return _strSurveyMethod; }
            set { _strSurveyMethod = value; }
        }
    }

    /// <summary>
    /// Station name and theodolite height keyed by ID; JxlStationRecordList resolves the name or
    /// the height from this ID.
    /// </summary>
    class JxlStationRecord
    {
        int _nID;
        String _strStationName;
        double _dTheodoliteHeight;

        public JxlStationRecord()
        {
            _nID = -1;
            _strStationName = String.Empty;
            _dTheodoliteHeight = 0.0;
        }

        public JxlStationRecord(JxlStationRecord jxlstation)
        {
            _strStationName = jxlstation.StationName;
            _dTheodoliteHeight = jxlstation.TheodoliteHeight;
            _nID = jxlstation.ID;
        }

        public int ID
        {
            get { return _nID; }
            set { _nID = value; }
        }

        public String StationName
        {
            get { return _strStationName; }
            set { _strStationName = value; }
        }

        public double TheodoliteHeight
        {
            get { return _dTheodoliteHeight; }
            set { _dTheodoliteHeight = value; }
        }

    }

    class JxlBackBearingRecord
    {
        int _nID;
        int _nStationRecordID;
        String _strBackSight;
        double _dTheodoliteHeight;

        public JxlBackBearingRecord()
        {
            // Both ID and StationRecordID start at -1, the value used throughout these classes for
            // an unset ID.
            _nID = -1;
            _nStationRecordID = -1;
            _strBackSight = String.Empty;
            _dTheodoliteHeight = 0.0;
        }

        public JxlBackBearingRecord(JxlBackBearingRecord jxlback)
        {
            _nID = jxlback.ID;
            _nStationRecordID = jxlback.StationRecordID;
            _strBackSight = jxlback.BackSight;
            _dTheodoliteHeight = jxlback.TheodoliteHeight;
        }

        public int ID
        {
            get { return _nID; }
            set { _nID = value; }
        }

        public int StationRecordID
        {
            get { return _nStationRecordID; }
            set { _nStationRecordID = value; }
        }

        public String BackSight
        {
            get { return _strBackSight; }
            set { _strBackSight = value; }
        }

        public double TheodoliteHeight
        {
            get { return _dTheodoliteHeight; }
            set { _dTheodoliteHeight = value; }
        }

    }

    /// <summary>
    /// Holds three free-text strings; Offset_ is kept as a string rather than a number.
    /// </summary>
    class JxlGPS
    {
        String _noffset;
        String _strReceiverType;
        String AntennaType;
        public JxlGPS()
        {
            _noffset = String.Empty;
            _strReceiverType = String.Empty;
            AntennaType = String.Empty;
        }

        public JxlGPS(JxlGPS jxlprop)
        {
            _noffset = jxlprop.Offset_;
            _strReceiverType = jxlprop.Receive_;
            AntennaType = jxlprop.Antenna_;
        }

        public String Offset_
        {
            get { return _noffset; }
            set { _noffset = value; }
        }

        public String Receive_
        {
            get { return _strReceiverType; }
            set { _strReceiverType = value; }
        }

        public String Antenna_
        {
            get { return AntennaType; }
            set { AntennaType = value; }
        }
    }

    /// <summary>
    /// Job-level text fields with an ID that defaults to -1, copied field by field by the second
    /// constructor.
    /// </summary>
    class JxlJobPropertiesRecord
    {
        int _nID;
        String _strReference;
        String _strDescription;
        String _strOperator;
        String _strJobNote;

        public JxlJobPropertiesRecord()
        {
            _nID = -1;
            _strReference = String.Empty;
            _strDescription = String.Empty;
            _strOperator = String.Empty;
            _strJobNote = String.Empty;
        }

        public JxlJobPropertiesRecord(JxlJobPropertiesRecord jxlprop)
        {
            _nID = jxlprop.ID;
            _strReference = jxlprop.Reference;
            _strDescription = jxlprop.Description;
            _strOperator = jxlprop.Operator;
            _strJobNote = jxlprop.JobNote;
        }

        public int ID
        {
            get { return _nID; }
            set { _nID = value; }
        }

        public String Reference
        {
            get { return _strReference; }
            set { _strReference = value; }
        }

        public String Description
        {
            get { return _strDescription; }
            set { _strDescription = value; }
        }

        public String Operator
        {
            get { return _strOperator; }
            set { _strOperator = value; }
        }

        public String JobNote
        {
            get { return _strJobNote; }
            set { _strJobNote = value; }
        }
    }

    /// <summary>
    /// Instrument readings as doubles, all zero by default; only EDMDistance and VerticalCircle
    /// feed GetHorizontalDistance.
    /// </summary>
    class JxlCircle
    {
        double _dHorizontalCircle;
        double _dVerticalCircle;
        double _dEDMDistance;
        double _dHorizontalCircleStandardError;
        double _dVerticalCircleStandardError;

        public JxlCircle()
        {
            _dHorizontalCircle = 0.0;
            _dVerticalCircle = 0.0;
            _dEDMDistance = 0.0;
            _dHorizontalCircleStandardError = 0.0;
            _dVerticalCircleStandardError = 0.0;
        }

        public JxlCircle(JxlCircle jxlcircle)
        {
            _dHorizontalCircle = jxlcircle.HorizontalCircle;
            _dVerticalCircle = jxlcircle.VerticalCircle;
            _dEDMDistance = jxlcircle.EDMDistance;
            _dHorizontalCircleStandardError = jxlcircle.HorizontalCircleStandardError;
            _dVerticalCircleStandardError = jxlcircle.VerticalCircleStandardError;

        }

        public double HorizontalCircle
        {
            get { return _dHorizontalCircle; }
            set { _dHorizontalCircle = value; }
        }

        public double VerticalCircle
        {
            get { return _dVerticalCircle; }
            set { _dVerticalCircle = value; }
        }

        public double EDMDistance
        {
            get { return _dEDMDistance; }
            set { _dEDMDistance = value; }
        }

        public double HorizontalCircleStandardError
        {
            get { return _dHorizontalCircleStandardError; }
            set { _dHorizontalCircleStandardError = value; }
        }

        public double VerticalCircleStandardError
        {
            get { return _dVerticalCircleStandardError; }
            set { _dVerticalCircleStandardError = value; }
        }

        /// <summary>
        /// Converts VerticalCircle from degrees to radians and multiplies EDMDistance by its sine.
        /// For example, EDMDistance 100 with VerticalCircle 60 gives 100 × sin(60°) ≈ 86.60, while
        /// 90 gives the full 100 and 0 gives 0. The standard-error fields take no part.
        /// </summary>
        public double GetHorizontalDistance()
        {
            return _dEDMDistance * Math.Sin(_dVerticalCircle * Math.PI/180.0);
        }
    }

    /// <summary>
    /// Wraps a private list of JxlPointRecord. Items are stored by reference, and the getters
    /// return copies.
    /// </summary>
    class JxlPointRecordList
    {
        List<JxlPointRecord> PntList;
        public int COUNT
        {
            get
            {
                return PntList.Count;
            }
        }

        public JxlPointRecordList()
        {
            PntList = new List<JxlPointRecord>();
        }

        /// <summary>
        /// Stores the caller's reference itself, so later changes the caller makes to Pnt also
        /// appear in the list.
        /// </summary>
        public void AddPoint(JxlPointRecord Pnt)
        {
            PntList.Add(Pnt);

        }
        public void GetPoint(int index, out JxlPointRecord Pnt)
        {
            // Pnt is set first so the out parameter is assigned on every path; an empty list
            // yields this default record.
            Pnt = new JxlPointRecord();
            if (PntList.Count == 0 || PntList == null) return;
            
            // An index outside 0..COUNT-1 throws ArgumentOutOfRangeException from the List
            // indexer; otherwise the result is a copy, not the stored reference.
            Pnt = new JxlPointRecord(PntList[index]);
        }

        /// <summary>
        /// A linear scan in insertion order. With duplicate IDs, the first one added wins, and when
        /// nothing matches PntOut stays a default record.
        /// </summary>
        public void GetRecordByID(int ID, out JxlPointRecord PntOut)
        {
            PntOut = new JxlPointRecord();
            if (PntList.Count == 0 || PntList == null) return;

            foreach(JxlPointRecord pnt in PntList)
            {
                if(pnt.ID == ID)
                {
                    PntOut = new JxlPointRecord(pnt);
                    return;
                }
            }

        }

        /// <summary>
        /// Index -1 clears the whole list, and on an empty list any index, -1 included, does
        /// nothing. Other indexes go straight to RemoveAt, which throws when out of range and
        /// shifts later items down by one, so any index a caller kept now points elsewhere.
        /// </summary>
        public void Remove(int index)
        {
            if(PntList.Count == 0) return;
            if (index == -1) { PntList.Clear(); return; }

            PntList.RemoveAt(index);
        }

    }

    /// <summary>
    /// Works the same way as JxlPointRecordList but for JxlPoint. Because the getters use
    /// JxlPoint's copying constructor, each returned point also gets its own Grid and WGS84
    /// objects.
    /// </summary>
    class JxlPointList
    {
        List<JxlPoint> PntList;
        public int COUNT
        {
            get
            {
                return PntList.Count;
            }
        }

        public JxlPointList()
        {
            PntList = new List<JxlPoint>();
        }

        public void AddPoint(JxlPoint Pnt)
        {
            PntList.Add(Pnt);

        }

        public void GetPoint(int index, out JxlPoint Pnt)
        {
            // An empty list returns this default point with ID -1 and empty strings; a bad index
            // on a non-empty list throws.
            Pnt = new JxlPoint();
            if (PntList.Count == 0 || PntList == null) return;

            Pnt = new JxlPoint(PntList[index]);
        }

        /// <summary>
        /// Returns a copy of the first point whose ID equals the argument, or a default point when
        /// none matches.
        /// </summary>
        public void GetPointByID(int ID, out JxlPoint PntOut)
        {
            PntOut = new JxlPoint();
            if (PntList.Count == 0 || PntList == null) return;

            foreach (JxlPoint pnt in PntList)
            {
                if (pnt.ID == ID)
                {
                    PntOut = new JxlPoint(pnt);
                    return;
                }
            }

        }

        /// <summary>
        /// Follows the same rules as JxlPointRecordList.Remove: -1 clears, an empty list is
        /// ignored, and any other index is passed to RemoveAt.
        /// </summary>
        public void Remove(int index)
        {
            if(PntList.Count == 0) return;
            if (index == -1) { PntList.Clear(); return; }

            PntList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Stores station records by reference; GetRecord copies them out, and the two ByID methods
    /// return single fields instead of a record.
    /// </summary>
    class JxlStationRecordList
    {
        List<JxlStationRecord> PntList;
        public int COUNT
        {
            get
            {
                return PntList.Count;
            }
        }

        public JxlStationRecordList()
        {
            PntList = new List<JxlStationRecord>();
        }

        public void AddRecord(JxlStationRecord Pnt)
        {
            PntList.Add(Pnt);

        }
        public void GetRecord(int index, out JxlStationRecord Pnt)
        {
            // An empty list yields a default record with ID -1, an empty name and a height of 0.0.
            Pnt = new JxlStationRecord();
            if (PntList.Count == 0 || PntList == null) return;

            Pnt = new JxlStationRecord(PntList[index]);
        }
        /// <summary>
        /// Returns the StationName of the first record with a matching ID. Both an empty list and
        /// an unknown ID give String.Empty, which cannot be told apart from a station stored with
        /// an empty name.
        /// </summary>
        public String GetStationNameByID(int ID)
        {
            if (PntList.Count == 0 || PntList == null) return String.Empty;
            
            foreach(JxlStationRecord pnt in PntList)
            {
                if(pnt.ID == ID) return pnt.StationName;
            }

            return String.Empty;

        }

        /// <summary>
        /// Falls back to 0.0, which looks the same as a station whose theodolite height really is
        /// zero.
        /// </summary>
        public double GetTheodoliteHeightByID(int ID)
        {
            if (PntList.Count == 0 || PntList == null) return 0.0;

            foreach (JxlStationRecord pnt in PntList)
            {
                if (pnt.ID == ID) return pnt.TheodoliteHeight;
            }

            return 0.0;

        }

        public void Remove(int index)
        {
            if (PntList.Count == 0) return;
            if (index == -1) { PntList.Clear(); return; }

            PntList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Stores back-bearing records by reference and copies them out through GetRecord, following
    /// the same empty-list and -1 rules as the other lists.
    /// </summary>
    class JxlBackBearingRecordList
    {
        List<JxlBackBearingRecord> PntList;
        public int COUNT
        {
            get
            {
                return PntList.Count;
            }
        }

        public JxlBackBearingRecordList()
        {
            PntList = new List<JxlBackBearingRecord>();
        }

        public void AddRecord(JxlBackBearingRecord Pnt)
        {
            PntList.Add(Pnt);

        }
        public void GetRecord(int index, out JxlBackBearingRecord Pnt)
        {
            // On an empty list the caller receives a record with ID and StationRecordID both -1.
            Pnt = new JxlBackBearingRecord();
            if (PntList.Count == 0 || PntList == null) return;

            Pnt = new JxlBackBearingRecord(PntList[index]);
        }

        public void Remove(int index)
        {
            if (PntList.Count == 0) return;
            if (index == -1) { PntList.Clear(); return; }

            PntList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Stores job-property records by reference; GetRecord copies them out, and Remove follows the
    /// shared -1-clears rule.
    /// </summary>
    class JxlJobPropertiesRecordList
    {
        List<JxlJobPropertiesRecord> PntList;
        public int COUNT
        {
            get
            {
                return PntList.Count;
            }
        }

        public JxlJobPropertiesRecordList()
        {
            PntList = new List<JxlJobPropertiesRecord>();
        }

        public void AddRecord(JxlJobPropertiesRecord Pnt)
        {
            PntList.Add(Pnt);

        }
        public void GetRecord(int index, out JxlJobPropertiesRecord Pnt)
        {
            Pnt = new JxlJobPropertiesRecord();
            // On an empty list the caller receives a default record with ID -1 and empty strings.
            if (PntList.Count == 0 || PntList == null) return;

            Pnt = new JxlJobPropertiesRecord(PntList[index]);
        }

        public void Remove(int index)
        {
            if (PntList.Count == 0) return;
            if (index == -1) { PntList.Clear(); return; }

            PntList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Wraps a list of JxlGPS; reading by index goes through GetInfor rather than a GetRecord
    /// method.
    /// </summary>
    class JxlGPSList
    {
        List<JxlGPS> GPSList;
        public int COUNT
        {
            get
            {
                return GPSList.Count;
            }
        }

        public JxlGPSList()
        {
            GPSList = new List<JxlGPS>();
        }

        public void AddRecord(JxlGPS Pnt)
        {
            GPSList.Add(Pnt);

        }

        /// <summary>
        /// -1 clears everything; an empty list is left as is, whatever the index.
        /// </summary>
        public void Remove(int index)
        {
            if (GPSList.Count == 0) return;
            if (index == -1) { GPSList.Clear(); return; }

            GPSList.RemoveAt(index);
        }

        /// <summary>
        /// An empty list yields a JxlGPS with three empty strings; otherwise the result is a
        /// field-by-field copy of the item at index.
        /// </summary>
        public void GetInfor(int index, out JxlGPS Gps)
        {
            Gps = new JxlGPS();
            if (GPSList.Count == 0 || GPSList == null) return;

            Gps = new JxlGPS(GPSList[index]);
        }
    }

    /// <summary>
    /// Wraps a list of JxlBaseSurvey with the same add and remove rules as the other lists: items
    /// are added by reference, -1 clears, and an empty list is ignored.
    /// </summary>
    class JxlBaseSurveyList
    {
        List<JxlBaseSurvey> baseSurvey;
        public int COUNT
        {
            get
            {
                return baseSurvey.Count;
            }
        }

        public JxlBaseSurveyList()
        {
            baseSurvey = new List<JxlBaseSurvey>();
        }

        public void AddRecord(JxlBaseSurvey Pnt)
        {
            baseSurvey.Add(Pnt);

        }

        public void Remove(int index)
        {
            if (baseSurvey.Count == 0) return;
            if (index == -1) { baseSurvey.Clear(); return; }

            baseSurvey.RemoveAt(index);
        }

        public void GetInfor(int index, out JxlBaseSurvey Gps)
        {
            Gps = new JxlBaseSurvey();
            if (baseSurvey.Count == 0 || baseSurvey == null) return;
        }
    }
}
