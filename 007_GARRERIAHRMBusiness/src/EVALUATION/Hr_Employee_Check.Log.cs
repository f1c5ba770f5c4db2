// Steps Hr_Employee_Check.cs calls and no file declares: PrivateLogDefs (the log description of a saved row)
// and FunctionData.GetFormatData (a statement with its parameter name put in).
namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Employee_Check
    {
        /// <summary>The log description: table, key and user parts in order.</summary>
        private static string PrivateLogDefs(string[] parts)
        {
            return string.Concat(parts);
        }
    }

    internal static class FunctionData
    {
        internal static string GetFormatData(string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
