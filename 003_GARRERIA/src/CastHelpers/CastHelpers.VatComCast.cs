using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class VatComCast
    {
        /// <summary>
        /// Returns null, rather than throwing, when the value is not a GARRERIAVatCom.
        /// </summary>
        internal static GARRERIA.Base.Controls.GARRERIAVatCom AsVatCom(
            object value
        )
        {
            return value as GARRERIA.Base.Controls.GARRERIAVatCom;
        }
    }
}
