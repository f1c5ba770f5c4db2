/*
 * Pivots rows of TBL_BUS_FACT_DATA so each distinct DIM_MEASURE_CODE becomes its own decimal
 * column, summed per group, department, date, employee and form. GetListMeasureGroup reads the
 * measure codes from the database, and that same list drives the field collection, the SQL column
 * list from BuildMeasureColumns and the parameters bound by AddMeasureParameters, which must see
 * it in the same order. LoadData fetches one pivoted row for two exact dates into the "TABLE"
 * table, while LoadEmptyData loads the full pivot and then adds an empty, zero-defaulted copy
 * under that same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Global;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.Common
{
    public partial class Rpt_Fact_Data_View : ObjectBase
    {
        /// <summary>
        /// Name and schema copy of the empty working table that LoadTableData places in the DataSet
        /// beside the main table.
        /// </summary>
        public string TableNameTmp = "";
        public System.Data.DataTable DataTableTmp;
        private DateTime _Day_Start;

        public DateTime Day_Start
        {
            get { return _Day_Start; }
            set { _Day_Start = value; }
        }

        private DateTime _Day_End;

        public DateTime Day_End
        {
            get { return _Day_End; }
            set { _Day_End = value; }
        }
        /// <summary>
        /// Measure codes from the latest GetListMeasureGroup call; LoadFields, LoadData and
        /// LoadEmptyData each refresh it before use.
        /// </summary>
        List<string> listTemp;
        string listTemp_r;
        /// <summary>
        /// Raw list of codes separated by commas or semicolons; it only feeds the ROW_NUM
        /// expression of the measure query, while the codes returned come from the table itself.
        /// </summary>
        string _ListMeasureGroup = "";

        public string ListMeasureGroup
        {
            get { return _ListMeasureGroup; }
            set { _ListMeasureGroup = value; }
        }

        /// <summary>
        /// Both LoadData and LoadFields query the measure list, so this constructor runs that query
        /// twice.
        /// </summary>
        public Rpt_Fact_Data_View(GARRERIAMain ftsmain) :
           base(ftsmain, Rpt_Fact_Data_View.TABLE_NAME)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true only the field list is built, though that still queries the measure
        /// codes.
        /// </summary>
        public Rpt_Fact_Data_View(GARRERIAMain ftsmain, bool isempty) :
           base(ftsmain, Rpt_Fact_Data_View.TABLE_NAME)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps an existing DataSet without loading rows; LoadFields still reads the measure codes
        /// from the database.
        /// </summary>
        public Rpt_Fact_Data_View(GARRERIAMain ftsmain, DataSet ds) :
            base(ftsmain, ds, Rpt_Fact_Data_View.TABLE_NAME)
        {
            this.LoadFields();
        }
        public Rpt_Fact_Data_View(GARRERIAMain ftsmain, DataSet ds, string tablename) :
          base(ftsmain, ds, tablename, Rpt_Fact_Data_View.TABLE_NAME)
        {
            this.LoadFields();
        }


        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FACT_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FORM_CODE", DbType.String, true));
            // Five key columns come first, then one decimal column per measure code in the order
            // the query returned them.
            listTemp = GetListMeasureGroup();
            foreach (string item in listTemp)
            {
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, item, DbType.Decimal, true));
            }

            // Example: codes A and B give ExcludedFieldList "'A','B'"; an empty list gives an
            // empty string.
            this.ExcludedFieldList = string.Join(",", listTemp.Select(x => $"'{x}'"));

        }

        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // The IndexOf checks keep lookup tables that are already present from being loaded
                // a second time.
                if (this.DataSet.Tables.IndexOf("TBL_COMM_DEPARTMENT") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "TBL_COMM_DEPARTMENT", "DEPARTMENT_CODE", "VW_COMM_DEPARTMENT");
                }
                if (this.DataSet.Tables.IndexOf("TBL_HRM_EMPLOYEE") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "TBL_HRM_EMPLOYEE", "EMPLOYEE_CODE", "VW_HRM_EMPLOYEE");
                }
            }

        }

        public override void LoadData()
        {
            listTemp = GetListMeasureGroup();
            // The inner query pivots rows whose FACT_DATE equals exactly one of the two dates, not
            // the span between them; the outer TOP 1 keeps a single row and adds a constant
            // NUMBER_COPY column of '0'.
            string sqlstring = "SELECT TOP 1 *,'0' AS [NUMBER_COPY] FROM" +
                " (SELECT GROUP_CODE, DEPARTMENT_CODE, FACT_DATE, EMPLOYEE_CODE, FORM_CODE" +
                BuildMeasureColumns(listTemp) +
                " FROM [TBL_BUS_FACT_DATA] WHERE FACT_DATE = @DAY_START OR FACT_DATE = @DAY_END " +
                "GROUP BY GROUP_CODE, DEPARTMENT_CODE, FACT_DATE, EMPLOYEE_CODE, FORM_CODE)STUFF";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            // The measure parameters must be bound from the same listTemp used in
            // BuildMeasureColumns so the @MEASURE_i names line up.
            AddMeasureParameters(cmd, listTemp);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_END", DbType.DateTime, Day_End);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TABLE");
            this.DataTable = this.DataSet.Tables["TABLE"];

        }

        public override void LoadEmptyData()
        {
            listTemp = GetListMeasureGroup();
            // Groups every row in the table with no date filter; the measure sums are appended
            // after NUMBER_COPY.
            string sqlstring = "SELECT distinct GROUP_CODE, DEPARTMENT_CODE, FACT_DATE, EMPLOYEE_CODE, FORM_CODE,'0' AS [NUMBER_COPY]" +
                 BuildMeasureColumns(listTemp) +
                 " FROM [TBL_BUS_FACT_DATA] GROUP BY " +
                 "GROUP_CODE, DEPARTMENT_CODE, FACT_DATE, EMPLOYEE_CODE, FORM_CODE";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            AddMeasureParameters(cmd, listTemp);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Must run after DataTable is set, since it clones that table's schema.
            LoadTableData(listTemp);
            LoadOtherDm();
        }

        private static string BuildMeasureColumns(List<string> listData)
        {
            return string.Concat(listData.Select((x, i) =>
                ", SUM(CASE WHEN DIM_MEASURE_CODE = @MEASURE_" + i + " THEN MEASURE_VALUE ELSE 0 END) AS [" + x.Replace("]", "]]") + "]"));
        }

        /// <summary>
        /// Parameter i carries listData[i], matching the placeholder index used by
        /// BuildMeasureColumns.
        /// </summary>
        private void AddMeasureParameters(DbCommand cmd, List<string> listData)
        {
            for (int i = 0; i < listData.Count; i++)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "MEASURE_" + i, DbType.String, listData[i]);
            }
        }

        private void LoadTableData(List<String> listData)
        {
            TableNameTmp = "TABLE";
            // DataSet.Tables.Add throws on a duplicate table name, so any earlier "TABLE" is
            // removed first.
            if (DataSet.Tables.IndexOf(TableNameTmp) >= 0)
            {
                DataSet.Tables.Remove(TableNameTmp);
            }
            // Clone copies columns and constraints but no rows, so the working table starts empty.
            DataTableTmp = DataTable.Clone();
            DataTableTmp.TableName = TableNameTmp;

            // New rows added to the working table get 0 in each measure column instead of DBNull.
            foreach (string item in listData)
            {
                DataTableTmp.Columns[item].DefaultValue = 0;
            }
            DataSet.Tables.Add(DataTableTmp);
        }
        private List<string> GetListMeasureGroup()
        {
            List<string> List = new List<string>();
            string TF = "";
            if (!string.IsNullOrWhiteSpace(ListMeasureGroup))
            {
                // Example: "A; B'x" becomes "'A','B''x'", each code trimmed, its single quotes
                // doubled, and quoted for the IN list.
                TF = string.Join(",", ListMeasureGroup.Split(new Char[] { ',', ';' }).Select(x => $"'{x.Trim().Replace("'", "''")}'"));
            }

            string SQLCommand = "SELECT DIM_MEASURE_CODE" +
                                (string.IsNullOrEmpty(TF) ? "" : ", ROW_NUMBER() OVER(ORDER BY CASE WHEN DIM_MEASURE_CODE IN (" + TF + ") THEN 1 END DESC) as ROW_NUM")+
                                " FROM TBL_BUS_FACT_DATA";

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand.ToString());
            // The reader returns one row per fact row, so the same code repeats and is
            // deduplicated below.
            using (IDataReader dt = this.GARRERIAMain.DbMain.ExecuteReader(cmd))
            {
                while (dt.Read())
                {
                    // Adds each code once, keeping the order of its first appearance.
                    string code = dt["DIM_MEASURE_CODE"].ToString();
                    if (!List.Contains(code))
                    {
                        List.Add(code);
                    }
                }
            }
            return List;
        }
    }
}
