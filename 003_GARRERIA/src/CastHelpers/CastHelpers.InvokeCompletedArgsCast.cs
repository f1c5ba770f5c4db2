/*
 * Casts an object to InvokeCompletedEventArgs directly. Null stays null and derived args types
 * pass, but any unrelated type throws InvalidCastException.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class InvokeCompletedArgsCast
    {
        internal static System.Web.Services.Protocols.InvokeCompletedEventArgs ToInvokeCompletedArgs(
            object value
        )
        {
            return (System.Web.Services.Protocols.InvokeCompletedEventArgs)value;
        }
    }
}
