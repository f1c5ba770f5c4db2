// Names that Hr_Time_Work_V4.UpdateAndLoadData.cs read as Hr_Work_Leave_Type.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Work_Leave_Type
    {
        public const string TABLE_NAME = "TABLE_NAME";
        public const string Text_ColumeHeader = "Text_ColumeHeader";
        public const string Text_ColumeHeader_Forward = "Text_ColumeHeader_Forward";
    }
}
