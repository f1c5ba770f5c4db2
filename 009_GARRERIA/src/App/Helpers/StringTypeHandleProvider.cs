/*
 * Returns the runtime type handle of System.String, the same on every call.
 */
namespace App.Helpers
{
    internal sealed class StringTypeHandleProvider
    {
        internal static System.RuntimeTypeHandle GetStringTypeHandle()
        {
            return typeof(string).TypeHandle;
        }
    }
}
