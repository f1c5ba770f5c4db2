// Names that Hr_Employee_Leave_About_Web.SendEmail.cs reads as Enum_PeriodTran.X (an index list).
namespace GARRERIA.HRMBusiness.HR
{
    internal enum Enum_PeriodTran
    {
        PeriodChecker,
        PeriodApprove
    }
}
