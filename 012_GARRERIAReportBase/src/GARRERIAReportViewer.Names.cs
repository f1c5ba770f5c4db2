using DevExpress.XtraReports.UI;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// Names and numbers the layout pieces of the viewer (.12, .24, .26) read. Column, control, system
    /// variable and text names are the names they state; the sizes are the ones the code states (five group
    /// levels, 0 to 4). The SYS_REPORTFIELD columns are the ones Sys_ReportField declares.
    /// </summary>
    public partial class GARRERIAReportViewer
    {
        private static class Data
        {
            internal static class c_Constant
            {
                /// <summary>The number of group (and sort) levels.</summary>
                internal const int max_group = 5;
            }
        }

        private static class cBase
        {
            /// <summary>The deepest group level (levels run 0 to 4).</summary>
            internal const int n_Length_Group = 4;
        }

        private static class Str
        {
            internal const string Text_Bracket = "Text_Bracket";
            internal const string Text_Bracket2 = "Text_Bracket2";
            internal const string Text_Column = "Text_Column";
            internal const string Format = "Format";
            internal const string Horizontal = "Horizontal";
        }

        private static class sys_reportfield_BuildSql
        {
            internal const string CN_partno = sys_reportfield.F_ReportID;
            internal const string CN_columnno = sys_reportfield.ORDERINDEX;
            internal const string CN_name = sys_reportfield.FieldName;
            internal const string CN_format = "FORMAT";
        }

        private enum PartialReportArrayEnum
        {
            Payslip
        }

        private static class SystemVarsConsts
        {
            internal const string CULTURE_NUMBER = "CULTURE_NUMBER";
        }

        /// <summary>The footer tables whose cells are hidden on all but the last part.</summary>
        private const string RecordsFileColumn = "RecordsFileColumn";
        private const string RecordsFileColumnForeignKey = "RecordsFileColumnForeignKey";

        /// <summary>
        /// The prefix of the names of the group cells (the cells BuildGroupColumns names
        /// "cfn_XRTableCell" + level + field).
        /// </summary>
        private string GetSWithNameCellGH(int level)
        {
            return "cfn_XRTableCell";
        }

        /// <summary>
        /// Aligns a cell after the display format of its report field (DISPLAY_FORMAT: "D" right,
        /// "d" centre); the cell's name ends with the field id.
        /// </summary>
        private void SetPositionAlignmentColumnName(XRTableCell cell)
        {
            if (cell == null || string.IsNullOrEmpty(cell.Name))
                return;
            foreach (System.Data.DataRow row in report.sys_reportfield.DataTable.Rows)
            {
                string field = row[sys_reportfield.FieldName].ToString().Trim();
                if (field.Length == 0 || !cell.Name.EndsWith(field) || !row.Table.Columns.Contains(sys_reportfield.Caption))
                    continue;
                string format = row[sys_reportfield.Caption].ToString();
                if (format == "D")
                    cell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                else if (format == "d")
                    cell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
                return;
            }
        }
    }
}

namespace GARRERIA.Tools
{
    /// <summary>
    /// The report parts and the start point of the first summary cell that GARRERIAReportViewer.13 reads;
    /// the numbers are not in the tree (zero).
    /// </summary>
    public static class GARRERIAEnum
    {
        public enum EnumReportPart
        {
            Header
        }

        public const int DefaultPageWidthMinus100StartPoint = 0;
    }
}
