// Names that Hr_Employee_Input_Userid_Zalo.cs reads as HROfflineDataSetConstants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HROfflineDataSetConstants
    {
        public const string Hr_Employee_Input_Userid_Zalo = "Hr_Employee_Input_Userid_Zalo";
    }
}
