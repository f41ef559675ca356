// Shim for iTextSharp 4/5 names on the iTextSharp.LGPLv2.Core 3.8.1 package: iTextSharp.text.Color,
// which the port calls BaseColor. It is a BaseColor, so it goes wherever the port takes a colour.
namespace iTextSharp.text
{
    public class Color : BaseColor
    {
        public static readonly Color BLUE = new Color(0, 0, 255);
        public static readonly Color LIGHT_GRAY = new Color(192, 192, 192);

        public Color(int argb) : base(argb)
        {
        }

        private Color(int red, int green, int blue) : base(red, green, blue)
        {
        }
    }
}
