using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using GARRERIA.Base.Systems;
using OfficeOpenXml;

namespace GARRERIA.Base
{
    public partial class ExportReportToExcelTemplate
    {
        // Filter pieces WriteSection joins as "<field><ChangeName><value><ChangeValue>" for DataTable.Select.
        private const string ChangeNameApplicatorProperty = " = '";
        private const string ChangeValueApplicatorProperty = "'";

        /// <summary>
        /// Keys and column names WriteSection reads. The four position/table keys are the keys
        /// GroupProcessor.ProcessGroup stores in the Hashtable it hands to WriteSection.
        /// </summary>
        private enum EXPORT_STRUCTURE
        {
            [Description("_dtReport")]
            ReportDataXML,
            [Description("_dtData")]
            ReportCaptionTemplateXML,
            [Description("_MaxRepeatSort")]
            PositionCoodinateHorizontalXML,
            [Description("_FirstIndex")]
            PositionCoodinateVerticalXML,
            Value,
            ChildReportCaptionTemplateXMLID,
            ChildReportCaptionXMLID,
            ApplicatorProperty
        }

        private static class ApplicatorInterger
        {
            public const int Zero = 0;
            public const int Increment = 1;
            public const int Decrment = 1;
            // A value field split into three parts (name and two range ends) is written as a SUM formula.
            public const int ParenthesisSum = 3;
        }

        private static class ApplicatorBool
        {
            public const bool False = false;
        }

        private static class DataExtractor
        {
            internal static class Applicator
            {
                // Separators WriteSection picks by index: id lists and value-field properties.
                internal static readonly string[] ApplicatorSplitPropertyXML = { ";", ",", "|" };
                internal static readonly string[] ApplicatorSplitProperty = { ";", ",", "|" };
            }
        }

        /// <summary>
        /// SUM formula over the range whose ends are the value field's second and third parts.
        /// </summary>
        private static string ConvertFormulaSum(string[] _ListFormulaValueFormat, string[] _ListFormulaFormat, System.Collections.Hashtable _CoordinatePositions, string[] _ListFormulaValue, string[] _ListFormula, DataSet _DsReportData)
        {
            _ListFormula[0] = "SUM(";
            _ListFormula[1] = _ListFormulaValue[2];
            _ListFormula[2] = ":";
            _ListFormula[3] = _ListFormulaValue[3];
            _ListFormula[4] = ")";
            return string.Concat(_ListFormula);
        }

        private sealed class ReportContext
        {
            public string ColumnNames;
            public DataSet DataSet;
            public GARRERIAMain Main;

            /// <summary>Config rows whose cell_address refers to the requested table.</summary>
            internal bool ListContainsColumn(DataRow row)
            {
                return row["cell_address"].ToString().IndexOf(ColumnNames) >= 0;
            }

            /// <summary>Config rows whose TEMPLATE_NAME is a column of the requested table.</summary>
            internal bool MatchesSourceColumn(DataRow row)
            {
                return DataSet.Tables[ColumnNames].Columns.Contains(row["TEMPLATE_NAME"].ToString());
            }
        }

        private sealed partial class GroupProcessor
        {
            public ReportContext Context;
            public ExcelWorksheet Worksheet;
            public int RowIndex;
            public DataTable Table;
        }

        /// <summary>
        /// The lambdas of this class that capture nothing.
        /// </summary>
        private sealed class Aggregates
        {
            public static readonly Aggregates Instance = new Aggregates();
            public static Func<decimal, decimal, decimal> AddDecimals;

            // The serial-number column of the template ("sothutu").
            internal bool HasMarkerText(ExcelRangeBase cell)
            {
                return cell.Text.IndexOf("sothutu", StringComparison.OrdinalIgnoreCase) >= 0;
            }

            // A cell holding a "[name[format]]" marker.
            internal bool HasAnyMarker(ExcelRangeBase cell)
            {
                return cell.Value != null && Regex.IsMatch(cell.Value.ToString(), @"\[.*\[.*\]\]");
            }

            // "[name[format]]" -> { name, format }.
            internal string[] SplitMatchGroup(Match m)
            {
                return m.Value.Trim('[', ']').Split('[');
            }

            internal object GetRowKey(DataRow row)
            {
                return row["VarName"];
            }

            internal object GetRowName(DataRow row)
            {
                return row["Name"];
            }

            // Orders the ofmast rows so that the columns of one vartable stand side by side.
            internal object GetRowValue(DataRow row)
            {
                return row["vartable"];
            }

            // Keeps the pieces of "1,2,3," that hold a number.
            internal bool IsBlank(string value)
            {
                return !string.IsNullOrWhiteSpace(value);
            }

            internal bool HasBlankCode(DataRow row)
            {
                return string.IsNullOrEmpty(row["TEMPLATE_CODE"].ToString());
            }

            internal decimal CompareDecimals(decimal a, decimal b)
            {
                return Math.Max(a, b);
            }

            internal decimal CompareDecimalPair(decimal a, decimal b)
            {
                return Math.Max(a, b);
            }
        }
    }

    internal static class ExportReportToExcelTemplateExtensions
    {
        internal static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }

        internal static string ToSafeString(this object value)
        {
            return value == null ? string.Empty : value.ToString();
        }

        internal static string[] SplitBy(this string value, string separator)
        {
            return value.Split(new[] { separator }, StringSplitOptions.None);
        }

        internal static double? TryFloat(this string value)
        {
            double result;
            return double.TryParse(value, out result) ? result : null;
        }

        internal static double ToFloat(this string value)
        {
            return double.Parse(value);
        }

        internal static string ToStringInterger(this double value)
        {
            return Convert.ToInt64(value).ToString();
        }

        internal static bool? TryBoolean(this string value)
        {
            bool result;
            return bool.TryParse(value, out result) ? result : null;
        }

        internal static Guid? TryGuid(this string value)
        {
            Guid result;
            return Guid.TryParse(value, out result) ? result : null;
        }
    }
}
