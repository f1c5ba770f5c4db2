// Names that Hr_Employee_Education.cs reads as HR_DM_Seminar_List_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HR_DM_Seminar_List_Table
    {
        public const string g_TableName = "g_TableName";
        public const string g_seminar_code = "g_seminar_code";
    }
}
