using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// 007's device code generators as 006's Parser.TextToEdevCode calls them (by CPU type:
    /// 1 CodeGenW, 2/3 CodeGen, 4 CodeGenWFXV, 5 CodeGenFX), over the stand-in device-code library.
    /// </summary>
    public class CodeGenTests
    {
        [Theory]
        [InlineData("D100", 0xA8, 100, 0, 0, 0, 0)]
        [InlineData("X1F", 0x9C, 0x1F, 0, 0, 0, 0)]          // hexadecimal numbers
        [InlineData("ZR10", 0xB0, 10, 0, 0, 0, 0)]
        [InlineData("T5", 0xC2, 5, 0, 0, 0, 0)]              // a timer's word is its current value
        [InlineData("J1\\W100", 0xB4, 0x100, 0xF9, 1, 0, 0)] // link direct: network 1
        [InlineData("U3E0\\G10", 0xAB, 10, 0xFA, 0x3E0, 0, 0)]
        [InlineData("K4M0", 0x90, 0, 0, 0, 1, 4)]            // digit modification
        [InlineData("D100.A", 0xA8, 100, 0, 0, 2, 10)]       // bit modification
        public void TurnsQLDeviceTextIntoProtocolCodes(string text, int devCode, int devNo, int extCode, int extNo, int modCmpst, int modInfo)
        {
            EDeviceCode code = default(EDeviceCode);
            Assert.Equal(0, new CodeGen().ChangeTextToModifyDeviceCode(text, ref code));
            Assert.Equal(new[] { devCode, devNo, extCode, extNo, modCmpst, modInfo },
                new[] { code.devCode, (int)code.devNo, code.extCode, (int)code.extNo, code.devModCmpst, code.devModInfo });
        }

        [Theory]
        [InlineData("D100", 0x4420, 100)]
        [InlineData("X17", 0x5820, 15)]                      // octal numbers
        [InlineData("C200", 0x434E, 200)]                    // a counter's word is its current value
        public void TurnsFXDeviceTextIntoNameCodes(string text, int devCode, int devNo)
        {
            EDeviceCodeFX code = default(EDeviceCodeFX);
            Assert.Equal(0, new CodeGenFX().ChangeTextToModifyDeviceCode(text, ref code));
            Assert.Equal(devCode, code.devCode);
            Assert.Equal((uint)devNo, code.devNo);
        }

        [Fact]
        public void TurnsFX5DeviceTextIntoProtocolCodesWithOctalInputs()
        {
            EDeviceCodeWFXV code = default(EDeviceCodeWFXV);
            Assert.Equal(0, new CodeGenWFXV().ChangeTextToModifyDeviceCode("X17", ref code));
            Assert.Equal(0x9C, code.devCode);
            Assert.Equal(15u, code.devNo);
        }

        [Theory]
        [InlineData(2, "Q100")]           // no such device
        [InlineData(2, "LTN10")]          // a device of R CPUs only
        [InlineData(2, "J300\\W0")]       // network number out of range
        [InlineData(2, "K4D0")]           // digit modification of a word device
        [InlineData(5, "D32768")]         // number out of range
        [InlineData(5, "X18")]            // not an octal number
        public void RefusesBadNamesNumbersAndModifications(int cpuType, string text)
        {
            ushort result;
            if (2 == cpuType)
            {
                EDeviceCode code = default(EDeviceCode);
                result = new CodeGen().ChangeTextToModifyDeviceCode(text, ref code);
            }
            else
            {
                EDeviceCodeFX code = default(EDeviceCodeFX);
                result = new CodeGenFX().ChangeTextToModifyDeviceCode(text, ref code);
            }
            Assert.Equal(1, result);
        }
    }
}
