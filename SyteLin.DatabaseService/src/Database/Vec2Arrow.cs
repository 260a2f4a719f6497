/*
 * Models a ray, a start point with a unit heading, that also serves as a local frame whose x axis
 * runs along dir. The two-argument constructor normalizes dir, and every method returning a new
 * arrow goes through it, so those headings have unit length. ToGlobal rotates by dir with the ^
 * product and then adds pos. ToLocal subtracts pos and rotates back by dir.inv, so the two undo
 * each other.
 */
namespace SyteLin.DatabaseService.Database
{
	public class Vec2Arrow
	{
		public Coordinate pos;
		public Coordinate dir;
		public Vec2Arrow(Coordinate pos, Coordinate dir)
		{
			this.pos = pos;
			this.dir = dir.Normal();
		}

		/// <summary>
		/// This constructor stores the heading as given, without normalizing it.
		/// </summary>
		public Vec2Arrow(double pos_x, double pos_y, double dir_x, double dir_y)
		{
			this.pos = new Coordinate(pos_x, pos_y);
			this.dir = new Coordinate(dir_x, dir_y);
		}
		
		/// <summary>
		/// Scales pos and dir component by component, then renormalizes the heading.
		/// </summary>
		public static Vec2Arrow operator *(Vec2Arrow arrow, Coordinate u)
		{
			return new Vec2Arrow(arrow.pos * u, arrow.dir * u);
		}

		public Vec2Arrow revDir
		{
			get { return new Vec2Arrow(this.pos, -this.dir); }
		}

		/// <summary>
		/// Distance t along dir at which the ray's x reaches the given value. A dir.x of zero gives
		/// an infinite or NaN result, and the y variant behaves the same way.
		/// </summary>
		public double GetVecWeight_XAt(double x)
		{
			return (x - this.pos.x) / this.dir.x;
		}

		public double GetVecWeight_YAt(double y)
		{
			return (y - this.pos.y) / this.dir.y;
		}

		/// <summary>
		/// Point on the ray's line with the given x: from pos (0, 0) heading (0.6, 0.8), x = 3
		/// gives (3, 4).
		/// </summary>
		public Coordinate GetPos_XAt(double x)
		{
			return this.pos + (x - this.pos.x) * this.dir / this.dir.x;
		}

		public Coordinate GetPos_YAt(double y)
		{
			return this.pos + (y - this.pos.y) * this.dir / this.dir.y;
		}

		public Vec2Arrow GetPoint_WeightOf(double weight)
		{
			return new Vec2Arrow(this.pos + weight * this.dir, this.dir);
		}

		public Coordinate ToGlobal(Coordinate u)
		{
			return (this.dir ^ u) + this.pos;
		}

		public Coordinate ToLocal(Coordinate u)
		{
			return (u - this.pos) ^ this.dir.inv;
		}

		public Vec2Arrow ToGlobal(Vec2Arrow u)
		{
			return new Vec2Arrow((this.dir ^ u.pos) + this.pos, this.dir ^ u.dir);
		}
		public Vec2Arrow ToLocal(Vec2Arrow u)
		{
			return new Vec2Arrow((u.pos - this.pos) ^ this.dir.inv, u.dir ^ this.dir.inv);
		}
	}
}
