// Message ids that FrmHr_Employee_Info_Temp_New_EditDetail.CheckAndUpdateRecord.cs localizes through MsgManager as MSG.X (each its own name).
namespace GARRERIA.HRMUI.HR
{
    internal static partial class MSG
    {
        public const string ExistsEmployee = "ExistsEmployee";
        public const string UpdateChangedYesNoCancel = "UpdateChangedYesNoCancel";
    }
}
