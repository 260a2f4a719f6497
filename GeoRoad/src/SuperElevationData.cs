using System;

namespace GeoRoad
{
    /// <summary>
    /// 存有桩号、超高、坡度数据的类
    /// </summary>
    public class SuperElevationData
    {
        /// <summary>
        /// 桩号
        /// </summary>
        public Double StationDistance
        {
            get;
            set;
        }

        /// <summary>
        /// 该桩号处左侧超高
        /// </summary>
        public Double LeftSlopeRate
        {
            get;
            set;
        }

        /// <summary>
        /// 该桩号处右侧超高
        /// </summary>
        public Double RightSlopeRate
        {
            get;
            set;
        }

        /// <summary>
        /// 该桩号处左侧边线宽度
        /// </summary>
        public Double LeftWidth
        {
            get;
            set;
        }

        /// <summary>
        /// 该桩号处右侧边线宽度
        /// </summary>
        public Double RightWidth
        {
            get;
            set;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public SuperElevationData()
        {
            StationDistance = 0;
            LeftSlopeRate = 0;
            RightSlopeRate = 0;
            LeftWidth = 0;
            RightWidth = 0;
        }

        /// <summary>
        /// 带有参数的构造方法
        /// </summary>
        /// <param name="stnDist">桩号</param>
        /// <param name="lSlopeRate">左侧超高</param>
        /// <param name="rSlopeRate">右侧超高</param>
        /// <param name="lWidth">左侧边线宽度</param>
        /// <param name="rWidth">右侧边线宽度</param>
        public SuperElevationData(Double stnDist, Double lSlopeRate, Double rSlopeRate, Double lWidth, Double rWidth)
        {
            StationDistance = stnDist;
            LeftSlopeRate = lSlopeRate;
            RightSlopeRate = rSlopeRate;
            LeftWidth = lWidth;
            RightWidth = rWidth;
        }
    }
}
