// Names that Hr_Employee_Appendix_Step.cs reads as HrmCodeMaster.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrmCodeMaster
    {
        public const string WorkingLevel = "WorkingLevel";
        public const string WorkingType = "WorkingType";
    }
}
