/*
 * Holds mutable records for survey points and their parts: grid and ECEF delta coordinates, WGS84
 * latitude/longitude/height, precision, satellite and DOP counts, sigma and error-ellipse
 * statistics, ellipsoid parameters, and polygon vertex lists. Each record class has a default
 * constructor that zeroes or empties its fields and a copy constructor that copies them field by
 * field. JxlPointRecord combines several of these records, and its copy constructor builds new
 * nested instances instead of sharing the source's. JxlTime is the one class with real logic: it
 * turns a GPS week and a seconds value into calendar date strings through GPSTime2UTC and
 * LeapYear. The date getters return a 1900-01-01 default until both GPSWeek and Seconds are
 * non-zero.
 */
using System.Windows.Forms;

namespace GeoUtil2._0
{
    /// <summary>
    /// Stores a polygon as three separate coordinate lists, where entry i of each list belongs to
    /// the same vertex.
    /// </summary>
    class PolygonObject
    {
        /// <summary>
        /// Nothing in this class keeps the three lists the same length, so any code that adds a
        /// vertex has to append to all three itself.
        /// </summary>
        public System.Collections.Generic.List<double> polygonX;
        public System.Collections.Generic.List<double> polygonY;
        public System.Collections.Generic.List<double> polygonZ;

        /// <summary>
        /// Starts all three lists empty, so a new polygon has no vertices and never null lists.
        /// </summary>
        public PolygonObject()
        {
            polygonX = new System.Collections.Generic.List<double>();
            polygonY = new System.Collections.Generic.List<double>();
            polygonZ = new System.Collections.Generic.List<double>();
        }

        
    }

    /// <summary>
    /// PointRecord 클래스입니다.
    /// 측량시 생성되는 점 측정 및 각 측정 시행 시 레코드를 생성하여 저장한다.
    /// 1. PID GNSS 각종 좌표 속성(경,위도, EcefDeltas) 2. 그리드 속성(N, E, Elevation)
    /// 3. ComputedGird 4. QualityControl1 (시간정보, 갯수, DOP 정보) 5, QualityControl3 (Sigma, Orientation, Unit Variance)
    /// 6. Precision (Horizontal, Vertical) 7. Infomation (Name, Code, SurveyMethod,, StationPID, BackBearingPID, Deleted)
    /// </summary>
    class JxlPointRecord
    {
        /// <summary>
        /// The three IDs are ints that start at -1 in the default constructor. The name, code,
        /// memo, survey method and RTK base strings start as empty strings, not null.
        /// </summary>
        private int _nID;
        private int _nBackBearingID;
        private int _nStationID;
        private string _strName;
        private string _strCode;
        private string _strSurveyMethod;
        private string _strMemo;
        private bool _bDeleted;
        private bool _UseLLH;

        /// <summary>
        /// These nested records are public fields. The default constructor always creates every one
        /// of them, so a new record never has a null part.
        /// </summary>
        public JxlECEFDeltas ECEFDeltas;
        public JxlGrid Grid;
        public JxlGrid ComputedGrid;						// Computed Grid
        public JxlQualityControl1 QC1;						//  		QC1
        public JxlQualityControl3 QC3;
        public JxlPrecision Precision;
        public JxlCircle Circle;
        private string _strRtkBase;

        /// <summary>
        /// Sets IDs to -1, strings to empty, both flags to false, and creates a new instance of
        /// each nested record, so every coordinate and quality value starts at zero.
        /// </summary>
        public JxlPointRecord()
        {
            _nID = -1;
            _nStationID = -1;
            _nBackBearingID = -1;
            _strName = _strCode = _strMemo = _strSurveyMethod = _strRtkBase = string.Empty;
            _bDeleted = false;
            _UseLLH = false;
            ECEFDeltas = new JxlECEFDeltas();
            Grid = new JxlGrid();
            ComputedGrid = new JxlGrid();
            QC1 = new JxlQualityControl1();
            QC3 = new JxlQualityControl3();
            Precision = new JxlPrecision();
            Circle = new JxlCircle();
        }

