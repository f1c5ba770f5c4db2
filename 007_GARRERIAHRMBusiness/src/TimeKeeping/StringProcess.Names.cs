// Names that Hr_Pr_Org_Shift.cs read as StringProcess.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class StringProcess
    {
    }
}
