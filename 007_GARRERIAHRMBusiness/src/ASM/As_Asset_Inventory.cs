/*
 * Reads and saves asset inventory records in the As_Asset_Inventory table through the ObjectBase
 * data framework, keeping results in the shared DataSet under TableName. The constructors run
 * LoadData, which builds a query from the type, approval, group and Condittion filters, and then
 * LoadFields. LoadOtherDm adds lookup tables to the same DataSet and refreshes the inventory date.
 * LoadDataApproval, LoadByPrKey and CheckINVBegin each clear DataTable and refill it with their
 * own query. UpdateData gives generated document numbers to pending rows before the base class
 * saves them.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class As_Asset_Inventory : ObjectBase
    {
        /// <summary>
        /// Comma-separated inventory ids that LoadDataApproval uses to narrow its result; when null
        /// or empty, every type '3' inventory is loaded.
        /// </summary>
        public string PrkeyList;
        public DateTime mStartDate;
        public DateTime mEndDate;
        /// <summary>
        /// Starts as today but is overwritten by GARRERIAMain.Get_Date_Asset_Inventory each time
        /// LoadOtherDm runs.
        /// </summary>
        public DateTime mDateInventoryYear = DateTime.Today;
        public string mOrganizationFilter = "pr_Organization_Id";
        /// <summary>
        /// The filter fields below are read by LoadData when it builds its query, so set them
        /// before calling LoadData again; the constructors load with their defaults.
        /// </summary>
        public string status_inventory = string.Empty;
        public string approved = string.Empty;
        public string type_Inventory = string.Empty;
        public string Group_Assets = string.Empty;
        public string Job_Tran_Id = string.Empty;
        public string employee_id_check = string.Empty;
        public string employee_id_approved = string.Empty;
        public DateTime getDate_INV;
        /// <summary>
        /// When isempty is true, no rows are loaded, but the field list is still built so the
        /// object can be used for a new record.
        /// </summary>
        public As_Asset_Inventory(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, "As_Asset_Inventory", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// This overload calls LoadData whatever isempty holds.
        /// </summary>
        public As_Asset_Inventory(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "As_Asset_Inventory")
        {
            LoadData();
            LoadFields();
        }
        #region Properties
        public DateTime DateInventoryYear
        {
            get
            {
                return mDateInventoryYear;
            }
            set
            {
                mDateInventoryYear = value;
            }
        }
        /// <summary>
        /// Exposes the filter fields that LoadData reads; changing them has no effect until
        /// LoadData is called again.
        /// </summary>
        public string Status_Inventory
        {
            get { return status_inventory; }
            set { status_inventory = value; }
        }
        public string Approved
        {
            get { return approved; }
            set { approved = value; }
        }
        public string Type_Inventory
        {
            get { return type_Inventory; }
            set { type_Inventory = value; }
        }
        #endregion
        public override void LoadFields()
        {
            // Rebuilds the list on each call, so repeated calls replace the previous definitions
            // rather than adding to them.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_Account_Uid", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_Organization_Id", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Document_Num", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Inventory", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Inventory", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Implementation", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Results", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Assets", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approved", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Document_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_Inventory", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Flow_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Send_Mail", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Begin_date", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approved_Date", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id_check", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id_approved", DbType.Guid, true));
        }

        public override void LoadEmptyData()
        {
            // The always-false condition returns no rows, only the table's columns, which gives an
            // empty table ready for a new entry.
            string strsql = "SELECT * FROM As_Asset_Inventory where 1=2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // Clears the rows already held so the table ends up with only this query's result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded here so a new record can still show its combo values.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string strsql = "";
            DbCommand cmd = null;
            // Both the PERIODIC and the WEIRDO branches limit rows to Type_Inventory '1' and
            // select fixed column lists; the WEIRDO list is shorter and includes Begin_date. Any
            // other value, including empty, selects every column with no type filter.
            if (!string.IsNullOrEmpty(type_Inventory) && type_Inventory.Equals(Job_Tran_Status.PERIODIC))
            {
                strsql = @"select [pr_Account_Uid],[pr_Organization_Id],[Document_Num],[Status_Inventory],[Date_Inventory],[Date_Implementation],[Date_Results],
                    [Group_Assets],[Approved],[Document_Id],[Type_Inventory],[Description],[Status],[Work_Flow_Id],[Send_Mail],[Is_Rated] from As_Asset_Inventory WHERE Type_Inventory='1'";
                if (!string.IsNullOrEmpty(approved))
                {
                    strsql = strsql + " AND Approved = @Approved";
                }
            }
            else if (!string.IsNullOrEmpty(type_Inventory) && type_Inventory.Equals(Job_Tran_Status.WEIRDO))
            {
                strsql = @"select [pr_Account_Uid],[Document_Num],[Date_Inventory],[pr_Organization_Id],[Document_Id],[Type_Inventory],[Description],[Begin_date],[Approved] from As_Asset_Inventory WHERE Type_Inventory='1'";
                if (!string.IsNullOrEmpty(approved))
                {
                    strsql = strsql + " AND Approved = @Approved";
                }
            }
            else
            {
                // The WHERE 1=1 lets every later clause begin with AND. For example, with
                // type_Inventory empty and approved "1", the text becomes "select * from
                // As_Asset_Inventory WHERE 1=1 AND Approved = @Approved".
                strsql = "select * from As_Asset_Inventory WHERE 1=1";
                if (!string.IsNullOrEmpty(approved))
                {
                    strsql = strsql + " AND Approved = @Approved";
                }
            }

            // An empty Group_Assets adds no group restriction.
            if (Group_Assets != string.Empty)
            {
                strsql = strsql + " and Group_Assets = @As_Asset_Inventory";
            }

            // Condittion is appended as raw SQL after AND, so it must be a complete predicate
            // written against this table's columns.
            if (Condittion != string.Empty)
                if (Condittion != null)
                {
                    strsql = strsql + " AND " + Condittion;
                }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // The @As_Asset_Inventory parameter carries the Group_Assets value that the group
            // clause compares against.
            GARRERIAMain.DbMain.AddInParameter(cmd, "As_Asset_Inventory", DbType.Guid, Group_Assets);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Document_Num", DbType.Guid, employee_id_check);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_Organization_Id", DbType.Guid, employee_id_approved);
            // Supplies @Approved, which each branch above uses when approved is non-empty.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Approved", DbType.String, approved);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup tables are loaded, but the inventory date below is
            // still refreshed.
            if (!NoDanhmuc)
            {
                // Each IndexOf guard loads a lookup only once per DataSet; adding a second table
                // with the same name to DataSet.Tables would throw.
                if (DataSet.Tables.IndexOf("As_Office") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "As_Office", "As_Office_Id", "Code");
                }
                if (DataSet.Tables.IndexOf("As_Asset_Type") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "As_Asset_Type", "As_Asset_Type_Id", "Code");
                }
                if (DataSet.Tables.IndexOf("As_Commodity_Group") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "As_Commodity_Group", "As_Commodity_Group_Id", "Code");
                }
                if (DataSet.Tables.IndexOf("In_Type_DM") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "In_Type_DM", "In_Type_DM_Id", "Code");
                }
                if (DataSet.Tables.IndexOf("As_Request_Type") < 0)
                {
                    // Unlike the localized lookups, this table is built by As_Request_Type and
                    // added directly.
                    DataSet.Tables.Add(As_Request_Type.GetRequestType(GARRERIAMain));
                }
                //Check_Status
                if (DataSet.Tables.IndexOf("Chk_Status") < 0)
                {
                    DataTable Chk_Status = Status_TS.GetCheckStatus();
                    DataSet.Tables.Add(Chk_Status);
                }
                if (DataSet.Tables.IndexOf("All_Status") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "All_Status", "pr_ItemSubList_Id", "Code");
                }
                if (DataSet.Tables.IndexOf("All_Type_Inventory") < 0)
                {
                    // Converts the ItemCombobox list into a two-column table with
                    // All_Type_Inventory_Id and Name, so it can be bound like the database
                    // lookups.
                    List<ItemCombobox> list_All_Type_Inventory = All_Type_Inventory.GetAllTypeInventory(GARRERIAMain);
                    DataTable dmtable_1 = new DataTable();
                    dmtable_1.TableName = "All_Type_Inventory";
                    dmtable_1.Clear();
                    DataColumn id_All_Type_Inventory = dmtable_1.Columns.Add("All_Type_Inventory_Id");
                    DataColumn Name_All_Type_Inventory = dmtable_1.Columns.Add("Name");

                    foreach (ItemCombobox dr in list_All_Type_Inventory)
                    {
                        DataRow row_new = dmtable_1.NewRow();
                        row_new["All_Type_Inventory_Id"] = dr.Id;
                        row_new["Name"] = dr.Name;

                        dmtable_1.Rows.Add(row_new);
                    }
                    DataSet.Tables.Add(dmtable_1);
                }
                if (DataSet.Tables.IndexOf("All_Status_Inventory") < 0)
                {
                    // Status items are also fetched from All_Type_Inventory, and are placed in a
                    // table keyed by Status_Inventory_Id.
                    List<ItemCombobox> list_All_Status_Inventory = All_Type_Inventory.GetAllStatusInventory(GARRERIAMain);
                    DataTable dmtable_2 = new DataTable();
                    dmtable_2.TableName = "All_Status_Inventory";
                    dmtable_2.Clear();
                    DataColumn Id = dmtable_2.Columns.Add("Status_Inventory_Id");
                    DataColumn NameStatus = dmtable_2.Columns.Add("Name");

                    foreach (ItemCombobox dr in list_All_Status_Inventory)
                    {
                        DataRow row_new = dmtable_2.NewRow();
                        row_new["Status_Inventory_Id"] = dr.Id;
                        row_new["Name"] = dr.Name;
                        dmtable_2.Rows.Add(row_new);
                    }
                    DataSet.Tables.Add(dmtable_2);
                }
                if (DataSet.Tables.IndexOf("Hr_Object") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Object", "Hr_Object_Id", "Code");
                }
            }
            // Runs on every call, so the date tracks the current setting even when the lookup
            // tables already exist.
            mDateInventoryYear = GARRERIAMain.Get_Date_Asset_Inventory();

        }

        public void LoadDataApproval()
        {
            DbCommand cmd = null;
            string strsql = string.Empty;
            // Left outer joins keep inventories that have no detail rows, with null asset columns.
            // Only Type_Inventory '3' inventories are included, and we_assets supplies the asset
            // status code as we_name. The result replaces the normal header rows in the same
            // DataTable, so its columns differ from those LoadData returns.
            strsql = @"select a.As_Asset_Inventory_Id,b.As_Asset_Inventory_Details_Id,a.Document_Num,a.Date_Inventory,b.Begin_Qty,c.As_Assets_Id,c.Code,c.As_Assets_Name,c.Quantity,c.status_id,we.Code as we_name,c.we_assets_id from As_Asset_Inventory a left outer join As_Asset_Inventory_Details b on a.As_Asset_Inventory_Id = b.As_Asset_Inventory_Id Left outer join As_Assets c on c.As_Assets_Id = b.As_Assets_Id Left outer join we_assets we on we.we_assets_id= c.status_id WHERE  a.Type_Inventory = '3'";
            if (!string.IsNullOrEmpty(PrkeyList))
            {
                // PrkeyList goes through Functions.PopulateString before it is placed inside the
                // IN list.
                strsql = strsql + " and a.As_Asset_Inventory_Id IN (" + Functions.PopulateString(PrkeyList) + ")";
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Builds the statement with Functions.PopulateSql, where each slot of the array is picked
        /// by the SQLStatement enum. The key column is TableName plus "_Id"
        /// (As_Asset_Inventory_Id), matched against the given value and ordered by CreateOn.
        /// </summary>
        public void LoadByPrKey(object prkeyreferenc)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string[] paramsarraycheck = new string[9];
            paramsarraycheck[(int) SQLConstant.SQLStatement.SqlText] = SQLConstant.SQL_SELECT;
            paramsarraycheck[(int) SQLConstant.SQLStatement.Top] = "*";
            paramsarraycheck[(int) SQLConstant.SQLStatement.From] = TableNameOrig;
            paramsarraycheck[(int) SQLConstant.SQLStatement.WhereKey] = TableName + "_Id";
            paramsarraycheck[(int) SQLConstant.SQLStatement.Value] = prkeyreferenc.ToString();
            paramsarraycheck[(int) SQLConstant.SQLStatement.OrderBy] = "CreateOn";
            string strsql = Functions.PopulateSql(paramsarraycheck);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads the organization's rows that have Type_Inventory '1' into DataTable, so callers
        /// can check the row count to see whether such an inventory already exists.
        /// </summary>
        public void CheckINVBegin(string Pr_Organization_Id)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string[] paramsarraycheck = new string[8];
            paramsarraycheck[(int) SQLConstant.SQLStatement.SqlText] = SQLConstant.SQL_SELECT;
            paramsarraycheck[(int) SQLConstant.SQLStatement.Top] = "*";
            paramsarraycheck[(int) SQLConstant.SQLStatement.From] = TableNameOrig;
            paramsarraycheck[(int) SQLConstant.SQLStatement.WhereKey] = "pr_Organization_Id";
            paramsarraycheck[(int) SQLConstant.SQLStatement.Value] = Pr_Organization_Id.ToString();
            // The AfterNVL slot appends an extra condition after the key match, qualified with the
            // table name.
            paramsarraycheck[(int) SQLConstant.SQLStatement.AfterNVL] = "And " + TableName + ".Type_Inventory= '1'";
            string strsql = Functions.PopulateSql(paramsarraycheck);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }


        public override void UpdateData(System.Data.Common.DbTransaction tran)
        {

            string widcode = string.Empty;
            // Only Added and Modified rows are examined. Deleted rows are skipped because reading
            // a column of a deleted row throws, and Unchanged rows need no new number.
            foreach (DataRow t in DataTable.Rows)
            {
                if (t.RowState == DataRowState.Unchanged || t.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                // A Document_Num of "3" marks a row still waiting for a generated number. It is
                // replaced with the next "wid_assets" key padded to eight digits, so 42 becomes
                // "00000042".
                if (t["Document_Num"].ToString().Equals("3"))
                {
                    decimal c = Functions.GetPr_key("wid_assets", GARRERIAMain, null);
                    widcode = c.ToString("00000000");
                    t["Document_Num"] = widcode;
                }
            }
            // Numbers are assigned before the base save, so they are written in the same
            // transaction as the row.
            base.UpdateData(tran);
        }

        public override void SetRole()
        {
            // Ties this object's create, read, update and delete checks to the periodic asset
            // inventory permission.
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_AS_ASSET_INVENTORY_PERIOD;
        }
    }
}
