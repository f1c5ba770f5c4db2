using System;
using System.Data;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// What the viewer's layout code (GARRERIAReportViewer.12/.13) reads from the report besides its fields:
    /// the row-order table (the code and caption columns the data may carry, the prefix of field codes)
    /// and the row filter of one part of the fields.
    /// </summary>
    public partial class GARRERIAReport
    {
        private RowOrderTable mRowOrder;

        public RowOrderTable tfxRowOrder
        {
            get
            {
                if (mRowOrder == null)
                    mRowOrder = new RowOrderTable();
                return mRowOrder;
            }
        }

        public DataColumn tfxRowOrder_ReportField_CodePrefixColumn
        {
            get { return tfxRowOrder.ReportField_CodePrefixColumn; }
        }

        /// <summary>
        /// The row filter "column = value" of the fields of one part (formatted with the part column
        /// and the part number).
        /// </summary>
        public string WherePart { get; } = "{0} = {1}";
    }

    /// <summary>
    /// The row-order table of a report: each column is the one its name states.
    /// </summary>
    [Serializable]
    public class RowOrderTable : DataTable
    {
        public RowOrderTable()
            : base("tfxRowOrder")
        {
            Columns.Add("ReportField_Code", typeof(string));
            Columns.Add("ReportField_Caption", typeof(string));
            Columns.Add("ReportField_CodePrefix", typeof(string));
        }

        public DataColumn ReportField_CodeColumn { get { return Columns["ReportField_Code"]; } }
        public DataColumn ReportField_CaptionColumn { get { return Columns["ReportField_Caption"]; } }
        public DataColumn ReportField_CodePrefixColumn { get { return Columns["ReportField_CodePrefix"]; } }
    }

    internal static class ReportStringExtensions
    {
        /// <summary>
        /// string.Format on a format held in a property (report.WherePart.Format(column, value)).
        /// </summary>
        internal static string Format(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
