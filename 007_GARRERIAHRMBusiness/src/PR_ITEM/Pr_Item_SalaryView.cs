/*
 * Loads one organization's per-item salary amounts for a pay period from a database view and
 * pivots them into a DataSummary table with one row per employee, one decimal column per payroll
 * item and a running TOTAL_SALARY. The constructor stores the period and organization, then calls
 * LoadData and LoadFields. Both read the Pr_Item lookup table from the DataSet, which LoadOtherDm
 * and RefreshDm fill along with the group, category and organization lookups. LoadData fills the
 * raw view table, a per-item column table and then the summary, while LoadEmptyData prepares an
 * empty summary without loading salary rows.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.HRMBusiness.PR_ITEM;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Item_SalaryView : ObjectBase
    {
        #region Private variables
        /// <summary>
        /// Pay period start. It is bound to the DAY_START query parameter and written into each new
        /// summary row.
        /// </summary>
        private DateTime mDay_Start;
        private DateTime mDay_End;
        /// <summary>
        /// Organization filter. LoadData queries only when this is longer than one character.
        /// </summary>
        private string mPR_ORGANIZATION_ID = string.Empty;
        private string mPR_ORGANIZATION_NAME = string.Empty;
        /// <summary>
        /// Points to the DataSummary table after LoadData or LoadEmptyData creates it.
        /// </summary>
        private DataTable dttPR_COLUMNS;

        #endregion

        #region Constructor

        /// <summary>
        /// To initialize a new instance of the Pr_Item_SalaryView class
        /// </summary>
        public Pr_Item_SalaryView(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string pr_organization_id, bool loadotherdm)
            : base(ftsmain, "Pr_Item_SalaryView")
        {
            mPR_ORGANIZATION_ID = pr_organization_id;
            mDay_Start = day_start;
            mDay_End = day_end;
                        // Both calls read the Pr_Item table from the DataSet. When the
                        // organization ID has one character or fewer, LoadData returns without
                        // querying and only the field list is built.
                        this.LoadData(); this.LoadFields();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Day_Start
        /// </summary>
        public DateTime Day_Start
        {
            get { return mDay_Start; }
            // Setting a date does not reload anything, so LoadData must be called again to see the
            // new period.
            set { mDay_Start = value; }
        }

        /// <summary>
        /// Day_End
        /// </summary>
        public DateTime Day_End
        {
            get { return mDay_End; }
            set { mDay_End = value; }
        }

        /// <summary>
        /// Phòng Ban
        /// </summary>
        public string PR_ORGANIZATION_ID
        {
            get { return mPR_ORGANIZATION_ID; }
            // As with the dates, changing the organization takes effect only on the next LoadData.
            set { mPR_ORGANIZATION_ID = value; }
        }

        /// <summary>
        /// Phòng Ban
        /// </summary>
        public string PR_ORGANIZATION_NAME
        {
            get { return mPR_ORGANIZATION_NAME; }
            set { mPR_ORGANIZATION_NAME = value; }
        }
        #endregion

        #region Abstract method

        /// <summary>
        /// To load all structure of main table
        /// </summary>
        public override void LoadFields()
        {

            #region LoadFields for PR_ITEM_SALARY
            
            // The list is recreated on each call, so repeated calls do not accumulate duplicate
            // fields.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GENDER", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEECODE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STAFF_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_NAME", DbType.String, false));
            // Adds one decimal field per payroll item, in Pr_Item row order, matching the per-item
            // columns of DataSummary. Rows marked deleted are skipped.
            foreach (DataRow rowitem in this.DataSet.Tables["Pr_Item"].Rows)
            {
                if (rowitem.RowState != DataRowState.Deleted)
                    this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, rowitem["ITEM_ID"].ToString(), DbType.Decimal, true));
            }
            // TOTAL_SALARY comes last, after all item fields, as it does in the summary table.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_SALARY", DbType.Decimal, false));

            #endregion
            

        }
        #region Set Role
        public override void SetRole()
        {
            // The flag selects which permission scheme applies, so exactly one of the two function
            // fields is set.
            if (GARRERIAMain.IsCheckSecurityNew)
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_SALARY;
            else
                this.GARRERIAFunction = GARRERIAFunctionCollection.PR_ITEM_SALARY;
        }

        #endregion

        /// <summary>
        /// To load all master data required by the component
        /// </summary>
        public override void LoadOtherDm()
        {
            #region Load Dm For Pr_Item_Salary
               
                // Each lookup is loaded only when it is missing, so repeated calls keep the tables
                // already present. RefreshDm reloads them instead.
                if (this.DataSet.Tables.IndexOf("Pr_Item_Group") < 0)
                {
                    DataTable dtPr_Item_Group = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pr_Item_Group", "Name");
                }

                if (this.DataSet.Tables.IndexOf("Pr_Item_Category") < 0)
                {
                    DataTable dtPr_Item_Category = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pr_Item_Category", "Name");
                }

                if (this.DataSet.Tables.IndexOf("Pr_Item") < 0)
                {
                    DataTable dtPr_Item = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pr_Item", "Name");
                }

                // A copy is added because a DataTable can belong to only one DataSet. Presence is
                // checked by the literal name Pr_Organization.
                if (this.DataSet.Tables.IndexOf("Pr_Organization") < 0)
                    this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());  
            #endregion
        }

        /// <summary>
        /// To refresh all master data required by the component
        /// </summary>
        public override void RefreshDm()
        {
            
            #region Refresh Dm For Pr_Item_Salary

                // Unlike LoadOtherDm, these three lookups are reloaded on every call.
                DataTable dtPr_Item_Group = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pr_Item_Group", "Name");
                DataTable dtPr_Item_Category = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pr_Item_Category", "Name");
                DataTable dtPr_Item = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pr_Item", "Name");

                // Here presence is checked by the source table's own name rather than the literal
                // used in LoadOtherDm.
                if (this.DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                    this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());

            #endregion
            
        }
        #region LoadEmptyData

        public override void LoadEmptyData()
        {
            string sSql = string.Empty;
            sSql = GARRERIAStringUtility.JoinConcats("select * from HIVIEW_PR_ITEM_SALARY where DAY_START=", GARRERIAMain.BuildParameterName("DAY_START"), " and DAY_END=", GARRERIAMain.BuildParameterName("DAY_END"));
            DbCommand DbMainCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // Ensures Pr_Item is present before its rows are turned into summary columns below.
            LoadOtherDm();

            #region Clear
            // An existing summary only has its rows emptied and keeps its old column set. Items
            // added to Pr_Item since the table was built get no column.
            if (this.DataSet.Tables.IndexOf("DataSummary") > -1) this.DataSet.Tables["DataSummary"].Clear();
            #endregion

            #region Tạo empty table summary
            if (this.DataSet.Tables.IndexOf("DataSummary") < 0)
            {
                DataTable dataSummary = new DataTable("DataSummary");

                dataSummary.Columns.Add("EMPLOYEECODE", System.Type.GetType("System.String"));
                dataSummary.Columns.Add("STAFF_NAME", System.Type.GetType("System.String"));
                dataSummary.Columns.Add("PR_ORGANIZATION_ID", System.Type.GetType("System.String"));
                dataSummary.Columns.Add("ORG_NAME", System.Type.GetType("System.String"));
                dataSummary.Columns.Add("DAY_START", System.Type.GetType("System.DateTime"));
                dataSummary.Columns.Add("DAY_END", System.Type.GetType("System.DateTime"));
                // Nothing in the loop below appends to sItems_ID, so it stays empty and
                // TOTAL_SALARY is added as a plain decimal column in this method.
                string sItems_ID = string.Empty;
                foreach (DataRow dr in this.DataSet.Tables["Pr_Item"].Rows)
                {
                    DataColumn dtColumn = new DataColumn(ObjectAndString.ObjectToString(dr["ITEM_ID"]), System.Type.GetType("System.Decimal"));
                    // A default of 0 makes item amounts start at zero in rows that never receive a
                    // value for that item.
                    dtColumn.DefaultValue = 0;
                    dataSummary.Columns.Add(dtColumn);
                }
                if (sItems_ID != string.Empty)
                    sItems_ID = sItems_ID.Substring(1);

                if (sItems_ID != string.Empty)
                {
                    DataColumn dtColumn = dataSummary.Columns.Add("TOTAL_SALARY", System.Type.GetType("System.Decimal"), sItems_ID);
                }
                else
                {
                    DataColumn dtColumn = dataSummary.Columns.Add("TOTAL_SALARY", System.Type.GetType("System.Decimal"));
                }

                // This is the same four-column key that LoadData passes to Rows.Find when merging
                // view rows into the summary.
                dataSummary.PrimaryKey = new DataColumn[] { dataSummary.Columns["EMPLOYEECODE"], dataSummary.Columns["PR_ORGANIZATION_ID"], dataSummary.Columns["DAY_START"], dataSummary.Columns["DAY_END"] };

                this.DataSet.Tables.Add(dataSummary);

                dttPR_COLUMNS = this.DataSet.Tables["DataSummary"];
            }
            #endregion
        }
        #endregion
        #region Loads the data

        /// <summary>
        /// To load data
        /// </summary>
        public override void LoadData()
        {
            string sSql = string.Empty;
            // An empty or one-character ID skips all loading and leaves the existing tables as
            // they are.
            if (mPR_ORGANIZATION_ID.Length > 1)
            {
                string[] dua = new string[6];

                dua[0] = "select EMPLOYEECODE, STAFF_NAME, GENDER, ORG_NAME, PR_ORGANIZATION_ID, DAY_START, DAY_END, ITEM_ID, TOTAL_SALARY from HIVIEW_PR_ITEM_SALARY where DAY_START=";
                dua[1] = GARRERIAMain.BuildParameterName("DAY_START");
                dua[2] = " and DAY_END=";
                dua[3] = GARRERIAMain.BuildParameterName("DAY_END");
                dua[4] = " and PR_ORGANIZATION_ID=";
                dua[5] = GARRERIAMain.BuildParameterName("PR_ORGANIZATION_ID");
                sSql = string.Concat(dua);
                // Orders employees by position, then by code, so summary rows are inserted in that
                // order.
                sSql = GARRERIAStringUtility.JoinConcats(sSql, " order by POSITION_ORDER, EMPLOYEECODE");

                DbCommand DbMainCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(DbMainCommand, "DAY_START", DbType.DateTime, mDay_Start);
                GARRERIAMain.DbMain.AddInParameter(DbMainCommand, "DAY_END", DbType.DateTime, mDay_End);
                GARRERIAMain.DbMain.AddInParameter(DbMainCommand, "PR_ORGANIZATION_ID", DbType.String, mPR_ORGANIZATION_ID);
                
                #region Select HIVIEW_PR_ITEM_SALARY
                // On the first load DataTable is still null and is created by LoadDataSet. On
                // later loads its old rows are cleared first.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                    if (this.DataSet.Tables.IndexOf("HIVIEW_PR_ITEM_SALARY") > -1)
                        this.DataSet.Tables["HIVIEW_PR_ITEM_SALARY"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(DbMainCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                // The key makes each view row one amount for one employee, item and period.
                this.DataTable.PrimaryKey = new DataColumn[]{this.DataTable.Columns["EMPLOYEECODE"],this.DataTable.Columns["ITEM_ID"],
                this.DataTable.Columns["DAY_START"],this.DataTable.Columns["DAY_END"]};
                #endregion

                #region Select HIVIEW_PR_ITEM_COLUMNS
                // Old rows are cleared first so that rows from an earlier period are not mixed
                // with the new ones.
                if (this.DataSet.Tables["HIVIEW_PR_ITEM_COLUMNS"] != null) this.DataSet.Tables["HIVIEW_PR_ITEM_COLUMNS"].Clear();
                sSql = GARRERIAStringUtility.JoinConcats("select DAY_START, DAY_END, ITEM_ID, TOTAL_SALARY from HIVIEW_PR_ITEM_COLUMNS where DAY_START=", GARRERIAMain.BuildParameterName("DAY_START"), " and DAY_END=", GARRERIAMain.BuildParameterName("DAY_END"), " order by ITEM_ID");
                DbMainCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(DbMainCommand, "DAY_START", DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(DbMainCommand, "DAY_END", DbType.DateTime, Day_End);
                GARRERIAMain.DbMain.LoadDataSet(DbMainCommand, this.DataSet, "HIVIEW_PR_ITEM_COLUMNS");
                if (this.DataSet.Tables["HIVIEW_PR_ITEM_COLUMNS"] != null)
                {
                    // Keyed by ITEM_ID alone, so the view is expected to return at most one row
                    // per item for the period.
                    this.DataSet.Tables["HIVIEW_PR_ITEM_COLUMNS"].PrimaryKey = new DataColumn[]{
                        this.DataSet.Tables["HIVIEW_PR_ITEM_COLUMNS"].Columns["ITEM_ID"]
                    };
                }
                #endregion

                #region Tạo empty table summary
                // The summary's columns are fixed when it is first created. Later loads reuse that
                // column set.
                if (this.DataSet.Tables.IndexOf("DataSummary") < 0)
                {
                    DataTable dataSummary = new DataTable("DataSummary");

                    dataSummary.Columns.Add("EMPLOYEECODE", System.Type.GetType("System.String"));
                    dataSummary.Columns.Add("STAFF_NAME", System.Type.GetType("System.String"));
                    dataSummary.Columns.Add("PR_ORGANIZATION_ID", System.Type.GetType("System.String"));
                    dataSummary.Columns.Add("ORG_NAME", System.Type.GetType("System.String"));
                    dataSummary.Columns.Add("DAY_START", System.Type.GetType("System.DateTime"));
                    dataSummary.Columns.Add("DAY_END", System.Type.GetType("System.DateTime"));
                    string sItems_ID = string.Empty;
                    foreach (DataRow dr in this.DataSet.Tables["Pr_Item"].Rows)
                    {
                        DataColumn dtColumn = new DataColumn(ObjectAndString.ObjectToString(dr["ITEM_ID"]), System.Type.GetType("System.Decimal"));
                        dtColumn.DefaultValue = 0;
                        // Builds a comma-led list of IDs. For example, items 101 and 102 give
                        // ",101,102".
                        sItems_ID += "," + ObjectAndString.ObjectToString(dr["ITEM_ID"]);
                        dataSummary.Columns.Add(dtColumn);
                    }
                    // Strips the leading comma, so ",101,102" becomes "101,102".
                    if (sItems_ID != string.Empty)
                        sItems_ID = sItems_ID.Substring(1);

                    if (sItems_ID != string.Empty)
                    {
                        // With at least one item, TOTAL_SALARY is created with the joined ID list
                        // as its column expression.
                        DataColumn dtColumn = dataSummary.Columns.Add("TOTAL_SALARY", System.Type.GetType("System.Decimal"), sItems_ID);
                    }
                    else
                    {
                        DataColumn dtColumn = dataSummary.Columns.Add("TOTAL_SALARY", System.Type.GetType("System.Decimal"));
                    }

                    // The key matches the lookup in the merge loop, so each employee, organization
                    // and period pair gets exactly one summary row.
                    dataSummary.PrimaryKey = new DataColumn[] { dataSummary.Columns["EMPLOYEECODE"], dataSummary.Columns["PR_ORGANIZATION_ID"], dataSummary.Columns["DAY_START"], dataSummary.Columns["DAY_END"] };

                    this.DataSet.Tables.Add(dataSummary);

                    this.dttPR_COLUMNS = this.DataSet.Tables["DataSummary"];
                }
                #endregion

                #region Insert/Update this.Dataset cho bảng DataSummary
                // Pivots the view rows: each view row sets one item column of its employee's
                // summary row and adds that amount to TOTAL_SALARY.
                foreach (DataRow rowItem in this.DataTable.Rows)
                {

                    // The key values come from the view row. The search finds the row created by
                    // an earlier item for the same employee and period.
                    DataRow _row = this.DataSet.Tables["DataSummary"].Rows.Find(new object[] { rowItem["EMPLOYEECODE"], rowItem["PR_ORGANIZATION_ID"], rowItem["DAY_START"], rowItem["DAY_END"] });

                    if (_row != null)//update
                    {
                        // The item's column must exist in DataSummary, which means the ITEM_ID has
                        // to appear in Pr_Item. Otherwise the column indexer throws.
                        _row[ObjectAndString.ObjectToString(rowItem["ITEM_ID"])] = rowItem["TOTAL_SALARY"];
                        // Running sum. If employee E1 has item 101 = 500 and then item 102 = 300,
                        // the insert leaves TOTAL_SALARY at 500, and this update sets it to 300 +
                        // 500 = 800.
                        _row["TOTAL_SALARY"] = Convert.ToDecimal(_row[ObjectAndString.ObjectToString(rowItem["ITEM_ID"])], GARRERIAMain.GARRERIACultureInfo) +
                            Convert.ToDecimal(_row["TOTAL_SALARY"], GARRERIAMain.GARRERIACultureInfo);
                        _row.EndEdit();

                    }
                    else//Insert
                    {
                        // On the first view row for an employee, a new summary row is built and
                        // every column is initialized before the real values are copied in.
                        DataRow newrow = this.DataSet.Tables["DataSummary"].NewRow();

                        // Every column gets a non-null start value: strings get the empty string,
                        // the two dates get the instance's period, and every other column,
                        // including items and the total, gets 0.
                        foreach (DataColumn col in this.DataSet.Tables["DataSummary"].Columns)
                        {
                            if (col.DataType == System.Type.GetType("System.String"))
                            {
                                newrow[col.ColumnName] = string.Empty;
                            }
                            else if (col.ColumnName == "DAY_START")
                            {
                                newrow["DAY_START"] = mDay_Start;
                            }
                            else if (col.ColumnName == "DAY_END")
                            {
                                newrow["DAY_END"] = mDay_End;
                            }
                            else
                            {
                                newrow[col.ColumnName] = 0;
                            }
                        }

                        // ORG_NAME is not copied from the view, so it keeps the empty string set
                        // above.
                        newrow["EMPLOYEECODE"] = rowItem["EMPLOYEECODE"];
                        newrow["STAFF_NAME"] = rowItem["STAFF_NAME"];
                        newrow["PR_ORGANIZATION_ID"] = rowItem["PR_ORGANIZATION_ID"];
                        newrow[ObjectAndString.ObjectToString(rowItem["ITEM_ID"])] = rowItem["TOTAL_SALARY"];
                        newrow["DAY_START"] = Convert.ToDateTime(rowItem["DAY_START"]);
                        newrow["DAY_END"] = Convert.ToDateTime(rowItem["DAY_END"]);
                        // TOTAL_SALARY was just set to 0, so the new row's total equals this first
                        // item's amount.
                        newrow["TOTAL_SALARY"] = Convert.ToDecimal(newrow[ObjectAndString.ObjectToString(rowItem["ITEM_ID"])], GARRERIAMain.GARRERIACultureInfo) +
                                                Convert.ToDecimal(newrow["TOTAL_SALARY"], GARRERIAMain.GARRERIACultureInfo);

                        this.DataSet.Tables["DataSummary"].Rows.Add(newrow);
                    }

                }
                #endregion
                this.AcceptChanges();
            }
        }
        #endregion
        /// <summary>
        /// Rows.Find needs a primary key on Pr_Item. The method returns the empty string when the
        /// item ID has no matching row.
        /// </summary>
        public string GetItem_Name(string item_id)
        {
            DataRow row = this.DataSet.Tables["Pr_Item"].Rows.Find(item_id);
            if (row != null) return row["ITEM_NAME"].ToString();
            return string.Empty;

        }

        #region UpdateData

        /// <summary>
        /// Left empty, so calling it writes nothing from this view back to the database.
        /// </summary>
        public override void UpdateData()
        {
        }

        #endregion
        
        #endregion
    }
}
