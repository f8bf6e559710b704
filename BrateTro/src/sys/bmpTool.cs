/*
 * Turns a bitmap grey in place, pixel by pixel, and returns the same object it was given.
 */
using System.Drawing;

namespace BrateTro
{
    /// <summary>
    /// 位图处理
    /// </summary>
    public class bmpTool
    {
        /// <summary>
        /// 彩色图转灰度图（加权平均），在传入的位图上修改并返回它
        /// </summary>
        public static Bitmap RgbToGrayScale(Bitmap bmp)
        {
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    // Integer weights per thousand favour green, and alpha is kept. Pure red
                    // (255,0,0) gives 76245/1000 = 76.
                    int gray = (c.R * 299 + c.G * 587 + c.B * 114) / 1000;
                    bmp.SetPixel(x, y, Color.FromArgb(c.A, gray, gray, gray));
                }
            }
            return bmp;
        }
    }
}
