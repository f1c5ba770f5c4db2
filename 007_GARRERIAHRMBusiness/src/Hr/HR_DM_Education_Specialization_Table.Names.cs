// Names that Hr_Employee_Education.cs reads as HR_DM_Education_Specialization_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HR_DM_Education_Specialization_Table
    {
        public const string g_TableName = "g_TableName";
        public const string g_education_specialization_code = "g_education_specialization_code";
    }
}