        /// <summary>
        /// Builds a copy whose nested records are new instances made with their own copy
        /// constructors, so changing the copy's Grid or QC1 leaves the source unchanged. Passing
        /// null, or a source whose nested field is null, throws NullReferenceException.
        /// </summary>
        public JxlPointRecord(JxlPointRecord pointrecord)
        {
            _nID = pointrecord.ID;
            _nStationID = pointrecord.StationID;
            _nBackBearingID = pointrecord.BackBearingID;
            _strName = pointrecord.Name;
            _strCode = pointrecord.Code;
            _strMemo = pointrecord.Memo;
            _strSurveyMethod = pointrecord.SurveyMethod;
            _strRtkBase = pointrecord.RTK_Base;
            _bDeleted = pointrecord.Deleted;
            // Reads the private field directly, which is allowed because the source is the same
            // class. The result is the same as reading USE_LLH.
            _UseLLH = pointrecord._UseLLH;

            ECEFDeltas = new JxlECEFDeltas(pointrecord.ECEFDeltas);
            Grid = new JxlGrid(pointrecord.Grid);
            ComputedGrid = new JxlGrid(pointrecord.ComputedGrid);
            QC1 = new JxlQualityControl1(pointrecord.QC1);
            QC3 = new JxlQualityControl3(pointrecord.QC3);
            Precision = new JxlPrecision(pointrecord.Precision);
            Circle = new JxlCircle(pointrecord.Circle);
        }

        /// <summary>
        /// Plain get/set wrappers over the private fields, with no checks: any int or string,
        /// including null, is stored as given.
        /// </summary>
        public int ID { get { return _nID; } set { _nID = value; } }
        public int StationID { get { return _nStationID; } set { _nStationID = value; } }
        public int BackBearingID { get { return _nBackBearingID; } set { _nBackBearingID = value; } }
        public string Name { get { return _strName; } set { _strName = value; } }
        public string Code { get { return _strCode; } set { _strCode = value; } }
        public string Memo { get { return _strMemo; } set { _strMemo = value; } }
        public string SurveyMethod { get { return _strSurveyMethod; } set { _strSurveyMethod = value; } }
        public string RTK_Base { get { return _strRtkBase; } set { _strRtkBase = value; } }
        public bool Deleted { get { return _bDeleted; } set { _bDeleted = value; } }
        public bool USE_LLH { get { return _UseLLH; } set { _UseLLH = value; } }
    }


    /// <summary>
    /// ECEF deltas 클래스입니다.
    /// 측지좌표계 속성으로 DeltaX, DelthaY, DeltaZ 변수 이름의 X,Y,Z 변수를 갖는다 
    /// </summary>
    class JxlECEFDeltas
    {
        private double _dEcefDeltaX;
        private double _dEcefDeltaY;
        private double _dEcefDeltaZ;

        /// <summary>
        /// The three ECEF deltas start at 0.0.
        /// </summary>
        public JxlECEFDeltas()
        {
            _dEcefDeltaX = _dEcefDeltaY = _dEcefDeltaZ = 0.0;
        }

        /// <summary>
        /// Copies all three deltas through the source's properties. Both objects keep independent
        /// values afterwards.
        /// </summary>
        public JxlECEFDeltas(JxlECEFDeltas ecefdeltas)
        {
            _dEcefDeltaX = ecefdeltas.DeltaX;
            _dEcefDeltaY = ecefdeltas.DeltaY;
            _dEcefDeltaZ = ecefdeltas.DeltaZ;
        }

        public double DeltaX
        {
            get
            {
                return _dEcefDeltaX;
            }
            set
            {
                _dEcefDeltaX = value;
            }
        }

        public double DeltaY
        {
            get
            {
                return _dEcefDeltaY;
            }
            set
            {
                _dEcefDeltaY = value;
            }
        }

        public double DeltaZ
        {
            get
            {
                return _dEcefDeltaZ;
            }
            set
            {
                _dEcefDeltaZ = value;
            }
        }
    }

    /// <summary>
    /// Grid 클래스입니다.
    /// 투영 좌표계 속성으로 North, East, Elevation 이름의 변수를 갖는다 
    /// </summary>
    class JxlGrid
    {
        private double _dGridNorth;
        private double _dGridEast;
        private double _dGridElevation;

