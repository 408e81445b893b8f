using Xunit;

namespace PlantSimMngdUI.Tests
{
    /// <summary>
    /// Module1's functions that run without WPF.
    /// </summary>
    public class Module1Tests
    {
        [Theory]
        [InlineData(42.4, "42")]
        [InlineData(59.5, "1:00")]
        [InlineData(3725.4, "1:02:05")]
        public void DurationIsFormattedAsHoursMinutesOrSecondsRounded(double duration, string expected)
        {
            Assert.Equal(expected, Module1.lp(duration));
        }

        [Theory]
        [InlineData(0x00800000u, 0xFFFFFFu)] // navy: white text
        [InlineData(0x000080FFu, 0x000000u)] // orange (red 0xFF, green 0x80): black text
        public void LabelColorIsWhiteOverDarkAndBlackOverLightFill(uint fill, uint expected)
        {
            Assert.Equal(expected, Module1.GetBlackOrWhiteMaxContrast(fill));
        }

        [Fact]
        public unsafe void GcrootCellHoldsTheObjectUntilFreed()
        {
            long cell = 0;
            cg* c = (cg*)&cell;

            Module1.po(c);
            Module1.pm(c, "The C++ module failed to load.\n");

            Assert.Equal("The C++ module failed to load.\n", Module1.pl(c));

            Module1.pn(c);

            Assert.Equal(0L, cell);
        }
    }
}
