/*
 * Draws a palette as a horizontal strip of grey-bordered 38-pixel colour swatches for use as an
 * editor image, and returns null instead of throwing when anything fails.
 */
using System;
using System.Drawing;
using DevExpress.XtraCharts;
using System.Windows.Forms;
using  DevExpress.Utils.Zip;

namespace GARRERIA.Base.Controls {
    public static class PaletteUtils {
        public static Image CreateEditorImage(Palette palette, int maxPaletteEntriesCount = 0) {
            Bitmap bitmap = null;
            try {
                int entriesNumber = palette.Count;
                // Zero means no cap, so every palette entry is drawn.
                if (maxPaletteEntriesCount != 0) {
                    //For axis tick marks palette are required maxPaletteEntriesCount, because palette contains big number of colors
                    entriesNumber = Math.Min(maxPaletteEntriesCount, palette.Count);
                }
                // Each swatch takes 38 pixels plus a 2-pixel gap, and the last gap is dropped, so
                // 3 entries give 118 by 40; an empty palette gives width -2, which the Bitmap
                // constructor rejects, so null is returned.
                bitmap = new Bitmap(40 * entriesNumber - 2, 40);

                using(Graphics gr = Graphics.FromImage(bitmap)) {
                    Rectangle rec = new Rectangle(Point.Empty, new Size(38, 38));

                    for(int i = 0; i < entriesNumber; i++) {
                        using (Brush br = new SolidBrush(palette[i].Color))
                            gr.FillRectangle(br, rec);

                        // DrawRectangle covers width+1 pixels, so shrinking by one keeps the
                        // outline inside the swatch.
                        Rectangle border = rec;
                        border.Width = border.Width - 1;
                        border.Height = border.Height - 1;

                        using(Pen p = new Pen(Color.Gray))  
                            gr.DrawRectangle(p, border);

                        rec.X = rec.X + 40;
                    }
                } // end using Graphics

            } catch {
                if(bitmap != null) {
                    bitmap.Dispose();
                    bitmap = null;
                }
            }

            return bitmap;
        }

    }
}
