/*
 * Checks IM's fixed-point maths, where a Number's raw value is the real value times 1024 and
 * PrecNumber is finer, together with its vectors, rotations and seeded random source. Results are
 * compared as raw integers, so each assertion pins the exact rounding.
 */
using IM;
using Xunit;
using Number = IM.Number;
using Vector3 = IM.Vector3;

namespace Game.Tests
{
    public class IMTests
    {
        /// <summary>
        /// Raw components let a test state exact fixed-point results, off-by-one rounding included.
        /// </summary>
        static int[] Raw(Vector3 v)
        {
            return new[] { v.x.raw, v.y.raw, v.z.raw };
        }

        [Fact]
        public void NumberArithmeticIsExactFixedPointAt1024()
        {
            // 0.8 × 1024 is 819.2, which is kept as 819.
            Assert.Equal(819, new Number(0, 800).raw);
            // GameMatch turns a turn's milliseconds into seconds this way.
            Assert.Equal(512, (Number.Raw(500 << 10) / 1000).raw);
            // 1.5 and 2.25 are 1536 and 2304 raw. Their sum is 3840, and their product is 1536 ×
            // 2304 / 1024 = 3456.
            Assert.Equal(3840, (new Number(1, 500) + new Number(2, 250)).raw);
            Assert.Equal(3456, (new Number(1, 500) * new Number(2, 250)).raw);
            // Raw -1 times a half is raw -0.5, which becomes -1, rounding down. Dividing 1024 by 3
            // gives 341, and its negative gives -341, rounding toward zero.
            Assert.Equal(-1, (Number.Raw(-1) * Number.half).raw);
            Assert.Equal(341, (Number.one / 3).raw);
            Assert.Equal(-341, (-Number.one / 3).raw);
            Assert.True(new Number(0, 999) < 1 && Number.half == Number.Raw(512) && Number.half >= new Number(0, 500));
            Number n = new Number(-2, -500);
            // -2.5 floors to -3, ceils to -2, rounds to -2 and casts to -2.
            Assert.Equal(new[] { -3, -2, -2, -2 }, new[] { n.floor, n.ceiling, n.round, (int)n });
            // -0.75 × 1024 = -768, and ToString output parses back to the same value.
            Assert.Equal(-768, Number.Parse("-0.75").raw);
            Assert.Equal(new Number(1, 500), Number.Parse(new Number(1, 500).ToString()));
            Number bad;
            Assert.False(Number.TryParse("1.5x", out bad));
        }

        [Fact]
        public void PrecNumberConvertsToAndFromNumberAndUnsignedExactly()
        {
            // A half is 32768 raw, so PrecNumber counts in units of 1/65536.
            PrecNumber p = new Number(0, 500);
            Assert.Equal(32768, p.raw);
            Assert.Equal(3072, ((Number)(PrecNumber)3u).raw);
            // 300 × (1 + 4 × 0.025) = 330.
            Assert.Equal(330, ((PrecNumber)300u * ((PrecNumber)1 + (PrecNumber)4 * new Number(0, 25))).round);
        }

        [Fact]
        public void SqrtAndTrigonometryGiveTheNearestRawValue()
        {
            // The square roots of 4 and 2 are 2048 and 1448 raw (1.4142 × 1024 = 1448.2), and a
            // negative input gives zero.
            Assert.Equal(2048, IM.Math.Sqrt(4).raw);
            Assert.Equal(1448, IM.Math.Sqrt(2).raw);
            Assert.Equal(0, IM.Math.Sqrt(-1).raw);
            // The Boxout state's COS30, COS45 and COS135.
            Assert.Equal(887, IM.Math.Cos(IM.Math.PI / 6).raw);
            Assert.Equal(724, IM.Math.Cos(IM.Math.PI / 4).raw);
            Assert.Equal(-724, IM.Math.Cos(IM.Math.PI * new Number(0, 750)).raw);
            Assert.Equal(-512, IM.Math.Sin(-IM.Math.PI / 6).raw);
            // sin 10 ≈ -0.544, which is -557 raw. atan 1 = π/4 ≈ 804 raw, and atan2(-1, -1) =
            // -3π/4 ≈ -2413 raw.
            Assert.Equal(-557, IM.Math.Sin(10).raw);
            Assert.Equal(804, IM.Math.Atan(1).raw);
            Assert.Equal(-2413, IM.Math.Atan2(-1, -1).raw);
            Assert.Equal(IM.Math.PI, IM.Math.Deg2Rad(180));
        }

