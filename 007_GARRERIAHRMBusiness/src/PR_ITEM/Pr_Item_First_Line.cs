/*
 * Loads, edits and generates dated rows of the PR_ITEM_FIRST_LINE table for one period, kept in
 * the object's DataSet next to the PR_ITEM and PR_UNIT lookup tables. The main constructor stores
 * the period, then calls LoadData before LoadFields; LoadData fills the main table and then
 * refills PR_UNIT. AddNew, CopyData and Cal_Data stamp new rows with the period, item and
 * organization held in the object's fields, so those fields should be set before calling them.
 * Item_Change and Unit_Change copy display names from the lookup tables into an edited row, while
 * the price lookups and the static sum helpers run scalar queries that return 0 on a database
 * null.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Item_First_Line : ObjectBase
    {
        /// <summary>
        /// day_start and day_end bound the period that the queries and new rows use; the isempty
        /// constructor leaves them at DateTime.MinValue, the default for a DateTime field.
        /// </summary>
        private DateTime day_start;
        private DateTime day_end;
        /// <summary>
        /// Both strings start empty; LoadData filters on them only when both are non-empty, and
        /// AddNew copies them into every new row.
        /// </summary>
        private string item_id = string.Empty;
        private string organization_id = string.Empty;

        /// <summary>
        /// item_id and organization_id are still empty when LoadData runs here, so this first load
        /// always takes the unfiltered query ordered by day_start, not the item and organization
        /// query.
        /// </summary>
        public Pr_Item_First_Line(GARRERIAMain ftsmain, System.DateTime day_start, System.DateTime day_end) : base(ftsmain, "PR_ITEM_FIRST_LINE")
        {
            this.day_start = day_start;
            this.day_end = day_end;
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// With isempty true no query runs; ClearData and LoadData are the methods in this class
        /// that fill DataTable, so one of them has to be called before rows are read or added.
        /// </summary>
        public Pr_Item_First_Line(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "PR_ITEM_FIRST_LINE")
        {
            if (isempty == false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public Pr_Item_First_Line(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, "PR_ITEM_FIRST_LINE")
        {
            this.LoadFields();
        }

        public System.DateTime Day_Start
        {
            get { return this.day_start; }
            set { this.day_start = value; }
        }
        public System.DateTime Day_End
        {
            get { return this.day_end; }
            set { this.day_end = value; }
        }
        public string ITEM_ID
        {
            get { return this.item_id; }
            set { this.item_id = value; }
        }
        public string ORGANIZATION_ID
        {
            get { return this.organization_id; }
            set { this.organization_id = value; }
        }

        /// <summary>
        /// Assigns a new list, so any earlier field list is replaced, then registers thirteen
        /// columns with their DbTypes through the field manager, keyed by this object's table name.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_ID", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATED", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.AnsiString));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT", DbType.AnsiString));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.AnsiString));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HESO", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_NAME", DbType.AnsiString));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_UPDATE", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPD", DbType.AnsiString));
        }

        /// <summary>
        /// Only one of the two permission fields is set, chosen by IsCheckSecurityNew, so code
        /// reading the other one sees whatever it held before.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew == true)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_ITEM_FIRST_LINE;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.PR_ITEM_FIRST_LINE;
            }
        }
        /// <summary>
        /// Each lookup table is loaded only when the DataSet has no table of that name, so repeated
        /// calls keep the tables already present; RefreshDm reloads both without this check.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("PR_ITEM") < 0)
            {
                DataTable itemTable = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "PR_ITEM", "HR_ID");
            }
            if (this.DataSet.Tables.IndexOf("PR_UNIT") < 0)
            {
                DataTable unitTable = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "PR_UNIT", "HR_ID");
            }
        }
        public void ClearData()
        {
            string sql = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // The 1=0 condition matches no row, so the load brings only the table's column layout
            // and leaves DataTable empty but with its columns, ready for AddNew.
            sql = QueryOperation.Format(
                "select * from \r\n              {0} where 1=0", this.TableName
                );
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }


        public override void LoadData()
        {
            string sql = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            bool filtered = false;
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // The filtered query runs only when both values are non-empty; with organization_id
            // set but item_id empty, the code falls through to the unfiltered query.
            if (this.organization_id.Length > 0)
            {
                if (this.item_id.Length > 0)
                {
                    // The six strings go to QueryOperation.Format to build the statement; entries
                    // 3 and 5 are parameter names built by BuildParameterName, and the matching
                    // values are added to the command below.
                    string[] parms = SQLFormatString.GetArray(6);
                    parms[0] = "ALL_FIELD";
                    parms[1] = this.TableName;
                    parms[2] = "FIRST_LINE_ITEM_ID_ORG";
                    parms[3] = this.GARRERIAMain.BuildParameterName("ITEM_ID");
                    parms[4] = "ORGANIZATION_IDA";
                    parms[5] = this.GARRERIAMain.BuildParameterName("ORGANIZATION_ID");
                    sql = QueryOperation.Format(parms);
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, this.day_start);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, this.day_end);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.AnsiString, this.item_id);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ORGANIZATION_ID", DbType.AnsiString, this.organization_id);
                    filtered = true;
                }
            }
            // This fallback reads every row of the table ordered by day_start, without limiting it
            // to the object's period.
            if (!filtered)
            {
                sql = QueryOperation.Format(
                    "select * from \r\n              {0}  \r\n              order by day_start", this.TableName
                    );
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // PR_UNIT is emptied if present and refilled on every load, so Unit_Change looks up
            // only the units returned for the current day_start.
            if (this.DataSet.Tables["PR_UNIT"] != null)
            {
                this.DataSet.Tables["PR_UNIT"].Clear();
            }
            // Trim removes parentheses at both ends of the returned list so it can sit inside this
            // query's own in ( ) clause; for example "('A','B')" becomes "'A','B'".
            sql = QueryOperation.Format("select * from pr_unit \r\n        where unit_id in ( {0} )", Pr_Item_Organization_List.List_Pr_OrganizationID(this.GARRERIAMain, this.day_start, 1).Trim('(', ')'));
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "PR_UNIT");
        }
        /// <summary>
        /// Reloads both lookup tables without the presence check of LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable itemTable = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "PR_ITEM", "HR_ID");
            DataTable unitTable = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "PR_UNIT", "HR_ID");
        }

        /// <summary>
        /// Does nothing while DataTable has no rows. Rows.Find searches PR_ITEM by its primary key,
        /// so that table must already be in the DataSet with a key set; when no item matches,
        /// ITEM_NAME keeps its old value but EndEdit still runs.
        /// </summary>
        public void Item_Change(DataRow row)
        {
            if (this.DataTable.Rows.Count > 0)
            {
                System.Data.DataRow itemRow = this.DataSet.Tables["PR_ITEM"].Rows.Find(row["ITEM_ID"]);
                if (itemRow != null)
                {
                    row["ITEM_NAME"] = itemRow["ITEM_NAME"].ToString();
                }
                row.EndEdit();
            }
        }
        /// <summary>
        /// Works like Item_Change, matching UNIT_ID against PR_UNIT, which LoadData refills, and
        /// copying UNIT_NAME.
        /// </summary>
        public void Unit_Change(DataRow row)
        {
            if (this.DataTable.Rows.Count > 0)
            {
                System.Data.DataRow unitRow = this.DataSet.Tables["PR_UNIT"].Rows.Find(row["UNIT_ID"]);
                if (unitRow != null)
                {
                    row["UNIT_NAME"] = unitRow["UNIT_NAME"].ToString();
                }
                row.EndEdit();
            }
        }
        /// <summary>
        /// Takes the row from the base class and fills it from the object's current fields; DATED
        /// starts at day_start, and EndEdit ends the edit opened by these assignments.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow newRow = base.AddNew();
            newRow["DAY_START"] = this.day_start;
            newRow["DAY_END"] = this.day_end;
            newRow["DATED"] = this.day_start;
            newRow["ITEM_ID"] = this.item_id;
            newRow["ORGANIZATION_ID"] = this.organization_id;
            newRow.EndEdit();
            return newRow;
        }
        /// <summary>
        /// Reads the rows saved for the period given by the arguments and adds each as a new row of
        /// this object's period after clearing DataTable.
        /// </summary>
        public void CopyData(System.DateTime day_start, System.DateTime day_end)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            string[] parms = SQLFormatString.GetArray(8);
            parms[0] = "ALL_FIELD";
            parms[1] = this.TableName;
            parms[2] = "PR_ITEM_FL_ITEM_ORG_SH_SE";
            parms[3] = this.GARRERIAMain.BuildParameterName("DAY_START");
            parms[4] = "DAY_ENDB";
            parms[5] = this.GARRERIAMain.BuildParameterName("DAY_END");
            string sql = QueryOperation.Format(parms);
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, day_end);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // The source rows are loaded into a separate table, so reading them does not add to
            // this object's DataTable.
            DataTable sourceTable = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "PR_ITEM_FIRST_LINE");
            if (sourceTable.Rows.Count > 0)
            {
                foreach (System.Data.DataRow sourceRow in sourceTable.Rows)
                {
                    System.Data.DataRow newRow = this.AddNew();
                    // HR_ID is taken from the row AddNew produced before ItemArray is overwritten,
                    // so the copy keeps its own id instead of the source row's id.
                    decimal hr_id = System.Convert.ToDecimal(newRow["HR_ID"]);
                    // Clone gives the new row its own value array; copying by position relies on
                    // the source table's columns lining up with this table's.
                    newRow.ItemArray = (object[])sourceRow.ItemArray.Clone();
                    newRow["HR_ID"] = hr_id;
                    // The period columns come from the object's fields rather than the arguments,
                    // so copied rows move into the current period while DATED and the other copied
                    // values stay as they were in the source.
                    newRow["DAY_START"] = this.day_start;
                    newRow["DAY_END"] = this.day_end;
                    newRow.EndEdit();
                }
            }
        }

        /// <summary>
        /// Replaces DataTable's content with one row per day from day_start to day_end, each with a
        /// coefficient that drops by tylegiam per day.
        /// </summary>
        public void Cal_Data(System.DateTime day_start, System.DateTime day_end, decimal heso_ngaydau, decimal tylegiam, decimal unit_price)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // The cast truncates TotalDays, so 1 Jan 00:00 to 3 Jan 12:00 (2.5 days) gives
            // dayCount 2.
            System.TimeSpan span = day_end.Subtract(day_start);
            short dayCount = (short)span.TotalDays;
            // The loop runs from 0 to dayCount inclusive, so both end dates get a row: 1 Jan to 3 Jan
            // gives i = 0, 1, 2. If day_end is before day_start, dayCount is negative and no rows are
            // made.
            for (int i = 0; i <= dayCount; i += 1)
            {
                decimal heso = heso_ngaydau;
                // Day 0 keeps heso_ngaydau and day i subtracts tylegiam times i: with heso_ngaydau
                // 1.0 and tylegiam 0.1 the rows get 1.0, 0.9, 0.8, and the result goes below zero
                // once tylegiam times i exceeds heso_ngaydau.
                if (i > 0)
                {
                    heso = heso_ngaydau - tylegiam * (i);
                }
                System.Data.DataRow newRow = this.AddNew();

                // DAY_START and DAY_END are taken from the object's fields, while DATED counts
                // forward from the day_start argument.
                newRow["DAY_START"] = this.day_start;
                newRow["DAY_END"] = this.day_end;
                newRow["ITEM_ID"] = this.item_id;
                newRow["ORGANIZATION_ID"] = this.organization_id;
                newRow["DATED"] = day_start.AddDays(i);
                newRow["UNIT_PRICE"] = unit_price;
                newRow["HESO"] = heso;
                // AMOUNT is fixed at 1, so DON_PRICE equals UNIT_PRICE times HESO; for example
                // 100000 times 0.9 gives 90000.
                newRow["AMOUNT"] = 1;
                newRow["DON_PRICE"] = (System.Convert.ToDecimal(newRow["AMOUNT"]) * System.Convert.ToDecimal(newRow["UNIT_PRICE"])) * System.Convert.ToDecimal(newRow["HESO"]);
                newRow.EndEdit();
            }
        }

        /// <summary>
        /// Uses the item passed in but the object's own day_start and day_end; a DBNull result
        /// leaves 0, and a null would also convert to 0.
        /// </summary>
        public decimal GetUnitPriceItem(string item_id)
        {
            decimal result = 0;
            string[] parms = SQLFormatString.GetArray(7);
            parms[0] = "ALL_FIELD";
            parms[1] = this.GARRERIAMain.BuildParameterName("ITEM_ID");
            parms[2] = "PR_ITEM_FIRST_LINE_GET_BY_ITEM";
            parms[3] = this.GARRERIAMain.BuildParameterName("DAY_START");
            parms[4] = "DAY_ENDA";
            parms[5] = this.GARRERIAMain.BuildParameterName("DAY_END");
            parms[6] = "DAY_STARTB";
            string sql = QueryOperation.Format(parms);
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.AnsiString, item_id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, this.day_start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, this.day_end);
            object unitPrice = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (unitPrice != System.DBNull.Value)
            {
                result = System.Convert.ToDecimal(unitPrice);
            }
            return result;
        }

        /// <summary>
        /// Builds the same statement and parameters as GetUnitPriceItem, but with a different query
        /// key in the third entry, and returns 0 on DBNull the same way.
        /// </summary>
        public decimal GetUnitPriceItemByStep(string item_id)
        {
            decimal result = 0;
            string[] parms = SQLFormatString.GetArray(7);
            parms[0] = "ALL_FIELD";
            parms[1] = this.GARRERIAMain.BuildParameterName("ITEM_ID");
            parms[2] = "FIRST_STEP_ITEM_ID_DAY";
            parms[3] = this.GARRERIAMain.BuildParameterName("DAY_START");
            parms[4] = "DAY_ENDA";
            parms[5] = this.GARRERIAMain.BuildParameterName("DAY_END");
            parms[6] = "DAY_STARTB";
            string sql = QueryOperation.Format(parms);
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.AnsiString, item_id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, this.day_start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, this.day_end);
            object unitPrice = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (unitPrice != System.DBNull.Value)
            {
                result = System.Convert.ToDecimal(unitPrice);
            }
            return result;
        }

        /// <summary>
        /// Static, so it needs no loaded instance: it sums over the given item, organization and
        /// period, and returns 0 when the query yields DBNull.
        /// </summary>
        public static decimal GetFirstLine_Amount(GARRERIAMain ftsmain, string item_id, string organization_id, System.DateTime day_start, System.DateTime day_end)
        {
            decimal result = 0;
            string[] parms = SQLFormatString.GetArray(11);
            parms[0] = "SUM";
            parms[1] = ftsmain.BuildParameterName("ITEM_ID");
            parms[2] = "FIRST_LINE_SUM_ITEM_ID_ORG";
            parms[3] = ftsmain.BuildParameterName("ORGANIZATION_ID");
            parms[4] = "DAY_START";
            parms[5] = ftsmain.BuildParameterName("DAY_START");
            parms[6] = "DAY_ENDA";
            parms[7] = ftsmain.BuildParameterName("DAY_END");
            parms[8] = "DAY_STARTB";
            string sql = QueryOperation.Format(parms);
            System.Data.Common.DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.AnsiString, item_id);
            ftsmain.DbMain.AddInParameter(dbCommand, "ORGANIZATION_ID", DbType.AnsiString, organization_id);
            ftsmain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, day_start);
            ftsmain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, day_end);
            object amountSum = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (amountSum != System.DBNull.Value)
            {
                result = System.Convert.ToDecimal(amountSum);
            }
            return result;
        }
        /// <summary>
        /// Follows the same pattern as GetFirstLine_Amount, with a different query key in the third
        /// entry and the same four parameters.
        /// </summary>
        public static decimal GetProgress_Amount(GARRERIAMain ftsmain, string item_id, string organization_id, System.DateTime day_start, System.DateTime day_end)
        {
            decimal result = 0;
            string[] parms = SQLFormatString.GetArray(11);
            parms[0] = "SUM";
            parms[1] = ftsmain.BuildParameterName("ITEM_ID");
            parms[2] = "PROGRESS_SUM_ITEM_ID_ORG";
            parms[3] = ftsmain.BuildParameterName("ORGANIZATION_ID");
            parms[4] = "DAY_START";
            parms[5] = ftsmain.BuildParameterName("DAY_START");
            parms[6] = "DAY_ENDA";
            parms[7] = ftsmain.BuildParameterName("DAY_END");
            parms[8] = "DAY_STARTB";
            string sql = QueryOperation.Format(parms);
            System.Data.Common.DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.AnsiString, item_id);
            ftsmain.DbMain.AddInParameter(dbCommand, "ORGANIZATION_ID", DbType.AnsiString, organization_id);
            ftsmain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, day_start);
            ftsmain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, day_end);
            object amountSum = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (amountSum != System.DBNull.Value)
            {
                result = System.Convert.ToDecimal(amountSum);
            }
            return result;
        }

    }
}
