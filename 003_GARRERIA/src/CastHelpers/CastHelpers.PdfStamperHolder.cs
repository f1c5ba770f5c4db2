/*
 * Keeps one static PdfStamper shared process-wide, which is null until assigned.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class PdfStamperHolder
    {
        internal static iTextSharp.text.pdf.PdfStamper Stamper;
    }
}
