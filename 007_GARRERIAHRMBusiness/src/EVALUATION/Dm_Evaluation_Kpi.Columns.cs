// The column names Dm_Evaluation_Kpi.cs reads as FieldInfo.X. They belong to this class only, so they stand
// in a nested class of that name (the piece names the shared field type GARRERIA.Base.Systems.FieldInfo in full).
namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Dm_Evaluation_Kpi
    {
        internal static class FieldInfo
        {
            public const string ALIAS_ = "ALIAS";
            public const string BRANCH_ID = "BRANCH_ID";
            public const string CALC_FORMULA = "CALC_FORMULA";
            public const string CODE = "CODE";
            public const string GHI_CHU = "GHI_CHU";
            public const string ID_FLOW = "ID_FLOW";
            public const string IS_DEFAULT = "IS_DEFAULT";
            public const string KPI_LEVEL_ID = "KPI_LEVEL_ID";
            public const string MA_QUAN_TRI = "MA_QUAN_TRI";
            public const string MUC_TIEU = "MUC_TIEU";
            public const string NAM = "NAM";
            public const string NGAY = "NGAY";
            public const string PARENT_ID = "PARENT_ID";
            public const string PK_KPI_MASTER = "PK_KPI_MASTER";
            public const string REGION_ID = "REGION_ID";
            public const string STT = "STT";
            public const string TEN_QUAN_TRI = "TEN_QUAN_TRI";
            public const string THANG = "THANG";
            public const string UNIT_ID = "UNIT_ID";
            public const string UNIT_NAME = "UNIT_NAME";
            public const string WEIGHT = "WEIGHT";
            public const string YEAR_ID = "YEAR_ID";
        }
    }
}
