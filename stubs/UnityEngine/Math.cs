// Stand-in for the Unity engine, not Unity itself: the vector and rotation types.
using System.Globalization;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public static readonly Vector3 forward = new Vector3(0, 0, 1);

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

        public static float Distance(Vector3 a, Vector3 b)
        {
            return Numerics.Vector3.Distance(a.ToNumerics(), b.ToNumerics());
        }

        internal Numerics.Vector3 ToNumerics()
        {
            return new Numerics.Vector3(x, y, z);
        }

        public override string ToString()
        {
            // Unity prints each coordinate with a fixed number of decimals; this one drops
            // trailing zeros, so the tests compare against "(0, 2, 1)".
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        // The rotation whose local z looks along forward and whose local y points as near to upwards as it can.
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            // A zero forward gives NaN here; Unity returns the identity rotation instead.
            Numerics.Vector3 axisZ = Numerics.Vector3.Normalize(forward.ToNumerics());
            Numerics.Vector3 axisX = Numerics.Vector3.Normalize(Numerics.Vector3.Cross(upwards.ToNumerics(), axisZ));
            Numerics.Vector3 axisY = Numerics.Vector3.Cross(axisZ, axisX);
            Numerics.Quaternion q = Numerics.Quaternion.CreateFromRotationMatrix(new Numerics.Matrix4x4(
                axisX.X, axisX.Y, axisX.Z, 0, axisY.X, axisY.Y, axisY.Z, 0, axisZ.X, axisZ.Y, axisZ.Z, 0, 0, 0, 0, 1));
            return new Quaternion(q.X, q.Y, q.Z, q.W);
        }
    }
}
