// Stand-in for the Visual Basic 6 compatibility library (Microsoft.VisualBasic.Compatibility.dll),
// which Mono does not ship: only the members that src/Form1.cs calls.
using System.Drawing;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
    public static class Support
    {
        public static Font FontChangeName(Font CurrentFont, string Name)
        {
            return new Font(Name, CurrentFont.Size, CurrentFont.Style, CurrentFont.Unit);
        }

        public static Font FontChangeSize(Font CurrentFont, float Size)
        {
            return new Font(CurrentFont.FontFamily, Size, CurrentFont.Style, CurrentFont.Unit);
        }
    }
}