        [Fact]
        public void VectorLengthNormaliseAndAngles()
        {
            Vector3 v = new Vector3(3, 4, 0);
            // (3, 4, 0) has length 5, which is 5120 raw, and it normalises to 0.6 and 0.8, which
            // are 614 and 819 raw. The zero vector stays zero.
            Assert.Equal(5120, v.magnitude.raw);
            Assert.Equal(new[] { 614, 819, 0 }, Raw(v.normalized));
            Assert.Equal(Vector3.zero, Vector3.zero.normalized);
            Assert.Equal((Number)135, Vector3.Angle(new Vector3(1, 0, 0), new Vector3(-1, 1, 0)));
            Assert.Equal(1608, Vector3.AngleRad(Vector3.forward, Vector3.up).raw);
            // FromToAngle measures one way round: forward to +x is 90, and +x to forward is 270.
            Assert.Equal((Number)90, Vector3.FromToAngle(Vector3.forward, new Vector3(1, 0, 0)));
            Assert.Equal((Number)270, Vector3.FromToAngle(new Vector3(1, 0, 0), Vector3.forward));
            // Conversion to Unity's Vector3 gives floats of the same values.
            UnityEngine.Vector3 u = new Vector3(new Number(1, 500), -2, 0);
            Assert.Equal(new UnityEngine.Vector3(1.5f, -2f, 0f), u);
        }

        [Fact]
        public void AngleAxisTurnsForwardTowardRightAboutUp()
        {
            // A quarter turn about up takes forward to +x, off by one raw unit in x and in z.
            Assert.Equal(new[] { 1023, 0, 1 }, Raw(Quaternion.AngleAxis(90, Vector3.up) * Vector3.forward));
            Assert.Equal(new Vector3(0, 0, -3), Quaternion.AngleAxis(180, Vector3.up) * (Vector3.forward * 3));
            // The axis (2, 0, 0) is not unit length, yet it still gives an exact quarter turn.
            Assert.Equal(new Vector3(0, -1, 0), Quaternion.AngleAxis(90, new Vector3(2, 0, 0)) * Vector3.forward);
            // Halfway between forward and up is about 0.7071 in y and z, which is raw 724 and 723.
            Assert.Equal(new[] { 0, 724, 723 }, Raw(Vector3.Slerp(Vector3.forward, Vector3.up, Number.half)));
        }

        [Fact]
        public void RandomFromOneSeedRepeatsItsSequence()
        {
            IM.Random a = new IM.Random(12345), b = new IM.Random(12345);
            Assert.Equal(12345, a.seed);
            for (int i = 0; i < 20; i++)
            {
                Assert.Equal(a.value, b.value);
                Assert.Equal(a.precValue, b.precValue);
                // The int Range excludes its top, so 0 to 6 yields 0 to 5. The Number range is
                // half-open too, and equal ends give that end.
                int r = a.Range(0, 6);
                Assert.Equal(r, b.Range(0, 6));
                Assert.InRange(r, 0, 5);
                Number n = a.Range(-Number.half, Number.half);
                Assert.Equal(n, b.Range(-Number.half, Number.half));
                Assert.True(n >= -Number.half && n < Number.half);
            }
            Assert.Equal(3, a.Range(3, 3));
            Assert.NotEqual(new IM.Random(1).value, new IM.Random(2).value);
        }
    }
}
