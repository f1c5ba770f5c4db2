// Names that Hr_Time_Checkinout_Map.AutoApproval.cs read as GARRERIAFunctionManage.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class GARRERIAFunctionManage
    {
        public const string ATTR = "ATTR";
    }
}
