/*
 * Keeps one static ConstructorInfo shared process-wide, which is null until some caller assigns
 * it.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class ConstructorInfoHolder
    {
        internal static System.Reflection.ConstructorInfo DefaultConstructor;
    }
}
