/*
 * Holds one process-wide Bitmap in a static field, which is null until assigned.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class BitmapHolder
    {
        internal static System.Drawing.Bitmap Icon;
    }
}
