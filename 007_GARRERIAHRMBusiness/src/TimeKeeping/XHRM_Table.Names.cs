// Names that Hr_Plan_Stoppage.cs read as XHRM_Table.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class XHRM_Table
    {
        public const string HR_EMP_GENERAL_INFO = "HR_EMP_GENERAL_INFO";
    }
}
