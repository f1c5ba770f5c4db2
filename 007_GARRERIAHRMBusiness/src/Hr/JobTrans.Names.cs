// Names that Hr_Employee_Appendix_Step.cs reads as JobTrans.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class JobTrans
    {
        public const string KeyButtonScreenEmployee_Save = "KeyButtonScreenEmployee_Save";
    }
}
