// Names that Pr_Item_Output.CalculateNewSalary.cs read as ColumnName.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class ColumnName
    {
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
        public const string ITEM_CODE = "ITEM_CODE";
        public const string LINE_NO = "LINE_NO";
        public const string LN_CC_THEM_GIO = "LN_CC_THEM_GIO";
        public const string LN_CONG_CHUAN = "LN_CONG_CHUAN";
        public const string LN_KINH_DOANH = "LN_KINH_DOANH";
        public const string LN_LAMTHEMLAMDEM_THEM_HESO = "LN_LAMTHEMLAMDEM_THEM_HESO";
        public const string LN_LAMTHEM_MOTGIO = "LN_LAMTHEM_MOTGIO";
        public const string LN_LAM_DEM = "LN_LAM_DEM";
        public const string LN_LAM_THEM = "LN_LAM_THEM";
        public const string LN_LAM_THEM_LAM_DEM = "LN_LAM_THEM_LAM_DEM";
        public const string LN_NGAY_CHUAN = "LN_NGAY_CHUAN";
        public const string LN_RENBEVAN_NGAY_CHUAN = "LN_RENBEVAN_NGAY_CHUAN";
        public const string LN_SAN_PHAM = "LN_SAN_PHAM";
        public const string LN_THEM_GIO = "LN_THEM_GIO";
        public const string LN_THEM_HE_SO = "LN_THEM_HE_SO";
        public const string LN_THUC_TE = "LN_THUC_TE";
        public const string QUANTITY = "QUANTITY";
        public const string UNIT_PRICE = "UNIT_PRICE";
    }
}
