namespace IM
{
    /// <summary>
    /// Fixed-point vector, laid out as the engine's (y up, and rotations about up turn +z toward
    /// +x). Angles taken and given by the methods named without Rad are in degrees.
    /// </summary>
    public struct Vector3
    {
        public Number x;
        public Number y;
        public Number z;

        public Vector3(Number x, Number y, Number z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 back { get { return new Vector3(0, 0, -1); } }
        /// <summary>The engine's default gravity, 9.81 downward.</summary>
        public static Vector3 gravity { get { return new Vector3(0, -new Number(9, 810), 0); } }

        /// <summary>The horizontal part, x and z.</summary>
        public Vector2 xz { get { return new Vector2(x, z); } }

        long sqrRaw { get { return (long)x.raw * x.raw + (long)y.raw * y.raw + (long)z.raw * z.raw; } }

        public Number magnitude
        {
            get { return Number.Raw((int)Math.ISqrt((ulong)sqrRaw)); }
        }

        /// <summary>Length 1 in the same direction; the zero vector stays zero.</summary>
        public Vector3 normalized
        {
            get
            {
                long m = (long)Math.ISqrt((ulong)sqrRaw);
                if (m == 0)
                {
                    return zero;
                }
                Vector3 v;
                v.x = Number.Raw((int)(((long)x.raw << Number.SHIFT) / m));
                v.y = Number.Raw((int)(((long)y.raw << Number.SHIFT) / m));
                v.z = Number.Raw((int)(((long)z.raw << Number.SHIFT) / m));
                return v;
            }
        }

        public void Normalize()
        {
            this = normalized;
        }

        public static Number Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }

        /// <summary>Angle at 30 fraction bits between a and b, in [0, PI].</summary>
        static long AngleQ(Vector3 a, Vector3 b)
        {
            // atan2(|a x b|, a . b), kept in raw products so small vectors lose nothing.
            long cx = (long)a.y.raw * b.z.raw - (long)a.z.raw * b.y.raw;
            long cy = (long)a.z.raw * b.x.raw - (long)a.x.raw * b.z.raw;
            long cz = (long)a.x.raw * b.y.raw - (long)a.y.raw * b.x.raw;
            long dot = (long)a.x.raw * b.x.raw + (long)a.y.raw * b.y.raw + (long)a.z.raw * b.z.raw;
            // Drop low bits until the squares below fit in 64 bits.
            while (Abs(cx) > int.MaxValue || Abs(cy) > int.MaxValue || Abs(cz) > int.MaxValue || Abs(dot) > int.MaxValue)
            {
                cx >>= 1;
                cy >>= 1;
                cz >>= 1;
                dot >>= 1;
            }
            long cross = (long)Math.ISqrt((ulong)(cx * cx) + (ulong)(cy * cy) + (ulong)(cz * cz));
            return Math.Atan2Q(cross, dot);
        }

        static long Abs(long v)
        {
            return v < 0 ? -v : v;
        }

        /// <summary>Unsigned angle between a and b in degrees, 0 to 180.</summary>
        public static Number Angle(Vector3 a, Vector3 b)
        {
            return Math.DegreesQ(AngleQ(a, b));
        }

        /// <summary>Unsigned angle between a and b in radians, 0 to PI.</summary>
        public static Number AngleRad(Vector3 a, Vector3 b)
        {
            return Math.FromQ(AngleQ(a, b));
        }

        /// <summary>
        /// The turn about up, in degrees from 0 up to 360, that brings the horizontal part of from
        /// onto that of to: Quaternion.AngleAxis(FromToAngle(f, t), up) * f points along t.
        /// </summary>
        public static Number FromToAngle(Vector3 from, Vector3 to)
        {
            long s = (long)from.z.raw * to.x.raw - (long)from.x.raw * to.z.raw;
            long c = (long)from.x.raw * to.x.raw + (long)from.z.raw * to.z.raw;
            Number a = Math.DegreesQ(Math.Atan2Q(s, c));
            return a < 0 ? a + 360 : a;
        }

        /// <summary>
        /// Turns a toward b by the share t (clamped to [0, 1]) of the angle between them, while
        /// the length goes from a's to b's. Parallel or zero vectors are interpolated linearly.
        /// </summary>
        public static Vector3 Slerp(Vector3 a, Vector3 b, Number t)
        {
            t = Math.Clamp(t);
            Number ma = a.magnitude, mb = b.magnitude;
            Vector3 axis = Cross(a, b);
            if (ma == 0 || mb == 0 || axis == zero)
            {
                return a + (b - a) * t;
            }
            Number angle = Angle(a, b) * t;
            return Quaternion.AngleAxis(angle, axis) * a.normalized * Math.Lerp(ma, mb, t);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator -(Vector3 a)
        {
            return new Vector3(-a.x, -a.y, -a.z);
        }

        public static Vector3 operator *(Vector3 a, Number d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator *(Number d, Vector3 a)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        /// <summary>Component by component.</summary>
        public static Vector3 operator *(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }

        public static Vector3 operator /(Vector3 a, Number d)
        {
            return new Vector3(a.x / d, a.y / d, a.z / d);
        }

        /// <summary>Component by component.</summary>
        public static Vector3 operator /(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z);
        }

        public static bool operator ==(Vector3 a, Vector3 b)
        {
            return a.x == b.x && a.y == b.y && a.z == b.z;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public static implicit operator UnityEngine.Vector3(Vector3 v)
        {
            return new UnityEngine.Vector3((float)v.x, (float)v.y, (float)v.z);
        }

        public override bool Equals(object obj)
        {
            return obj is Vector3 && (Vector3)obj == this;
        }

        public override int GetHashCode()
        {
            return x.raw ^ (y.raw << 10) ^ (z.raw << 20);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }
}
