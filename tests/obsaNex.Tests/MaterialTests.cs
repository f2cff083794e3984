/*
 * Checks that Concrete and Bar fill their design values from a grade name, and that an unknown
 * grade such as "B99" or "400" leaves every value at zero and Bar's FontSign null.
 */
using Xunit;

namespace obsaNex.Tests
{
    public class MaterialTests
    {
        [Theory]
        [InlineData("B15", 8.5, 0.75, 1.15, 23000)]
        [InlineData("B20", 11.5, 0.90, 1.40, 27500)]
        [InlineData("B25", 14.5, 1.05, 1.60, 30000)]
        [InlineData("B30", 17, 1.15, 1.80, 32500)]
        [InlineData("B35", 19.5, 1.30, 2.05, 34500)]
        [InlineData("B40", 22, 1.40, 2.20, 36000)]
        [InlineData("B99", 0, 0, 0, 0)]
        public void ConcreteGivesTheDesignValuesOfItsGrade(string grade, double fc, double ft, double ftk, double ec)
        {
            var concrete = new Concrete(grade);

            Assert.Equal((fc, ft, ftk, ec), (concrete.Fc, concrete.Ft, concrete.Ftk, concrete.Ec));
        }

        /// <summary>
        /// Grade "500" gives fy 400, not the number in its name.
        /// </summary>
        [Theory]
        [InlineData("240", 240, 200, 210000, "A 240")]
        [InlineData("500", 400, 360, 200000, "A 500C")]
        [InlineData("400", 0, 0, 0, null)]
        public void BarGivesTheDesignValuesOfItsGrade(string grade, double fy, double fyc, double es, string sign)
        {
            var bar = new Bar(grade);

            Assert.Equal((fy, fyc, es, sign), (bar.Fy, bar.Fyc, bar.Es, bar.FontSign));
        }
    }
}
