// Names that callers read as Rpt_Fact_Data_View.X.
namespace GARRERIA.HRMBusiness.Common
{
    partial class Rpt_Fact_Data_View
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
