/*
 * Shapes a control to a bitmap's outline by resizing it to the bitmap and, for a Panel, using the
 * bitmap as background and clipping the panel to a region built from every pixel that differs from
 * a sampled key colour.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace GARRERIA.Base.Controls {
    public class BitmapRegion {
        public BitmapRegion() {
        }
        public static void CreateControlRegion(Control control, Bitmap bitmap, bool header) {
            if (control == null || bitmap == null) {
                return;
            }
            control.Width = bitmap.Width;
            control.Height = bitmap.Height;
            // Other control types are only resized and get no region.
            if ((control as Panel) != null) {
                Panel pl = (control as Panel);
                pl.BackgroundImage = bitmap;
                GraphicsPath gp = GetPath(bitmap, header);
                pl.Region = new System.Drawing.Region(gp);
            }
        }
        static GraphicsPath GetPath(Bitmap bm, bool header) {
            GraphicsPath gp = new GraphicsPath();
            // The key colour is read near the top, or near the bottom when header is false, so the
            // bitmap must be at least 11 pixels wide and 6 high or GetPixel throws.
            Color transparent = bm.GetPixel(10, 5);
            if (!header)
                transparent = bm.GetPixel(10, bm.Height - 5);
            int start;
            for (int y = 0; y < bm.Height; ) {
                start = 0;
                for (int x = 0; x < bm.Width; ) {
                    if (bm.GetPixel(x, y) != transparent) {
                        start = x;
                        int x1;
                        // find the right point
                        for (x1 = x; x1 < bm.Width; ) {
                            if (bm.GetPixel(x1, y) == transparent)
                                break;
                            x1 += 1;
                        }
                        // Each run of non-key pixels in a row becomes a one-pixel-high rectangle,
                        // so a row T A A T B adds (1,y,2,1) and (4,y,1,1).
                        gp.AddRectangle(new Rectangle(start, y, x1 - start, 1));
                        x = x1;
                    }
                    // After x = x1 this step skips the key pixel that ended the run.
                    x += 1;
                }
                y += 1;
            }
            return gp;
        }
    }
}
