// Names that Rpt_Hr_Plan_OverTime_Cancel.cs read as PmsCommand.X.
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class PmsCommand
    {
        public static readonly DbCommand Instance = null;
    }
}
