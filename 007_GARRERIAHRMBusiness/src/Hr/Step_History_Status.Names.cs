// Names that Hr_Employee_Appendix_Step.cs reads as Step_History_Status.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Step_History_Status
    {
        public const string CHECK = "CHECK";
    }
}
