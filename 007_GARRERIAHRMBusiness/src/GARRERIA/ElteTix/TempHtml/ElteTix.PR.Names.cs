// Names that Rpt_Email_Rqfb_Payroll_Time.cs reads as GARRERIA.ElteTix.PR.X.
namespace GARRERIA.ElteTix
{
    internal static class PR
    {
        internal static class Feedback_Status
        {
            public const string Finish = "Finish";
            public const string Wait = "Wait";
        }
        internal static class Feedback_Type
        {
            public const string PK = "PK";
            public const string TK = "TK";
        }
    }
}
