using System.Text;

namespace SEngine.Text
{
    public static class Measure_String
    {
        /// <summary>
        /// A run of 'X's as wide as fits in ScreenWidth pixels when drawn at PixelScale: a width
        /// template for ParagraphTeletext.SetUpParagraph.
        /// </summary>
        public static string SetStringLength_ForOrientationSnappedPixelScale(int ScreenWidth, int PixelScale, SpringFont font)
        {
            StringBuilder template = new StringBuilder("X");
            if (SpringFontUtil.MeasureString("X", font).X <= 0f)
            {
                return template.ToString();
            }
            while (SpringFontUtil.MeasureString(template.ToString() + "X", font).X * PixelScale <= ScreenWidth)
            {
                template.Append('X');
            }
            return template.ToString();
        }
    }
}
