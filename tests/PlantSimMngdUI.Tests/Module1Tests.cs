using Xunit;

namespace PlantSimMngdUI.Tests
{
    /// <summary>
    /// Module1's functions that run without WPF.
    /// </summary>
    public class Module1Tests
    {
        /// <summary>
        /// 42.4 rounds to 42 s. 59.5 rounds up to 60 s, shown as 1:00. 3725.4 becomes 3725 s, which
        /// is 1 h 2 min 5 s.
        /// </summary>
        [Theory]
        [InlineData(42.4, "42")]
        [InlineData(59.5, "1:00")]
        [InlineData(3725.4, "1:02:05")]
        public void DurationIsFormattedAsHoursMinutesOrSecondsRounded(double duration, string expected)
        {
            Assert.Equal(expected, Module1.lp(duration));
        }

        /// <summary>
        /// Fills are COLORREF (0x00BBGGRR): 0x00800000 is blue 0x80 alone, and 0x000080FF has red
        /// 0xFF and green 0x80.
        /// </summary>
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
            // An 8-byte local serves as the cg cell, so the test can read it back and see that pn
            // sets it to zero.
            long cell = 0;
            cg* c = (cg*)&cell;

            Module1.po(c);
            Module1.pm(c, "The C++ module failed to load.\n");

            Assert.Equal("The C++ module failed to load.\n", Module1.pl(c));

            Module1.pn(c);

            Assert.Equal(0L, cell);
        }

        /// <summary>
        /// The .NET Framework refuses to load a class with a method marked as unmanaged code
        /// whose native code is not in the image, DllImport or not; Mono loads it.
        /// </summary>
        [Fact]
        public void NoMethodOfModule1IsMarkedUnmanaged()
        {
            var flags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
            foreach (var method in typeof(Module1).GetMethods(flags))
            {
                System.Reflection.MethodImplAttributes implementation;
                try
                {
                    implementation = method.GetMethodImplementationFlags();
                }
                catch (System.IO.FileNotFoundException)
                {
                    continue; // Mono reads the signature too: a managed method that returns a WPF type
                }
                Assert.True((implementation & System.Reflection.MethodImplAttributes.Unmanaged) == 0, method.Name);
            }
        }
    }
}
