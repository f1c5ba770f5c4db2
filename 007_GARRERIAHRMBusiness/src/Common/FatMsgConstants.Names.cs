// Names that Json_Data.UpdateToTargetTable.cs reads as FatMsgConstants.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class FatMsgConstants
    {
        public const string CAN_FIND_TABLE_NAME = "CAN_FIND_TABLE_NAME";
    }
}
