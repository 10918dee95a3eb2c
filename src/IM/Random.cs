namespace IM
{
    /// <summary>
    /// The match's random source: a 32-bit linear congruential sequence (the multiplier and
    /// increment of Numerical Recipes), of which only the high bits are used. The seed is mixed
    /// first (MurmurHash3's finaliser) so near seeds start far apart. The same seed gives the
    /// same draws on every client.
    /// </summary>
    public class Random
    {
        uint _state;

        public Random(int seed)
        {
            this.seed = seed;
            uint h = (uint)seed;
            h ^= h >> 16;
            h *= 0x85ebca6bu;
            h ^= h >> 13;
            h *= 0xc2b2ae35u;
            h ^= h >> 16;
            _state = h;
        }

        public int seed { get; private set; }

        // Each draw is traced (when the match is traced), so two runs can be compared draw by draw.
        public MatchTracer tracer;

        uint Next()
        {
            _state = _state * 1664525u + 1013904223u;
            if (tracer != null)
            {
                tracer.Log(telnorix.proto.msg.TraceType.RandomValue, (int)_state);
            }
            return _state;
        }

        /// <summary>A draw in [0, 1).</summary>
        public Number value
        {
            get { return Number.Raw((int)(Next() >> (32 - Number.SHIFT))); }
        }

        /// <summary>A draw in [0, 1) with PrecNumber's finer steps.</summary>
        public PrecNumber precValue
        {
            get
            {
                PrecNumber p;
                p.raw = (int)(Next() >> (32 - PrecNumber.SHIFT));
                return p;
            }
        }

        /// <summary>A draw in [0, n) for n > 0.</summary>
        int Scaled(int n)
        {
            return (int)(((ulong)Next() * (uint)n) >> 32);
        }

        /// <summary>An integer in [min, max); min when max is not above min.</summary>
        public int Range(int min, int max)
        {
            return max > min ? min + Scaled(max - min) : min;
        }

        /// <summary>A value in [min, max) by raw steps; min when max is not above min.</summary>
        public Number Range(Number min, Number max)
        {
            return max > min ? Number.Raw(min.raw + Scaled(max.raw - min.raw)) : min;
        }
    }
}
