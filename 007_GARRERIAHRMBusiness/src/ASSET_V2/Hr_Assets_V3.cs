/*
 * Loads, validates, imports and saves rows of the HR_ASSETS_V3 table through the ObjectBase
 * framework. The constructors choose whether to query rows with LoadData, and then register the
 * column metadata with LoadFields. LoadData builds its SQL from Condittion and the one-shot
 * load_duplicated flag, and LoadOtherDm adds lookup tables to the same DataSet. CheckBusinessRules
 * reads ASSET_CODESEQUENCE once, caches a sorted view of it in codeSequenceView, and checks each
 * live row against it. ImportData merges spreadsheet rows into the DataTable, calling UpdateData
 * first, which stamps job_name and the audit columns before the base save runs.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class Hr_Assets_V3 : ObjectBase
    {
        /// <summary>
        /// View over the ASSET_CODESEQUENCE rows that have is_current = 1, sorted on Id so that
        /// Find can search it. CheckBusinessRules builds it on first use and then reuses it while
        /// the table stays in the DataSet.
        /// </summary>
        private DataView codeSequenceView;

        /// <summary>
        /// One-shot switch read by LoadData only when Condittion is non-empty, where it selects the
        /// duplicate-row query. LoadData resets it to false after every load, so it must be set
        /// again before each call that needs it.
        /// </summary>
        public bool load_duplicated;

        /// <summary>
        /// Queries the rows before registering field metadata, so the DataTable exists when
        /// LoadFields runs.
        /// </summary>
        public Hr_Assets_V3(GARRERIAMain ftsmain) : base(ftsmain, "HR_ASSETS_V3")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Forwards no_dm to the base constructor, then loads rows and fields the same way the
        /// default constructor does.
        /// </summary>
        public Hr_Assets_V3(GARRERIAMain ftsmain, bool no_dm, bool is_empty) : base(ftsmain, "HR_ASSETS_V3", no_dm)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When is_empty is true, LoadData is skipped, leaving field metadata but no queried rows.
        /// </summary>
        public Hr_Assets_V3(GARRERIAMain ftsmain, bool is_empty) : base(ftsmain, "HR_ASSETS_V3")
        {
            if (!is_empty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a table that already sits in the given DataSet, so no query runs here and only the
        /// metadata is registered.
        /// </summary>
        public Hr_Assets_V3(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename)
        {
            this.LoadFields();
        }

        /// <summary>
        /// Stores the condition before anything else, but runs no query. A later LoadData call then
        /// takes the GET_FIELD branch, because the condition is non-empty.
        /// </summary>
        public Hr_Assets_V3(GARRERIAMain ftsmain, DataSet ds, string condittion, bool notable) : base(ftsmain, ds, notable, "HR_ASSETS_V3")
        {
            base.Condittion = condittion;
            this.LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch on every call, with one FieldInfo per column
        /// fetched from FieldManager for this table. Most columns are registered as String with
        /// false. work_status and active are Int32, and CREATED_DATE and UPDATED_DATE are DateTime,
        /// each with true.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "job_name", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_code", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_name", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ki_qc_code", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_type_code", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "user_buy_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_group_code", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "org_code", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "supplier_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_brand_code", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_unit_code", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "hr_job_title_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "whpo_details_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "un_org_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_value_debit", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_value", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_value_end", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_value_credit", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_value_days", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_value_days_end", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "depreciation_months", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "depreciation_benefit_value", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "dep_interval", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "jf_receive", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "jf_receive_code", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "hr_job_register_buy_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "date_appointment", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "date_start_use", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "date_in_hday", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "date_out_hday", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "years_use", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "years_use_end", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "row_counter", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ki_qc_from", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ki_qc_to", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ki_qc_year", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ki_qc_value_cost", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ki_qc_month", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "last_date", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Id_Gender", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "hr_machine_groupId", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "mplace", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "note", DbType.String, false));
            // AddNew seeds this Int32 column with 0 on every new row.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "work_status", DbType.Int32, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CREATED_BY", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CREATED_DATE", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UPDATED_BY", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UPDATED_DATE", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DELETED", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Is_Finance", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "user_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "approved", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "assets_group_type_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "albiz_asset_branch_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "resl_status_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_owner_code", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_status_code", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "qc_code", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "m_commit_date", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_branch_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_technical_code", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "department", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "hr_assets_repair_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_technical_str", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "region_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "grade_id", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "description", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "date_goodwill", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "active", DbType.Int32, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "asset_status", DbType.String, false));
        }

        /// <summary>
        /// Chooses one of four SQL texts, wraps it in a command, and binds a parameter only for the
        /// GET_FIELD branch. It passes the command to the base LoadDataByCommand and then clears
        /// load_duplicated.
        /// </summary>
        public override void LoadData()
        {
            string sqlcommand = string.Empty;
            DbCommand dbcommand = null;
            string notDefaultFields = null;
            // With no condition, all rows whose DELETED is 0 or NULL are returned in row_counter
            // order, which is the counter that ImportData fills in.
            if (base.Condittion == string.Empty)
            {
                sqlcommand = "SELECT * FROM HR_ASSETS_V3 WHERE (DELETED = 0 OR DELETED IS NULL) ";
                sqlcommand = sqlcommand + " ORDER BY row_counter";
            }
            else if (this.load_duplicated)
            {
                // The CTE numbers the rows inside each business_code group by ascending id.
                // Joining back and keeping RowNumber > 1 returns every row except the lowest id of
                // each group. For example, if ids 5, 9 and 12 share a business_code, rows 9 and 12
                // are returned.
                sqlcommand = "WITH asst AS \n                                (SELECT business_code,id, ROW_NUMBER() OVER (PARTITION BY business_code ORDER BY id) AS RowNumber \n                                FROM             ENTERPRISE_ERP.dbo.HR_ASSETS_V3) \n                            SELECT        dbo.HR_ASSETS_V3.* \n                            FROM            dbo.HR_ASSETS_V3 INNER JOIN \n                                                     asst ON dbo.HR_ASSETS_V3.business_code = asst.business_code AND dbo.HR_ASSETS_V3.id = asst.id \n";
                sqlcommand = sqlcommand + "                             WHERE(asst.RowNumber > 1)";
            }
            else if (base.Condittion.Length > 0)
            {
                // Runs the GET_FIELD procedure for HR_ASSETS_V3 and passes the condition text as a
                // bound parameter instead of splicing it into the SQL.
                sqlcommand = "DECLARE @FIELDLIST_NO_DEFAULT NVARCHAR(MAX) = NULL, @ASSET_DYNAMIC_FILES NVARCHAR(MAX) = NULL\r\n    EXEC dbo.GET_FIELD @FIELDLIST_NO_DEFAULT = @FIELDLIST_NO_DEFAULT OUTPUT, \r\n                       @TABLENAME = 'HR_ASSETS_V3', \r\n                       @";
                sqlcommand = sqlcommand + "NOT_DEFAULT_FIELDS = @NOT_DEFAULT_FIELDS_VALUE";
                // Each UPDATED_DATE in the condition becomes CREATED_DATE before binding. For
                // example, "UPDATED_DATE > X" is sent as "CREATED_DATE > X".
                notDefaultFields = base.Condittion.Replace("UPDATED_DATE", "CREATED_DATE");
            }
            else
            {
                sqlcommand = "SELECT * FROM HR_ASSETS_V3 WHERE (DELETED = 0 OR DELETED IS NULL) ";
                sqlcommand = sqlcommand + " AND id = ''";
            }
            dbcommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
            // notDefaultFields is set only in the GET_FIELD branch, so the other SQL texts never
            // receive a parameter.
            if (notDefaultFields != null)
            {
                DbParameter parameter = dbcommand.CreateParameter();
                parameter.ParameterName = "@NOT_DEFAULT_FIELDS_VALUE";
                parameter.DbType = DbType.String;
                parameter.Value = notDefaultFields;
                dbcommand.Parameters.Add(parameter);
            }
            base.LoadDataByCommand(dbcommand);
            // The flag is cleared after the load, so a duplicate query never carries over to the
            // next LoadData call.
            this.load_duplicated = false;
        }

        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
        }

        /// <summary>
        /// Adds each lookup table to the shared DataSet only when a table of that name is absent,
        /// so calling this again or sharing a DataSet does not load a table twice. When NoDanhmuc
        /// is true, only HR_ORGANIZATION is considered.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!base.NoDanhmuc)
            {
                if (base.DataSet.Tables.IndexOf("HR_BUSINESS") < 0)
                {
                    // HR_BUSINESS is restricted to rows whose org_code appears among the hr_org
                    // codes. Its primary key is then set to the Code column, so that Rows.Find
                    // looks up by code.
                    DataTable datatable = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "HR_BUSINESS", "id", string.Empty, "org_code in  (select  code from hr_org )  ");
                    DataTable dmTemplate = base.DataSet.Tables["HR_BUSINESS"];
                    DataColumn[] columns = new DataColumn[1];
                    columns[0] = base.DataSet.Tables["HR_BUSINESS"].Columns["Code"];
                    dmTemplate.PrimaryKey = columns;
                }
                if (base.DataSet.Tables.IndexOf("HR_ORGANIZATION") < 0)
                {
                    // The "lvl not in(0)" filter leaves out level-0 rows here and for
                    // ASSET_STATUS_V3 and HR_ASSET_STATUS.
                    DataTable datatable2 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_ORGANIZATION", "id", "lvl not in(0) ");
                }
                if (base.DataSet.Tables.IndexOf("ASSET_STATUS_V3") < 0)
                {
                    DataTable datatable3 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "ASSET_STATUS_V3", "id", "lvl not in(0) ");
                }
                if (base.DataSet.Tables.IndexOf("ASSET_ORGINATION") < 0)
                {
                    DataTable datatable4 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "ASSET_ORGINATION", "id", string.Empty);
                }
                if (base.DataSet.Tables.IndexOf("HR_EMPLOYEE_V3") < 0)
                {
                    DataTable datatable5 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_EMPLOYEE_V3", "id", string.Empty);
                }
                if (base.DataSet.Tables.IndexOf("HR_JOB_REGISTER_BUY") < 0)
                {
                    DataTable datatable6 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_JOB_REGISTER_BUY", "Id", string.Empty);
                }
                if (base.DataSet.Tables.IndexOf("HR_ASSET_STATUS") < 0)
                {
                    DataTable datatable7 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_ASSET_STATUS", "id", "lvl not in(0) ");
                }
                if (base.DataSet.Tables.IndexOf("HR_RESL_STATUS") < 0)
                {
                    DataTable datatable11 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_RESL_STATUS", "id", "Id<>'00000000-0000-0000-0000-000000000000'");
                    return;
                }
            }
            else if (base.DataSet.Tables.IndexOf("HR_ORGANIZATION") < 0)
            {
                DataTable datatable12 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_ORGANIZATION", "id", "lvl not in(0) ");
            }
        }

        /// <summary>
        /// Reloads HR_ORGANIZATION with the same level filter, without the presence check that
        /// LoadOtherDm makes first.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable datatable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_ORGANIZATION", "id", "lvl not in(0) ");
        }

        /// <summary>
        /// Overridden with an empty body, so this class applies no role rules of its own.
        /// </summary>
        public override void SetRole()
        {
        }

        /// <summary>
        /// The base class creates the row. asset_code is then seeded with the literal AUTO and
        /// work_status with 0, and EndEdit commits both. ImportData builds its new rows through
        /// this method, so any Int32 column it skips keeps these defaults.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            newRow["asset_code"] = "AUTO";
            newRow["work_status"] = 0;
            newRow.EndEdit();
            return newRow;
        }

        /// <summary>
        /// Runs the base checks first, then the asset-specific ones. It throws a GARRERIAException
        /// for the first failing row, naming the table, the column and the row's index, so later
        /// rows are not examined.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // rowIndex counts every row, deleted ones included, so the index reported in an error
            // matches the row's position in DataTable.Rows.
            int rowIndex = 0;
            // The sequence table is fetched only when there are rows to check. It is fetched again
            // whenever the table has left the DataSet or the cached view is null.
            if (base.DataTable.Rows.Count > 0)
            {
                if (base.DataSet.Tables.IndexOf("ASSET_CODESEQUENCE") < 0 || this.codeSequenceView == null)
                {
                    string sequenceSql = "SELECT * FROM ASSET_CODESEQUENCE where is_current = 1";
                    base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sequenceSql), base.DataSet, "ASSET_CODESEQUENCE");
                    this.codeSequenceView = base.DataSet.Tables["ASSET_CODESEQUENCE"].DefaultView;
                    this.codeSequenceView.Sort = "Id";
                }
            }
            foreach (DataRow row in base.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Only newly added rows with a non-blank asset_code are compared against the
                    // current sequence Ids. For example, a new row with asset_code A01 is rejected
                    // if a current sequence row has Id A01. An empty sequence view skips this
                    // check.
                    if (row.RowState == DataRowState.Added && this.codeSequenceView != null && this.codeSequenceView.Count > 0 && row["asset_code"].ToString().Trim() != string.Empty && this.codeSequenceView.Find(row["asset_code"].ToString()) >= 0)
                    {
                        throw new GARRERIAException(null, "Đã tồn tại mã ngày này trên hệ thống", base.TableName, "asset_code", rowIndex);
                    }
                    // Applies to every non-deleted row, edited or new. A name made only of spaces
                    // trims to empty and fails.
                    if (row["asset_name"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "Vui lòng nhập tên", base.TableName, "asset_name", rowIndex);
                    }
                }
                rowIndex += 1;
            }
        }

        /// <summary>
        /// Scans ASSET_STATUS_V3 row by row and compares asset_code to the argument without regard
        /// to case, because both sides are uppercased. It returns false when the table is absent or
        /// has no rows.
        /// </summary>
        private bool ExistsInStatusTable(string code)
        {
            if (base.DataSet.Tables.IndexOf("ASSET_STATUS_V3") >= 0 && base.DataSet.Tables["ASSET_STATUS_V3"].Rows.Count > 0)
            {
                foreach (DataRow statusRow in base.DataSet.Tables["ASSET_STATUS_V3"].Rows)
                {
                    if (statusRow["asset_code"].ToString().ToUpper() == code.ToUpper())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the scalar function fdGetMaxNumKSERI and returns its result as text. It returns an
        /// empty string when the result is null or DBNull.
        /// </summary>
        public string GetMaxNumKSERI()
        {
            string sqlcommand = "select fdGetMaxNumKSERI()";
            DbCommand dbcommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
            object maxNumKseri = null;
            maxNumKseri = base.GARRERIAMain.DbMain.ExecuteScalar(dbcommand);
            if (maxNumKseri != null && maxNumKseri != DBNull.Value)
            {
                return maxNumKseri.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Takes one of two paths. When excelData has an asset_code column, rows are matched by
        /// code, then either update existing rows (is_modify) or become new rows. Otherwise, every
        /// spreadsheet row is folded into a single new row. Rows that were imported are removed
        /// from excelData at the end.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            List<DataRow> handledExcelRows = new List<DataRow>();
            if (excelData.Columns.IndexOf("asset_code") >= 0 && excelData.PrimaryKey != null)
            {
                string quotedCodes = string.Empty;
                // Builds a comma-led list of quoted codes, uppercased, trimmed and with single
                // quotes doubled, taken only from rows that pass IsValidExcelData. For example,
                // codes a1 and O'K give ",'A1','O''K'".
                foreach (DataRow excelRow in excelData.Rows)
                {
                    if (excelRow["asset_code"] != null && excelRow["asset_code"] != DBNull.Value && base.IsValidExcelData(excelRow, dm_template_detail))
                    {
                        quotedCodes = quotedCodes + ",'" + excelRow["asset_code"].ToString().ToUpper().Trim().Replace("'", "''") + "'";
                    }
                }
                if (quotedCodes.Length > 0)
                {
                    // Substring(1) drops the leading comma, so the IN list starts with the first
                    // quoted code. Soft-deleted rows are ignored.
                    string existingCodesSql = "Select * from HR_ASSETS_V3 where  asset_code in (" + quotedCodes.Substring(1, quotedCodes.Length - 1) + ") and (deleted = 0 or deleted is null)";
                    DbCommand existingCodesCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(existingCodesSql);
                    // The temp table is cleared before the load, so it holds only the stored rows
                    // that match this batch's codes. It is keyed on asset_code for the lookups
                    // further down.
                    if (base.DataSet.Tables.IndexOf("TBL_DATA_TEMP") >= 0)
                    {
                        base.DataSet.Tables["TBL_DATA_TEMP"].Clear();
                    }
                    base.GARRERIAMain.DbMain.LoadDataSet(existingCodesCommand, base.DataSet, "TBL_DATA_TEMP");
                    DataTable datatable = base.DataSet.Tables["TBL_DATA_TEMP"];
                    DataColumn[] tempKeyColumns = new DataColumn[1];
                    tempKeyColumns[0] = base.DataSet.Tables["TBL_DATA_TEMP"].Columns["asset_code"];
                    datatable.PrimaryKey = tempKeyColumns;
                    // Removes every already-stored code from the list. For example, ",'A1','B2'"
                    // with A1 stored becomes ",'B2'" and then "'B2'" after the comma is trimmed.
                    // If every code is stored, the list is empty and "''" keeps the NOT IN clause
                    // valid SQL.
                    foreach (DataRow existingRow in base.DataSet.Tables["TBL_DATA_TEMP"].Rows)
                    {
                        quotedCodes = quotedCodes.Replace(",'" + existingRow["asset_code"].ToString().ToUpper().Trim().Replace("'", "''") + "'", "");
                    }
                    if (quotedCodes.Length > 0)
                    {
                        quotedCodes = quotedCodes.Substring(1, quotedCodes.Length - 1);
                    }
                    string reloadSql = "Select * from HR_ASSETS_V3 where  (deleted = 0 or deleted is null)  and job_name not in (" + (quotedCodes.Length > 0 ? quotedCodes : "''") + ")";
                    DbCommand reloadCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(reloadSql);
                    // Pending edits are saved through UpdateData before the table is cleared.
                    // Clearing first would discard them.
                    if (base.DataTable != null)
                    {
                        this.UpdateData();
                        base.DataTable.Clear();
                    }
                    // The modify path reloads the main table itself. The insert path loads the
                    // same rows into TBL_DATA_TEMP_01, keyed on asset_code, and leaves the main
                    // table empty.
                    if (is_modify)
                    {
                        base.GARRERIAMain.DbMain.LoadDataSet(reloadCommand, base.DataSet, base.TableName);
                        base.DataTable = base.DataSet.Tables[base.TableName];
                    }
                    else
                    {
                        if (base.DataSet.Tables.IndexOf("TBL_DATA_TEMP_01") >= 0)
                        {
                            base.DataSet.Tables["TBL_DATA_TEMP_01"].Clear();
                        }
                        base.GARRERIAMain.DbMain.LoadDataSet(reloadCommand, base.DataSet, "TBL_DATA_TEMP_01");
                        DataTable datatable2 = base.DataSet.Tables["TBL_DATA_TEMP_01"];
                        DataColumn[] temp01KeyColumns = new DataColumn[1];
                        temp01KeyColumns[0] = base.DataSet.Tables["TBL_DATA_TEMP_01"].Columns["asset_code"];
                        datatable2.PrimaryKey = temp01KeyColumns;
                    }
                    // The table's own key is saved, swapped for an asset_code key so that
                    // Rows.Find works by code, and restored after the loop.
                    DataColumn[] primaryKey = base.DataTable.PrimaryKey;
                    DataTable workingTable = base.DataTable;
                    DataColumn[] codeKeyColumns = new DataColumn[1];
                    codeKeyColumns[0] = base.DataTable.Columns["asset_code"];
                    workingTable.PrimaryKey = codeKeyColumns;
                    DataRow matchedRow = null;
                    // Starts at 1 and advances only when a row receives a fallback row_counter, so
                    // the numbers run 1, 2, 3 across the whole batch in spreadsheet order.
                    int rowCounter = 1;
                    foreach (DataRow excelRow in excelData.Rows)
                    {
                        if (excelRow["asset_code"] != null && excelRow["asset_code"] != DBNull.Value && base.IsValidExcelData(excelRow, dm_template_detail))
                        {
                            if (is_modify)
                            {
                                // The lookup uses the spreadsheet value exactly as typed, without
                                // uppercasing. A row with no match is not marked as handled and
                                // stays in excelData.
                                matchedRow = base.DataTable.Rows.Find(excelRow["asset_code"]);
                                if (matchedRow != null)
                                {
                                    foreach (DataColumn datacolumn in excelData.Columns)
                                    {
                                        // Copies each non-null spreadsheet column that also exists
                                        // in the table. String columns are trimmed, and other
                                        // types are assigned unchanged.
                                        if (base.DataTable.Columns.IndexOf(datacolumn.ColumnName) >= 0 && excelRow[datacolumn.ColumnName] != null && excelRow[datacolumn.ColumnName] != DBNull.Value)
                                        {
                                            if (base.DataTable.Columns[datacolumn.ColumnName].DataType == Type.GetType("System.String"))
                                            {
                                                matchedRow[datacolumn.ColumnName] = excelRow[datacolumn.ColumnName].ToString().Trim();
                                            }
                                            else
                                            {
                                                matchedRow[datacolumn.ColumnName] = excelRow[datacolumn.ColumnName];
                                            }
                                        }
                                    }
                                    // A stored row with a NULL or 0 row_counter gets the next
                                    // batch number. A value outside the Int16 range makes
                                    // Convert.ToInt16 throw.
                                    if (matchedRow["row_counter"] == DBNull.Value || Convert.ToInt16(matchedRow["row_counter"]) == 0)
                                    {
                                        matchedRow["row_counter"] = rowCounter;
                                        rowCounter += 1;
                                    }
                                    matchedRow.EndEdit();
                                    handledExcelRows.Add(excelRow);
                                }
                            }
                            else
                            {
                                // The uppercased, trimmed code is looked up in the main table,
                                // then in TBL_DATA_TEMP_01, then in TBL_DATA_TEMP. A new row is
                                // added only when all three lookups miss. A code that is found
                                // anywhere is left untouched and its spreadsheet row stays in
                                // excelData.
                                matchedRow = base.DataTable.Rows.Find(excelRow["asset_code"].ToString().ToUpper().Trim());
                                if (matchedRow == null)
                                {
                                    matchedRow = base.DataSet.Tables["TBL_DATA_TEMP_01"].Rows.Find(excelRow["asset_code"].ToString().ToUpper().Trim());
                                    if (matchedRow == null)
                                    {
                                        matchedRow = base.DataSet.Tables["TBL_DATA_TEMP"].Rows.Find(excelRow["asset_code"].ToString().ToUpper().Trim());
                                        if (matchedRow == null)
                                        {
                                            DataRow newAssetRow = this.AddNew();
                                            foreach (DataColumn datacolumn2 in excelData.Columns)
                                            {
                                                if (base.DataTable.Columns.IndexOf(datacolumn2.ColumnName) >= 0 && excelRow[datacolumn2.ColumnName] != null && excelRow[datacolumn2.ColumnName] != DBNull.Value)
                                                {
                                                    // String targets are trimmed. A nullable Int32
                                                    // target is filled only when the spreadsheet column
                                                    // has that same type, otherwise the AddNew default
                                                    // stays. Every other type is assigned as-is.
                                                    if (base.DataTable.Columns[datacolumn2.ColumnName].DataType == Type.GetType("System.String"))
                                                    {
                                                        newAssetRow[datacolumn2.ColumnName] = excelRow[datacolumn2.ColumnName].ToString().Trim();
                                                    }
                                                    else if (base.DataTable.Columns[datacolumn2.ColumnName].DataType == Type.GetType("System.Nullable`1[System.Int32]"))
                                                    {
                                                        if (excelData.Columns[datacolumn2.ColumnName].DataType == Type.GetType("System.Nullable`1[System.Int32]"))
                                                        {
                                                            newAssetRow[datacolumn2.ColumnName] = excelRow[datacolumn2.ColumnName];
                                                        }
                                                    }
                                                    else
                                                    {
                                                        newAssetRow[datacolumn2.ColumnName] = excelRow[datacolumn2.ColumnName];
                                                    }
                                                }
                                            }
                                            // The fallback number is used when the spreadsheet's
                                            // own row_counter is missing or 0. It is read through
                                            // Int16 here as well.
                                            if (excelRow["row_counter"] == null || excelRow["row_counter"] == DBNull.Value || Convert.ToInt16(excelRow["row_counter"]) == 0)
                                            {
                                                newAssetRow["row_counter"] = rowCounter;
                                                rowCounter += 1;
                                            }
                                            // Uppercasing the code only for string ids keeps the
                                            // new row consistent with the uppercased lookups
                                            // above.
                                            if (base.IdFieldType == DbType.String)
                                            {
                                                newAssetRow["asset_code"] = newAssetRow["asset_code"].ToString().ToUpper().Trim();
                                            }
                                            newAssetRow.EndEdit();
                                            handledExcelRows.Add(excelRow);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    base.DataTable.PrimaryKey = primaryKey;
                }
            }
            else
            {
                // Without an asset_code column, one new row is created and each spreadsheet row
                // overwrites it in turn, so the last non-null value per column wins. For example,
                // asset_name X followed by asset_name Y leaves Y. Every spreadsheet row counts as
                // handled.
                DataRow mergedRow = this.AddNew();
                foreach (DataRow excelRow in excelData.Rows)
                {
                    foreach (DataColumn datacolumn3 in excelData.Columns)
                    {
                        if (base.DataTable.Columns.IndexOf(datacolumn3.ColumnName) >= 0 && excelRow[datacolumn3.ColumnName] != null && excelRow[datacolumn3.ColumnName] != DBNull.Value)
                        {
                            if (base.DataTable.Columns[datacolumn3.ColumnName].DataType == Type.GetType("System.String"))
                            {
                                mergedRow[datacolumn3.ColumnName] = excelRow[datacolumn3.ColumnName].ToString().Trim();
                            }
                            else if (base.DataTable.Columns[datacolumn3.ColumnName].DataType == Type.GetType("System.Nullable`1[System.Int32]"))
                            {
                                if (excelData.Columns[datacolumn3.ColumnName].DataType == Type.GetType("System.Nullable`1[System.Int32]"))
                                {
                                    mergedRow[datacolumn3.ColumnName] = excelRow[datacolumn3.ColumnName];
                                }
                            }
                            else
                            {
                                mergedRow[datacolumn3.ColumnName] = excelRow[datacolumn3.ColumnName];
                            }
                        }
                    }
                    mergedRow.EndEdit();
                    handledExcelRows.Add(excelRow);
                }
            }
            // Deleting the handled rows and then calling AcceptChanges removes them from
            // excelData. Afterwards it holds only the rows that were not imported.
            foreach (DataRow handledRow in handledExcelRows)
            {
                handledRow.Delete();
            }
            excelData.AcceptChanges();
        }

        /// <summary>
        /// For added or modified rows only, sets job_name to the result of
        /// Functions.ConvertStringVNtoEN on asset_name, writing it only when it differs. A blank
        /// asset_name leaves job_name unchanged. It then stamps UPDATED_BY with the current user
        /// and UPDATED_DATE with the local time, and leaves the actual save to the base UpdateData.
        /// </summary>
        public override void UpdateData()
        {
            string jobName = string.Empty;
            foreach (DataRow row in base.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    if (row["asset_name"].ToString().Trim().Length > 0)
                    {
                        jobName = Functions.ConvertStringVNtoEN(row["asset_name"].ToString());
                        if (row["job_name"].ToString() != jobName)
                        {
                            row["job_name"] = jobName;
                        }
                    }
                    row["UPDATED_BY"] = base.GARRERIAMain.UserInfo.UserID;
                    row["UPDATED_DATE"] = DateTime.Now;
                    row.EndEdit();
                }
            }
            base.UpdateData();
        }
    }
}
