// Names that Hr_Time_Work_V4_TMP.ServiceCalculateTimeWork.cs read as HRMHrTimeWork.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HRMHrTimeWork
    {
        public const string SysFormId = "SysFormId";
    }
}
