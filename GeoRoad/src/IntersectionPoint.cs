using SyteLin.DatabaseService.Database;
using System;

namespace GeoRoad
{
    /// <summary>
    /// 곡선 교점 (Interception Point)
    /// </summary>
    public class IntersectionPoint
    {
        /// <summary>
        /// 좌표
        /// </summary>
        public Coordinate Position { get; private set; }

        /// <summary>
        /// Parameter means the values given are clothoid parameters A. Length means they are
        /// transition lengths L. The other names are the wizard's input options for the same two.
        /// </summary>
        public enum IPOtion
        {
            Parameter, Length,
            ForwardAzimuth = Parameter, IA_ = Parameter, Cubical = Parameter,
            Direction = Length, XX_ = Length, Line = Length
        }

        /// <summary>
        /// 교점을 구성하는 요소.
        /// </summary>        
        private double m_r;
        private double m_p1, m_p2;
        private double m_CL;
        private double m_L1, m_L2;

        private double m_IA;
        private double m_LC;
        private double m_RC;
        private double m_STA;

        /// <summary>
        /// 교점 생성자.
        /// </summary>
        public IntersectionPoint()
        {
            this.Position = new Coordinate();
            m_r = 0.0;
            m_p1 = 0.0;
            m_p2 = 0.0;
            m_CL = 0.0;
            m_L1 = 0.0;
            m_L2 = 0.0;
        }

        /// <summary>
        /// 교점 생성자. 교점의 좌표만 주어질 경우.
        /// </summary>
        /// <param name="position">위치</param>
        public IntersectionPoint(Coordinate position)
        {
            this.Position = position;
            m_r = 0.0;
            m_p1 = 0.0;
            m_p2 = 0.0;
            m_CL = 0.0;
            m_L1 = 0.0;
            m_L2 = 0.0;
        }

        /// <summary>.
        /// 교점의 정보를 생성합니다.
        /// </summary>
        /// <param name="position">교점의 좌표</param>
        /// <param name="r">곡선 반경</param>
        /// <param name="p1">진입점 이동량</param>
        /// <param name="p2">진출점 이동량</param>
        /// <param name="ia">교각</param>
        /// <param name="lc">곡선 시작 지점과 끝 지점의 접선 길이</param>
        /// <param name="rc">곡률</param>
        /// <param name="option">파라미터 A형태로 입력(기본값) 혹은 곡선의 길이 단위로 L의 형태로 입력</param>
        /// <remarks>선형 정보가 주어질 때(설계도면 B타입) 사용.</remarks>
        public IntersectionPoint(Coordinate position, double r, double p1, double p2, double ia,
            double lc, double rc, double sta, IPOtion option)
        {
            // In this mode, lc is taken as A for both ends, and L = A²/RC. For example, A=100 and
            // RC=200 give L=50.
            if (option == IPOtion.Parameter)
            {
                this.Position = position;
                m_r = r;
                m_p1 = lc;
                m_p2 = lc;
                m_CL = 0.0;
                // RC of zero gives an infinite L.
                m_L1 = System.Math.Pow(lc, 2) / rc;
                m_L2 = System.Math.Pow(lc, 2) / rc;

                m_IA = ia;
                m_LC = lc;
                m_RC = rc;
                m_STA = sta;

                return;
            }

            else if (option == IPOtion.Length)
            {
                this.Position = position;
                m_r = r;
                m_L1 = lc;
                m_L2 = lc;
                m_CL = 0.0;
                // This inverts the relation: A = √(L·RC). For example, L=50 and RC=200 give A=100.
                m_p1 = System.Math.Sqrt(lc * rc);
                m_p2 = System.Math.Sqrt(lc * rc);

                m_IA = ia;
                m_LC = lc;
                m_RC = rc;
                m_STA = sta;
            }
        }

        /// <summary>
        /// 교점의 정보를 생성합니다. (동심원: 진입/진출 이동량 없이 lc, rc, 교각, 측점만 주어질 경우)
        /// </summary>
        public IntersectionPoint(Coordinate position, double r, double lc, double rc, double ia, double sta, IPOtion option)
            : this(position, r, 0, 0, ia, lc, rc, sta, option)
        {
        }

