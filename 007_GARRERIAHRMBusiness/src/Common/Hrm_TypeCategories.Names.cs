// Names that BI_Data.LoadDataBiHrmSummary.cs reads as Hrm_TypeCategories.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Hrm_TypeCategories
    {
        public const string c_att_type_c = "c_att_type_c";
        public const string c_att_type_code = "c_att_type_code";
        public const string c_att_type_e = "c_att_type_e";
        public const string c_att_type_name = "c_att_type_name";
    }
}
