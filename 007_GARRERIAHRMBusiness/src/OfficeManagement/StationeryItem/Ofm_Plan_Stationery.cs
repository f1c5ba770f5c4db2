/*
 * Loads, creates and keys stationery plan records held in a DataTable inside the shared DataSet,
 * and loads the lookup tables their screens need. Callers set Start, End, Organization_Id and
 * PR_KEY before calling LoadData, which turns them into filter clauses and command parameters.
 * AddNew builds a draft row with an empty key, and GetPr_key later fills that key from the
 * employee, the creation date and the next free sequence number. The one-argument constructor
 * registers fields before loading. The others load first, and load nothing when isEmpty is true.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
    public class Ofm_Plan_Stationery : GARRERIA.Base.Classes.ObjectBase
    {
        public string Organization_Id = string.Empty;

        /// <summary>
        /// Start and End only filter LoadData when both are on or after 1 January 1753. An unset
        /// DateTime (year 1) therefore turns the date filter off.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        /// <summary>
        /// When non-empty, this key adds an equality condition in GetPrOrganizationFilter. LoadData
        /// always binds it as a parameter.
        /// </summary>
        public string PR_KEY = string.Empty;

        public Ofm_Plan_Stationery(GARRERIAMain ftsmain) : base(ftsmain, DCONST.OFM_PLAN_OF_STATIONERY)
        {
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// When isEmpty is true, no rows are loaded and only the field list is built. nodanhmuc
        /// goes to the base class, and LoadOtherDm checks NoDanhmuc before loading lookups.
        /// </summary>
        public Ofm_Plan_Stationery(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty):base(ftsmain, DCONST.OFM_PLAN_OF_STATIONERY, nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            this.LoadFields();
        }

        public Ofm_Plan_Stationery(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, DCONST.OFM_PLAN_OF_STATIONERY)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            this.LoadFields();
        }

        #region override
        /// <summary>
        /// Rebuilds the field metadata list from scratch, so calling it again replaces rather than
        /// appends. Every field is requested through the field manager with its column type and the
        /// same true flag.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.PR_KEY, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.CREATE_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.CREATE_TIME, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.CREATE_BY, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.MODIFY_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.MODIFY_TIME, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.MODIFY_BY, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.STATUS_ID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.STATUS_NOTE, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.ORGANIZATION_ID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.EMPLOYEE_ID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.TITLE, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.NOTE, DbType.String, true));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.ACTIVE_EFFECT_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.ACTIVE_EFFECT_TIME, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.ACTIVE_EFFECT_BY, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DCONST.IS_ACTIVE_EFFECT, DbType.Boolean, true));

            this.ExcludedFieldList = DCONST.OFM_PLAN_OF_STATIONERY_PRKEY;
        }

        #region filter
        /// <summary>
        /// Returns the organization column name with a trailing comma. Callers use it as the
        /// leading filter text given to the query builder.
        /// </summary>
        private string GetOrganizationFilter()
        {
            return DCONST.ORGANIZATION_ID + ",";
        }
        /// <summary>
        /// join with drop down list datasource
        /// </summary>
        private string GetPrOrganizationFilter(string filter = "")
        {
            // An empty or null filter falls back to the organization filter, so the default call
            // and an explicit empty string give the same SQL.
            if (string.IsNullOrEmpty(filter))
            {
                filter = GetOrganizationFilter();
            }
            string prKeyFilter = string.Empty;
            // The PR_KEY condition is added only when a key is set, so an empty PR_KEY leaves
            // every matching organization in the result.
            if (!string.IsNullOrEmpty(PR_KEY))
            {
                prKeyFilter += DCONST.AND + DCONST.PR_KEY + DCONST.EQUAL_STR + DCONST.PARAMETER_COMMAND + DCONST.PR_KEY;
            }
            string[] parts = new string[5];
            parts[DCONST.I0] = "FROM PR_HR_ORGANIZATION M WHERE ";
            parts[DCONST.I1] = filter;
            // Keeps only active office organizations whose IDs appear under the root organization
            // passed as @ROOT_ORGANIZATION_ID. That parameter must be bound wherever this SQL
            // runs.
            parts[DCONST.I2] = "ACTIVE=1 AND IS_OFFICE = '1' AND ORGANIZATION_ID IN" + "(SELECT ORGANIZATION_ID FROM PR_PR_ORGANIZATION WHERE ACTIVE=1 AND ROOT_ORGANIZATION_ID = @ROOT_ORGANIZATION_ID)";
            parts[DCONST.I3] = prKeyFilter;
            parts[DCONST.I4] = " ORDER BY PARENT";
            string sqlSub = string.Concat(parts);

            return sqlSub;
        }

        // get pr_key from table
        public void GetPr_key(DataRow row)
        {
            int stt = DCONST.I1;
            string empid = string.Empty;
            DateTime now_time = DateTime.Today;
            // A missing or unreadable EMPLOYEE_ID leaves the employee part of the key empty
            // instead of failing.
            try
            {
                empid = row[DCONST.EMPLOYEE_ID].ToString();
            }
            catch (Exception) { }
            try
            {
                // If CREATE_DATE cannot be converted, today's date is used. The key then takes
                // today's date instead of the row's own date.
                now_time = Convert.ToDateTime(row[DCONST.CREATE_DATE]);
            }
            catch (Exception) { }
            // The key prefix is employee ID, then formatted creation date, then a fixed suffix.
            // The sequence number is appended after it below.
            string query_key = empid + now_time.ToString(DCONST.FORMAT_DATE) + DCONST.OFM_PLAN_OF_STATIONERY_GET_PRKEY_DATE;
            string str = DCONST.OFM_PLAN_OF_STATIONERY_GET_PRKEY_SELECT;
            DbCommand cmdAL = this.GARRERIAMain.DbMain.GetSqlStringCommand(str);
            // The query gets the prefix with an extra constant appended. It returns the current
            // highest key for that prefix, or null when none exists.
            this.GARRERIAMain.DbMain.AddInParameter(cmdAL, DCONST.PR_KEY, DbType.String, query_key + DCONST.UNKNOWN);
            object pr_key = this.GARRERIAMain.DbMain.ExecuteScalar(cmdAL);
            if (pr_key != null)
            {
                try
                {
                    string maxkey = pr_key.ToString();
                    // Splits the found key and takes the second segment as the last sequence
                    // number. For example, if that segment is "4", stt becomes 5 and the row key
                    // ends in "5".
                    stt = Convert.ToInt32(maxkey.Split(DCONST.PREFIX_PRKEY).ToList()[DCONST.I1]) + DCONST.I1;
                }
                catch (Exception)
                {
                    // A returned key that cannot be split or parsed gives sequence 0, not an
                    // exception.
                    stt = DCONST.I0;
                }
            }
            else
            {
                stt = DCONST.I1;
            }
            // Writes the key straight into the row passed in. Call this on a row from AddNew
            // before it is saved.
            row[DCONST.PR_KEY] = query_key + stt.ToString();
        }
        #endregion

        public override void LoadData()
        {
            // Starts from the builder's base query for the plan table. Each step below wraps or
            // extends the filter text.
            string filter = FTSDBProvider.BUILDER_ENGINE.OfficeToString(DCONST.OFM_PLAN_OF_STATIONERY, this.GetOrganizationFilter());
            if (Start >= new DateTime(DCONST.I1753, DCONST.I1, DCONST.I1))
            {
                if (End >= new DateTime(DCONST.I1753, DCONST.I1, DCONST.I1))
                {
                    string[] parts1 = new string[5];
                    parts1[DCONST.I0] = filter;
                    parts1[DCONST.I1] = FTSDBProvider.BUILDER_ENGINE.CHARWITHSPACE;
                    parts1[DCONST.I2] = DCONST.AND;
                    // Limits ACTIVE_EFFECT_DATE to the range between the bound start and end
                    // parameters, with the end bound inclusive.
                    parts1[DCONST.I3] = this.GARRERIAMain.GetFieldName(DCONST.ACTIVE_EFFECT_DATE + DCONST.TAB) + DCONST.BETWEEN_PRA + DCONST.PARAMETER_COMMAND + DCONST.START_DATE_FILTER + DCONST.AND + FTSDBProvider.BUILDER_ENGINE.FuncHigherLower(this.GARRERIAMain.GetFieldName(DCONST.ACTIVE_EFFECT_DATE + DCONST.TAB)) + DCONST.LESS_EQUAL + DCONST.PARAMETER_COMMAND + DCONST.END_DATE_FILTER;
                    parts1[DCONST.I4] = FTSDBProvider.BUILDER_ENGINE.BracketsAND;
                    filter = string.Concat(parts1);
                }
            }
            if (!String.IsNullOrEmpty(Organization_Id))
            {
                // The organization condition uses LIKE, so the value is matched as a pattern
                // rather than by equality.
                filter = FTSDBProvider.BUILDER_ENGINE.FuncTableWhereOps(filter, DCONST.ORGANIZATION_ID, Organization_Id, DCONST.LIKE);
            }
            filter = FTSDBProvider.BUILDER_ENGINE.FuncOrderby(filter, DCONST.CREATE_DATE + DCONST.SPACE + DCONST.DESC);
            DbCommand cmdAL = this.GARRERIAMain.DbMain.GetSqlStringCommand(filter);
            this.GARRERIAMain.DbMain.AddInParameter(cmdAL, DCONST.START_DATE_FILTER, DbType.DateTime, Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmdAL, DCONST.END_DATE_FILTER, DbType.DateTime, End);
            // All three parameters are bound on every call, even when the built filter does not
            // use the date or key conditions.
            this.GARRERIAMain.DbMain.AddInParameter(cmdAL, DCONST.PR_KEY, DbType.String, PR_KEY);
            if (this.DataTable != null)
            {
                // The table is cleared first because LoadDataSet fills the existing table of the
                // same name. Without clearing, a reload would add to the old rows.
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmdAL, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Marks the loaded rows as unchanged, so only later edits count as pending changes.
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Creates a draft row in the current table with defaults for the current user. PR_KEY
        /// stays empty until GetPr_key runs.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow rowData = this.DataTable.NewRow();
            rowData[DCONST.PR_KEY] = string.Empty;
            rowData[DCONST.EMPLOYEE_ID] = this.GARRERIAMain.UserInfo.EmployeeId;
            rowData[DCONST.ORGANIZATION_ID] = string.Empty;
            rowData[DCONST.CREATE_DATE] = DateTime.Today;
            rowData[DCONST.CREATE_TIME] = DateTime.Now;
            rowData[DCONST.MODIFY_TIME] = DateTime.Now;
            rowData[DCONST.MODIFY_BY] = this.GARRERIAMain.UserInfo.UserID;
            // TRAN_ID, ROW_GUID, IS_APPROVED, DESCRIPTION and COMMENTS are not in FieldCollection.
            // The loaded table must still contain these columns, or assigning them throws.
            rowData[DCONST.TRAN_ID] = DCONST.OFM_PLAN_OF_STATIONERY_TRAN_ID;
            rowData[DCONST.STATUS_ID] = Job_Tran_Status.DRAFT;
            rowData[DCONST.IS_ACTIVE_EFFECT] = false;
            rowData[DCONST.TITLE] = string.Empty;
            rowData[DCONST.NOTE] = string.Empty;
            rowData[DCONST.ROW_GUID] = Guid.NewGuid();
            rowData[DCONST.STATUS_NOTE] = string.Empty;
            rowData[DCONST.IS_APPROVED] = DCONST.I0;
            rowData[DCONST.DESCRIPTION] = string.Empty;
            rowData[DCONST.COMMENTS] = string.Empty;

            // Adding the row puts it in the Added state, and it stays in the table even if the
            // caller later abandons it.
            this.DataTable.Rows.Add(rowData);
            return rowData;
        }

        public override void LoadOtherDm()
        {
            // Each lookup below is loaded only when its table is missing from the DataSet.
            // Repeated calls therefore keep what is already there instead of reloading it.
            if (!NoDanhmuc)
            {
                //ORGANIZATION
                if (this.DataSet.Tables.IndexOf(DCONST.PR_HR_ORGANIZATION) < DCONST.I0)
                {
                    DataTable tbSb = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DCONST.PR_HR_ORGANIZATION, DCONST.ACTIVE, DCONST.TRUE_VALUE);
                }

                if (this.DataSet.Tables.IndexOf(DCONST.OFM_STATIONERY_ITEM) < DCONST.I0)
                {
                    DataTable tbSd = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DCONST.OFM_STATIONERY_ITEM, DCONST.ACTIVE, DCONST.TRUE_VALUE);
                }

                //VIEW_DLG_EMPLOYEE
                if (this.DataSet.Tables.IndexOf(DCONST.VIEW_DLG_EMPLOYEE) < DCONST.I0)
                {
                    // The employee lookup is filtered by the organization subquery, with
                    // EMPLOYEE_ID text swapped for SR_ORGANIZATION_ID and a closing bracket added.
                    DataTable tbSc = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DCONST.VIEW_DLG_EMPLOYEE, DCONST.ORGANIZATION_FILTER, GetOrganizationFilter() + DCONST.AND + GetPrOrganizationFilter().Replace(DCONST.EMPLOYEE_ID, DCONST.SR_ORGANIZATION_ID) + DCONST.CLOSE_BRACKET);
                }

                //PR_ORGANIZATION
                if (this.DataSet.Tables.IndexOf(GARRERIAConstant.DataBaseObject.TablePr_Hr_Organization.TableName + BusinessConst.FORMAT_SOURCE) < DCONST.I0)
                {
                    // Adds a copy, not the shared table itself, because one DataTable cannot
                    // belong to two DataSets.
                    this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                //List_Active_Macro
                if (this.DataSet.Tables.IndexOf(DCONST.PR_HR_ACTIVE_MARCO) < DCONST.I0)
                {
                    string strSelect = DCONST.ACCESS_BUILD_TREE_ACTIVE;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSelect), this.DataSet, DCONST.PR_HR_ACTIVE_MARCO);

                }
                //HRM_JOB_OPENING
                if (this.DataSet.Tables.IndexOf(DCONST.HRM_JOB_OPENING) < DCONST.I0)
                {
                    string strSelect = DCONST.OFM_PLAN_OF_STATIONERY_HRM_JOB_OPENING;
                    DbCommand cmdAL = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                    GARRERIAMain.DbMain.LoadDataSet(cmdAL, this.DataSet, DCONST.HRM_JOB_OPENING);
                }
            }
        }

        public override void LoadEmptyData()
        {
            // Loads with only the base filter and binds no parameters, then loads the lookups.
            // Unlike LoadData, it does not accept changes afterwards.
            string filter = GetOrganizationFilter();
            string filter1 = FTSDBProvider.BUILDER_ENGINE.OfficeToString(DCONST.OFM_PLAN_OF_STATIONERY, filter);
            DbCommand cmdAL = this.GARRERIAMain.DbMain.GetSqlStringCommand(filter1);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmdAL, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public void LoadDataByID(string listprkey)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // Reads from the view form of the plan table instead of the table itself, but still
            // fills the same table name.
            string filter = FTSDBProvider.BUILDER_ENGINE.OfficeToString(DCONST.OFM_PLAN_OF_STATIONERY_V, this.GetOrganizationFilter());
            if (!string.IsNullOrEmpty(listprkey))
            {
                // A non-empty key is matched by equality against the single bound parameter.
                filter = FTSDBProvider.BUILDER_ENGINE.FuncTableWhereOps(filter, DCONST.PR_KEY, DCONST.EQUAL_STR + DCONST.PARAMETER_COMMAND + DCONST.PR_KEY);
            }
            else
            {
                // With no key given, the builder's other overload is used with 0. The key
                // parameter is still bound below.
                filter = FTSDBProvider.BUILDER_ENGINE.FuncTableWhereOps(filter, 0);
            }
            DbCommand cmdAL = this.GARRERIAMain.DbMain.GetSqlStringCommand(filter);
            this.GARRERIAMain.DbMain.AddInParameter(cmdAL, DCONST.PR_KEY, DbType.String, listprkey);
            this.GARRERIAMain.DbMain.LoadDataSet(cmdAL, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        #endregion
    }
}
