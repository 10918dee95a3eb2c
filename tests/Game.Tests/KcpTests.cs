using Xunit;

namespace Game.Tests
{
    public class KcpTests
    {
        [Fact]
        public void RtoFollowsMeasuredRttWithinBoundsAndBacksOff()
        {
            ReliableRtoCalc calc = new ReliableRtoCalc(30, 1000, 200);
            calc.Update(100);
            // srtt 12.5, rttval 0.75 + (100 - 0.75) / 4 = 25.5625: rto = 12.5 + 102.25 + 0.5 = 115
            Assert.Equal(115u, calc.Rto);
            Assert.Equal(115u, calc.NextRto(0));
            Assert.Equal(115u + 57u, calc.NextRto(115));
            Assert.Equal(1000u, calc.NextRto(990));
            calc.Update(0);
            Assert.True(calc.Rto >= 30);
        }
    }
}
