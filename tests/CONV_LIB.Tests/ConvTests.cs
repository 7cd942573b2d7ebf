/*
 * xUnit facts that pin down how the static Conv helpers behave on normal input and on edge cases:
 * null, empty, odd-length hex, out-of-range numbers, unknown words and non-positive lengths. Each
 * fact calls Conv directly and shares no state, so the facts can run in any order. Where parsing
 * fails, the methods are expected to return the fallback argument (7 or "d" here) instead of
 * throwing. The check-state facts need System.Windows.Forms for CheckBox and CheckState.
 */
using System.Windows.Forms;
using Xunit;

namespace CONV_LIB.Tests
{
    public class ConvTests
    {
        // **************************************************************
        [Fact]
        public void LineEnds()
        {
            Assert.Equal("a\r\nb\r\nc", Conv.LF_to_CRLF("a\nb\nc"));
        }

        // **************************************************************
        [Fact]
        public void TextAndBytes()
        {
            // One byte per character, holding its character code: 'A' is 0x41 and '1' is 0x31.
            Assert.Equal(new byte[] { 0x41, 0x42, 0x31 }, Conv.StringToBytes("AB1"));
            Assert.Equal("Hi!", Conv.BytesToString(new byte[] { 0x48, 0x69, 0x21 }));
            Assert.Equal("A", Conv.ByteToString(0x41));
            // Null input must give an empty result, not an exception.
            Assert.Empty(Conv.StringToBytes(null));
            Assert.Equal("", Conv.BytesToString(null));
        }

        // **************************************************************
        [Fact]
        public void Hex()
        {
            Assert.Equal("AF", Conv.ByteToHex(0xAF));
            // The separator goes only between bytes, and the hex digits are upper case.
            Assert.Equal("01-AB-FF", Conv.BytesToHex(new byte[] { 0x01, 0xAB, 0xFF }, "-"));
            // With no separator the pairs run together: 'A' 41, 'z' 7A, '0' 30.
            Assert.Equal("417A30", Conv.StringToHex("Az0"));
            Assert.Equal(0x7F, Conv.HexToByte("7F"));
            // Lower-case hex digits are accepted too.
            Assert.Equal(0xAF, Conv.HexToByte("af"));
            Assert.Equal(new byte[] { 0x0A, 0xFF, 0x10 }, Conv.HexToBytes("0AFF10"));
        }

        // **************************************************************
        [Fact]
        public void Binary()
        {
            Assert.Equal("10000001", Conv.ByteToBinary(0x81));
            // Each byte is padded to eight bits, so 0x05 gives 00000101, and with no separator
            // argument the groups are split by single spaces.
            Assert.Equal("00000101 10100000 11111111", Conv.BytesToBinary(new byte[] { 0x05, 0xA0, 0xFF }));
        }

        // **************************************************************
        [Fact]
        public void HexAndDecimalText()
        {
            // FFF is 15*256 + 15*16 + 15 = 4095; the reverse direction adds "0x" and pads to eight
            // hex digits.
            Assert.Equal("4095", Conv.HexToDecimal("FFF", "x"));
            Assert.Equal("0x00000FFF", Conv.DecimalToHex("4095", "x"));
        }

        // **************************************************************
        [Fact]
        public void NumbersFromText()
        {
            // The second argument is the fallback and is unused here because every string parses.
            Assert.Equal((short)-123, Conv.StringToInt16("-123", 7));
            Assert.Equal(123456, Conv.StringToInt32("123456", 7));
            Assert.Equal(12345678901L, Conv.StringToInt64("12345678901", 7));
            Assert.Equal(1.5f, Conv.StringToSingle("1.5", 7));
            Assert.Equal(-2.25, Conv.StringToDouble("-2.25", 7));
        }

        // **************************************************************
        [Fact]
        public void TenHertzToOneHertz()
        {
            // The expected result is the decimal value times ten as a long: 12.5 gives 125.
            Assert.Equal(125L, Conv.Convert_10HZ_to_1HZ("12.5", 7));
        }

        // **************************************************************
        [Fact]
        public void CamelCase()
        {
            // Each word gets an upper-case first letter and lower-case rest, whatever its input
            // case.
            Assert.Equal("Hello World Foo", Conv.CamelCase("hELLO wORLD foo"));
        }

        // **************************************************************
        [Fact]
        public void BooleansAndText()
        {
            Assert.Equal("on", Conv.BooleanToString(true, "on", "off"));
            Assert.Equal("off", Conv.BooleanToString(false, "on", "off"));
            Assert.True(Conv.StringToBoolean("TRUE"));
            // "0" reads as false, and this overrides the fallback of true.
            Assert.False(Conv.StringToBoolean("0", true));
        }

        // **************************************************************
        [Fact]
        public void Truncate()
        {
            Assert.Equal("abc", Conv.Truncate("abcdef", 3));
            // Strings already at or under the length come back unchanged.
            Assert.Equal("ab", Conv.Truncate("ab", 3));
        }

