// Stand-in, not the engine: the vector and rotation math that the scripts in src/ use, with the
// engine's conventions (degrees; y up, z forward; Euler angles applied z, then x, then y).
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 way = target - current;
			float distance = way.magnitude;
			if (distance <= maxDistanceDelta)
			{
				return target;
			}
			float step = maxDistanceDelta / distance;
			return new Vector3(current.x + way.x * step, current.y + way.y * step, current.z + way.z * step);
		}
	}

	public struct Quaternion
	{
		internal float x;
		internal float y;
		internal float z;
		internal float w;

		const double Degrees = 180 / Math.PI;

		public static Quaternion Euler(Vector3 euler)
		{
			double hx = euler.x / Degrees / 2, hy = euler.y / Degrees / 2, hz = euler.z / Degrees / 2;
			double cx = Math.Cos(hx), sx = Math.Sin(hx), cy = Math.Cos(hy), sy = Math.Sin(hy), cz = Math.Cos(hz), sz = Math.Sin(hz);
			return new Quaternion
			{
				x = (float)(cy * sx * cz + sy * cx * sz),
				y = (float)(sy * cx * cz - cy * sx * sz),
				z = (float)(cy * cx * sz - sy * sx * cz),
				w = (float)(cy * cx * cz + sy * sx * sz)
			};
		}

		public Vector3 eulerAngles
		{
			get
			{
				double pitch = Math.Asin(Math.Max(-1, Math.Min(1, 2 * (w * x - y * z))));
				double yaw = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				double roll = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3(Angle(pitch), Angle(yaw), Angle(roll));
			}
		}

		static float Angle(double radians)
		{
			double degrees = radians * Degrees % 360;
			return (float)(degrees < 0 ? degrees + 360 : degrees);
		}

		/// <summary>
		/// The rotation whose forward is the given direction and whose up is as near the world's up
		/// as it can be.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			double length = Math.Sqrt(forward.x * forward.x + forward.y * forward.y + forward.z * forward.z);
			return Euler(new Vector3((float)(-Math.Asin(forward.y / length) * Degrees), (float)(Math.Atan2(forward.x, forward.z) * Degrees), 0));
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Max(0, Math.Min(1, t));
			// The shorter way round: q and -q are the same rotation.
			float side = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
			float qx = a.x + (side * b.x - a.x) * t, qy = a.y + (side * b.y - a.y) * t;
			float qz = a.z + (side * b.z - a.z) * t, qw = a.w + (side * b.w - a.w) * t;
			float norm = (float)Math.Sqrt(qx * qx + qy * qy + qz * qz + qw * qw);
			return new Quaternion { x = qx / norm, y = qy / norm, z = qz / norm, w = qw / norm };
		}
	}
}
