namespace IM
{
    /// <summary>
    /// Higher-precision fixed point for rates and factors: raw holds the value in 1/65536 units
    /// (16 fraction bits against Number's 10), so the range is about +-32768. A Number converts
    /// to it without loss, hence implicitly; the way back drops bits and is explicit.
    /// </summary>
    public struct PrecNumber
    {
        internal const int SHIFT = 16;
        internal const int SCALE = 1 << SHIFT;

        public int raw;

        static PrecNumber Raw(int raw)
        {
            PrecNumber n;
            n.raw = raw;
            return n;
        }

        public static PrecNumber zero { get { return Raw(0); } }
        public static PrecNumber one { get { return Raw(SCALE); } }

        /// <summary>Nearest integer, halves rounded up.</summary>
        public int round { get { return (raw + SCALE / 2) >> SHIFT; } }

        public static implicit operator PrecNumber(Number n)
        {
            return Raw(n.raw << (SHIFT - Number.SHIFT));
        }

        /// <summary>Drops the extra fraction bits, rounding toward minus infinity.</summary>
        public static explicit operator Number(PrecNumber n)
        {
            return Number.Raw(n.raw >> (SHIFT - Number.SHIFT));
        }

        public static explicit operator PrecNumber(int i)
        {
            return Raw(i << SHIFT);
        }

        public static explicit operator PrecNumber(uint i)
        {
            return Raw((int)(i << SHIFT));
        }

        public static PrecNumber operator +(PrecNumber a, PrecNumber b)
        {
            return Raw(a.raw + b.raw);
        }

        public static PrecNumber operator -(PrecNumber a, PrecNumber b)
        {
            return Raw(a.raw - b.raw);
        }

        public static PrecNumber operator -(PrecNumber a)
        {
            return Raw(-a.raw);
        }

        public static PrecNumber operator *(PrecNumber a, PrecNumber b)
        {
            return Raw((int)(((long)a.raw * b.raw) >> SHIFT));
        }

        public static PrecNumber operator /(PrecNumber a, PrecNumber b)
        {
            return Raw((int)(((long)a.raw << SHIFT) / b.raw));
        }

        public static bool operator ==(PrecNumber a, PrecNumber b) { return a.raw == b.raw; }
        public static bool operator !=(PrecNumber a, PrecNumber b) { return a.raw != b.raw; }
        public static bool operator <(PrecNumber a, PrecNumber b) { return a.raw < b.raw; }
        public static bool operator >(PrecNumber a, PrecNumber b) { return a.raw > b.raw; }
        public static bool operator <=(PrecNumber a, PrecNumber b) { return a.raw <= b.raw; }
        public static bool operator >=(PrecNumber a, PrecNumber b) { return a.raw >= b.raw; }

        public override bool Equals(object obj)
        {
            return obj is PrecNumber && ((PrecNumber)obj).raw == raw;
        }

        public override int GetHashCode()
        {
            return raw;
        }

        /// <summary>The exact decimal value, as Number prints it.</summary>
        public override string ToString()
        {
            long r = raw;
            string sign = r < 0 ? "-" : "";
            if (r < 0)
            {
                r = -r;
            }
            long frac = r & (SCALE - 1);
            if (frac == 0)
            {
                return sign + (r >> SHIFT);
            }
            // 10^16 / 65536 = 152587890625, so sixteen digits hold any fraction exactly.
            return sign + (r >> SHIFT) + "." + (frac * 152587890625L).ToString("D16").TrimEnd('0');
        }
    }
}
