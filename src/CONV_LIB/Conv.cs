/*
 * Static helpers convert between text, raw bytes, hex and binary digit strings, numbers, booleans
 * and WinForms check states. Many conversions come in pairs: a named method does the work and a
 * ConvertTo... overload only forwards to it. Composite methods such as BytesToHex, BytesToBinary,
 * BytesToString and HexToBytes loop over the single-value helpers. The numeric parsers catch their
 * own failures and return the caller's default for null, empty or unparsable text. Byte/text
 * conversions treat each char as one byte value from 0 to 255, and no state is kept between calls.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CONV_LIB
{
    /// <summary>
    /// Declares only static methods and no fields, so each result depends solely on the arguments
    /// passed.
    /// </summary>
    public class Conv
    {
        // **************************************************************
        public static string LF_to_CRLF(string theString)
        {
            // search thru theString
            // look for lone LF (0x0a)
            // when encountered, replace with CR-LF (0x0d 0x0a)
            // CR-LF is not changed, a lone CR is dropped

            string result = "";
            // j and k hold the positions of the next CR and LF at or after i, or -1 when none
            // remains.
            int j,k;
            // i marks the start of the text not yet copied; every branch copies the text before
            // the earlier line-end char and then moves i past that char.
            int i = 0;

            // Null input returns an empty string rather than null.
            if (theString != null)
            {
                int n = theString.Length;
                // search to eos
                while (true)
                {
                    // Example "x\ry\n": the CR at 1 comes first, so "x" is kept and the CR
                    // skipped; the next pass finds only the LF and emits "y" plus CR-LF, giving
                    // "xy\r\n".
                    j = theString.IndexOf('\r', i);
                    k = theString.IndexOf('\n', i);

                    if (j < 0)
                    {
                        // CR wasn't found
                        if (k < 0)
                        {
                            // LF wasn't found either
                            // move rest of string to result
                            result = result + theString.Substring(i);
                            break;
                        }
                        else
                        {
                            // LF was found
                            result = result + theString.Substring(i, k - i) + (char)0x0d + (char)0x0a;
                            i = k + 1;
                        }
                    }
                    else
                    {
                        // CR was found
                        if (k < 0)
                        {
                            // LF wasn't found
                            result = result + theString.Substring(i, j - i);
                            // A CR with no LF anywhere after it keeps the text before it and drops
                            // the CR itself.
                            i = j + 1;
                        }
                        else
                        {
                            // LF was found
                            if (k < j)
                            {
                                // The LF comes before any CR, so it is a lone LF, or the LF of a
                                // pair whose CR was dropped on the previous pass, and is written
                                // as CR-LF.
                                result = result + theString.Substring(i, k - i) + (char)0x0d + (char)0x0a;
                                i = k + 1;
                            }
                            else
                            {
                                // The CR comes first and is dropped; if an LF follows right after
                                // it, the next pass writes CR-LF for that LF, which is how an
                                // existing CR-LF comes out unchanged.
                                result = result + theString.Substring(i, j - i);
                                i = j + 1;
                            }

                        }

                    }

                    // Ends the loop when the input finishes with a line-end char; otherwise the
                    // loop ends in the branch where neither char remains, and that branch also
                    // handles empty input.
                    if (!(i < n))
                    {
                        break;
                    }

                }
            }
            else
            {
                result = "";
            }

            return result;

        }

        // **************************************************************
        public static byte[] StringToBytes(string theString)
        {
            // Null is treated as empty, giving a zero-length array.
            if (theString == null) theString = "";
            string s;
            char c;
            int n = theString.Length;


            // convert theString to bytes
            // Intentionally does not indicate EOS in resulting byte array

            byte[] theBytes = new byte[n];

            if (theString != null)
            {
                for (int i = 0; i < n; i++)
                {
                    // convert string to bytes
                    s = theString.Substring(i, 1);
                    c = Convert.ToChar(s);
                    // Convert.ToByte(char) throws OverflowException for a char above 0xFF, so such
                    // text fails the whole call rather than being truncated.
                    theBytes[i] = Convert.ToByte(c);
                }

            }

            return theBytes;

        }

        // **************************************************************
        public static byte[] ConvertToBytes(string theString)
        {
            return StringToBytes(theString);
        }

        // **************************************************************
        public static string BytesToString(byte[] theBytes)
        {
            // this effectively converts ASCII to a string
            // Intentionally does not indicate EOS when returning a string
            string result = "";

            if (theBytes != null)
            {
                // get length of byte array
                int n = theBytes.Length;

                // Each byte becomes the char with the same code, so bytes from StringToBytes come
                // back as the original text. Null gives an empty string.
                for (int i = 0; i < n; i++) result += ConvertToString(theBytes[i]);
            }
            return result;
        }

        // **************************************************************
        public static string ConvertToString(byte[] theBytes)
        {
            return BytesToString(theBytes);
        }

        // **************************************************************
        public static string ByteToString(byte theByte)
        {
            string s = "";
            char c;

            // Convert.ToChar(byte) uses the value directly as the char code, so 65 gives "A".
            c = Convert.ToChar(theByte);
            s = Convert.ToString(c);

            return s;
        }

        // **************************************************************
        public static string ConvertToString(byte theByte)
        {
            return ByteToString(theByte);
        }

        // **************************************************************
        public static string ByteToHex(byte theByte)
        {
            int i, j;
            string result;

            result = "";
            // Splits the byte into its high and low nibbles to index the digit table. For 0x3C, i
            // is 3 and j is 12, giving "3C". The output is always two uppercase digits.
            i = (theByte & 0xf0) >> 4;
            j = theByte & 0x0f;

            result = result + "0123456789ABCDEF".Substring(i, 1);
            result = result + "0123456789ABCDEF".Substring(j, 1);
            return result;

        }

        // **************************************************************
        public static byte HexToByte(string theHexPair)
        {
            byte result;
            result = (byte)0x00;

            // Any length other than two returns 0.
            if (theHexPair.Length != 2)
                return result;

            // Upper-casing lets lowercase digits count: "a3" gives 10 * 16 + 3 = 163.
            string c1 = theHexPair.Substring(0, 1).ToUpper();
            string c2 = theHexPair.Substring(1, 1).ToUpper();
            int n1 = "0123456789ABCDEF".IndexOf(c1);
            // A char outside the digit table counts as 0 instead of failing, so "G5" gives 0x05.
            n1 = n1 >= 0 ? n1 : 0;
            int n2 = "0123456789ABCDEF".IndexOf(c2);
            n2 = n2 >= 0 ? n2 : 0;
            int n = (16 * n1) + n2;
            result = (byte)n;
            return result;
        }

        // **************************************************************
        public static string ConvertToHex(byte theByte)
        {
            return ByteToHex(theByte);
        }

        // **************************************************************
        public static string BytesToHex(byte[] theBytes, string theSeparator = " ")
        {
            string result = "";

            if (theBytes != null)
            {
                // The separator goes only between items, never before the first or after the last.
                // {0x01, 0xFF} gives "01 FF", and null or empty input gives "".
                for (int i = theBytes.GetLowerBound(0); i <= theBytes.GetUpperBound(0); i++)
                {
                    if (result.Length > 0)
                        result = result + theSeparator;
                    result = result + ConvertToHex(theBytes[i]);
                }

            }

            return result;

        }

        // **************************************************************
        public static string ConvertToHex(byte[] theBytes)
        {
            return BytesToHex(theBytes, " ");
        }

        // **************************************************************
        public static string StringToHex(string theString)
        {
            int i;
            string result = "";
            char[] theChars = new char[10];
            byte theByte;

            if (theString != null)
            {
                for (i = 0; i < theString.Length; i++)
                {
                    theChars = theString.ToCharArray(i, 1);
                    // The explicit cast keeps only the low eight bits of the char in C#'s default
                    // unchecked context. Digits are joined without a separator, so "AB" gives
                    // "4142".
                    theByte = (byte)theChars[0];
                    result =  result + ConvertToHex(theByte);
                }

            }

            return result;

        }

        // **************************************************************
        public static string ConvertToHex(string theString)
        {
            return StringToHex(theString);
        }

        // **************************************************************
        public static string ByteToBinary(byte theByte)
        {
            string result = "";
            byte mask = 0x80;

            // Tests bits from the most significant down, so 5 gives "00000101"; the output is
            // always eight chars.
            for (int i = 7; i >= 0; i--)
            {
                if ((mask & theByte) != 0x00)
                    result = result + "1";
                else
                    result = result + "0";
                mask = (byte)(mask >> 1);
            }
            return result;
        }

        // **************************************************************
        public static string ConvertToBinary(byte theByte)
        {
            return ByteToBinary(theByte);
        }

        // **************************************************************
        public static string BytesToBinary(byte[] theBytes)
        {
            string result = "";

            if (theBytes != null)
            {
                int n = theBytes.Length;
                for (int i = 0; i < n; i++)
                {
                    // Bytes are separated by one fixed space, with none at either end.
                    if (result.Length > 0)
                        result = result + " ";
                    result = result + ConvertToBinary(theBytes[i]);
                }

            }
            return result;
        }

        // **************************************************************
        public static string ConvertToBinary(byte[] theBytes)
        {
            return BytesToBinary(theBytes);
        }

        // **************************************************************
        public static string HexToDecimal(string theHex, string theDefault = "0")
        {
            string result = "";
            long l = 0;

            // Null and empty input skip parsing and return theDefault exactly as passed.
            if (theHex == null)
            {
                result = theDefault;
                return result;
            }
            if (theHex.Length <= 0)
            {
                result = theDefault;
                return result;
            }

            try
            {
                // Base-16 Convert.ToInt64 also accepts a leading "0x" and reads 16-digit values as
                // two's complement. So "1A" gives "26" and "FFFFFFFFFFFFFFFF" gives "-1". Any
                // parse or overflow exception returns theDefault.
                l = Convert.ToInt64(theHex, 16);
                result = string.Format("{0:d}", l);
            }
            catch
            {
                result = theDefault;
            }
            return result;
        }

        // **************************************************************
        public static string DecimalToHex(string theDec, string theDefault = "00000000")
        {
            string result;

            if (theDec == null)
            {
                result = theDefault;
                return result;
            }
            if (theDec.Length <= 0)
            {
                result = theDefault;
                return result;
            }

            try
            {
                // Parses decimal text with the current culture. Text such as "1A" throws and
                // returns theDefault.
                long l = Convert.ToInt64(theDec);
                // X8 pads to at least eight uppercase digits: "255" gives "0x000000FF". A negative
                // value prints all sixteen two's complement digits, so "-1" gives
                // "0xFFFFFFFFFFFFFFFF". The default has no 0x prefix.
                result = string.Format("0x{0:X8}", l);
            }
            catch
            {
                result = theDefault;
            }
            return result;
        }

        // **************************************************************
        public static int StringToInt32(string theNumericString, int theDefault = 0)
        {
            int result;

            if (theNumericString == null)
            {
                result = theDefault;
                return result;
            }
            if (theNumericString.Length <= 0)
            {
                result = theDefault;
                return result;
            }

            try
            {
                // Convert.ToInt32 parses with the current culture. Whitespace-only text passes the
                // length checks above but fails here. That text, non-numeric text and out-of-range
                // values all return theDefault.
                result = Convert.ToInt32(theNumericString);
            }
            catch
            {
                result = theDefault;
            }
            return result;
        }

        // **************************************************************
        public static int ConvertToInt32(string theNumericString, int theDefault = 0)
        {
            return StringToInt32(theNumericString, theDefault);
        }

        // **************************************************************
        public static short StringToInt16(string theNumericString, short theDefault = 0)
        {
            short result;

            if (theNumericString == null)
            {
                result = theDefault;
                return result;
            }
            if (theNumericString.Length <= 0)
            {
                result = theDefault;
                return result;
            }

            try
            {
                // Values outside -32768..32767, for example "40000", overflow and return
                // theDefault.
                result = Convert.ToInt16(theNumericString);
            }
            catch
            {
                result = theDefault;
            }
            return result;
        }

        // **************************************************************
        public static short ConvertToInt16(string theNumericString, short theDefault = 0)
        {
            return StringToInt16(theNumericString, theDefault);
        }

        // **************************************************************
        public static long StringToInt64(string theNumericString, long theDefault = 0)
        {
            long result;

            if (theNumericString == null)
            {
                result = theDefault;
                return result;
            }
            if (theNumericString.Length <= 0)
            {
                result = theDefault;
                return result;
            }

            try
            {
                // Uses the same null, empty and exception handling as StringToInt32, over the
                // 64-bit range.
                result = Convert.ToInt64(theNumericString);
            }
            catch
            {
                result = theDefault;
            }
            return result;
        }

        // **************************************************************
        public static long ConvertToInt64(string theNumericString, long theDefault = 0)
        {
            return StringToInt64(theNumericString, theDefault);
        }

        // **************************************************************
        public static float StringToSingle(string theNumericString, float theDefault = 0)
        {
            float result;

            if (theNumericString == null)
            {
                result = theDefault;
                return result;
            }
            if (theNumericString.Length <= 0)
            {
                result = theDefault;
                return result;
            }

            try
            {
                // Uses the current culture's decimal separator, so whether "1,5" or "1.5" parses
                // depends on the machine's settings; failures return theDefault.
                result = Convert.ToSingle(theNumericString);
            }
            catch
            {
                result = theDefault;
            }
            return result;
        }

        // **************************************************************
        public static float ConvertToSingle(string theNumericString, float theDefault = 0)
        {
            return StringToSingle(theNumericString, theDefault);
        }

        // **************************************************************
        public static double StringToDouble(string theNumericString, double theDefault = 0)
        {
            double result;

            if (theNumericString == null)
            {
                result = theDefault;
                return result;
            }
            if (theNumericString.Length <= 0)
            {
                result = theDefault;
                return result;
            }

            try
            {
                // Parsing follows the current culture and accepts an exponent, so "1e3" gives
                // 1000.
                result = Convert.ToDouble(theNumericString);
            }
            catch
            {
                result = theDefault;
            }
            return result;
        }

        // **************************************************************
        public static double ConvertToDouble(string theNumericString, double theDefault = 0)
        {
            return StringToDouble(theNumericString, theDefault);
        }

        // ************************** NON API METHODS BELOW *******************************

        // **************************************************************
        public static long Convert_10HZ_to_1HZ(string theNumericString, double theDefault = 0)
        {
            long result = 0;
            double n = 0;

            if (theNumericString == null)
            {
                result = (long)theDefault;
                return result;
            }
            // TryParse handles empty and malformed text without exceptions. Both cases, like null,
            // return theDefault cast to long, which truncates a fractional default toward zero.
            if (!double.TryParse(theNumericString, out n))
            {
                result = (long)theDefault;
                return result;
            }

            // Multiplies by ten and truncates toward zero: "12.34" gives 123, and "-0.25" gives
            // -2.
            result = (long)(10 * n);
            return result;

        }

        // **************************************************************
        public static string CamelCase(string theString)
        {
            // convert string to "camel-case."
            // "camel-case" capitalizes the first letter of every word in a string
            // moreover, every other letter in the word is lower-cased

            string result = "";

            if (theString != null)
            {
                // Words are rewritten inside a copy of the input, so the punctuation and spacing
                // between them stay where they were.
                result = theString;

                // parse into individual words
                MatchCollection theMatches = Regex.Matches(theString, @"\w+");

                // Matches are found in the original string and their Index values are applied to
                // result. These stay aligned as long as each rewritten word keeps its match's
                // length. \w also matches digits and underscores, so "hELLO wORLD" gives "Hello
                // World" and "x_Y" is one word, giving "X_y".
                for (int i = 0; i < theMatches.Count; i++)
                {
                    Match theMatch = theMatches[i];
                    string s = theMatch.Value;
                    // first character is upper case
                    string s1 = s.Substring(0, 1).ToUpper();
                    // rest are lower case
                    string s2 = s.Substring(1).ToLower();
                    s = s1 + s2;
                    int idx = theMatch.Index;
                    int len = theMatch.Length;

                    // Both branches do the same splice; the else branch only omits the empty
                    // leading substring.
                    if (idx > 0)
                    {
                        result = result.Substring(0, idx) + s + result.Substring(idx + len);
                    }
                    else
                    {
                        result = s + result.Substring(idx + len);
                    }
                }

            }

            return result;
        }

        // **************************************************************
        public static string BooleanToString(bool theBoolean, string theTrueValue = "YES", string theFalseValue = "NO")
        {
            string result = "";

            if (theBoolean)
                result = theTrueValue;
            else
                result = theFalseValue;

            return result;
        }

        // **************************************************************
        public static string ConvertToString(bool theBoolean, string theTrueValue = "YES", string theFalseValue = "NO")
        {
            return BooleanToString(theBoolean, theTrueValue, theFalseValue);
        }

        // **************************************************************
        public static bool StringToBoolean(string theString, bool theDefaultValue = false, string theTrueValues = "YES,TRUE,1", string theFalseValues = "NO,FALSE,0")
        {
            bool result = theDefaultValue;

            if (theString != null)
            {
                // build a list of "true" style boolean strings
                char[] c = new char[] { ',', ';', ' ' };

                // Entries may be split by comma, semicolon or space, so "Y;T 1" gives three
                // entries.
                string[] listOfTrueValues = theTrueValues.Split(c);
                string[] listOfFalseValues = theFalseValues.Split(c);

                // Matching is exact and case-sensitive: with the default lists "YES" gives true,
                // but "yes" gives theDefaultValue.
                for (int i = listOfTrueValues.GetLowerBound(0); i <= listOfTrueValues.GetUpperBound(0); i++)
                    if (theString == listOfTrueValues[i]) result = true;

                // The false list is checked after the true list, so a value found in both lists
                // ends up false.
                for (int i = listOfFalseValues.GetLowerBound(0); i <= listOfFalseValues.GetUpperBound(0); i++)
                    if (theString == listOfFalseValues[i]) result = false;

            }

            return result;
        }

        // **************************************************************
        public static bool ConvertToBoolean(string theString, bool theDefaultValue = false, string theTrueValues = "YES,TRUE,1", string theFalseValues = "NO,FALSE,0")
        {
            return StringToBoolean(theString, theDefaultValue, theTrueValues, theFalseValues);
        }

        // **************************************************************
        public static string Truncate(string theString, int theLength)
        {
            string result;

            // For ("abcdef", 3) the last branch returns "abc", while a negative length returns the
            // whole string.
            if (theString == null) // NULL in NULL out
                result = null;
            else if (theLength <= 0) // zero or less means don't truncate
                result = theString;
            else if (theString.Length <= theLength) // too short to need truncation
                result = theString;
            else
                result = theString.Substring(0, theLength);

            return result;
        }

        // **************************************************************
        // **************************************************************
        public static string ConvertToString(CheckBox theCheckBox)
        {
            // Returns the enum name "Checked", "Unchecked" or "Indeterminate", which
            // ConvertToCheckState reads back to the same state.
            string result = theCheckBox.CheckState.ToString();
            return result;
        }

        // **************************************************************
        public static CheckState ConvertToCheckState(string theCheckState)
        {
            CheckState result = CheckState.Unchecked;

            // Upper-casing makes the match case-insensitive. "YES" and "NO" are also accepted,
            // matching the defaults of BooleanToString. Any other text gives Unchecked.
            switch (theCheckState.ToUpper())
            {
                case "UNCHECKED":
                case "NO":
                    result = CheckState.Unchecked;
                    break;

                case "CHECKED":
                case "YES":
                    result = CheckState.Checked;
                    break;

                case "INDETERMINATE":
                    result = CheckState.Indeterminate;
                    break;

                default:
                    result = CheckState.Unchecked;
                    break;
            }
            return result;
        }

        // **************************************************************
        public static byte[] HexToBytes(string theHexString)
        {
            // An odd-length string returns this one-element zero array instead of throwing.
            byte[] result = new byte[1];
            int n1 = theHexString.Length;
            // An empty string gives n2 = 0 and therefore an empty array.
            int n2 = n1 / 2;

            // is length of string evenly divisible by 2?
            if (n1 != n2 * 2)
                return result;

            result = new byte[n2];

            // parse Hex string into an array of bytes

            for (int i = 0; i < n2; i++)
            {
                // Each pair goes through HexToByte, so invalid digits become 0 rather than
                // failing. "0AFF" gives {0x0A, 0xFF}, which reverses BytesToHex called with an
                // empty separator.
                string theHexPair = theHexString.Substring(i * 2, 2);
                result[i] = HexToByte(theHexPair);
            }

            return result;
        }

    }
}
