// Names that Hr_Pr_Org_Shift.cs read as StringProcess.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class StringProcess
    {
        /// <summary>The shared string builder Hr_Pr_Org_Shift joins its SQL and filters with.</summary>
        public static readonly Joiner Instance = new Joiner();

        internal sealed class Joiner
        {
            /// <summary>The parts one after another.</summary>
            public string AddString(params string[] parts)
            {
                return string.Concat(parts);
            }
        }
    }
}
