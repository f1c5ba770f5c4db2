/*
 * Keeps rows of the PR_ITEM_QTY_PLAN table in a DataSet, together with the Pr_Item and
 * Pr_Organization tables that supply display names. Each constructor registers column metadata
 * through LoadFields, and some of them also query the database first. LoadData reads the plan
 * rows, filtered by item and day range when ITEM_ID is set, and then reloads the organization list
 * for Day_Start. Item_Change and Unit_Change copy names from the lookup tables, so LoadOtherDm or
 * RefreshDm must have loaded those tables first. AddNew pre-fills new rows with the current range
 * and item.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.HRMBusiness.PR_ITEM;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Qty_Item_Plan : ObjectBase
    {
        private DateTime day_start, day_end;
        private string item_id = string.Empty;
        private string organization_id = string.Empty;

        /// <summary>
        /// ITEM_ID is still empty at this point, so LoadData takes its unfiltered branch and loads
        /// every plan row. The range given here only drives the organization query and the defaults
        /// set by AddNew.
        /// </summary>
        public Pr_Qty_Item_Plan(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, TableCollection.PR_ITEM_QTY_PLAN)
        {

            this.day_start = day_start;
            this.day_end = day_end;

            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the database entirely and only registers field metadata.
        /// </summary>
        public Pr_Qty_Item_Plan(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, TableCollection.PR_ITEM_QTY_PLAN)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Only registers field metadata and issues no query.
        /// </summary>
        public Pr_Qty_Item_Plan(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, TableCollection.PR_ITEM_QTY_PLAN)
        {

            LoadFields();
        }

        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }

        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }

        public string ITEM_ID
        {
            get { return item_id; }
            set { item_id = value; }
        }

        public string ORGANIZATION_ID
        {
            get { return organization_id; }
            set { organization_id = value; }
        }

        #region Main Method

        /// <summary>
        /// The list is rebuilt from scratch on every call, so calling this again replaces the
        /// entries instead of adding duplicates.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                TableName,
                FieldCollection_HR.ITEM_DATE,
                DbType.DateTime,
                FieldCollection_HR.ITEM_DATE == FieldCollection_HR.DATE_KEY));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                TableName,
                FieldCollection_HR.DAY_START,
                DbType.DateTime,
                FieldCollection_HR.DAY_START == FieldCollection_HR.DATE_KEY));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                TableName,
                FieldCollection_HR.DAY_END,
                DbType.DateTime,
                FieldCollection_HR.DAY_END == FieldCollection_HR.DATE_KEY));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                TableName,
                FieldCollection_HR.ITEM_ID,
                DbType.String,
                FieldCollection_HR.ITEM_ID == FieldCollection_HR.NVARCHAR_KEY));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                TableName,
                FieldCollection_HR.DAY_PLAN,
                DbType.Int32,
                FieldCollection_HR.DAY_PLAN == FieldCollection_HR.INT_KEY));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                TableName,
                FieldCollection_HR.SL_SX_CHINH,
                DbType.Int32,
                FieldCollection_HR.SL_SX_CHINH == FieldCollection_HR.INT_KEY));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                TableName,
                FieldCollection_HR.UPD_USER,
                DbType.Int32,
                FieldCollection_HR.UPD_USER == FieldCollection_HR.INT_KEY));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                TableName,
                FieldCollection_HR.UPD_DATE,
                DbType.DateTime,
                FieldCollection_HR.UPD_DATE == FieldCollection_HR.DATE_KEY));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                TableName,
                FieldCollection_HR.ADD_USER,
                DbType.Int32,
                FieldCollection_HR.ADD_USER == FieldCollection_HR.INT_KEY));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                TableName,
                FieldCollection_HR.ADD_DATE,
                DbType.DateTime,
                FieldCollection_HR.ADD_DATE == FieldCollection_HR.DATE_KEY));
        }

        /// <summary>
        /// IsCheckSecurityNew picks which permission scheme governs this object, and only one of
        /// the two function fields is set.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_QTY_PLAN;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_ITEM_SALARY;
            }
        }
        /// <summary>
        /// Each lookup table is loaded only when the DataSet lacks it, so repeated calls reuse the
        /// rows already loaded. RefreshDm reloads both tables unconditionally.
        /// </summary>
        public override void LoadOtherDm()
        {
            //Load item
            if (DataSet.Tables.IndexOf("Pr_Item") < 0)
            {
                DataTable dmItem = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Pr_Item", HelpTable.GetDmTableIndex());
            }

            if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                DataTable dmItem = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Pr_Organization", HelpTable.GetDmTableIndex());
            }
        }
        /// <summary>
        /// Despite the name, this empties the table and then refills it with every plan row ordered
        /// by ITEM_DATE and DAY_START. It ignores ITEM_ID and the range, and leaves Pr_Organization
        /// untouched.
        /// </summary>
        public void ClearData()
        {
            string sql = string.Empty;
            DbCommand cmd = null;

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAHelpClass help = new GARRERIAHelpClass();
            sql = help.GetSqlCommonSelectFieldsStore("*", TableName, " Order By ITEM_DATE, DAY_START ");
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadData()
        {
            string sql = string.Empty;
            DbCommand cmd = null;

            // Clearing first means the rows left are exactly those of the new query.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // With an item set, the query is restricted to rows whose ITEM_ID, DAY_START and
            // DAY_END all equal the current values. For example, an item with a 1st-to-15th range
            // matches only rows stored with exactly those two dates, not rows that merely overlap
            // the range.
            if (item_id.Length > HelpNumber.ZERO)
            {
                // The eight slots hold the column list, the table name and then three pairs of
                // literal condition text and parameter name. HelpString joins them into the select
                // statement.
                string[] arrCommand = HelpString.GetArrayCommand(8);
                arrCommand[0] = "*";
                arrCommand[1] = TableName;
                arrCommand[2] = " Where ITEM_ID = ";
                arrCommand[3] = GARRERIAMain.BuildParameterName(FieldCollection_HR.ITEM_ID);
                arrCommand[4] = " AND DAY_START = ";
                arrCommand[5] = GARRERIAMain.BuildParameterName(FieldCollection_HR.DAY_START);
                arrCommand[6] = " AND DAY_END = ";
                arrCommand[7] = GARRERIAMain.BuildParameterName(FieldCollection_HR.DAY_END);
                sql = HelpString.GetCommonSelectFieldsStore(arrCommand);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The values travel as parameters under the same names used in the SQL text rather
                // than being concatenated into it.
                GARRERIAMain.DbMain.AddInParameter(cmd, FieldCollection_HR.DAY_START, DbType.DateTime, day_start);
                GARRERIAMain.DbMain.AddInParameter(cmd, FieldCollection_HR.DAY_END, DbType.DateTime, day_end);
                GARRERIAMain.DbMain.AddInParameter(cmd, FieldCollection_HR.ITEM_ID, DbType.String, item_id);
            }
            else
            {
                // Without an item, all plan rows are read, ordered by ITEM_DATE and then
                // DAY_START.
                GARRERIAHelpClass help = new GARRERIAHelpClass();
                sql = help.GetSqlCommonSelectFieldsStore("*", TableName, " Order By ITEM_DATE, DAY_START ");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Old organization rows are cleared so that rows from an earlier range do not remain.
            // The list of organization IDs for day_start has its surrounding parentheses trimmed
            // and is used as the filter of the organization select.
            if (DataSet.Tables["Pr_Organization"] != null)
            {
                DataSet.Tables["Pr_Organization"].Clear();
            }

            // get list organization
            sql = HelpString.GetSqlCommonSelectFieldsStore("Pr_Organization", Pr_Item_Organization_List.List_Pr_OrganizationID(GARRERIAMain, day_start, 0).Trim('(', ')'));
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Pr_Organization");
        }

        /// <summary>
        /// Reloads both lookup tables even if they are already present, unlike LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dmItem = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Pr_Item", HelpTable.GetDmTableIndex());
            DataTable dmUnit = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Pr_Organization", HelpTable.GetDmTableIndex());
        }

        /// <summary>
        /// Fills ITEM_NAME on the edited row from Pr_Item through a primary-key lookup on ITEM_ID,
        /// so Pr_Item needs a primary key defined. If no item matches, the name is left as it was,
        /// but EndEdit still commits the row's pending edits. Nothing happens while the plan table
        /// has no rows.
        /// </summary>
        public void Item_Change(DataRow row)
        {
            if (DataTable.Rows.Count > 0)
            {
                DataRow findItem = DataSet.Tables["Pr_Item"].Rows.Find(row["ITEM_ID"]);
                if (findItem != null)
                {
                    row["ITEM_NAME"] = findItem["ITEM_NAME"].ToString();
                }
                row.EndEdit();
            }
        }
        /// <summary>
        /// Works like Item_Change, but fills ORGANIZATION_NAME by looking up ORGANIZATION_ID in
        /// Pr_Organization. That table holds only the organizations loaded by the last LoadData or
        /// RefreshDm.
        /// </summary>
        public void Unit_Change(DataRow row)
        {
            if (DataTable.Rows.Count > 0)
            {
                DataRow findItem = DataSet.Tables["Pr_Organization"].Rows.Find(row["ORGANIZATION_ID"]);
                if (findItem != null)
                {
                    row["ORGANIZATION_NAME"] = findItem["ORGANIZATION_NAME"].ToString();
                }
                row.EndEdit();
            }
        }
        /// <summary>
        /// The base row is stamped with the object's current range and item. When no item is set,
        /// ITEM_ID is stored as an empty string rather than left null.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();

            newRow[FieldCollection_HR.DAY_START] = day_start;
            newRow[FieldCollection_HR.DAY_END] = day_end;
            newRow[FieldCollection_HR.ITEM_ID] = item_id;

            // Ends the edit so the defaults are committed on the row before it is returned to the
            // caller.
            newRow.EndEdit();
            
            return newRow;
        }

        #endregion
    }
}
