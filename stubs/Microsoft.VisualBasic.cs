// Stand-in for the Visual Basic runtime (Microsoft.VisualBasic.dll), which Mono does not ship:
// only the members that src/Form1.cs calls.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }
}

namespace Microsoft.VisualBasic
{
    public static class Conversion
    {
        // The number at the start of the text, '.' as the decimal point, blanks skipped; 0 where there is none
        public static double Val(string InputStr)
        {
            // Unlike the Visual Basic runtime, no exponent or &H/&O prefix is read here: "1e3"
            // gives 1, not 1000.
            string Number = "";
            foreach (char C in InputStr ?? "")
            {
                if (C == ' ' || C == '\t')
                {
                    continue;
                }
                if ((C >= '0' && C <= '9') || (C == '.' && Number.IndexOf('.') < 0) || ((C == '-' || C == '+') && Number.Length == 0))
                {
                    Number += C;
                }
                else
                {
                    break;
                }
            }
            double Result;
            return double.TryParse(Number, NumberStyles.Float, CultureInfo.InvariantCulture, out Result) ? Result : 0;
        }

        // The number with '.' as the decimal point, led by a space when it is not negative
        public static string Str(double Number)
        {
            string Text = Number.ToString("G15", CultureInfo.InvariantCulture);
            return Number < 0 ? Text : " " + Text;
        }

        public static float Int(float Number)
        {
            return (float)Math.Floor(Number);
        }

        public static double Int(double Number)
        {
            return Math.Floor(Number);
        }
    }

    public static class Strings
    {
        public static string Right(string Str, int Length)
        {
            // A null Str throws here, where the Visual Basic runtime returns an empty string.
            return Length >= Str.Length ? Str : Str.Substring(Str.Length - Length);
        }

        public static int Len(string Expression)
        {
            return Expression == null ? 0 : Expression.Length;
        }
    }
}
