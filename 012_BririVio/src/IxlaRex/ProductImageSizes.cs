/*
 * Fixed pixel sizes for product images; Full (900×900) sets the class image URL's dimensions.
 */
using System.Drawing;
using System.Web;

namespace IxlaRex
{
    public static class ProductImageSizes
    {
        public static readonly Size Full = new Size(900, 900);
        public static readonly Size Thumb = new Size(200, 200);

        public static readonly Size Logo = new Size(480, 140);
    }
}