        /// <summary>
        /// North, East and Elevation all start at 0.0. JxlPointRecord uses one instance for Grid
        /// and another for ComputedGrid.
        /// </summary>
        public JxlGrid()
        {
            _dGridNorth = _dGridEast = _dGridElevation = 0.0;
        }

        /// <summary>
        /// Copies the three grid values, so the new grid does not follow later changes to the
        /// source.
        /// </summary>
        public JxlGrid(JxlGrid grid)
        {
            _dGridNorth = grid.North;
            _dGridEast = grid.East;
            _dGridElevation = grid.Elevation;
        }

        public double North
        {
            get
            {
                return _dGridNorth;
            }
            set
            {
                _dGridNorth = value;
            }
        }

        public double East
        {
            get
            {
                return _dGridEast;
            }
            set
            {
                _dGridEast = value;
            }
        }

        public double Elevation
        {
            get
            {
                return _dGridElevation;
            }
            set
            {
                _dGridElevation = value;
            }
        }
    }

    /// <summary>
    /// BaseSurvey 클래스입니다.
    /// 위성의 정보 Elevation Mask, PDOP 
    /// </summary>
    class JxlBaseSurvey
    {
        /// <summary>
        /// Both masks are kept as raw strings, and no parsing or range check is done anywhere in
        /// this class.
        /// </summary>
        private string ElevationMask;
        private string PDOPMask;

        public JxlBaseSurvey()
        {
            ElevationMask = string.Empty;
            PDOPMask = string.Empty;
        }

        public JxlBaseSurvey(JxlBaseSurveyList jxlprop)
        {
            ElevationMask = string.Empty;
            PDOPMask = string.Empty;
        }

        public string EleMask_
        {
            get
            {
                return ElevationMask;
            }
            set
            {
                ElevationMask = value;
            }
        }

        public string PDOP_
        {
            get
            {
                return PDOPMask;
            }
            set
            {
                PDOPMask = value;
            }
        }
    }


    /// <summary>
    /// WGS84 클래스입니다.
    /// WGSLatitude, WGSLongitude, WGSHeight 
    /// </summary>
    class JxlWGS84
    {
        /// <summary>
        /// Latitude, longitude and height are plain doubles. The class does no unit conversion or
        /// range check, so any value is stored as given.
        /// </summary>
        private double _dWGS84Latitude;
        private double _dWGS84Longitude;
        private double _dWGS84Height;

        public JxlWGS84()
        {
            _dWGS84Latitude = _dWGS84Longitude = _dWGS84Height = 0.0;
        }

        /// <summary>
        /// Copies the three values from the source, which must not be null.
        /// </summary>
        public JxlWGS84(JxlWGS84 wgs84)
        {
            _dWGS84Latitude = wgs84.Latitude;
            _dWGS84Longitude = wgs84.Longitude;
            _dWGS84Height = wgs84.Height;
        }

        public double Latitude
        {
            get
            {
                return _dWGS84Latitude;
            }
            set
            {
                _dWGS84Latitude = value;
            }
        }

        public double Longitude
        {
            get
            {
                return _dWGS84Longitude;
            }
            set
            {
                _dWGS84Longitude = value;
            }
        }

        public double Height
        {
            get
            {
                return _dWGS84Height;
            }
            set
            {
                _dWGS84Height = value;
            }
        }
    }

    /// <summary>
    /// Precision 클래스입니다.
    /// 측지좌표계 속성으로 Horizontal, Vertical 이름의 변수를 갖는다 
    /// </summary>
    class JxlPrecision
    {
        /// <summary>
        /// Horizontal and vertical precision both start at 0.0.
        /// </summary>
        private double _dPrecisionHor;
        private double _dPrecisionVer;

        public JxlPrecision()
        {
            _dPrecisionHor = _dPrecisionVer = 0.0;
        }

        /// <summary>
        /// Copies both precision values.
        /// </summary>
        public JxlPrecision(JxlPrecision precision)
        {
            _dPrecisionHor = precision.Horizontal;
            _dPrecisionVer = precision.Vertical;
        }

