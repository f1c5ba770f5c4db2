// Names that Hr_Time_Work_V4_Tmp.Sent_Email.cs read as HR_Employee.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HR_Employee
    {
        public static class fields
        {
            public const string cost_code = "cost_code";
            public const string email_company = "email_company";
            public const string full_name = "full_name";
        }
    }
}
