/*
 * Holds a planar point or vector with an elevation, and supplies the 2D vector algebra the
 * geometry code builds on. The horizontal pair is stored once, in _x and _y. E and X read and
 * write _x, N and Y read and write _y, and lowercase x and y only read them. Every operator and
 * derived value is built through OfXY, which takes x before y and sets Z to zero, so all
 * arithmetic drops the elevation. Beyond componentwise operators it gives dot product, projection,
 * rejection and a complex-style product, which Vec2Arrow uses to rotate between frames.
 */
using System;

namespace SyteLin.DatabaseService.Database
{
	public class Coordinate
	{
		private double _x;
		private double _y;
		public double x
		{
			get { return this._x; } 
		}
		public double y
		{
			get { return this._y; } 
		}
		
		public double N
		{
			get { return this._y; }
			set { this._y = value; }
		}

		public double E
		{
			get { return this._x; }
			set { this._x = value; }
		}
		public double X
		{
			get { return this._x; }
			set { this._x = value; }
		}

		public double Y
		{
			get { return this._y; }
			set { this._y = value; }
		}

		public double Z { get; set; }

		public Coordinate()
        {
			this._x = 0.0;
			this._y = 0.0;
			this.Z = 0.0;
        }
		/// <summary>
		/// Arguments come north first: new Coordinate(1, 2) sets N = 1 and E = 2, the reverse of
		/// the x-then-y order of OfXY.
		/// </summary>
		public Coordinate(double n, double e)
        {
			this._y = n;
			this._x = e;
			this.Z = 0.0;
		}

		public Coordinate(double n, double e, double z)
        {
			this._x = e;
			this._y = n;
			this.Z = z;
        }

		/// <summary>
		/// ToString and ToString4d format with the current culture, so the decimal separator can
		/// vary; all three methods print N before E.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0:0.000000} {1:0.000000} {2:0.000000}", this.N, this.E, this.Z);
		}
		public string ToString4d()
		{
			return string.Format("{0:0.0000} {1:0.0000} {2:0.0000}", this.N, this.E, this.Z);
		}
		public string ToString2D()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.000000} {1:0.000000}", this.N, this.E);
		}

		/// <summary>
		/// Angle 0 gives x = 1, y = 0, and angles turn from the x axis toward the y axis.
		/// </summary>
		public static Coordinate OfRadian(double radian)
		{
			return OfXY(Math.Cos(radian), Math.Sin(radian));
		}

		public static Coordinate OfXY(double x, double y)
		{
			return new Coordinate(y, x);
		}

		/// <summary>
		/// yx swaps the two axes and rev negates both. inv negates only y, giving the conjugate
		/// that undoes a rotation by this vector when its length is one.
		/// </summary>
		public Coordinate yx
		{
			get { return OfXY(this._y, this._x); }
		}

		public Coordinate rev
		{
			get { return OfXY(-this._x, -this._y); }
		}

		public Coordinate inv
		{
			get { return OfXY(this._x, -this._y); }
		}

		public static Coordinate operator -(Coordinate u)
		{
			return OfXY(-u._x, -u._y);
		}

		/// <summary>
		/// A scalar shifts x and y alike: x 1, y 2 plus 3 gives x 4, y 5.
		/// </summary>
		public static Coordinate operator +(double k, Coordinate u)
		{
			return OfXY(u._x + k, u._y + k);
		}

		public static Coordinate operator *(double k, Coordinate u)
		{
			return OfXY(u._x * k, u._y * k);
		}

		public static Coordinate operator +(Coordinate u, double k)
		{
			return OfXY(u._x + k, u._y + k);
		}

		public static Coordinate operator -(Coordinate u, double k)
		{
			return OfXY(u._x - k, u._y - k);
		}
		public static Coordinate operator *(Coordinate u, double k)
		{
			return OfXY(u._x * k, u._y * k);
		}
		public static Coordinate operator /(Coordinate u, double k)
		{
			return OfXY(u._x / k, u._y / k);
		}
		public static Coordinate operator +(Coordinate u, Coordinate v)
		{
			return OfXY(u._x + v._x, u._y + v._y);
		}
		public static Coordinate operator -(Coordinate u, Coordinate v)
		{
			return OfXY(u._x - v._x, u._y - v._y);
		}

		/// <summary>
		/// This product multiplies component by component and is not a dot product; &amp; gives the
		/// dot product.
		/// </summary>
		public static Coordinate operator *(Coordinate u, Coordinate v)
		{
			return OfXY(u._x * v._x, u._y * v._y);
		}

		public double Square()
		{
			return _x * _x + _y * _y;
		}

		public double Norm()
		{
			return Math.Sqrt(_x * _x + _y * _y);
		}

		/// <summary>
		/// A zero vector has Norm 0, so both components become 0/0, which is NaN.
		/// </summary>
		public Coordinate Normal()
		{
			return this / Norm();
		}

		public static double operator &(Coordinate u, Coordinate v)
		{
			return u._x * v._x + u._y * v._y;
		}

		/// <summary>
		/// Returns the factor t with which v best matches u. For u = (3, 4) and v = (2, 0), the dot
		/// product 6 over the squared length 4 gives 1.5.
		/// </summary>
		public static double operator /(Coordinate u, Coordinate v)
		{
			double e = v.Norm();
			return (v & u) / (e * e);
		}

		/// <summary>
		/// Leaves the part of u at right angles to v: with the same u and v, v * 1.5 = (3, 0), so u
		/// % v = (0, 4).
		/// </summary>
		public static Coordinate operator %(Coordinate u, Coordinate v)
		{
			return u - v * (u / v);
		}

		/// <summary>
		/// Multiplies as complex numbers x + iy, so angles add and lengths multiply: (0, 1) ^ (0,
		/// 1) gives (-1, 0).
		/// </summary>
		public static Coordinate operator ^(Coordinate u, Coordinate v)
		{
			return OfXY(u._x * v._x - u._y * v._y, u._y * v._x + u._x * v._y);
		}

		public Vec2Arrow DirectionOf(Coordinate vec)
		{
			return new Vec2Arrow(this, vec.Normal());
		}

		/// <summary>
		/// The heading points from this toward pos; when pos equals this it has NaN components.
		/// </summary>
		public Vec2Arrow DirectionTo(Coordinate pos)
		{
			return new Vec2Arrow(this, (pos - this).Normal());
		}
	}
}
