namespace GARRERIA.Base.Security
{
    /// <summary>
    /// The labels the catalogue classes put before each value in a log entry. Their texts are not in
    /// the source tree (they read empty).
    /// </summary>
    public sealed partial class Logging
    {
        public static readonly string GHI_CHU_DANH_MUC = string.Empty;
        public static readonly string LOAI_CO_CAU_TO_CHUC = string.Empty;
        public static readonly string LOAI_DANH_MUC = string.Empty;
        public static readonly string MA_DANH_MUC = string.Empty;
        public static readonly string MA_DANH_MUC_CAP_DUOI = string.Empty;
        public static readonly string MA_DANH_MUC_CAP_TREN = string.Empty;
        public static readonly string MA_DANH_MUC_CAP_TREN_CU = string.Empty;
        public static readonly string MA_DANH_MUC_PRS_CAP_TREN = string.Empty;
        public static readonly string ORDER_DANH_MUC = string.Empty;
        public static readonly string TEN_DANH_MUC = string.Empty;
        public static readonly string TEN_KHAC_DANH_MUC = string.Empty;
        public static readonly string TEN_TIENG_ANH_DANH_MUC = string.Empty;
        public static readonly string TRANG_THAI_DANH_MUC = string.Empty;
    }
}
