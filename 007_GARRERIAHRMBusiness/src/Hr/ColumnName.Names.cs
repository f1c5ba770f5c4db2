// Names that Hr_Employee_Info_View_Now.CheckBusinessRules.cs reads as ColumnName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ColumnName
    {
        public const string Pr_organization_id = "Pr_organization_id";
        public const string CodeEmail = "CodeEmail";
        public const string CodeEmail_Private = "CodeEmail_Private";
        public const string CodeEmail_Work = "CodeEmail_Work";
        public const string CreatedDate = "CreatedDate";
        public const string DateStart = "DateStart";
        public const string EmployeeID = "EmployeeID";
        public const string EmployeeName = "EmployeeName";
        public const string FirstName = "FirstName";
        public const string FullName = "FullName";
        public const string HireDateYear = "HireDateYear";
        public const string Identification = "Identification";
        public const string LastName = "LastName";
        public const string MarriedStatus = "MarriedStatus";
        public const string Mobile = "Mobile";
        public const string PermanentAddress = "PermanentAddress";
        public const string PermanentAddress_DistrictName = "PermanentAddress_DistrictName";
        public const string PermanentAddress_ProvincialName = "PermanentAddress_ProvincialName";
        public const string PermanentAddress_WardName = "PermanentAddress_WardName";
        public const string RefDate = "RefDate";
        public const string Telephone = "Telephone";
        public const string UserName = "UserName";
        public const string UserUpper = "UserUpper";
    }
}
