// Names that hr_employee_emergency_contact.cs reads as mc.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class mc
    {
        public const string BIRTH_DATE = "BIRTH_DATE";
        public const string DEDUCTION = "DEDUCTION";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string DESCRIPTION_ = "DESCRIPTION_";
        public const string Date = "Date";
        public const string EMPLOYEE_EMERGENCY_CONTACT = "EMPLOYEE_EMERGENCY_CONTACT";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FRKEY = "FRKEY";
        public const string FULLNAME = "FULLNAME";
        public const string Guid = "Guid";
        public const string HR_COUNTRY = "HR_COUNTRY";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string PayOrg_tblPr_Organization = "PayOrg_tblPr_Organization";
        public const string RELATIONSHIP = "RELATIONSHIP";
        public const string RELATIONSHIP_ID = "RELATIONSHIP_ID";
        public const string TAX_CODE = "TAX_CODE";
        public const string VN_FULLNAME = "VN_FULLNAME";
        public const string cString = "cString";
        public const string dateTime = "dateTime";
    }
}
