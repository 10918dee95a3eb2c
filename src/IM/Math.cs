namespace IM
{
    /// <summary>
    /// Fixed-point functions; angles are in radians unless named otherwise. Everything runs on
    /// integers: sine by a Taylor polynomial and arc tangent by CORDIC, both at 30 fraction bits,
    /// then rounded to a Number.
    /// </summary>
    public static class Math
    {
        public static readonly Number PI = Number.Raw(3217);

        const int Q = 30;
        const long ONE_Q = 1L << Q;
        internal const long PI_Q = 3373259426L;
        internal const long HALF_PI_Q = 1686629713L;
        const long TWO_PI_Q = 6746518852L;
        /// <summary>atan(2^-i) at 30 fraction bits.</summary>
        static readonly long[] ATAN_Q = {
            843314857, 497837829, 263043837, 133525159, 67021687, 33543516, 16775851, 8388437,
            4194283, 2097149, 1048576, 524288, 262144, 131072, 65536, 32768,
            16384, 8192, 4096, 2048, 1024, 512, 256, 128, 64, 32, 16, 8, 4, 2,
        };

        internal static Number FromQ(long q)
        {
            return Number.Raw((int)((q + (1L << (Q - Number.SHIFT - 1))) >> (Q - Number.SHIFT)));
        }

        /// <summary>sin of an angle at 30 fraction bits, result at 30 fraction bits.</summary>
        internal static long SinQ(long x)
        {
            x %= TWO_PI_Q;
            if (x > PI_Q)
            {
                x -= TWO_PI_Q;
            }
            else if (x < -PI_Q)
            {
                x += TWO_PI_Q;
            }
            if (x > HALF_PI_Q)
            {
                x = PI_Q - x;
            }
            else if (x < -HALF_PI_Q)
            {
                x = -PI_Q - x;
            }
            // x - x^3/3! + ... - x^13/13!, by Horner; the error is far below one raw unit.
            long x2 = (x * x) >> Q;
            long t = ONE_Q;
            for (int k = 13; k > 1; k -= 2)
            {
                t = ONE_Q - ((x2 * t) >> Q) / (k * (k - 1));
            }
            return (x * t) >> Q;
        }

        public static Number Sin(Number rad)
        {
            return FromQ(SinQ((long)rad.raw << (Q - Number.SHIFT)));
        }

        public static Number Cos(Number rad)
        {
            return FromQ(SinQ(((long)rad.raw << (Q - Number.SHIFT)) + HALF_PI_Q));
        }

        /// <summary>The angle of (x, y) from the +x axis, in (-PI, PI]; 0 for (0, 0).</summary>
        public static Number Atan2(Number y, Number x)
        {
            return FromQ(Atan2Q(y.raw, x.raw));
        }

        public static Number Atan(Number z)
        {
            return Atan2(z, Number.one);
        }

        /// <summary>Atan2 of two integers of the same scale, at 30 fraction bits.</summary>
        internal static long Atan2Q(long y, long x)
        {
            if (x == 0 && y == 0)
            {
                return 0;
            }
            // Scale up so the small shifts below keep enough bits.
            long m = (x < 0 ? -x : x) | (y < 0 ? -y : y);
            while (m < ONE_Q)
            {
                m <<= 1;
                x <<= 1;
                y <<= 1;
            }
            long z = 0;
            if (x < 0)
            {
                z = y >= 0 ? PI_Q : -PI_Q;
                x = -x;
                y = -y;
            }
            for (int i = 0; i < ATAN_Q.Length; i++)
            {
                long dx = y >> i, dy = x >> i;
                if (y > 0)
                {
                    x += dx;
                    y -= dy;
                    z += ATAN_Q[i];
                }
                else
                {
                    x -= dx;
                    y += dy;
                    z -= ATAN_Q[i];
                }
            }
            return z;
        }

        /// <summary>An angle in radians at 30 fraction bits, in degrees, rounded.</summary>
        internal static Number DegreesQ(long rad)
        {
            long d = rad * (180 << Number.SHIFT);
            return Number.Raw((int)((d + (d < 0 ? -PI_Q / 2 : PI_Q / 2)) / PI_Q));
        }

        public static Number Deg2Rad(Number degree)
        {
            return FromQ((long)degree.raw * PI_Q / 180 >> Number.SHIFT);
        }

        /// <summary>The root rounded down to a raw unit; zero for zero or less.</summary>
        public static Number Sqrt(Number n)
        {
            if (n.raw <= 0)
            {
                return Number.zero;
            }
            return Number.Raw((int)ISqrt((ulong)n.raw << Number.SHIFT));
        }

        internal static ulong ISqrt(ulong v)
        {
            ulong r = 0, bit = 1UL << 62;
            while (bit > v)
            {
                bit >>= 2;
            }
            while (bit != 0)
            {
                if (v >= r + bit)
                {
                    v -= r + bit;
                    r = (r >> 1) + bit;
                }
                else
                {
                    r >>= 1;
                }
                bit >>= 2;
            }
            return r;
        }

        public static Number Abs(Number n)
        {
            return n.raw < 0 ? -n : n;
        }

        /// <summary>-1 below zero, else 1.</summary>
        public static Number Sign(Number n)
        {
            return n.raw < 0 ? -Number.one : Number.one;
        }

        public static Number Lerp(Number a, Number b, Number t)
        {
            return a + (b - a) * t;
        }

        /// <summary>Clamps to [0, 1].</summary>
        public static Number Clamp(Number n)
        {
            return Clamp(n, Number.zero, Number.one);
        }

        public static Number Clamp(Number n, Number min, Number max)
        {
            if (n < min)
            {
                return min;
            }
            if (n > max)
            {
                return max;
            }
            return n;
        }

        public static PrecNumber Max(PrecNumber a, PrecNumber b)
        {
            return a > b ? a : b;
        }
    }
}
