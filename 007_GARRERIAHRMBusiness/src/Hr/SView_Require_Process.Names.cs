// Names that Status_Hr_Require.cs reads as SView_Require_Process.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SView_Require_Process
    {
        public const string td_Employee_Id = "td_Employee_Id";
        public const string vwRequire_Process = "vwRequire_Process";
    }
}
