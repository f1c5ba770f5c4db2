/*
 * Holds one static iTextSharp Font shared process-wide, which is null until a caller assigns it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class FontHolder
    {
        internal static iTextSharp.text.Font DefaultFont;
    }
}
