/*
 * Runs every command-line argument through the Conv conversions and prints one labelled line per
 * result, so one call shows how a single string looks as bytes, hex, binary, numbers, a boolean,
 * camel case and a check state. Parsing calls are given fallback values such as -1, "not hex" and
 * "not decimal", and these are printed when the argument cannot be read that way.
 */
using System;
using System.Windows.Forms;
using CONV_LIB;

namespace ConvExample
{
    public class Program
    {
        // **************************************************************
        public static void Main(string[] theArguments)
        {
            foreach (string theArgument in theArguments)
            {
                byte[] theBytes = Conv.StringToBytes(theArgument);
                string theHex = Conv.StringToHex(theArgument);
                // The CheckBox only carries the parsed CheckState so that ConvertToString can turn
                // it back into text on the last line.
                CheckBox theCheckBox = new CheckBox();
                theCheckBox.CheckState = Conv.ConvertToCheckState(theArgument);

                Console.WriteLine("argument:            \"" + theArgument + "\"");
                // The converted text is printed as hex so the added carriage returns show up, e.g.
                // "a\nb" is expected to print with 0D 0A between 61 and 62.
                Console.WriteLine("LF_to_CRLF:          " + Conv.BytesToHex(Conv.StringToBytes(Conv.LF_to_CRLF(theArgument))));
                Console.WriteLine("bytes and back:      " + Conv.BytesToString(theBytes));
                // Round trip: "Az0" becomes "417A30", and HexToBytes then BytesToString should
                // give "Az0" back.
                Console.WriteLine("hex and back:        " + theHex + " -> " + Conv.BytesToString(Conv.HexToBytes(theHex)));
                Console.WriteLine("binary:              " + Conv.BytesToBinary(theBytes));
                Console.WriteLine("hex to decimal:      " + Conv.HexToDecimal(theArgument, "not hex"));
                Console.WriteLine("decimal to hex:      " + Conv.DecimalToHex(theArgument, "not decimal"));
                Console.WriteLine("Int32 and Double:    " + Conv.StringToInt32(theArgument, -1) + " " + Conv.StringToDouble(theArgument, -1));
                Console.WriteLine("10 Hz to 1 Hz:       " + Conv.Convert_10HZ_to_1HZ(theArgument, -1));
                Console.WriteLine("CamelCase:           " + Conv.CamelCase(theArgument));
                Console.WriteLine("boolean:             " + Conv.BooleanToString(Conv.StringToBoolean(theArgument)));
                Console.WriteLine("Truncate to 4:       " + Conv.Truncate(theArgument, 4));
                Console.WriteLine("check box:           " + Conv.ConvertToString(theCheckBox));
            }
        }
    }
}
