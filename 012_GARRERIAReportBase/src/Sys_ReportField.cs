using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// The fields (columns) of one report, the rows of SYS_REPORTFIELD whose REPORT_ID is the
    /// report's, keyed by FIELD_ID.
    /// </summary>
    public class Sys_ReportField : ObjectBase
    {
        public string Report_ID = string.Empty;

        public Sys_ReportField(GARRERIAMain ftsmain, string reportid)
            : base(ftsmain, "SYS_REPORTFIELD")
        {
            Report_ID = reportid;
            LoadFields();
            LoadData();
        }

        public Sys_ReportField(GARRERIAMain ftsmain, DataSet ds, string reportid)
            : base(ftsmain, ds, "SYS_REPORTFIELD")
        {
            Report_ID = reportid;
            LoadFields();
            LoadData();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sys_reportfield.ReportID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sys_reportfield.FieldName, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sys_reportfield.FieldType, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, sys_reportfield.ORDERINDEX, DbType.Int32, true));
        }

        public override void LoadData()
        {
            if (DataTable != null)
                DataTable.Clear();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select * from " + TableNameOrig + " where "
                + sys_reportfield.ReportID + " = " + GARRERIAMain.BuildParameterName(sys_reportfield.ReportID)
                + " order by " + sys_reportfield.ORDERINDEX);
            GARRERIAMain.DbMain.AddInParameter(cmd, sys_reportfield.ReportID, DbType.String, Report_ID);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[sys_reportfield.FieldName] };
        }

        /// <summary>
        /// The field row of code, or null when the report has no such field.
        /// </summary>
        public DataRow GetRow(string code)
        {
            return DataTable.Rows.Find(code);
        }

        public DataColumn ReportIDColumn { get { return DataTable.Columns[sys_reportfield.ReportID]; } }
        public DataColumn CodeColumn { get { return DataTable.Columns[sys_reportfield.FieldName]; } }
        public DataColumn OrderIndexColumn { get { return DataTable.Columns[sys_reportfield.ORDERINDEX]; } }
        public DataColumn CaptionTypeColumn { get { return DataTable.Columns[sys_reportfield.F_ReportID]; } }
        public DataColumn Visible_WidthColumn { get { return DataTable.Columns["VISIBLE_WIDTH"]; } }
        public DataColumn Repeat_ColumnColumn { get { return DataTable.Columns["REPEAT_COLUMN"]; } }
        public DataColumn IsTotalSummaryColumn { get { return DataTable.Columns["IS_TOTAL_SUMMARY"]; } }
    }

    /// <summary>
    /// Column names of SYS_REPORTFIELD and the values of its FIELD_TYPE column.
    /// </summary>
    public static class sys_reportfield
    {
        public const string ReportID = "REPORT_ID";
        public const string FieldName = "FIELD_ID";
        public const string FieldType = "FIELD_TYPE";
        public const string ORDERINDEX = "FIELD_ORDER";
        /// <summary>The part (page of columns) a field is shown in.</summary>
        public const string F_ReportID = "PART";
        /// <summary>The display format of a field ("D" right, "d" centre).</summary>
        public const string Caption = "DISPLAY_FORMAT";
        public const string SYM = "DECIMAL_DIGIT";
        public const string TypeBoolean = "B";
        public const string TypeNumber = "N";
        public const string TypeString = "S";
    }
}
