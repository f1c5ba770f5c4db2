/*
 * Loads, filters and prepares rows of the ASM_ASSET_INVENTORY_PERIOD_DETAIL table for asset
 * inventory work, and attaches the lookup tables that the rows refer to. The constructor registers
 * the field list, optionally runs the default query, and then fills lookup tables into the shared
 * DataSet. Each loader builds SQL text, often from stringSql() plus WHERE clauses chosen by the
 * public filter fields, binds parameters taken mostly from the current user's employee id, and
 * reloads DataTable from DataSet under TableName. SetManager fills approval-routing columns on one
 * row, and the nested All_Type_Inventory supplies the inventory type and status codes with
 * localized names.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
    /// <summary>
    /// Business object for one inventory-period detail row set. The public fields act as query
    /// options: callers set them before calling LoadData or LoadDataByJobTran, and they stay in
    /// effect for every later reload on the same instance.
    /// </summary>
    public class Asm_Asset_Inventory_Detail : ObjectBase
    {
        /// <summary>
        /// The string fields below default to empty rather than null, so the string.IsNullOrEmpty
        /// checks in the loaders treat an unset field as "no filter".
        /// </summary>
        public string mOrganizationFilter = "";
        /// <summary>
        /// Period key used by LoadData. When it is non-empty, rows are limited to
        /// PERIOD_INVENTORY_ID equal to this value.
        /// </summary>
        public string Fr_key = "";
        public string Type_Inventory = "";
        public string type_Inventory = "";
        /// <summary>
        /// Pipe-style key list given to Functions.PopulateString in LoadDataByJobTran. When it is
        /// set, it replaces the manager and Condittion filters.
        /// </summary>
        public string PrkeyList = "";
        public string approved = "";
        /// <summary>
        /// Any non-empty value limits LoadData to reported or done rows. The value
        /// "ComparativeTable" also keeps only periodic inventories.
        /// </summary>
        public string report = "";
        public string Job_Tran_Id = "";
        /// <summary>
        /// When true, LoadData leaves out rows in the withdrawn and draft job statuses.
        /// </summary>
        public bool IsManage = false;
        public bool isGetManager = false;
        public bool IsViewer = false;
        public string Step_Employee_Id = "";
        /// <summary>
        /// Read only by LoadDataByJobTran, and only when PrkeyList is empty.
        /// </summary>
        public bool IsManager = false;
        public string Status = "";
        /// <summary>
        /// Month_date and Year_date override the current-month default in LoadDataByStatus, but
        /// only when both are non-empty.
        /// </summary>
        public string Month_date = "";
        public string Year_date = "";
        /// <summary>
        /// isempty skips the initial LoadData, which is useful for a new-record screen. LoadFields
        /// and LoadOtherDm run in both cases, so the field list and the lookups are always ready
        /// after construction.
        /// </summary>
        public Asm_Asset_Inventory_Detail(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "ASM_ASSET_INVENTORY_PERIOD_DETAIL", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
            LoadOtherDm();
        }

        /// <summary>
        /// Registers the columns the base class works with, all typed as strings. Every field
        /// passes the same constant flag expression as its last argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERIOD_INVENTORY_ID", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_ID", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_PERIOD_HISTORY_ID", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INVENTORY_TYPE", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INVENTORY_USER", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCATION_CODE", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INVENTORY_REASON", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_CODE", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKING_PLACE_ID", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_EMPLOYEE_ID", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEVEL_MANAGER", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_ID", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONFIRM_USER_ID", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VERIFY_USERID", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOARD_USER_ID", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION_CONTRALLY", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_BY", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_DATE", DbType.String, "15".TryIntParse(0) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_NAME", DbType.String, "15".TryIntParse(0) != 0));
            // STATUS_NAME is produced by the CASE expression in stringSql, so it is listed here as
            // excluded from the stored fields.
            ExcludedFieldList = "STATUS_NAME";
        }

        /// <summary>
        /// The impossible condition 1=0 returns no rows but still brings back the full column
        /// schema, including the computed STATUS_NAME. Callers therefore get an empty table with
        /// the right columns to add new rows to.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = string.Concat(" ", stringSql(), " WHERE 1=0");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Reloads every detail row belonging to one period header. The key must be text that Guid
        /// can parse; otherwise the Guid constructor throws before any query runs.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            // The existing rows are cleared first so that LoadDataSet does not merge the new
            // result into rows from an earlier query.
            if (DataTable != null)
                DataTable.Clear();
            string sql = "select * from ASM_ASSET_INVENTORY_PERIOD_DETAIL where PERIOD_INVENTORY_ID=" + GARRERIAMain.DbMain.BuildParameterName("PERIOD_INVENTORY_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PERIOD_INVENTORY_ID", DbType.String, new Guid(fr_key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Builds the shared SELECT that returns all detail columns plus a STATUS_NAME label
        /// computed by a CASE over A.STATUS. Callers append their own WHERE clause, so the result
        /// must end right after the FROM alias.
        /// </summary>
        public string stringSql()
        {
            string[] sqlconmand = new string[5];
            // The CASE checks the cancel, approve and recall codes in order, and the first match
            // wins. A status that matches none of these and is not equal to the current user's
            // employee id is labelled as in progress; all other statuses get an empty label.
            sqlconmand[0] = " SELECT A.*, " +
                            "        (case " +
                            "            when A.STATUS = '";
            sqlconmand[1] = Job_Tran_Status.CANCEL;
            sqlconmand[2] = "' then 'Đã hủy'" +
                            "            WHEN A.STATUS = '" + JobTranConfigEmployeeStepTable.STATUS_APPROVE + "' THEN 'Đã phê duyệt'" +
                            "            WHEN A.STATUS = '" + JobTranConfigEmployeeStepTable.STATUS_RECALL + "' THEN 'Làm lại'" +
                            "            WHEN UPPER(A.STATUS) <> '";
            // The current user's employee id is placed directly into the SQL text here, not passed
            // as a bound parameter.
            sqlconmand[3] = GARRERIAMain.UserInfo.EmployeeId;
            sqlconmand[4] = "' THEN 'Đang xử lý'" +
                            "            ELSE '' " +
                            "        END) AS STATUS_NAME " +
                            "from ASM_ASSET_INVENTORY_PERIOD_DETAIL A ";
            return string.Concat(sqlconmand);
        }

        /// <summary>
        /// Main filtered load. Each enabled option adds one AND clause to " WHERE 1=1 ", and the
        /// always-true start lets every clause begin with AND. For example,
        /// report="ComparativeTable" with IsManage=true produces: status in reported/done, type
        /// periodic, status not withdrawn, and not draft.
        /// </summary>
        public override void LoadData()
        {
            string strSql = string.Concat(" ", stringSql(), " WHERE 1=1 ");

            if (!string.IsNullOrEmpty(report))
            {
                strSql += " AND A.STATUS IN ('INVENTORY.REPORTED','INVENTORY.DONE') ";
                if (report == "ComparativeTable")
                {
                    strSql += " AND (A.INVENTORY_TYPE = 'INVENTORY.PERIODIC') ";
                }
            }
            // Builds the clause "AND (A.STATUS != withdraw AND NOT(A.STATUS = draft))" by filling
            // the null slots of the array with the status codes before concatenating them.
            if (IsManage)
            {
                string[] strArray = new string[6]
                {
                    strSql,
                    "\nAND (A.STATUS != '",
                    null,
                    null,
                    null,
                    null
                };
                strArray[2] = JobOfferManagement.Job_Tran_Status.WITHDRAW;
                strArray[3] = "'\nAND NOT(A.STATUS = '";
                strArray[4] = JobOfferManagement.Job_Tran_Status.DRAFT;
                strArray[5] = "'))";
                strSql = string.Concat(strArray);
            }
            if (!string.IsNullOrEmpty(Status))
                strSql = string.Concat(strSql, " and A.STATUS = ", GARRERIAMain.BuildParameterName("STATUS"), " ");

            // In approved mode, only rows tied to the current user are kept: the user's id appears
            // inside INVENTORY_USER, or the user is the step employee, the creator or the row
            // employee. The same STEP_EMPLOYEE_ID parameter is reused three times.
            if (approved == JobOfferManagement.Job_Tran_Status.APPROVE)
            {
                string[] strApproved = new string[10];
                strApproved[0] = strSql;
                strApproved[1] = " AND (UPPER(A.INVENTORY_USER) LIKE ";
                strApproved[2] = GARRERIAMain.BuildParameterName("INVENTORY_USER");
                strApproved[3] = " OR A.STEP_EMPLOYEE_ID = ";
                strApproved[4] = GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID");
                strApproved[5] = " OR A.CREATED_BY = ";
                strApproved[6] = GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID");
                strApproved[7] = " OR A.EMPLOYEE_ID = ";
                strApproved[8] = GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID");
                strApproved[9] = ")";
                strSql = string.Concat(strApproved);
            }

            // Type_Inventory and Fr_key are written with a literal @ prefix, while the other
            // filters use BuildParameterName.
            if (!string.IsNullOrEmpty(Type_Inventory))
                strSql += " and (A.INVENTORY_TYPE = @INVENTORY_TYPE) ";

            if (!string.IsNullOrEmpty(Fr_key))
            {
                strSql += " and (A.PERIOD_INVENTORY_ID = @PERIOD_INVENTORY_ID) ";
            }

            // All four parameters are bound whether or not their clause was added. Only STATUS is
            // bound conditionally, because its clause is also conditional.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The % wildcards on both sides make the LIKE a substring match. For example, employee
            // E01 matches an INVENTORY_USER value of "E05,E01,E09".
            GARRERIAMain.DbMain.AddInParameter(cmd, "INVENTORY_USER", DbType.String, string.Format("%{0}%", GARRERIAMain.UserInfo.EmployeeId));
            GARRERIAMain.DbMain.AddInParameter(cmd, "STEP_EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "INVENTORY_TYPE", DbType.String, Type_Inventory);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PERIOD_INVENTORY_ID", DbType.String, Fr_key);
            if (!string.IsNullOrEmpty(Status))
                GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, Status);
            if (DataTable != null) DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the freshly loaded rows as unchanged, so a later save only sends
            // the edits made after this load.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Adds display lookup tables to the DataSet when NoDanhmuc is false. Each table is loaded
        /// only if the DataSet does not already hold a table with that name, so repeated calls add
        /// no duplicates. This matters because LoadEmptyData and LoadDataByStatus call this method
        /// again.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(EmployeeInfoTable.TABLE_NAME) < 0)
                {
                    DataTable EmployeeInfoTb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, EmployeeInfoTable.TABLE_NAME,
                       EmployeeInfoTable.EMPLOYEE_ID, EmployeeInfoTable.EMPLOYEE_NAME);
                }
                if (DataSet.Tables.IndexOf(AssetUsingInfoTable.TABLE_NAME) < 0)
                {
                    DataTable AssetsTb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AssetUsingInfoTable.TABLE_NAME,
                      AssetUsingInfoTable.ASSET_ID, AssetUsingInfoTable.ASSET_NAME);
                }
                if (DataSet.Tables.IndexOf(AssetPeriodHistoryTable.TABLE_NAME) < 0)
                {
                    DataTable AssetsHistTb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AssetPeriodHistoryTable.TABLE_NAME,
                      AssetUsingInfoTable.ASSET_ID, AssetUsingInfoTable.ASSET_NAME);
                }
                if (DataSet.Tables.IndexOf(AssetsEvaluationTable.TABLE_NAME) < 0)
                {
                    DataTable AssetsEvaluationTb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AssetsEvaluationTable.TABLE_NAME,
                      AssetUsingInfoTable.ASSET_ID, AssetUsingInfoTable.ASSET_NAME);
                }
                if (DataSet.Tables.IndexOf(AssetsfixingTable.TABLE_NAME) < 0)
                {
                    DataTable AssetfixingTb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AssetsfixingTable.TABLE_NAME,
                      AssetUsingInfoTable.ASSET_ID, AssetUsingInfoTable.ASSET_NAME);
                }
                if (DataSet.Tables.IndexOf(AsmAssetLocationTable.TABLE_NAME) < 0)
                {
                    DataTable AssetLocationTb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AsmAssetLocationTable.TABLE_NAME,
                      AssetUsingInfoTable.ASSET_ID, AssetUsingInfoTable.ASSET_NAME);
                }
                if (DataSet.Tables.IndexOf(AssetPeriodInventory.TABLE_NAME) < 0)
                {
                    DataTable AssetPeriodTb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AssetPeriodInventory.TABLE_NAME,
                      AssetUsingInfoTable.ASSET_ID, AssetUsingInfoTable.ASSET_NAME);
                }
                if (DataSet.Tables.IndexOf("ASM_ASSET_INVENTORY_PERIOD_HEADER") < 0)
                {
                    DataTable AssetPeriodHeaderTb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_ASSET_INVENTORY_PERIOD_HEADER",
                      AssetUsingInfoTable.ASSET_ID, "INVENTORY_NAME");
                }
                // The inventory-type lookup is not read from the database. It is built in memory
                // with ID and NAME columns from the two items returned by
                // All_Type_Inventory.GetAllTypeInventory.
                if (DataSet.Tables.IndexOf(DmTypeInventoryTable.TABLE_NAME) < 0)
                {
                    List<ItemCombobox> lstSource = All_Type_Inventory.GetAllTypeInventory(GARRERIAMain);
                    DataTable typeInventoryTable = new DataTable();
                    typeInventoryTable.TableName = DmTypeInventoryTable.TABLE_NAME;
                    typeInventoryTable.Clear();
                    var ID = typeInventoryTable.Columns.Add(DmTypeInventoryTable.ID);
                    var NAME = typeInventoryTable.Columns.Add(DmTypeInventoryTable.NAME);
                    foreach (var column in lstSource)
                    {
                        DataRow dr = typeInventoryTable.NewRow();
                        dr[DmTypeInventoryTable.ID] = column.Id;
                        dr[DmTypeInventoryTable.NAME] = column.Name;
                        typeInventoryTable.Rows.Add(dr);
                    }
                    DataSet.Tables.Add(typeInventoryTable);
                }
            }
        }

        /// <summary>
        /// Loads the row with the given primary key without clearing DataTable first, so the rows
        /// already loaded stay in the table alongside the result.
        /// </summary>
        public void LoadByPrKey(string pr_key)
        {
            string sql = "select * from ASM_ASSET_INVENTORY_PERIOD_DETAIL where PR_KEY=@PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, pr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Loads the rows that involve the current user through the job transaction flow. DataTable
        /// must already exist, because its Rows.Count is read before any query; constructing with
        /// isempty=false or calling LoadEmptyData provides it. The base condition matches the
        /// user's id inside INVENTORY_USER.
        /// </summary>
        public void LoadDataByJobTran()
        {
            if (DataTable.Rows.Count > 0)
                DataTable.Clear();
            string sql = stringSql();
            sql += " WHERE UPPER(A.INVENTORY_USER) LIKE @INVENTORY_USER";
            // The options are tried in a fixed order: a key list comes first, then the manager
            // view, then the inherited Condittion text. Only the first one that applies is
            // appended.
            if (!string.IsNullOrEmpty(PrkeyList))
                sql = string.Concat(sql, " and A.JOB_TRAN_ID IN ", Functions.PopulateString(PrkeyList));
            else if (IsManager)
            {
                // For managers, the clause is "AND (status not draft/withdraw AND (user in
                // INVENTORY_USER OR EXISTS a row with the same PR_KEY where the user is the step
                // employee)) OR creator = user OR step employee = user". The OR terms after the
                // first closing parenthesis stand beside the AND group, so they are not limited by
                // the status filter.
                string[] strArray = new string[14]
                {
                    sql,
                    "\nAND (A.STATUS not in ('",
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null
                };
                strArray[2] = JobOfferManagement.Job_Tran_Status.DRAFT;
                strArray[3] = "', '";
                strArray[4] = JobOfferManagement.Job_Tran_Status.WITHDRAW;
                strArray[5] = "') and (UPPER(A.INVENTORY_USER) LIKE ";
                strArray[6] = GARRERIAMain.BuildParameterName("INVENTORY_USER");
                strArray[7] = " OR Exists(SELECT * from ASM_ASSET_INVENTORY_PERIOD_DETAIL where STEP_EMPLOYEE_ID = ";
                strArray[8] = GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID");
                strArray[9] = " AND ASM_ASSET_INVENTORY_PERIOD_DETAIL.PR_KEY = A.PR_KEY))\nOR A.CREATED_BY = ";
                strArray[10] = GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID");
                strArray[11] = "\nOR A.STEP_EMPLOYEE_ID = ";
                strArray[12] = GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID");
                strArray[13] = ")";
                sql = string.Concat(strArray);
            }
            else if (!string.IsNullOrEmpty(Condittion))
                sql = string.Format(@"{0}
                                    {1}", sql, Condittion);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "STEP_EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "INVENTORY_USER", DbType.String, string.Format("%{0}%", GARRERIAMain.UserInfo.EmployeeId));
            // EMPLOYEE_ID is bound only when no key list is in use, since only the Condittion text
            // could refer to it.
            if (string.IsNullOrEmpty(PrkeyList))
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Returns the rows the current user created in a given month. By default this is the
        /// database server's current month and year from getdate(). When both Month_date and
        /// Year_date are set, those values are used instead, passed as string parameters. The
        /// result is not cleared first, and the lookups are refreshed afterwards.
        /// </summary>
        public void LoadDataByStatus()
        {
            string strconmand = @"SELECT * FROM ASM_ASSET_INVENTORY_PERIOD_DETAIL WHERE YEAR(CREATED_DATE) = YEAR(getdate()) 
                                                    AND MONTH(CREATED_DATE) = MONTH(getdate()) 
                                                    AND CREATED_BY = @EMPLOYEE_ID ";
            if (!string.IsNullOrEmpty(Month_date) && (!string.IsNullOrEmpty(Year_date)))
                strconmand = @"SELECT * FROM ASM_ASSET_INVENTORY_PERIOD_DETAIL WHERE CREATED_BY = @EMPLOYEE_ID
                                                and MONTH(CREATED_DATE) = @MONTHCREATED
                                                and YEAR(CREATED_DATE) = @YEARCREATED";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strconmand);
            // The month and year parameters are bound even on the default path, where the SQL does
            // not refer to them.
            GARRERIAMain.DbMain.AddInParameter(cmd, "MONTHCREATED", DbType.String, Month_date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "YEARCREATED", DbType.String, Year_date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Returns active assets (STATUS 'T') from the asset-usage table whose group and
        /// organization are in the two pipe-separated lists. Each item is trimmed, its single
        /// quotes are doubled, and it is wrapped in quotes. For example, "G1| G2" becomes "'G1',
        /// 'G2'" and "O'X" becomes "'O''X'".
        /// </summary>
        public DataTable LoadAsetsByGroup_PR_ORGAN_ID(string group_id_LIST, string ORGANIZATION_ID_LIST)
        {
            // Tách danh sách ID từ chuỗi và tạo chuỗi mới với dấu nháy đơn
            string formattedGroupIdList = string.Join(", ", group_id_LIST.Split('|').Select(id => "'" + id.Trim().Replace("'", "''") + "'").ToList());
            string formattedOrgIdList = string.Join(", ", ORGANIZATION_ID_LIST.Split('|').Select(id => "'" + id.Trim().Replace("'", "''") + "'").ToList());

            string[] sqlParts = new string[5];
            sqlParts[0] = "SELECT * FROM " + AssetUsingInfoTable.TABLE_NAME + " WHERE GROUP_ID IN (";
            sqlParts[1] = formattedGroupIdList;
            sqlParts[2] = ") AND PR_ORGAN_ID IN (";
            sqlParts[3] = formattedOrgIdList;
            sqlParts[4] = ") AND STATUS = 'T'";
            string sql = string.Concat(sqlParts);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The current DataTable is cleared, but the new data goes into the asset-usage table.
            // After this call DataTable points to that table rather than to the detail table, so
            // later loaders that use TableName work on a different table than DataTable until they
            // reassign it.
            if (DataTable != null) DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, AssetUsingInfoTable.TABLE_NAME);
            DataTable = DataSet.Tables[AssetUsingInfoTable.TABLE_NAME];
            return DataTable;
        }

        public void CheckDataInventoryWeirdo()
        {
            DbCommand cmd = null;
            string sqlCommand = string.Empty;
            sqlCommand = @"SELECT DETAIL.PR_KEY FROM ASM_ASSET_INVENTORY_PERIOD_DETAIL DETAIL 
                                                INNER JOIN ASM_ASSET_INVENTORY_PERIOD_HEADER HEADER
                                                ON DETAIL.PERIOD_INVENTORY_ID = HEADER.PR_KEY
                                                                 INNER JOIN ASM_ASSET_INVENTORY_PERIOD_HEADER HEADERPERIODIC
                                                ON HEADERPERIODIC.INVENTORY_TYPE = 'INVENTORY.PERIODIC'
                                                                INNER JOIN GARRERIA_JOB_TRAN_STATUS STATUSJOB 
                                                WHERE HEADER.END_TIME >= HEADERPERIODIC.INVENTORY_DATE 
                                                AND HEADERPERIODIC.INVENTORY_DATE <= DETAIL.CREATED_DATE AND DETAIL.ASSET_ID = '{1}' AND HEADERPERIODIC.STATUS = 'T' 
                                                AND DETAIL.ASSET_ID = '{0}' AND DETAIL.STATUS IN ('{2}','{3}','{5}');";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataTable != null) DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Links this object to the permission entry for inventory-period detail CRUD.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSET_INVENTORY_PERIOD_DETAIL;
        }

        /// <summary>
        /// Prepares one detail row for approval routing. It sets LEVEL_MANAGER to 2 and STATUS to
        /// draft, unless a status is given, and fills STATUS_NAME when that column exists. It then
        /// collects any verify, confirm and board users as fixed steps and asks
        /// Job_Tran_Config_Employee_Step.GetManager for the routing. Callers should pass
        /// job_tran_id and employee_id unless the row already holds them, because GetManager reads
        /// those two columns from the row.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            row["LEVEL_MANAGER"] = (object)2;
            if (!string.IsNullOrEmpty(job_tran_id))
                row["JOB_TRAN_ID"] = (object)job_tran_id;
            if (!string.IsNullOrEmpty(employee_id))
                row["EMPLOYEE_ID"] = (object)employee_id;
            row["STATUS"] = (object)JobOfferManagement.Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
                row["STATUS"] = (object)status_id;
            if (row.Table.Columns.Contains("STATUS_NAME"))
                row["STATUS_NAME"] = (object)JobOfferManagement.Job_Tran_Status.GetName(GARRERIAMain, row["STATUS"].ToString(), row["STATUS"].ToString());
            // Fixed approvers are keyed by step number: verify user is 6, confirm user is 5, board
            // user is 4. Each key is added at most once, so Dictionary.Add cannot hit a duplicate.
            // Empty user columns are left out, along with their contact details.
            Dictionary<int, JobOfferManagement.eStep> managerEmployeeIdList = new Dictionary<int, JobOfferManagement.eStep>();
            if (row.Table.Columns.Contains("VERIFY_USERID"))
            {
                string s = row["VERIFY_USERID"].ToString();
                if (!string.IsNullOrEmpty(s))
                {
                    int key = 6;
                    string mail; string phone;
                    // GetWork_Mail returns the approver's phone and work mail through out
                    // parameters. These are stored with the id in the eStep entry.
                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, s, out phone, out mail);
                    managerEmployeeIdList.Add(key, new JobOfferManagement.eStep(s, mail, phone));
                }
            }
            if (row.Table.Columns.Contains("CONFIRM_USER_ID"))
            {
                string s = row["CONFIRM_USER_ID"].ToString();
                if (!string.IsNullOrEmpty(s))
                {
                    int key = 5;
                    string mail; string phone;
                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, s, out phone, out mail);
                    managerEmployeeIdList.Add(key, new JobOfferManagement.eStep(s, mail, phone));
                }
            }
            if (row.Table.Columns.Contains("BOARD_USER_ID"))
            {
                string s = row["BOARD_USER_ID"].ToString();
                if (!string.IsNullOrEmpty(s))
                {
                    int key = 4;
                    string mail; string phone;
                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, s, out phone, out mail);
                    managerEmployeeIdList.Add(key, new JobOfferManagement.eStep(s, mail, phone));
                }
            }
            var managerDataSet = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["JOB_TRAN_ID"].ToString(), row["EMPLOYEE_ID"].ToString(), Pr_Org_Contly, managerEmployeeIdList, null);
            // If routing returns at least one top-step row, the first row supplies the employee,
            // department and working place, and LEVEL_MANAGER drops from 2 to 0. If no rows come
            // back, the row keeps LEVEL_MANAGER 2 and its own values.
            if (managerDataSet.Tables["GARRERIA_JOB_TRAN_CONFIG_EMPLOYEE_STEP_GET_TOP"].Rows.Count > 0)
            {
                DataRow row2 = managerDataSet.Tables["GARRERIA_JOB_TRAN_CONFIG_EMPLOYEE_STEP_GET_TOP"].Rows[0];
                row["EMPLOYEE_ID"] = row2["EMPLOYEE_ID"];
                row["DEPARTMENT_CODE"] = row2["DEPARTMENT_CODE"];
                row["WORKING_PLACE_ID"] = row2["WORKING_PLACE_ID"];
                row["DEPARTMENT_ID"] = row2["DEPARTMENT_ID"];
                row["LEVEL_MANAGER"] = (object)0;
            }
        }
        /// <summary>
        /// Holds the code strings for inventory types and inventory statuses, and builds combo-box
        /// lists that pair each code with a name localized through the message manager.
        /// </summary>
        public static class All_Type_Inventory
        {
            /// <summary>
            /// These codes are compared with INVENTORY_TYPE values; "INVENTORY.PERIODIC" is also
            /// hard-coded in LoadData's comparative-table filter. The fields are static but not
            /// readonly, so any change to them affects every user.
            /// </summary>
            public static string Iventory_Periodic = "INVENTORY.PERIODIC";
            public static string Iventory_Weirdo = "INVENTORY.WEIRDO";
            public static string Status_Plan = "INVENTORY.PLAN";
            public static string Status_Doing = "INVENTORY.DOING";
            public static string Status_Perform = "INVENTORY.PERFORMED";
            /// <summary>
            /// Returns the two inventory types in a fixed order: periodic, then weirdo. LoadOtherDm
            /// copies them into the type lookup table.
            /// </summary>
            public static List<ItemCombobox> GetAllTypeInventory(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> itemSource = new List<ItemCombobox>()
                {
                    new ItemCombobox(Iventory_Periodic, ftsmain.MsgManager.Localize("Periodic")),
                    new ItemCombobox(Iventory_Weirdo, ftsmain.MsgManager.Localize("Weirdo"))
                };
                return itemSource;
            }
            /// <summary>
            /// Returns the three status codes, plan, doing and performed, each with its localized
            /// name.
            /// </summary>
            public static List<ItemCombobox> GetAllStatusInventory(GARRERIAMain ftsmain)
            {
                List<ItemCombobox> itemSource = new List<ItemCombobox>()
                {
                    new ItemCombobox(Status_Plan, ftsmain.MsgManager.Localize("Plan")),
                    new ItemCombobox(Status_Doing, ftsmain.MsgManager.Localize("Doing")),
                    new ItemCombobox(Status_Perform, ftsmain.MsgManager.Localize("Perform"))
                };
                return itemSource;
            }
        }
    }
}
