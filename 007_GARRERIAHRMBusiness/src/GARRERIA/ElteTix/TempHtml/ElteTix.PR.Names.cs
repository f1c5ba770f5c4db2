// Rpt_Email_Rqfb_Payroll_Time.cs reads the feedback statuses and types as GARRERIA.ElteTix.PR.X: they are the
// classes of the payroll folder (007 PR/Feedback_Status.cs, Feedback_Type.cs), reached here under that name.
namespace GARRERIA.ElteTix
{
    internal static class PR
    {
        internal class Feedback_Status : GARRERIA.HRMBusiness.PR.Feedback_Status { }

        internal class Feedback_Type : GARRERIA.HRMBusiness.PR.Feedback_Type { }
    }
}
