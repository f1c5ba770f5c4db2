/*
 * Loads, filters and creates rows of the HR_DMTHUONG_KAIZEN table on top of the ObjectBase
 * data-access base class. Rows go into DataSet under TableName, and DataTable points at that
 * table. Callers set Step_Employee_Id, Initiative_Pr_key, StartDate and EndDate before calling
 * LoadData, which builds the SQL and parameters from them. A constructor that loads data does so
 * before any of these can be set, so that first load runs with no filters. LoadOtherDm adds two
 * lookup tables to the same DataSet, and AddNew needs DataTable to have been loaded first by
 * LoadData or LoadEmptyData.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Kaizen_Reward_Amount : ObjectBase
    {
        public string INITIATIVE_ID;
        /// <summary>
        /// When not empty, LoadData keeps only rows whose INITIATIVE_ID equals this value.
        /// </summary>
        public string Initiative_Pr_key;
        /// <summary>
        /// When not empty, LoadData adds the person-based clauses below and StepDataFilter returns
        /// a non-empty filter.
        /// </summary>
        public string Step_Employee_Id;
        /// <summary>
        /// The date filter applies only when both StartDate and EndDate differ from
        /// DateTime.MinValue; setting just one has no effect.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;

        public Hr_Kaizen_Reward_Amount(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_DMTHUONG_KAIZEN")
        {
            IsCheckId = true;
            // Here the field list is built before data is loaded; the other two constructors load
            // data first and build the field list afterwards.
            LoadFields();
            LoadData();
        }

        public Hr_Kaizen_Reward_Amount(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "HR_DMTHUONG_KAIZEN")
        {
            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Hr_Kaizen_Reward_Amount(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "HR_DMTHUONG_KAIZEN", NoDanhmuc)
        {
            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SD_PK", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "R_CODE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "S_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "R_VALUE", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "S_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERSON_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LASTEST_UPDATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INITIATIVE_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", DbType.String, false));
            this.ExcludedFieldList = "'SD_PK'";
        }

        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // Each lookup table is loaded only if the DataSet does not hold it yet, so
                // repeated calls do not load it a second time.
                if (DataSet.Tables.IndexOf("HR_DMNHANSU_DONGIAKAIZEN") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_DMNHANSU_DONGIAKAIZEN", "SD_PK", "NAME");
                }

                if (DataSet.Tables.IndexOf("HR_DMNHANSU_NHANSU") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_DMNHANSU_NHANSU", "SD_PK", "DISPLAY_NAME");
                }
            }
        }

        private string StepDataFilter(string stepNo = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(stepNo))
                {
                    return "RECORD_OWNER_ID = " + GARRERIAMain.BuildParameterName("@Step_Employee_Id") + " AND EMPLOYEE_TYPE = 'PERSONAL'";
                }
                string[] param = new string[5];
                param[0] = "RECORD_STATUS = '";
                param[1] = stepNo;
                param[2] = "' AND RECORD_OWNER_ID = ";
                param[3] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
                param[4] = " AND EMPLOYEE_TYPE = 'PERSONAL'";
                return string.Concat(param);
            }
            return string.Empty;
        }

        private string StepDataQuery()
        {
            // "WHERE 1 = 1" lets callers append further " AND ..." clauses without checking
            // whether a WHERE already exists.
            return " SELECT * FROM HR_DMTHUONG_KAIZEN meet WHERE 1 = 1 ";
        }

        public override void LoadEmptyData()
        {
            // "WHERE 1=0" matches no rows, so only the table's columns are loaded, giving an empty
            // DataTable that AddNew can fill.
            string sql = "SELECT * FROM HR_DMTHUONG_KAIZEN WHERE 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null) DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // The join fills S_NAME, SECOND_NAME and R_CODE from the matching person. With the
            // LEFT JOIN, a row whose PERSON_ID matches no person is still returned, with those
            // columns null.
            string query = "SELECT D.*, NS.DISPLAY_NAME AS S_NAME, NS.DISPLAY_NAME AS SECOND_NAME, NS.USER_ID AS R_CODE FROM HR_DMTHUONG_KAIZEN D LEFT JOIN HR_DMNHANSU_NHANSU NS ON D.PERSON_ID = NS.SD_PK WHERE 1 = 1";
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                // Four AND groups are added. In the first three, a row also passes through its OR
                // branch when the person's USER_ID equals Step_Employee_Id. The first group
                // matches the current user's EmployeeId. The second excludes people whose
                // department is not among the active departments with the listed codes. The third
                // excludes the listed person codes. The last group keeps only people whose USER_ID
                // equals Step_Employee_Id.
                string[] parts = new string[12];
                parts[0] = query;
                parts[1] = " AND (D.PERSON_ID IN (SELECT SD_PK FROM HR_DMNHANSU_NHANSU WHERE USER_ID = '";
                parts[2] = GARRERIAMain.UserInfo.EmployeeId;
                parts[3] = "') OR NS.USER_ID = ";
                parts[4] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
                parts[5] = ") AND (D.PERSON_ID NOT IN (SELECT SD_PK FROM HR_DMNHANSU_NHANSU WHERE HR_DMNHANSU_NHANSU.DEPARTMENT_ID NOT IN  (SELECT SD_PK FROM HR_DMPHONGBAN WHERE 1=1 AND CODE IN ('BOPNS','QAQT')  AND IS_ACTIVE = 1)) OR NS.USER_ID = ";
                parts[6] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
                parts[7] = ") AND (D.PERSON_ID NOT IN (SELECT SD_PK FROM HR_DMNHANSU_NHANSU WHERE HR_DMNHANSU_NHANSU.CODE IN ('1465','12411','1623','1640','1647','1670','46','521','5762','807028','807023')) OR NS.USER_ID = ";
                parts[8] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
                parts[9] = ") AND D.PERSON_ID IN (SELECT SD_PK FROM HR_DMNHANSU_NHANSU WHERE USER_ID = ";
                parts[10] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
                parts[11] = ") ";
                query = string.Concat(parts);
            }
            if (!string.IsNullOrEmpty(Initiative_Pr_key))
            {
                query += " AND INITIATIVE_ID = @Initiative_Pr_key";
            }
            bool hasDateRange = false;
            if (this.StartDate != DateTime.MinValue)
            {
                if (this.EndDate != DateTime.MinValue)
                {
                    // Both sides are cut to dates, so the range includes the whole of both end
                    // days. A StartDate at 15:30 still matches rows created at 08:00 that same
                    // day.
                    query += " AND (CONVERT(DATE, @StartDate) <= CONVERT(DATE, CREATED_DATE) AND CONVERT(DATE, @EndDate) >= CONVERT(DATE, CREATED_DATE)) ";
                    hasDateRange = true;
                }
            }
            // Clearing first means rows from an earlier load are not kept alongside the new
            // result.
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // These two parameters are added on every call, whether or not their clauses were
            // added; the date parameters are added only together with the date clause.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Initiative_Pr_key", DbType.String, Initiative_Pr_key);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Step_Employee_Id", DbType.String, Step_Employee_Id);
            if (hasDateRange)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@StartDate", DbType.DateTime, StartDate);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@EndDate", DbType.DateTime, EndDate);
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public void GetDatabyCustomerID()
        {
            // Replaces the current contents of DataTable with the rows selected by CUSTOMER_ID.
            string query = StepDataQuery() + " AND CUSTOMER_ID = @CUSTOMER_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override DataRow AddNew()
        {
            // DataTable must already be loaded, because NewRow uses its columns.
            DataRow _NewRow = this.DataTable.NewRow();
            // Each new row gets a new Guid key. The timestamps use local time and are set once,
            // here.
            _NewRow["SD_PK"] = Guid.NewGuid();
            _NewRow["INITIATIVE_ID"] = -1;
            _NewRow["CREATED_BY"] = GARRERIAMain.UserInfo.UserID;
            _NewRow["R_VALUE"] = decimal.Zero;
            _NewRow["S_ID"] = "";
            _NewRow["CREATED_DATE"] = DateTime.Now;
            _NewRow["LASTEST_UPDATE"] = DateTime.Now;
            // The row is added to DataTable and also returned, so callers can fill in the
            // remaining columns.
            DataTable.Rows.Add(_NewRow);
            return _NewRow;
        }
    }
}