        // **************************************************************
        [Fact]
        public void CheckBoxesAndText()
        {
            CheckBox theCheckBox = new CheckBox();

            // "yes" maps to Checked, and ConvertToString gives the enum name back.
            theCheckBox.CheckState = Conv.ConvertToCheckState("yes");
            Assert.Equal("Checked", Conv.ConvertToString(theCheckBox));
            theCheckBox.CheckState = Conv.ConvertToCheckState("Indeterminate");
            Assert.Equal("Indeterminate", Conv.ConvertToString(theCheckBox));
        }

        // **************************************************************
        [Fact]
        public void LineEndsKeepCrLfDropLoneCr()
        {
            Assert.Equal("a\r\nb", Conv.LF_to_CRLF("a\r\nb"));
            // Existing CRLF pairs are kept, a lone CR is dropped, "\n\r" collapses to one CRLF,
            // and a trailing LF is still converted.
            Assert.Equal("ab", Conv.LF_to_CRLF("a\rb"));
            Assert.Equal("a\r\nb", Conv.LF_to_CRLF("a\n\rb"));
            Assert.Equal("a\r\n", Conv.LF_to_CRLF("a\n"));
            Assert.Equal("", Conv.LF_to_CRLF(null));
        }

        // **************************************************************
        [Fact]
        public void HexBackToBytes()
        {
            byte[] theBytes = new byte[] { 0x00, 0x9C, 0xFF };

            // Odd-length hex is not read as a shorter value: "F" gives 0 and "ABC" gives a single
            // zero byte.
            Assert.Equal(0, Conv.HexToByte("F"));
            Assert.Equal(new byte[] { 0x00 }, Conv.HexToBytes("ABC"));
            // With an empty separator BytesToHex output must read back to the same bytes.
            Assert.Equal(theBytes, Conv.HexToBytes(Conv.BytesToHex(theBytes, "")));
        }

        // **************************************************************
        [Fact]
        public void ParsingGivesTheDefault()
        {
            Assert.Equal("d", Conv.HexToDecimal(null, "d"));
            Assert.Equal("d", Conv.HexToDecimal("XYZ", "d"));
            Assert.Equal("d", Conv.DecimalToHex("", "d"));
            // 40000 is above the Int16 maximum of 32767, so the fallback 7 is expected.
            Assert.Equal((short)7, Conv.StringToInt16("40000", 7));
            Assert.Equal(7, Conv.StringToInt32("abc", 7));
            Assert.Equal(7L, Conv.StringToInt64(null, 7));
            Assert.Equal(7f, Conv.StringToSingle("", 7));
            // "1e999" is beyond double range and must give the fallback, not infinity.
            Assert.Equal(7.0, Conv.StringToDouble("1e999", 7));
            Assert.Equal(7L, Conv.Convert_10HZ_to_1HZ("ten", 7));
            Assert.Equal(7L, Conv.Convert_10HZ_to_1HZ(null, 7));
        }

        // **************************************************************
        [Fact]
        public void BooleanListsAndDefault()
        {
            // The true and false word lists may be split by semicolons, commas or spaces, and a
            // word found in neither list gives the fallback.
            Assert.True(Conv.StringToBoolean("yes", false, "on;yes high", "off,no low"));
            Assert.True(Conv.StringToBoolean("high", false, "on;yes high", "off,no low"));
            Assert.False(Conv.StringToBoolean("no", true, "on;yes high", "off,no low"));
            Assert.False(Conv.StringToBoolean("low", true, "on;yes high", "off,no low"));
            Assert.True(Conv.StringToBoolean("maybe", true, "on;yes high", "off,no low"));
            Assert.True(Conv.StringToBoolean(null, true));
        }

        // **************************************************************
        [Fact]
        public void TruncateNullAndNoLength()
        {
            Assert.Null(Conv.Truncate(null, 3));
            // A length of zero or less leaves the string whole, and null stays null.
            Assert.Equal("abc", Conv.Truncate("abc", 0));
            Assert.Equal("abc", Conv.Truncate("abc", -1));
        }

        // **************************************************************
        [Fact]
        public void CheckStateNames()
        {
            Assert.Equal(CheckState.Unchecked, Conv.ConvertToCheckState("no"));
            Assert.Equal(CheckState.Unchecked, Conv.ConvertToCheckState("unChecked"));
            Assert.Equal(CheckState.Checked, Conv.ConvertToCheckState("CHECKED"));
            Assert.Equal(CheckState.Indeterminate, Conv.ConvertToCheckState("INDETERMINATE"));
            // State names match in any case, "no" counts as Unchecked, and an unknown word falls
            // back to Unchecked.
            Assert.Equal(CheckState.Unchecked, Conv.ConvertToCheckState("maybe"));
        }

        // **************************************************************
        [Fact]
        public void CamelCaseKeepsTheRest()
        {
            // Words restart after a hyphen as well as after spaces, while commas, the double space
            // and the '!' stay as they are.
            Assert.Equal("Hello,  Big-World!", Conv.CamelCase("hello,  big-WORLD!"));
        }
    }
}