        public double Horizontal
        {
            get
            {
                return _dPrecisionHor;
            }
            set
            {
                _dPrecisionHor = value;
            }
        }

        public double Vertical
        {
            get
            {
                return _dPrecisionVer;
            }
            set
            {
                _dPrecisionVer = value;
            }
        }
    }

    /// <summary>
    /// QualityControl1 클래스입니다.
    /// 시간정보		(StartTime 클래스, EndTime 클래스)
    /// 위성 관측 개수	(NumberOfSatellites, NumberOfPositionUsed)
    /// DOP정보		(PDOP, HDOP, VDOP, GDOP) 이름의 변수를 갖는다
    /// </summary>
    class JxlQualityControl1
    {
        /// <summary>
        /// The satellite counts start at 0, and the PDOP, HDOP, VDOP and GDOP values start at 0.0.
        /// None of these setters validates its input.
        /// </summary>
        private int _nQC1NumberOfSatellites;
        private int _nQC1NumberOfPositionUsed;
        private double _dQC1Pdop;
        private double _dQC1Hdop;
        private double _dQC1Vdop;
        private double _dQC1Gdop;

        /// <summary>
        /// Public time objects for the observation span. Both constructors always create them, so
        /// they are never null after construction.
        /// </summary>
        public JxlTime StartTime;
        public JxlTime EndTime;

        public JxlQualityControl1()
        {
            _dQC1Pdop = _dQC1Hdop = _dQC1Vdop = _dQC1Gdop = 0.0;
            _nQC1NumberOfSatellites = _nQC1NumberOfPositionUsed = 0;
            StartTime = new JxlTime();
            EndTime = new JxlTime();
        }

        /// <summary>
        /// Copies the counts and DOP values, then builds new JxlTime instances for StartTime and
        /// EndTime. The copy therefore never shares time objects with the source.
        /// </summary>
        public JxlQualityControl1(JxlQualityControl1 QC1)
        {
            _dQC1Pdop = QC1.PDOP;
            _dQC1Hdop = QC1.HDOP;
            _dQC1Vdop = QC1.VDOP;
            _dQC1Gdop = QC1.GDOP;
            _nQC1NumberOfSatellites = QC1.NumberOfSatellites;
            _nQC1NumberOfPositionUsed = QC1.NumberOfPositionUsed;
            StartTime = new JxlTime(QC1.StartTime);
            EndTime = new JxlTime(QC1.EndTime);
        }

        public int NumberOfSatellites
        {
            get
            {
                return _nQC1NumberOfSatellites;
            }
            set
            {
                _nQC1NumberOfSatellites = value;
            }
        }

        public int NumberOfPositionUsed
        {
            get
            {
                return _nQC1NumberOfPositionUsed;
            }
            set
            {
                _nQC1NumberOfPositionUsed = value;
            }
        }

        public double PDOP
        {
            get
            {
                return _dQC1Pdop;
            }
            set
            {
                _dQC1Pdop = value;
            }
        }

        public double HDOP
        {
            get
            {
                return _dQC1Hdop;
            }
            set
            {
                _dQC1Hdop = value;
            }
        }

        public double VDOP
        {
            get
            {
                return _dQC1Vdop;
            }
            set
            {
                _dQC1Vdop = value;
            }
        }

        public double GDOP
        {
            get
            {
                return _dQC1Gdop;
            }
            set
            {
                _dQC1Gdop = value;
            }
        }
    }

    /// <summary>
    /// QualityControl3 클래스입니다.
    /// </summary>
    class JxlQualityControl3
    {
        /// <summary>
        /// The three sigmas, the north-east covariance, the ellipse axes and orientation, and the
        /// unit variance are plain stored doubles. Nothing here derives one from another.
        /// </summary>
        private double _dQC3sigmaNorth;
        private double _dQC3sigmaEast;
        private double _dQC3sigmaElevation;

        private double _dQC3covarianceNE;

        private double _dQC3semiMajor;
        private double _dQC3semiMinor;
        private double _dQC3Orientation;

        private double _dQC3Unitvariance;

