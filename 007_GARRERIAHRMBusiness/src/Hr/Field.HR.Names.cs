// Names that Hr_Contract_Evaluation.cs, Hr_Employee_Email_Enroll_UserWeb.cs read as Field.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Field
    {
        public const string Column_Point = "Column_Point";
        public const string Company_Num = "Company_Num";
        public const string EMAIL_PASS = "EMAIL_PASS";
        public const string EMAIL_REMAIN = "EMAIL_REMAIN";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string Evaluation_key = "Evaluation_key";
        public const string Fr_Key_Level = "Fr_Key_Level";
        public const string Index_of_con = "Index_of_con";
        public const string Parent_Key = "Parent_Key";
        public const string Self_Num = "Self_Num";
        public const string WEB_KEY = "WEB_KEY";
        public const string WEB_PASS = "WEB_PASS";
    }
}
