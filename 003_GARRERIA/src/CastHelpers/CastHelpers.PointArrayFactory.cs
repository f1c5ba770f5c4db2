/*
 * Allocates a Point array of the given length with every element at (0, 0). A negative length
 * throws OverflowException.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class PointArrayFactory
    {
        internal static System.Drawing.Point[] CreatePointArray(
            int length
        )
        {
            return new System.Drawing.Point[length];
        }
    }
}