        /// <summary>
        /// All eight statistics start at 0.0 through one chained assignment.
        /// </summary>
        public JxlQualityControl3()
        {
            _dQC3sigmaNorth = _dQC3sigmaEast = _dQC3sigmaElevation = _dQC3covarianceNE
                = _dQC3semiMajor = _dQC3semiMinor = _dQC3Orientation = _dQC3Unitvariance = 0.0;
        }

        /// <summary>
        /// Copies all eight statistics through the source's properties.
        /// </summary>
        public JxlQualityControl3(JxlQualityControl3 QC3)
        {
            _dQC3sigmaNorth = QC3.SigmaNorth;
            _dQC3sigmaEast = QC3.SigmaEast;
            _dQC3sigmaElevation = QC3.SigmaElevation;

            _dQC3covarianceNE = QC3.CovarianceNorthEast;

            _dQC3semiMajor = QC3.SemiMajorAxis;
            _dQC3semiMinor = QC3.SemiMinorAxis;
            _dQC3Orientation = QC3.Orientation;

            _dQC3Unitvariance = QC3.UnitVariance;
        }
        public double SigmaNorth
        {
            get
            {
                return _dQC3sigmaNorth;
            }
            set
            {
                _dQC3sigmaNorth = value;
            }
        }

        public double SigmaEast
        {
            get
            {
                return _dQC3sigmaEast;
            }
            set
            {
                _dQC3sigmaEast = value;
            }
        }
        public double SigmaElevation
        {
            get
            {
                return _dQC3sigmaElevation;
            }
            set
            {
                _dQC3sigmaElevation = value;
            }
        }

        public double CovarianceNorthEast
        {
            get
            {
                return _dQC3covarianceNE;
            }
            set
            {
                _dQC3covarianceNE = value;
            }
        }

        public double SemiMajorAxis
        {
            get
            {
                return _dQC3semiMajor;
            }
            set
            {
                _dQC3semiMajor = value;
            }
        }

        public double SemiMinorAxis
        {
            get
            {
                return _dQC3semiMinor;
            }
            set
            {
                _dQC3semiMinor = value;
            }
        }

        public double Orientation
        {
            get
            {
                return _dQC3Orientation;
            }
            set
            {
                _dQC3Orientation = value;
            }
        }

        public double UnitVariance
        {
            get
            {
                return _dQC3Unitvariance;
            }
            set
            {
                _dQC3Unitvariance = value;
            }
        }
    }

    /// <summary>
    /// Time 클래스
    /// </summary>
    class JxlTime
    {
        /// <summary>
        /// The week and seconds are the only inputs to the date getters below.
        /// </summary>
        private int _nGPSWeek;
        private double _dSeconds;

        /// <summary>
        /// Kept apart from the week and seconds: it is never computed from them, and the default
        /// constructor leaves it null.
        /// </summary>
        private string fullDate_str;

        public JxlTime()
        {
            _nGPSWeek = 0;
            _dSeconds = 0.0;
        }

        /// <summary>
        /// Copies the week, the seconds and the stored date string. That string may be null if the
        /// source never set it.
        /// </summary>
        public JxlTime(JxlTime time)
        {
            _nGPSWeek = time.GPSWeek;
            _dSeconds = time.Seconds;
            fullDate_str = time.fullDate_str;
        }
        /// <summary>
        /// Returns exactly what was last assigned, or null. It does not reflect GPSWeek or Seconds.
        /// </summary>
        public string fullDate
        {
            get
            {
                return this.fullDate_str;
            }
            set
            {
                fullDate_str = value;
            }
        }
        public int GPSWeek
        {
            get
            {
                return _nGPSWeek;
            }
            set
            {
                _nGPSWeek = value;
            }
        }

        public double Seconds
        {
            get
            {
                return _dSeconds;
            }
            set
            {
                _dSeconds = value;
            }
        }



        /// <summary>
        /// Converts the week and seconds, then joins year, month, day, hour, minute and second with
        /// Korean unit suffixes and no zero padding. For example, week 1 and 3600 s give
        /// 1980년1월13일9시59분50초.
        /// </summary>
        public string GetDatetime()
        {
            int yy, mm, dd, hh, mi, ss;

            GPSTime2UTC(_nGPSWeek, _dSeconds, out yy, out mm, out dd, out hh, out mi, out ss);

            return yy.ToString() + "년" + mm.ToString() + "월" + dd.ToString() + "일" + hh.ToString() + "시" + mi.ToString() + "분" + ss.ToString() + "초";
        }

