// Names that Hr_Employee_Education.cs reads as HR_DM_Stay_SchoolRoom_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HR_DM_Stay_SchoolRoom_Table
    {
        public const string g_TableName = "g_TableName";
        public const string g_stay_schoolroom_code = "g_stay_schoolroom_code";
    }
}
