/*
 * Loads accident reports for an HR module and joins each one to its user, employee name,
 * organization, assigned location, accident type, status and first attachment. Callers set the
 * public filter fields and then call LoadData. LoadData builds the base select, appends the date
 * and employee condition, binds parameters, fills the shared DataSet and adds lookup tables
 * through LoadOtherDm. Other methods work from the same context: they compute the next numeric
 * key, count attachments for a report, run a summary stored procedure into the same DataSet and
 * list organizations as key/value objects.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

#endregion

namespace GARRERIA.HRMBusiness.JobOfferManagement.ACCIDENT
{
    public partial class Hr_Accident_Report : GARRERIA.Base.Classes.ObjectBase
    {
        #region Public Variables
        /// <summary>
        /// When false, LoadData binds employeeId and GenearateConditionSQL limits rows to that
        /// employee; when true, every employee's reports in the date range are returned.
        /// </summary>
        public bool isManager = false;
        public string employeeId = string.Empty;
        /// <summary>
        /// DateTime.MinValue means unset, and both startDate and endDate must be set before
        /// LoadData returns any rows (see GenearateConditionSQL).
        /// </summary>
        public DateTime startDate = DateTime.MinValue;
        public DateTime endDate = DateTime.MinValue;
        /// <summary>
        /// Read only by GetSummaryStatistics, which passes it to the stored procedure as the
        /// organization key.
        /// </summary>
        public string organizationId = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Field initializers run before the base constructor, so a non-empty construction calls
        /// LoadData with both dates still at MinValue; the condition then becomes "1 &gt; 2" and
        /// the table is filled with columns but no rows. LoadFields runs after the load in both
        /// branches.
        /// </summary>
        public Hr_Accident_Report(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, TableNames.HR_ACCIDENT_REPORT)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Takes the same steps as the two-argument constructor; the NoDanhmuc argument is not read
        /// here.
        /// </summary>
        public Hr_Accident_Report(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, TableNames.HR_ACCIDENT_REPORT)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Rebuilds the field list from scratch on each call, so repeated calls do not add
        /// duplicates. DbType.Int32 has the value 11, so the last argument of every GetFieldInfo
        /// call evaluates to true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.FR_KEY, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.FK_DATE, DbType.DateTime,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.EMPLOYEE_ID, DbType.String,
                                                                           (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.FULL_NAME, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.ORG_NAME, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.LOC_NAME, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.TI_LI_ID, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.ACCIDENT_TIME, DbType.DateTime,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.TYPE_ID, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.COMPARED, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.SYMPTOM, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.REASON, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.CAUSE, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.SOLUTION, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.ACTIONS, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.RESTING_TIME, DbType.DateTime,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATT_TEXT", DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATT_IMAGE", DbType.String,
                                                                           (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_ACC_ID", DbType.String,
                                                                           (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FOLLOW_ID", DbType.String,
                                                                           (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.ISACTIVE, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.USERID, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.CREATOR, DbType.DateTime,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.UPDATED, DbType.DateTime,
                                                                            (0 != (int)DbType.Int32)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.SIGN, DbType.String,
                                                                            (0 != (int)DbType.Int32)));
            // STT is one of the names here, and in this file it comes only from the attachment
            // join in GetSelectSql.
            ExcludedFieldList = "STT,STAFF_NAME,EMPLOYEE_ID,FULL_NAME";
        }
        /// <summary>
        /// The query ends with "WHERE a.isactive = 1", so each condition appended later must start
        /// with AND, as in GenearateConditionSQL and LoadEmptyData. Accident types are joined only
        /// from active rows, so a report whose type is inactive gets a null ACC_TYPE_NAME.
        /// </summary>
        private string GetSelectSql()
        {
            // The LEFT JOIN on SYS_ATTACHMENT keeps reports that have no attachment row, with null
            // ATT_ID and STT. A report with several attachments comes back once, with the ATT_ID
            // and STT of its attachment with the lowest ATT_ID. The location join picks the
            // assignment whose start_date..end_date range covers FK_DATE, and an open end_date
            // counts as the current time.
            string vSql =
                @"select a.*,b.EMPLOYEE_ID,c.FULL_NAME,d.ORG_NAME, b.LOC_NAME, g.ti_li_name, g.fr_key FINGERPRINT_ID,
                        h.ACC_TYPE_NAME, j.STATUS_ACC_NAME, i.ATT_ID, i.STT FROM hr_accident_report a 
                        LEFT JOIN Sys_Users b ON a.USERID = b.USERID
	                    LEFT JOIN Sys_fingerprint_code c ON b.fr_key = c.fr_key
	                    LEFT JOIN hr_Organizations d on b.org_fr_key = d.fr_key
                        left join vw_hr_fullname_assigned_location e on a.fk_date between e.start_date and ifnull(e.end_date,sysdate())
                            and b.EMPLOYEE_ID = e.EMPLOYEE_ID
                        LEFT JOIN hr_tilocations g ON e.ti_li_id = g.ti_li_id
                        LEFT JOIN (select * from DM_ACCIDENT_TYPE WHERE isactive = 1) h ON a.TYPE_ID = h.ACC_TYPE_ID
                        LEFT JOIN hr_status_accident j ON a.STATUS_ACC_ID = j.STATUS_ACC_ID
                        LEFT JOIN SYS_ATTACHMENT i ON a.FR_KEY COLLATE utf8_unicode_ci = i.PRE_TABLE_KEY
                            AND i.ATT_ID = (select MIN(x.ATT_ID) from SYS_ATTACHMENT x where x.PRE_TABLE_KEY = i.PRE_TABLE_KEY)
                        WHERE a.isactive = 1";
            return vSql;
        }
        /// <summary>
        /// Returns a fragment that LoadData appends to the base select; its parameter names must
        /// match the ones LoadData binds. For example, with startDate set and endDate still
        /// MinValue, the result is " AND 1 &gt; 2 ", which matches nothing. With both dates set and
        /// isManager false, the result is the date range plus the employee filter.
        /// </summary>
        public string GenearateConditionSQL()
        {
            string vCondition = "";
            if (startDate != DateTime.MinValue && endDate != DateTime.MinValue)
            {
                vCondition = vCondition + " AND a.FK_DATE between @START_DATE and @END_DATE ";
                if (!isManager)
                    vCondition = vCondition + " AND b.EMPLOYEE_ID = @EMPLOYEE_ID ";
            }
            else
                vCondition = vCondition + " AND 1 > 2 ";

            return vCondition;
        }
        public override void LoadEmptyData()
        {
            string vSql = GetSelectSql();
            // GetPr_key only produces keys of 1 or more, so this filter matches no generated key
            // and returns the select's columns with no rows.
            vSql = string.Concat(vSql, " AND a.FR_KEY = '-1' ");
            DbCommand vDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(vSql);
            // The current table is emptied before the fill so that it holds only the result of
            // this query.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(vDbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are added after the main table, and each one only if the DataSet does
            // not already contain it.
            LoadOtherDm();
        }
        // lay pr_key
        public string GetPr_key()
        {
            // Builds the next key by casting every FR_KEY in the table to an unsigned number and
            // adding one to the largest. For example, keys "7" and "12" give "13". An empty table
            // makes MAX return null, so the result is "1". Inactive rows are included in the
            // maximum, so their keys are not handed out again.
            int current = 0;
            int countPrKey = current;
            string vSql = StringUtils.Format(@"SELECT MAX(CAST({0}  AS UNSIGNED)) FROM {1} ", Fields.FR_KEY, TableName);
            DbCommand vDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(vSql);
            Object obj = GARRERIAMain.DbMain.ExecuteScalar(vDbCommand);
            if (obj != DBNull.Value && obj != null)
                countPrKey = Convert.ToInt32(obj) + 1;
            else
                countPrKey = current + 1;
            return StringUtils.Format("{0}", countPrKey.ToString());
        }
        // dem file dinh kem
        public int CountFileAttach(string fr_key)
        {
            // Counts every attachment row linked to the report key, not just the single one that
            // GetSelectSql joins. A null or DBNull scalar is returned as 0.
            string vSql = @"SELECT COUNT(*) FROM SYS_ATTACHMENT WHERE PRE_TABLE_KEY = @PRE_TABLE_KEY ";
            DbCommand vDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(vSql);
            GARRERIAMain.DbMain.AddInParameter(vDbCommand, "PRE_TABLE_KEY", DbType.String, fr_key);
            Object obj = GARRERIAMain.DbMain.ExecuteScalar(vDbCommand);
            if (obj != DBNull.Value && obj != null)
                return Convert.ToInt32(obj);
            return 0;
        }
        public override void LoadData()
        {
            // Rows are sorted newest FK_DATE first, then by EMPLOYEE_ID within the same date.
            string vSql = GetSelectSql();
            vSql = string.Concat(vSql, GenearateConditionSQL());
            vSql = string.Concat(vSql, " order by a.FK_DATE desc,b.EMPLOYEE_ID");
            DbCommand vDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(vSql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }           
            // The employee parameter is bound whenever isManager is false, but the SQL refers to
            // it only when both dates are set.
            if(!isManager)
                GARRERIAMain.DbMain.AddInParameter(vDbCommand, Fields.EMPLOYEE_ID, DbType.String, employeeId);
            // Each date parameter is bound only when that date is set, and the condition
            // references them only when both are set. The two checks therefore agree on which
            // parameters a query with a date range needs.
            if (startDate != DateTime.MinValue)
            {
                GARRERIAMain.DbMain.AddInParameter(vDbCommand, Fields.START_DATE, DbType.DateTime, startDate);                
            }
            if (endDate != DateTime.MinValue)
            {
                GARRERIAMain.DbMain.AddInParameter(vDbCommand, Fields.END_DATE, DbType.DateTime, endDate);
            }           
            GARRERIAMain.DbMain.LoadDataSet(vDbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Each block checks IndexOf before loading, so calling LoadData again does not reload
        /// lookups. The check also prevents DataTableCollection.Add from throwing on a duplicate
        /// table name. The localized tables are loaded through TableManager with a relationship
        /// name and a key; the accident type and status tables are built by their own static
        /// loaders and added directly.
        /// </summary>
        public override void LoadOtherDm()
        {
            // NoDanhmuc is not assigned in this file; when it is true, none of the lookup tables
            // are loaded.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(TableNames.vw_FULLNAME_ASSIGNED_LOCATION) < 0)
                {
                    DataTable vDtTLCodes = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                                                                                     TableNames.vw_FULLNAME_ASSIGNED_LOCATION,
                                                                                     Relationships.
                                                                                         TILOC_FULLNAME_ASSIGNED,
                                                                                     Relationships.EMPLOYEE_ID);
                }
                if (DataSet.Tables.IndexOf(TableNames.HR_EMPLOYEES) < 0)
                {
                    DataTable vDtEmCodes = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                                                                                     TableNames.HR_EMPLOYEES,
                                                                                     Relationships.EMPLOYEES_ACCIDENT,
                                                                                     Relationships.EMPLOYEE_ID);
                }
                if (DataSet.Tables.IndexOf(TableNames.COMMON) < 0)
                {
                    DataTable vDtOrgCodes = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                                                                                     TableNames.COMMON,
                                                                                     Relationships.COMMON_ACCIDENT,
                                                                                     Relationships.col_name);
                }
                if (DataSet.Tables.IndexOf(TableNames.HR_ORGANIZATION) < 0)
                {
                    DataTable vDtCommons = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                                                                                     TableNames.HR_ORGANIZATION,
                                                                                     Relationships.O_ORF_FRKEY,
                                                                                     Relationships.FKEY_ORGANIZATION);
                }
                if (DataSet.Tables.IndexOf(TableNames.DM_ACCIDENT_TYPE) < 0)
                {
                    DataSet.Tables.Add(Dm_Accident_Type.Load(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf(TableNames.HR_STATUS_ACCIDENT) < 0)
                {
                    DataSet.Tables.Add(Hr_Status_Accident.DM_STATUS_ACCIDENT(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf(TableNames.HR_RELATION) < 0)
                {
                    DataTable vDtRelation = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.HR_RELATION, Relationships.RELATE_ID, Fields.RELATE_ID);
                }
                // This is the same attachment table that GetSelectSql joins per report, loaded
                // here as a separate lookup keyed by FKEY_ATTACHMENT.
                if (DataSet.Tables.IndexOf(TableNames.SYS_ATTACHMENT) < 0)
                {
                    DataTable vDtRelation = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.SYS_ATTACHMENT, Relationships.FKEY_ATTACHMENT, Fields.FKEY_ATTACHMENT);
                }
            }
        }
        /// <summary>
        /// Calls HR_SP_ACCIDENT_SUMMARY with the date range and organizationId. The result sets
        /// fill the five listed table names in the order given, so the procedure's result order
        /// must match that list.
        /// </summary>
        public void GetSummaryStatistics()
        {
            string vStoredProcName = "HR_SP_ACCIDENT_SUMMARY";
            DbCommand vDbCommand = GARRERIAMain.DbMain.GetStoredProcCommand(vStoredProcName);
            GARRERIAMain.DbMain.AddInParameter(vDbCommand, Fields.START_DATE, DbType.DateTime, startDate);
            GARRERIAMain.DbMain.AddInParameter(vDbCommand, Fields.END_DATE, DbType.DateTime, endDate);
            GARRERIAMain.DbMain.AddInParameter(vDbCommand, Fields.ORG_KEY, DbType.String, organizationId);
            GARRERIAMain.DbMain.LoadDataSet(vDbCommand, DataSet, TableNames.HR_DM_POSITIONS,
                TableNames.HR_YEARLY_PLAN, TableNames.HR_YEARLY_PLAN_USED,
                TableNames.vw_HR_FULLNAME_ASSIGNED_LOCATION, TableNames.HR_ORGANIZATION);
			// TableName is not among the tables just filled, so this points DataTable at the
			// accident table from an earlier load, or at null if the DataSet has none.
			DataTable=DataSet.Tables[TableName];
        }
        /// <summary>
        /// Lay danh sach bo phan cua cong ty
        /// </summary>
        public List<object> GetOrganizations()
        {
            // Returns one anonymous object per organization, ordered by ORG_ID, with key, value,
            // label and data taken from FR_KEY, ORG_ID, ORG_NAME and COMMENTS.
            List<object> list = new List<object>();
            string vSql = @"SELECT a.FR_KEY, a.ORG_ID, a.ORG_NAME, a.COMMENTS FROM hr_organizations a ORDER BY a.ORG_ID";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(vSql);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Org");
            foreach (DataRow row in dt.Rows)
            {
                // DBNull.ToString() returns an empty string, so a null COMMENTS value becomes ""
                // in data rather than null.
                list.Add(new
                {
                    key = row[Fields.O_FRKEY].ToString(),
                    value = row[Fields.ORG_ID].ToString(),
                    label = row[Fields.ORG_NAME].ToString(),
                    data = row["COMMENTS"].ToString()
                });
            }
            return list;
        }
        #endregion
    }
}
