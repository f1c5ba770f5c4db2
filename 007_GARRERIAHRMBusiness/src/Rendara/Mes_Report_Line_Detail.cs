/*
 * Loads per-line production report rows into the object's DataSet, either as an empty schema or
 * filtered by date range, line, product or category. Callers set the public filter fields Start,
 * End, Line_Id, Product_Code and Category_Id, then call one of the load methods. Each load method
 * builds SQL text by appending where clauses to a procedure name, binds the filters as parameters,
 * and clears and refills DataTable. LoadData also renders Production_Total_Time as h:mm:ss text
 * and then loads the line and product-group lookup tables through LoadOtherDm. LoadDataDLEDetail
 * instead recomputes three ratio columns row by row. The constructors can load data immediately,
 * before any filter has been set.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Rendara
{
    /// <summary>
    /// Row set bound to ConstInfor.TABLE_MES_REPORT_LINE_DETAIL, with IsCheckId turned off in every
    /// constructor. The filter fields below are read only when a load method runs, so changing them
    /// has no effect until the next load.
    /// </summary>
    public class Mes_Report_Line_Detail : ObjectBase
    {
        /// <summary>
        /// Start and End bound an inclusive Date range. If either is before 1990-01-01, such as the
        /// default DateTime value 0001-01-01, every load method drops the date filter entirely.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        /// <summary>
        /// Line_Id, Product_Code and Category_Id each add an equality filter only when non-empty.
        /// LoadData reads Line_Id, LoadDataUpdate reads Line_Id and Product_Code, and
        /// LoadDataDLEDetail reads Product_Code and Category_Id.
        /// </summary>
        public string Line_Id;
        public string Product_Code;
        public string Category_Id;
        /// <summary>
        /// Describes the field layout and then loads data at once. No filter has been set by this
        /// class yet, so Start and End hold their default value and Line_Id is null, and LoadData
        /// runs with no where clause.
        /// </summary>
        public Mes_Report_Line_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, ConstInfor.TABLE_MES_REPORT_LINE_DETAIL)
        {
            IsCheckId = false;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Loads data only when isEmpty is true, and does so before LoadFields, so the field list
        /// is built after the first fill. With isEmpty false, DataTable stays unset until a load
        /// method is called.
        /// </summary>
        public Mes_Report_Line_Detail(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, ConstInfor.TABLE_MES_REPORT_LINE_DETAIL)
        {
            IsCheckId = false;
            if (isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument constructor, but passes NoDanhmuc to the base. LoadOtherDm
        /// checks that flag to decide whether to skip the lookup tables.
        /// </summary>
        public Mes_Report_Line_Detail(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, ConstInfor.TABLE_MES_REPORT_LINE_DETAIL, NoDanhmuc)
        {
            IsCheckId = false;
            if (isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch on every call, so repeated calls replace entries
        /// rather than append them. Each column name is paired with the DbType used for that
        /// column.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Object_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Factory_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Shift_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Line_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Day", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Arrange_Error", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Not_Scan", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Absent_Excused", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Absent_Unexcused", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Leave", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Assistance", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Wait_Sample", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Product_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Change_Group", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Dlog", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Clog", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Not_Production", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Number_Shortage", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Change_Product_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Problem_Arise", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Product_Lack_Raw", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mold_Problem", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Setup_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Waiting_QC_Quarantine", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Setup_Uncredited_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Waiting_QC_Quarantine_Uncredited", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Plan_Quantity", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Inspector_Qc", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Support_Repair", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Product_Leaders", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fixed_Setting_Handling_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cleaning_Production_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Repair_Informed_Maintenance_Department", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Repair_Machine_Error", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Total_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organize_Machine", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Days_Off", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Person_Onduty", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Worker", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Worker_Present", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Worker_Absent", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ok_Quantity", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ng_Quantity", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cycle_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Standard_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Run_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Down_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Idle_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Break_Time", DbType.Int32, true));
            // Availability through Efficiency are the only Decimal columns; every other numeric
            // field in the list is Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Availability", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Performance", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quality", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Oee", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Efficiency", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            // Production_Total_Time_Text is the column LoadData fills with the h:mm:ss rendering
            // of Production_Total_Time.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Total_Time_Text", DbType.String, true));
            ExcludedFieldList = "Mes_Device_FK";
        }

        public override void LoadEmptyData()
        {
            // Top 0 returns the table's columns with no rows, plus an integer RowNo and a varchar
            // smt column. The DataTable thus gets the shape of a loaded result without any data,
            // and the lookup tables are still loaded afterwards.
            string sql = "Select Top 0 a.*, 0 RowNo, Convert(Varchar(50), '') smt from Mes_Report_Line_Detail a";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clears rows held from an earlier load so that the refilled table holds only this
            // query's result.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // LoadDataSet fills the table named TableName. DataTable is then re-read from the
            // DataSet so that it points at the table now holding the rows.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string sql = "EXEC Mes_Report_Line_Detail_sCba";
            // Both bounds must pass the check; if only one of them is set, neither is applied.
            if (Start.Date >= new DateTime(1990, 1, 1) && End.Date >= new DateTime(1990, 1, 1))
            {
                var obj = new string[6];
                obj[0] = sql;
                obj[1] = " where Date >= ";
                obj[2] = GARRERIAMain.BuildParameterName(SqlParameterId.FROM_DATE);
                obj[3] = " and Date <= ";
                obj[4] = GARRERIAMain.BuildParameterName(SqlParameterId.TO_DATE);
                obj[5] = " ";
                sql = string.Concat(obj);
            }

            // Checking for " where " lets each optional filter either open the clause or join it
            // with "and", depending on which filters were already appended.
            if (!string.IsNullOrEmpty(Line_Id))
            {
                sql += (sql.Contains(" where ") ? " and" : " where") + " Line_Id = @Line_Id ";
            }
            sql += " order by smt,Line_Id ";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All three parameters are added whether or not their clause was appended. Dates are
            // sent as yyyy-MM-dd strings, so the time of day in Start and End is dropped.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, SqlParameterId.Line_Id, DbType.String, this.Line_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, SqlParameterId.FROM_DATE, DbType.String, this.Start.ToString("yyyy-MM-dd"));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, SqlParameterId.TO_DATE, DbType.String, this.End.ToString("yyyy-MM-dd"));
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Every row needs a non-null Production_Total_Time, because Convert.ToDecimal throws
            // on DBNull. The value is rounded to whole seconds before formatting, so 3725.4
            // becomes the text 1:02:05.
            foreach (DataRow dr in this.DataTable.Rows)
            {
                dr["Production_Total_Time_Text"] = FormatTimeSpan(Sh.ToInt(Math.Round(Convert.ToDecimal(dr["Production_Total_Time"]), 0)));
            }
            // Lookup tables are loaded after the rows so that they sit in the same DataSet;
            // LoadOtherDm skips any table that is already present.
            LoadOtherDm();
        }

        /// <summary>
        /// Unlike LoadData, this method adds a Product_Code filter and orders only by Line_Id. It
        /// neither fills Production_Total_Time_Text nor loads the lookup tables.
        /// </summary>
        public void LoadDataUpdate()
        {
            string sql = "Mes_Report_Line_Detail_uUpdate";
            if (Start.Date >= new DateTime(1990, 1, 1) && End.Date >= new DateTime(1990, 1, 1))
            {
                var obj = new string[6];
                obj[0] = sql;
                obj[1] = " where Date >= ";
                obj[2] = GARRERIAMain.BuildParameterName(SqlParameterId.FROM_DATE);
                obj[3] = " and Date <= ";
                obj[4] = GARRERIAMain.BuildParameterName(SqlParameterId.TO_DATE);
                obj[5] = " ";
                sql = string.Concat(obj);
            }

            if (!string.IsNullOrEmpty(Line_Id))
            {
                sql += (sql.Contains(" where ") ? " and" : " where") + " Line_Id = @Line_Id ";
            }

            // Product_Code is the third optional filter. With the dates and Line_Id unset and only
            // Product_Code "P1" given, this filter opens the where clause itself.
            if (!string.IsNullOrEmpty(Product_Code))
            {
                sql += (sql.Contains(" where ") ? " and" : " where") + " Product_Code = @Product_Code";
            }
            sql += " order by Line_Id";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, SqlParameterId.Line_Id, DbType.String, Line_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, SqlParameterId.FROM_DATE, DbType.String, Start.ToString("yyyy-MM-dd"));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, SqlParameterId.TO_DATE, DbType.String, End.ToString("yyyy-MM-dd"));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, SqlParameterId.Product_Code, DbType.String, this.Product_Code);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads the line table and the product-group table into the shared DataSet, but only when
        /// NoDanhmuc is false and no table of that name exists yet. Repeated loads therefore reuse
        /// tables already fetched.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(ConstInfor.TABLE_LINE) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ConstInfor.TABLE_LINE, SqlParameterId.GET_ALL_PS, CommonConstInfor.ISO_SORT_ORDER);
                }
                if (this.DataSet.Tables.IndexOf(ConstInfor.TABLE_GROUP_PRODUCT) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ConstInfor.TABLE_GROUP_PRODUCT, ConstInfor.NAME, CommonConstInfor.ISO_SORT_ORDER);
                }
            }
        }

        /// <summary>
        /// Treats the input as seconds and shows hours from 0 to 23 with no day part. For example,
        /// 3725 gives 1:02:05.
        /// </summary>
        private string FormatTimeSpan(int durationInSeconds)
        {
            TimeSpan time = TimeSpan.FromSeconds(durationInSeconds);
            return time.ToString("h':'mm':'ss");
        }

        /// <summary>
        /// Filters on m-prefixed columns by date, Product_Code and Category_Id. It then overwrites
        /// Setup_Time, Organize_Machine and DLE in every returned row using Plan_Quantity and
        /// Actual_Quantity, so the result set must contain all five of those columns.
        /// </summary>
        public void LoadDataDLEDetail()
        {
            string sql = "EXEC Mes_Report_Line_Detail_sDLE";
            if (Start.Date >= new DateTime(1990,1,1) && End.Date >= new DateTime(1990, 1, 1))
            {
                var obj = new string[6];
                obj[0] = sql;
                obj[1] = " where m.date >= ";
                obj[2] = GARRERIAMain.BuildParameterName(SqlParameterId.FROM_DATE);
                obj[3] = " and m.date <= ";
                obj[4] = GARRERIAMain.BuildParameterName(SqlParameterId.TO_DATE);
                obj[5] = " ";
                sql = string.Concat(obj);
            }
            if (!string.IsNullOrEmpty(Product_Code))
            {
                sql += (sql.Contains(" where ") ? " and" : " where") + " m.product_code = @Product_Code";
            }
            if (!string.IsNullOrEmpty(Category_Id))
            {
                sql += (sql.Contains(" where ") ? " and" : " where") + " m.category_id = @Category_Id";
            }
            sql += " order by m.line_id";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, SqlParameterId.Product_Code, DbType.String, this.Product_Code);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, SqlParameterId.Category_Id, DbType.String, this.Category_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, SqlParameterId.FROM_DATE, DbType.String, this.Start.ToString("yyyy-MM-dd"));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, SqlParameterId.TO_DATE, DbType.String, this.End.ToString("yyyy-MM-dd"));
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Each row starts at zero for all three values. A value is replaced only when its
            // divisor is non-zero, so a zero plan or a zero actual leaves the matching results at
            // 0.
            foreach (DataRow row in DataTable.Rows)
            {
                row["Setup_Time"] = 0;
                row["Organize_Machine"] = 0;
                row["DLE"] = 0;
                if (Convert.ToDecimal(row["Plan_Quantity"]) != 0)
                {
                    // Setup_Time becomes actual divided by plan, scaled by 60: plan 100 and actual
                    // 80 give 48, while plan 80 and actual 100 give 75. Math.Round on a decimal
                    // uses banker's rounding, so 62.5 becomes 62.
                    row["Setup_Time"] = Math.Round((Convert.ToDecimal(row["Actual_Quantity"]) / Convert.ToDecimal(row["Plan_Quantity"])) * 60, 0);
                }
                if (Convert.ToDecimal(row["Actual_Quantity"]) != 0)
                {
                    // Organize_Machine is (plan / actual − 1) × 60. Plan 100 and actual 80 give
                    // 15, while plan 80 and actual 100 give −12.
                    row["Organize_Machine"] = Math.Round(((Convert.ToDecimal(row["Plan_Quantity"]) / Convert.ToDecimal(row["Actual_Quantity"])) - Decimal.One) * 60, 0);
                    // If plan equals actual, the denominator would be 1 − 1 = 0, so DLE stays 0 in
                    // that case. Otherwise plan 80 and actual 100 give 1 / 0.2 × 100 = 500, and
                    // plan 100 and actual 80 give 1 / −0.25 × 100 = −400.
                    if (Convert.ToDecimal(row["Plan_Quantity"]) != Convert.ToDecimal(row["Actual_Quantity"]))
                        row["DLE"] = Math.Round((Decimal.One / (Decimal.One - Convert.ToDecimal(row["Plan_Quantity"]) / Convert.ToDecimal(row["Actual_Quantity"]))) * 100, 0);
                }
            }
        }
    }
}
