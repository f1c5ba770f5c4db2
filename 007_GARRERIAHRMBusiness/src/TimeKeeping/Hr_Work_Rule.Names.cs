// Names that Hr_Time_Work_V4_Tmp.Sent_Email.cs read as Hr_Work_Rule.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Work_Rule
    {
        public static class fields
        {
            public const string chk_date = "chk_date";
            public const string email_company = "email_company";
            public const string emp_code = "emp_code";
            public const string emp_id = "emp_id";
            public const string emp_name = "emp_name";
            public const string forget_code = "forget_code";
            public const string forget_time = "forget_time";
            public const string is_forget = "is_forget";
            public const string is_in_late = "is_in_late";
            public const string is_out_early = "is_out_early";
            public const string late_time = "late_time";
            public const string out_early_time = "out_early_time";
        }
    }
}
