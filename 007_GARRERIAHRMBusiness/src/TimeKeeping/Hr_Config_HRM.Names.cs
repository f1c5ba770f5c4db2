// Names that Hr_Time_Work_V3.UpdateInput.cs read as Hr_Config_HRM.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Config_HRM
    {
        public const string IS_LAST_REGISTER = "IS_LAST_REGISTER";
        public const string IS_NOT_REGISTER = "IS_NOT_REGISTER";
    }
}
