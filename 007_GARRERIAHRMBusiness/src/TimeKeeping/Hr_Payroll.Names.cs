// Names that Hr_Time_Work_V4.UpdateAndLoadData.cs read as Hr_Payroll.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Payroll
    {
        public const string PR_ORG_INFO_E004 = "PR_ORG_INFO_E004";
    }
}
