// Table and column names that FrmHr_Plan_Stoppage_List reads as Hr_Reason_Stoppage.X and
// GC_Unit_Production.X: the lookup tables of its combo columns and their columns.
namespace GARRERIA.HRMUI.TimeKeeping
{
    internal static class Hr_Reason_Stoppage
    {
        public const string TableName = "Hr_Reason_Stoppage";
        public const string Hr_Reason_Stoppage_ID_FLD = "Hr_Reason_Stoppage_ID";
        public const string Hr_Reason_Stoppage_Name_FLD = "Hr_Reason_Stoppage_Name";
        public const string Color_name_FLD = "Color_name";
    }

    internal static class GC_Unit_Production
    {
        public const string TableName = "GC_Unit_Production";
        public const string GC_Unit_Production_id_FLD = "GC_Unit_Production_id";
    }
}
