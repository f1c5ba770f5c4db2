// Names that Hr_Plan_Stoppage.cs read as XHRM_ViewName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class XHRM_ViewName
    {
        public const string V_X_Hr_Employee_All_Info_Name = "V_X_Hr_Employee_All_Info_Name";
    }
}