        /// <summary>
        /// Same conversion, but only year, month and day are kept. If the week or seconds is zero,
        /// the result is the 1900-01-01 default.
        /// </summary>
        public string GetDate()
        {
            int yy, mm, dd, hh, mi, ss;

            GPSTime2UTC(_nGPSWeek, _dSeconds, out yy, out mm, out dd, out hh, out mi, out ss);

            return yy.ToString() + "년" + mm.ToString() + "월" + dd.ToString() + "일";
        }
        /// <summary>
        /// Returns year, month and day joined by strSep, with month and day padded to two digits.
        /// The year is not padded.
        /// </summary>
        public string GetDate(string strSep)
        {
            int yy, mm, dd, hh, mi, ss;

            GPSTime2UTC(_nGPSWeek, _dSeconds, out yy, out mm, out dd, out hh, out mi, out ss);

            string _month_str = "";
            string _day_str = "";
            // A single "0" is prepended when the value is below 10. For example, month 3 and day 7
            // with "-" give 2018-03-07.
            if (mm < 10)
            {
                _month_str = "0";
            }
            if (dd < 10)
            {
                _day_str = "0";
            }
            return yy.ToString() + strSep + _month_str + mm.ToString() + strSep + _day_str + dd.ToString();
        }


        /// <summary>
        /// Returns the number of days in the year under the Gregorian rule: 2000 gives 366
        /// (divisible by 400), 1900 gives 365 (divisible by 100 only), and 2024 gives 366.
        /// </summary>
        private int LeapYear(int yy)
        {
            if ((yy % 4) == 0)
            {
                if ((yy % 100) == 0)
                {
                    if ((yy % 400) == 0)
                    {
                        return 366;
                    }
                    return 365;
                }
                return 366;
            }
            return 365;
        }

