// Names that Hr_Time_Work_V3.LoadOtherDm.cs, Hr_Compensation_List_Em.cs read as Hr_Position.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Position
    {
        public const string TableName = "TableName";
        public const int idx = 0;
        public const string mc_Key_ID = "mc_Key_ID";
        public const string mc_PositionId = "mc_PositionId";
        public const string mc_TableName = "mc_TableName";
    }
}
