// Names that Hr_Time_Work_Tmp.Run_SQL_Scripts.cs read as LanguageCommon.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class LanguageCommon
    {
        public const string CAP_NHAT_DU_LIEU_NGAY_0_KO_THANH_CONG = "CAP_NHAT_DU_LIEU_NGAY_0_KO_THANH_CONG";
    }
}
