// Names that Si_Ins_Employee.cs read as CP_Salary_Type.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class CP_Salary_Type
    {
        public const string CP_SALARY_TYPE = "CP_SALARY_TYPE";
        public const string SALARY_TYPE_ID = "SALARY_TYPE_ID";
        public const string SALARY_TYPE_ID_MIN = "SALARY_TYPE_ID_MIN";
    }
}
