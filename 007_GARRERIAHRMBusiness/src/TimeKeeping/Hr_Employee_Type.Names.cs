// Names that Hr_Time_Work_V3.LoadOtherDm.cs read as Hr_Employee_Type.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Employee_Type
    {
        public const int idx = 0;
        public const string mc_EmployeeTypeId = "mc_EmployeeTypeId";
        public const string mc_Key_ID = "mc_Key_ID";
        public const string mc_Key_OrgFuncID = "mc_Key_OrgFuncID";
        public const string mc_TableName = "mc_TableName";
    }
}
