// The statements that Hr_Employee_Health.cs reads as Sql.Sql_Service.HR.Hr_Employee_Health_Service.X. Their text is
// not in the source tree: each reads as empty, so the queries built from them find nothing.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Health
    {
        private static class Sql
        {
            internal static class Sql_Service
            {
                internal static class HR
                {
                    internal static class Hr_Employee_Health_Service
                    {
                        public const string HR_EMPLOYEE_HEALTH_GET = "";
                        public const string HR_EMPLOYEE_HEALTH_GET_EMPTY = "";
                        public const string CERTIFICATE_EXPIRED = "";
                    }
                }
            }
        }
    }
}
