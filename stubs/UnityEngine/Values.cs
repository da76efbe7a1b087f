// Stand-in for the Unity engine's value types and maths: only the members that the game's
// scripts, the example and the tests call.
namespace UnityEngine {

	/// <summary>
	/// Rect.ToString prints x,y then width x height rounded to whole numbers in this stub, so
	/// 250.4,30 by 100x50.6 prints 250,30 100x51; Unity's Rect instead prints labelled fields with
	/// two decimals. The drawn-list strings the tests match follow this stub's form.
	/// </summary>
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude {
			get { return System.MathF.Sqrt (x * x + y * y + z * z); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		// Moves current toward target by at most maxDistanceDelta, never past it.
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float distance = d.magnitude;
			if (distance <= maxDistanceDelta || distance == 0) {
				return target;
			}
			return current + d * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion (0, 0, 0, 1); }
		}

		// Degrees; as in Unity, z is applied first, then x, then y.
		public static Quaternion Euler (float x, float y, float z) {
			float h = System.MathF.PI / 360;
			Quaternion qx = new Quaternion (System.MathF.Sin (x * h), 0, 0, System.MathF.Cos (x * h));
			Quaternion qy = new Quaternion (0, System.MathF.Sin (y * h), 0, System.MathF.Cos (y * h));
			Quaternion qz = new Quaternion (0, 0, System.MathF.Sin (z * h), System.MathF.Cos (z * h));
			return qy * qx * qz;
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black {
			get { return new Color (0, 0, 0, 1); }
		}

		public static Color red {
			get { return new Color (1, 0, 0, 1); }
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains (float px, float py) {
			return px >= x && px < x + width && py >= y && py < y + height;
		}

		public override string ToString () {
			return string.Format ("{0:0},{1:0} {2:0}x{3:0}", x, y, width, height);
		}
	}
}
