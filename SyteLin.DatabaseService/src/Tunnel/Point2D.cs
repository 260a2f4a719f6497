namespace SyteLin.DatabaseService.Tunnel
{
    /// <summary>
    /// 템플릿 단면의 2차원 점. X는 수평 옵셋, Y는 수직 옵셋.
    /// </summary>
    public class Point2D
    {
        public double X { get; set; }
        public double Y { get; set; }

        public Point2D()
        {
        }

        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
