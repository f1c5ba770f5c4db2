/*
 * Holds one static DbTransaction shared process-wide, which is null until some caller assigns it.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class TransactionHolder
    {
        internal static System.Data.Common.DbTransaction ActiveTransaction;
    }
}