        /// <summary>
        /// Counts whole days from day 6 of 1980, adds week*7 and the days from the shifted seconds,
        /// and walks the result forward year by year and then month by month. It then subtracts a
        /// year-dependent offset in whole seconds to get the time of day. Example: week 1, 3600 s
        /// gives 36000 s after the shift, 6+7+0 = 13 days in 1980, an offset of 10, 35990 s, so
        /// 1980-01-13 09:59:50.
        /// </summary>
        private void GPSTime2UTC(int GpsWeek, double GpsSec, out int iYear, out int iMonth,
                                 out int iDay, out int iHour, out int iMin, out int iSec)
        {
            // These defaults are what the caller gets when either early return below is taken.
            iYear = 1900;	//	UTC year
            iMonth = 1;	//	UTC month
            iDay = 1;		//	UTC day
            iHour = 0;	//	UTC hour
            iMin = 0;	//	UTC minute
            iSec = 0;		//	UTC second

            // A zero week, or seconds exactly 0.0, skips the conversion and leaves the date at
            // 1900-01-01 00:00:00.
            if (GpsWeek == 0) return;
            if (GpsSec == 0.0) return;

            int nGpsWeek = GpsWeek;
            // Rounds to whole seconds, then adds 32400 s (9 h) before anything is split into days.
            // A seconds value that crosses a day boundary after this shift therefore moves to the
            // next day.
            int nGpsSec = (int)System.Math.Round(GpsSec) + 32400;

            int iYY, iMM, iDD, iHH, Min, Sec;

            int nGpsYear = 1980;
            // The count is a 1-based day of 1980, starting at day 6, to which whole weeks and days
            // are added.
            int nAllDays = 6;

            nAllDays = nAllDays + (nGpsWeek * 7) + (int)(nGpsSec / (24 * 3600));

            // Subtracts full years while the remaining days exceed the current year's length. For
            // example, 400 days minus 366 for 1980 leaves day 34 of 1981. A count equal to the
            // year length stays in that year as its last day.
            for (; nAllDays > LeapYear(nGpsYear); nAllDays -= LeapYear(nGpsYear), nGpsYear++)
            {
            }
            // Picks the whole-second offset subtracted to go from GPS to UTC seconds, based on the
            // year just found. It rises step by step from 10 before 1990 to 18 from 2020 on, so a
            // date in 2018 uses 17.
            int nUtcSec = 15;
            if (nGpsYear >= 1990)
                nUtcSec = 11;
            else
                nUtcSec = 10;
            if (nGpsYear >= 1995)
                nUtcSec = 12;
            if (nGpsYear >= 1998)
                nUtcSec = 13;
            if (nGpsYear >= 2005)
                nUtcSec = 14;
            if (nGpsYear >= 2008)
                nUtcSec = 15;
            if (nGpsYear >= 2012)
                nUtcSec = 16;
            if (nGpsYear >= 2016)
                nUtcSec = 17;
            if (nGpsYear >= 2020)
                nUtcSec = 18;


            // The day count was already fixed from the value before this subtraction, so the
            // offset changes only the time of day computed below.
            nGpsSec = nGpsSec - nUtcSec;

            // The remainder after dividing by 86400 is the seconds into the day, which is split
            // into hours, minutes and seconds next.
            int nTHour = nGpsSec % (24 * 3600);
            int nTDays = nAllDays - 1;
            int nUtcYear = nGpsYear - 1900;	// when YY 1900 -> 0

            //-------------------------------------- Hour & min & sec
            int nTemp = nTHour;
            // Integer division gives whole hours. For example, 35990 s gives hour 9.
            int nUtcHour = nTemp / 3600;

            nTemp = nTHour - (nUtcHour * 3600);
            int nUtcMin = nTemp / 60;

            // What is left after hours and minutes: 35990 - 32400 - 3540 = 50 seconds.
            int nUtcSecond = nTHour - (nUtcHour * 3600) - (nUtcMin * 60);

            //-------------------------------------- 월, 일 계산
            int[] nMonth = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

            // February gets 29 days when the year found above is a leap year, so the month walk
            // below lands on the right date.
            if (LeapYear(nGpsYear) == 366)
                nMonth[1] = 29;

            int nUtcMonth = 0;

            // Equal to nAllDays, the 1-based day of the year.
            int nTemp2 = nTDays + 1;

            // Subtracts month lengths while the remaining days exceed the current month. Day 34 of
            // 1981 passes January's 31 and stops in February with 3 left.
            for (; nTemp2 > nMonth[nUtcMonth]; nTemp2 -= nMonth[nUtcMonth], nUtcMonth++)
            {
            }

            // nUtcDay holds the 1-based month, and nTemp2 holds the day of the month. That is why
            // iMM is taken from nUtcDay and iDD from nTemp2 below.
            int nUtcDay = nUtcMonth + 1;

            // Adds back the 1900 subtracted in nUtcYear, which gives the same value as nGpsYear.
            iYY = nUtcYear + 1900;
            iMM = nUtcDay;
            iDD = nTemp2;
            iHH = nUtcHour;
            Min = nUtcMin;
            Sec = nUtcSecond;

            iYear = iYY;
            iMonth = iMM;
            iDay = iDD;
            iHour = iHH;
            iMin = Min;
            iSec = Sec;
        }
    }

    class JxlEllipsoidRecord
    {
        /// <summary>
        /// Radius and flattening start at 0.0. The class does no check on either, so a zero
        /// ellipsoid is accepted until a caller sets real values.
        /// </summary>
        private double _dEarthRadius;
        private double _dFlattening;

        public JxlEllipsoidRecord()
        {
            _dEarthRadius = _dFlattening = 0.0;
        }

        /// <summary>
        /// Copies radius and flattening from the source, which must not be null.
        /// </summary>
        public JxlEllipsoidRecord(JxlEllipsoidRecord ellipse)
        {
            _dEarthRadius = ellipse.EarthRadius;
            _dFlattening = ellipse.Flattening;
        }

        public double EarthRadius
        {
            get
            {
                return _dEarthRadius;
            }
            set
            {
                _dEarthRadius = value;
            }
        }

        public double Flattening
        {
            get
            {
                return _dFlattening;
            }
            set
            {
                _dFlattening = value;
            }
        }
    }
}
