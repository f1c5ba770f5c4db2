// Names that Hr_Plan_Stoppage.cs read as HRM_ViewName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HRM_ViewName
    {
        public const string V_HR_EMP_GENERAL_INFO_NAME = "V_HR_EMP_GENERAL_INFO_NAME";
    }
}
