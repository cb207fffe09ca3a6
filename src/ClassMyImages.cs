/*
 * Builds small bitmaps in code: anti-aliased 16-pixel cross and circle marks, a one-colour copy of
 * a bitmap, and a frame the size of a menu item. Each method returns a new bitmap that the caller
 * owns, and disposes its Graphics, pen or brush before returning.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace largetrayclock
{
    #region class ClassMyImages
    /// <summary>The images drawn in code: menu marks, and recoloured copies of the resource images.</summary>
    public static class ClassMyImages
    {
        #region Constants
        private const int size = 16;
        #endregion
        #region getCross()
        public static Bitmap getCross(Color color)
        {
            var bitmap = new Bitmap(size, size);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var pen = new Pen(color, 3))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // With size 16 the strokes run from (3,3) to (12,12) and from (12,3) to (3,12), so
                // the 3-pixel pen keeps a margin inside the square.
                graphics.DrawLine(pen, 3, 3, size - 4, size - 4);
                graphics.DrawLine(pen, size - 4, 3, 3, size - 4);
            }
            return bitmap;
        }
        #endregion
        #region getCircle()
        public static Bitmap getCircle(Color color)
        {
            var bitmap = new Bitmap(size, size);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(color))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // The ellipse starts at 2 and is 11 wide and high, so it reaches 13 and stays
                // inside the 16-pixel square.
                graphics.FillEllipse(brush, 2, 2, size - 5, size - 5);
            }
            return bitmap;
        }
        #endregion
        #region ChangeToColor()
        /// <summary>A copy of the bitmap in one colour: every pixel keeps its alpha.</summary>
        public static Bitmap ChangeToColor(Bitmap bitmap, Color color)
        {
            var result = new Bitmap(bitmap.Width, bitmap.Height);
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    // FromArgb(alpha, color) takes the new colour's red, green and blue with the
                    // source pixel's alpha, so the shape and its soft edges carry over to the
                    // copy.
                    result.SetPixel(x, y, Color.FromArgb(bitmap.GetPixel(x, y).A, color));
                }
            }
            return result;
        }
        #endregion
        #region menuBackImage()
        /// <summary>A frame around the menu item: the mark of the current language.</summary>
        public static Bitmap menuBackImage(ToolStripMenuItem menuItem, Color color)
        {
            var bitmap = new Bitmap(menuItem.Width, menuItem.Height);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var pen = new Pen(color, 2))
            {
                // Starting at 1 and measuring Width - 3 and Height - 3 keeps the 2-pixel frame
                // inside the bitmap's edges.
                graphics.DrawRectangle(pen, 1, 1, menuItem.Width - 3, menuItem.Height - 3);
            }
            return bitmap;
        }
        #endregion
    }
    #endregion
}
