using System;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// Device text into device codes as the tag-component table for the unit takes them: 006's
    /// Parser.TextToEdevCode by CPU type (1 R-series, 2/3 Q/L, 4 FX5, 5 FX) through 007's code
    /// generators, over the stand-in device-code library. Expected codes are written field by field
    /// in the struct's layout (little-endian).
    /// </summary>
    public class CodeGenTests
    {
        [Theory]
        [InlineData(1, "LTN10", "5200 0000 0A000000 00000000 0000 0000 00 00")] // R only, 2-byte codes
        [InlineData(2, "X1F", "9C 00 1F000000 00000000 0000 0000 00 00")]       // hexadecimal number
        [InlineData(4, "X17", "9C 00 0F000000 00000000 0000 0000 00 00")]       // octal number
        [InlineData(5, "D100", "2044 64000000 0000 0000")]                      // FX: name letters "D "
        public void TurnsDeviceTextIntoTheCodeOfEachCpuType(int cpuType, string text, string expected)
        {
            Assert.Equal(expected.Replace(" ", ""), Code((ushort)cpuType, text));
        }

        [Theory]
        [InlineData("T5", "C2 00 05000000 00000000 0000 0000 00 00")]        // a timer's word is its current value
        [InlineData("J1\\W100", "B4 F9 00010000 01000000 0000 0000 00 00")]  // link direct, network 1
        [InlineData("U3E0\\G10", "AB FA 0A000000 E0030000 0000 0000 00 00")] // CPU buffer memory
        [InlineData("K4M0", "90 00 00000000 00000000 0100 0400 00 00")]      // digit modification K4
        [InlineData("D100.A", "A8 00 64000000 00000000 0200 0A00 00 00")]    // bit modification .A
        public void TurnsQLExtensionsAndModificationsIntoTheirFields(string text, string expected)
        {
            Assert.Equal(expected.Replace(" ", ""), Code(2, text));
        }

        [Theory]
        [InlineData(2, "Q100")]     // no such device
        [InlineData(2, "LTN10")]    // a device of R CPUs only
        [InlineData(2, "J300\\W0")] // network number out of range
        [InlineData(2, "K4D0")]     // digit modification of a word device
        [InlineData(5, "D32768")]   // number out of range
        [InlineData(5, "X18")]      // not an octal number
        [InlineData(6, "D100")]     // no such CPU type
        public void RefusesBadNamesNumbersModificationsAndCpuTypes(int cpuType, string text)
        {
            byte[] code;
            Assert.Equal(1, Parser.TextToEdevCode((ushort)cpuType, text, out code));
            Assert.Null(code);
        }

        private static string Code(ushort cpuType, string text)
        {
            byte[] code;
            Assert.Equal(0, Parser.TextToEdevCode(cpuType, text, out code));
            return BitConverter.ToString(code).Replace("-", "");
        }
    }
}
