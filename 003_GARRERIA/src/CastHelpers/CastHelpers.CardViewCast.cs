/*
 * Casts an object to CardView directly. A null value passes through as null, and a mismatched type
 * throws InvalidCastException.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class CardViewCast
    {
        internal static DevExpress.XtraGrid.Views.Card.CardView ToCardView(
            object value
        )
        {
            return (DevExpress.XtraGrid.Views.Card.CardView)value;
        }
    }
}
