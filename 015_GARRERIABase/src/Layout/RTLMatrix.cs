/*
 * Mirrors points horizontally for right-to-left layout, with margin shifts before and after the
 * flip.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GARRERIA.Base.Layout
{
    public class RTLMatrix
    {
        private int leftMargin;
        private Matrix m_Matrix;
        private int rightMargin;

        public RTLMatrix(int leftMargin, int rightMargin, int containerWidth)
        {
            this.leftMargin = leftMargin;
            this.rightMargin = rightMargin;
            this.m_Matrix = new Matrix(-1f, 0f, 0f, 1f, containerWidth, 0f);
        }

        /// <summary>
        /// Computes x' = containerWidth - (x - leftMargin) + rightMargin and leaves y unchanged.
        /// For example, with margins 10 and 5 and width 200, (30,40) becomes (185,40). The caller's
        /// Point is a copied struct and is not changed.
        /// </summary>
        public Point TransformPoint(Point pt)
        {
            pt.X -= this.leftMargin;
            Point[] pts = new Point[] { pt };
            this.m_Matrix.TransformPoints(pts);
            ref Point result = ref pts[0];
            result.X += this.rightMargin;
            return pts[0];
        }
    }
}
