/*
 * Converts an object to an AdvBandedViewExportLink with "as". A null value, or a value of any
 * other type, yields null instead of throwing.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class AdvBandedExportLinkCast
    {
        internal static DevExpress.XtraGrid.Export.AdvBandedViewExportLink AsAdvBandedExportLink(
            object value
        )
        {
            return value as DevExpress.XtraGrid.Export.AdvBandedViewExportLink;
        }
    }
}
