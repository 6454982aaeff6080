/*
 * Draws a 400 by 300 bitmap with a vertical gradient brush whose two end colors are both c, so the
 * image comes out as one solid color. The brush and Graphics are disposed here, but the returned
 * Bitmap is left to the caller.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;

namespace MelvaRo.Classes
{
    class Theme
    {
        Rectangle rect = new Rectangle(0, 0, 400, 300);

        public Bitmap CreateGradient(Color c)
        {
            Bitmap b = new Bitmap(400,300);
            Graphics g = Graphics.FromImage(b);
            LinearGradientBrush brush = new LinearGradientBrush(rect, c, c, LinearGradientMode.Vertical);
            g.FillRectangle(brush, 0, 0, 400, 300);
            brush.Dispose();
            g.Dispose();
            return b;
        }
    }
}
