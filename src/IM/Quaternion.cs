namespace IM
{
    /// <summary>Fixed-point rotation (x, y, z, w), w the scalar part.</summary>
    public struct Quaternion
    {
        public Number x;
        public Number y;
        public Number z;
        public Number w;

        /// <summary>
        /// Turns by angle degrees about axis, which need not be of length 1; positive angles about
        /// up turn +z toward +x, as in the engine.
        /// </summary>
        public static Quaternion AngleAxis(Number angle, Vector3 axis)
        {
            long half = (long)angle.raw * Math.PI_Q / 360 >> Number.SHIFT;
            long s = Math.SinQ(half), c = Math.SinQ(half + Math.HALF_PI_Q);
            Vector3 n = axis.normalized;
            Quaternion q;
            q.x = Mul(n.x, s);
            q.y = Mul(n.y, s);
            q.z = Mul(n.z, s);
            q.w = Mul(Number.one, c);
            return q;
        }

        static Number Mul(Number n, long q)
        {
            return Number.Raw((int)(((long)n.raw * q + (1L << 29)) >> 30));
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }

        public static explicit operator UnityEngine.Quaternion(Quaternion q)
        {
            return new UnityEngine.Quaternion((float)q.x, (float)q.y, (float)q.z, (float)q.w);
        }
    }
}
