/*
 * Clears a task awaiter over an account list by assigning default, which drops its task reference.
 * The reset awaiter holds no task, so it must not be awaited or queried again.
 */
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class AwaiterResetter
    {
        internal static void ResetAwaiter(
            ref System.Runtime.CompilerServices.TaskAwaiter<System.Collections.Generic.IEnumerable<Microsoft.Identity.Client.IAccount>> awaiter
        )
        {
            awaiter = default(
                System.Runtime.CompilerServices.TaskAwaiter<System.Collections.Generic.IEnumerable<Microsoft.Identity.Client.IAccount>>
            );
        }
    }
}
