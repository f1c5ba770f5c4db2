// Names that Hr_Employee_Leave_About_Web.SendEmailToAll.cs reads as HrmSqlString.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrmSqlString
    {

        internal static class Common
        {
            public const string Get_Category_Name = "Get_Category_Name";
        }

        internal static class Employee
        {
            public const string Get_BestMailAllEmployee = "Get_BestMailAllEmployee";
            public const string Select_Best_Mail_By_Employee_Id = "";
            public const string Select_Leave_Project = "";
        }

        internal static class Organization
        {
            public const string Get_PrOrganizationAll = "Get_PrOrganizationAll";
        }
    }
}
