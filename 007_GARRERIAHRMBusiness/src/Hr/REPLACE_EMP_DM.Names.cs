// Names that Hr_Profile_Exit.cs reads as REPLACE_EMP_DM.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class REPLACE_EMP_DM
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string TableName = "TableName";
    }
}