        /// <summary>
        /// 교점의 정보를 생성합니다.
        /// </summary>
        /// <param name="position">교점의 좌표</param>
        /// <param name="r">곡선 반경</param>
        /// <param name="p1">진입점 이동량(Parameter A의 제곱값)</param>
        /// <param name="p2">진출점 이동량(Parameter A의 제곱값)</param>
        /// <param name="option">생략하면 Parameter</param>
        public IntersectionPoint(Coordinate position, double r, double p1, double p2, IPOtion option = IPOtion.Parameter)
        {
            // Same A/L relation, but using r instead of RC, with separate entry and exit values.
            if (option == IPOtion.Parameter)
            {
                this.Position = position;
                m_r = r;
                m_p1 = p1;
                m_p2 = p2;
                m_CL = 0.0;
                // L = A²/r. For example, A=60 and r=300 give L=12.
                m_L1 = System.Math.Pow(p1, 2)/ r;
                m_L2 = System.Math.Pow(p2, 2) / r;
                return;
            }

            else if(option == IPOtion.Length)
            {
                this.Position = position;
                m_r = r;
                m_L1 = p1;
                m_L2 = p2;
                m_CL = 0.0;
                // A = √(L·r). This is NaN when L·r is negative.
                m_p1 = System.Math.Sqrt(p1 * r);
                m_p2 = System.Math.Sqrt(p2 * r);
            }
        }

        /// <summary>
        /// 곡률반경을 가져오거나 설정합니다.
        /// </summary>
        public double R
        {
            get
            {
                return m_r;
            }
            set
            {
                m_r = value;
            }
        }

        /// <summary>
        /// 진입점 이동량 A1의 제곱값을 가져오거나 설정합니다.
        /// </summary>
        public double A1
        {
            get
            {
                return m_p1;
            }
            set
            {
                m_p1 = value;
                // Changing A recomputes L from the current R, so R should be set first. R=0 gives
                // an infinite L.
                m_L1 = Math.Pow(m_p1, 2) / m_r;
            }
        }

        /// <summary>
        /// 진출점 이동량 A2의 제곱값을 가져오거나 설정합니다.
        /// </summary>
        public double A2
        {
            get
            {
                return m_p2;
            }
            set
            {
                m_p2 = value;
                // Keeps L2 consistent with A2 through L = A²/R.
                m_L2 = Math.Pow(m_p2, 2) / m_r;
            }
        }

        /// <summary>
        /// 곡선 길이를 가져오거나 설정합니다.
        /// </summary>
        public double ArcLength
        {
            get
            {
                return m_CL;
            }
            set
            {
                m_CL = value;
            }
        }

        /// <summary>
        /// 진입선 이동량을 가져오거나 설정합니다.
        /// </summary>
        public double L1
        {
            get
            {
                return m_L1;
            }
            set
            {
                m_L1 = value;
                // Changing L recomputes A = √(L·R), so R should be set before L.
                m_p1 = Math.Sqrt(m_L1 * m_r);
            }
        }

        /// <summary>
        /// 진출선 이동량을 가져오거나 설정합니다.
        /// </summary>
        public double L2
        {
            get
            {
                return m_L2;
            }
            set
            {
                m_L2 = value;
                // Same rule for the exit side: A2 = √(L2·R).
                m_p2 = Math.Sqrt(m_L2 * m_r);
            }
        }

        /// <summary>
        /// 종단곡선의 시점 측점을 가져오거나 설정합니다.
        /// </summary>
        public double STA
        {
            get
            {
                return m_STA;
            }
            set
            {
                m_STA = value;
            }
        }

        /// <summary>
        /// 도로의 곡률반경의 일반형태의 변수를 가져오거나 설정합니다.
        /// </summary>
        /// <remarks> [설계도면 타입 B] 에서 사용되는 방식</remarks>
        public double RC
        {
            get
            {
                return m_RC;
            }
            set
            {
                m_RC = value;
            }
        }

        /// <summary>
        /// 도로의 곡률반경의 L값으로 표현되는 변수를 가져오거나 설정합니다.
        /// </summary>
        /// <remarks> [설계도면 타입 B] 에서 사용되는 방식</remarks>
        public double LC
        {
            get
            {
                return m_LC;
            }
            set
            {
                m_LC = value;
            }
        }

        /// <summary>
        /// 교각을 가져오거나 설정합니다.
        /// </summary>
        public double IA
        {
            get
            {
                return m_IA;
            }
            set
            {
                m_IA = value;
            }
        }
    }
}
