using System;

namespace IM
{
    /// <summary>
    /// Fixed point for the lock-step simulation: raw holds the value in 1/1024 units, so 1.5 is
    /// raw 1536. Only integer arithmetic is used, so every client computes the same bits.
    /// </summary>
    public struct Number
    {
        internal const int SHIFT = 10;
        internal const int SCALE = 1 << SHIFT;

        public int raw;

        public Number(int i)
        {
            raw = i << SHIFT;
        }

        /// <summary>
        /// i + milli / 1000, the thousandths rounded to the nearest raw unit: (0, 800) is 0.8.
        /// </summary>
        public Number(int i, int milli)
        {
            raw = (i << SHIFT) + (milli * SCALE + (milli < 0 ? -500 : 500)) / 1000;
        }

        public static Number Raw(int raw)
        {
            Number n;
            n.raw = raw;
            return n;
        }

        public static Number Create(int i)
        {
            return new Number(i);
        }

        public static Number zero { get { return Raw(0); } }
        public static Number one { get { return Raw(SCALE); } }
        public static Number half { get { return Raw(SCALE / 2); } }
        public static Number max { get { return Raw(int.MaxValue); } }

        public int floor { get { return raw >> SHIFT; } }
        public int ceiling { get { return -((-raw) >> SHIFT); } }
        /// <summary>Nearest integer, halves rounded up: 2.5 gives 3, -2.5 gives -2.</summary>
        public int round { get { return (raw + SCALE / 2) >> SHIFT; } }

        /// <summary>
        /// Reads a decimal such as "12", "-0.75" or "3.1416" without going through floats; the
        /// fraction is rounded to the nearest raw unit.
        /// </summary>
        public static Number Parse(string s)
        {
            Number n;
            if (!TryParse(s, out n))
            {
                throw new FormatException("Not a number: " + s);
            }
            return n;
        }

        public static bool TryParse(string s, out Number n)
        {
            n = zero;
            if (s == null)
            {
                return false;
            }
            s = s.Trim();
            int i = 0;
            bool negative = false;
            if (i < s.Length && (s[i] == '-' || s[i] == '+'))
            {
                negative = s[i] == '-';
                i++;
            }
            long whole = 0, frac = 0, fracScale = 1;
            bool digits = false;
            for (; i < s.Length && s[i] >= '0' && s[i] <= '9'; i++)
            {
                whole = whole * 10 + (s[i] - '0');
                digits = true;
                if (whole > int.MaxValue >> SHIFT)
                {
                    return false;
                }
            }
            if (i < s.Length && s[i] == '.')
            {
                for (i++; i < s.Length && s[i] >= '0' && s[i] <= '9'; i++)
                {
                    digits = true;
                    if (fracScale < 1000000000000000000L / 10)
                    {
                        frac = frac * 10 + (s[i] - '0');
                        fracScale *= 10;
                    }
                }
            }
            if (!digits || i != s.Length)
            {
                return false;
            }
            long r = (whole << SHIFT) + (frac * SCALE + fracScale / 2) / fracScale;
            n.raw = (int)(negative ? -r : r);
            return true;
        }

        /// <summary>The exact decimal value: raw 1536 gives "1.5", raw 1 gives "0.0009765625".</summary>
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
            // 10^10 / 1024 = 9765625, so ten digits hold any fraction exactly.
            return sign + (r >> SHIFT) + "." + (frac * 9765625).ToString("D10").TrimEnd('0');
        }

        public static implicit operator Number(int i)
        {
            return new Number(i);
        }

        public static implicit operator Number(uint i)
        {
            return Raw((int)(i << SHIFT));
        }

        /// <summary>Drops the fraction, toward zero, as a cast from float does.</summary>
        public static explicit operator int(Number n)
        {
            return n.raw / SCALE;
        }

        /// <summary>
        /// Implicit for the views, which pass Numbers where the engine takes floats (a delay
        /// becomes WaitForSeconds). Integer and Number operands still pick Number's operators.
        /// </summary>
        public static implicit operator float(Number n)
        {
            return n.raw / (float)SCALE;
        }

        public static Number operator +(Number a, Number b)
        {
            return Raw(a.raw + b.raw);
        }

        public static Number operator -(Number a, Number b)
        {
            return Raw(a.raw - b.raw);
        }

        public static Number operator -(Number a)
        {
            return Raw(-a.raw);
        }

        /// <summary>The product's low bits are dropped, rounding toward minus infinity.</summary>
        public static Number operator *(Number a, Number b)
        {
            return Raw((int)(((long)a.raw * b.raw) >> SHIFT));
        }

        /// <summary>Rounds toward zero. Dividing by zero throws, as integer division does.</summary>
        public static Number operator /(Number a, Number b)
        {
            return Raw((int)(((long)a.raw << SHIFT) / b.raw));
        }

        public static bool operator ==(Number a, Number b) { return a.raw == b.raw; }
        public static bool operator !=(Number a, Number b) { return a.raw != b.raw; }
        public static bool operator <(Number a, Number b) { return a.raw < b.raw; }
        public static bool operator >(Number a, Number b) { return a.raw > b.raw; }
        public static bool operator <=(Number a, Number b) { return a.raw <= b.raw; }
        public static bool operator >=(Number a, Number b) { return a.raw >= b.raw; }

        public override bool Equals(object obj)
        {
            return obj is Number && ((Number)obj).raw == raw;
        }

        public override int GetHashCode()
        {
            return raw;
        }
    }
}
