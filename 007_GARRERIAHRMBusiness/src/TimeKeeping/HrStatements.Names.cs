// Names that Hr_Plan_OverTime_New.11.cs read as HrStatements.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HrStatements
    {
    }
}
