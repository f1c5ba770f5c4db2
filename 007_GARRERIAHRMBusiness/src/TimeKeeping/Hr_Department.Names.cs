// Names that Hr_Time_Work_Manual_Ration.cs, Hr_Time_Work_V3.LoadOtherDm.cs read as Hr_Department.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Department
    {
        public const string ORDER_BY = "ORDER_BY";
        public const string PR_ORGANIZATION_CODE = "PR_ORGANIZATION_CODE";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string TABLE_NAME = "TABLE_NAME";
        public const string WORK_PLACE = "WORK_PLACE";
        public const int idx = 0;
        public const string mc_DepartmentId = "mc_DepartmentId";
        public const string mc_Key_ID = "mc_Key_ID";
        public const string mc_Key_OrgFuncID = "mc_Key_OrgFuncID";
        public const string mc_TableName = "mc_TableName";
    }
}
