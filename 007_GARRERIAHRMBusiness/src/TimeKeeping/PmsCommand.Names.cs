// Names that Rpt_Hr_Plan_OverTime_Cancel.cs read as PmsCommand.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class PmsCommand
    {
        public const string Instance = "Instance";
    }
}
