// Column and table names that FrmPr_TemplateMapping.cs (008) reads as Pr_Template_Mapping.X for its grid columns and lookups.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Template_Mapping
    {
        public const string FLD_Data_COL = "FLD_Data_COL";
        public const string FLD_Mapping_COL = "FLD_Mapping_COL";
        public const string FLD_COL_ID = "FLD_COL_ID";
        public const string FLD_COL_EXCEL = "FLD_COL_EXCEL";
        public const string TBL_DataColumn = "TBL_DataColumn";
        public const string TBL_MapCol = "TBL_MapCol";
    }
}
