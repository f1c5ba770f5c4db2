/*
 * Reads, creates and keys rows of the HRM_DG_Tank_Trans table through the ObjectBase data layer,
 * keeping them in DataTable inside the shared DataSet. The constructors build the column list with
 * LoadFields and, unless an empty instance is asked for, fill the table with LoadData, which
 * filters by Start and End only when both are set. AddNew makes a row with defaults from the
 * current user and Job_Tran_Id, and GetPr_key can then give a row a per-day key from its
 * TRANS_DATE. LoadEmptyData and LoadDataByID give an empty or key-filtered table, and
 * LoadEmptyData also adds lookup tables through LoadOtherDm.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// HRM_DG_Tank_Trans
    /// </summary>
    public class Dg_Tank_Trans : ObjectBase
    {
        /// <summary>
        /// Start and End bound TRANS_DATE in LoadData, which applies them only when both are on or
        /// after 1 January 2000, so the default DateTime value (year 1) means no date filter.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        /// <summary>
        /// Copied into JOB_TRANS_ID of each row that AddNew creates, so set it before calling
        /// AddNew.
        /// </summary>
        public string Job_Tran_Id;
        /// <summary>
        /// LoadData runs here before a caller can set Start and End, so both are still
        /// DateTime.MinValue and every row of the table is loaded, newest first.
        /// </summary>
        public Dg_Tank_Trans(GARRERIAMain ftsmain) : base(ftsmain, "HRM_DG_Tank_Trans")
        {
            IsCheckId = true;
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// With isEmpty true no rows are read and only the field list is set up; IsCheckId is false
        /// here, unlike the one-argument constructor.
        /// </summary>
        public Dg_Tank_Trans(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "HRM_DG_Tank_Trans")
        {
            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Works as the two-argument form, but also passes nodanhmuc to the base constructor.
        /// </summary>
        public Dg_Tank_Trans(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "HRM_DG_Tank_Trans", nodanhmuc)
        {
            IsCheckId = false;
            if (!isempty) { LoadData(); }
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields again does not add the
            // columns twice.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANS_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANS_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HARDWARE_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ERROR_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BRANCH_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PE_RECORD_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANS_STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STREAMING_STATE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRANS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MACHINE_TRANS_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MACHINE_TRANS_STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUEST_TRANS_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUEST_TRANS_STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_CREATOR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STAFF_RANK_ID_OF_EMPLOYEE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STAFF_TITLE_ID_OF_EMPLOYEE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_ID_OF_EMPLOYEE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID_OF_EMPLOYEE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_INPUT", DbType.String, false));
            ExcludedFieldList = "Sex_V,Date_Of_Birth_V,Temp_Residence_V,Temp_Residence_From_V,Temp_Residence_To_V,Org_Name_V,";
        }
        /// <summary>
        /// Sets PR_KEY of row to the day of its TRANS_DATE as dd_MMM_yyyy, an underscore and a
        /// counter one past the highest stored for that day. The row is only changed, not saved,
        /// and the lookup reads the database, so a key counts for later calls only once its row has
        /// been stored.
        /// </summary>
        public void GetPr_key(DataRow row)
        {
            int mseq = 0;
            DateTime ns = DateTime.Today;
            try
            {
                // If TRANS_DATE is DBNull or not a date the conversion throws, and today's date is
                // used instead.
                ns = Convert.ToDateTime(row["TRANS_DATE"]);
            }
            catch (Exception)
            {
            }
            // The key is built from the date text plus a counter, so the key with the longest and
            // then highest text holds the highest counter, which is read from after the last '_'.
            string sql = "select top 1 PR_Key from HRM_DG_Tank_Trans where TRANS_DATE >= @TRANS_DATE and TRANS_DATE < @NEXT_DATE order by len(PR_Key) desc, PR_Key desc";
            System.Data.Common.DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameters bound the whole day of TRANS_DATE, whatever its time part.
            GARRERIAMain.DbMain.AddInParameter(cm, "TRANS_DATE", DbType.DateTime, ns.Date);
            GARRERIAMain.DbMain.AddInParameter(cm, "NEXT_DATE", DbType.DateTime, ns.Date.AddDays(1));
            object val = GARRERIAMain.DbMain.ExecuteScalar(cm);
            // ExecuteScalar gives null when the day has no rows, so the counter starts at 1.
            // Example: a stored key ending in _9 gives 9 + 1, so the new key ends in _10.
            if (val != null)
            {
                try
                {
                    string lastKey = Convert.ToString(val);
                    // With no '_' in the key, LastIndexOf gives -1 and the whole key is parsed; a
                    // key that is DBNull becomes empty text. If the parsed text is not a number
                    // the conversion throws and the counter falls back to 1.
                    mseq = Convert.ToInt32(lastKey.Substring(lastKey.LastIndexOf('_') + 1)) + 1;
                }
                catch (Exception)
                {
                    mseq = 1;
                }
            }
            else
            {
                mseq = 1;
            }
            // MMM gives the month abbreviation of the current culture, so the key text depends on
            // the culture of the running thread.
            row["PR_KEY"] = string.Concat("", ns.ToString("dd_MMM_yyyy"), "_", mseq.ToString());
        }
        /// <summary>
        /// Hiển thị dữ liệu ban đầu.
        /// </summary>
        public override void LoadData()
        {
            string sql = "select * from HRM_DG_Tank_Trans where 1=1";
            // End is inclusive, so an End at midnight leaves out later times on that day.
            if (Start >= new DateTime(2000, 01, 01) && End >= new DateTime(2000, 01, 01))
            {
                sql += " and ((TRANS_DATE >= @START) and (TRANS_DATE <= @END))";
            }
            sql += " order by TRANS_DATE desc";
            System.Data.Common.DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both parameters are added even when the date condition is left out; the query then
            // simply does not use them.
            GARRERIAMain.DbMain.AddInParameter(cm, "START", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(cm, "END", DbType.DateTime, End);
            // Clearing first keeps rows from an earlier load out of the refreshed table.
            DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the loaded rows Unchanged, so only later edits show up as row
            // changes.
            DataTable.AcceptChanges();
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is added only when the DataSet has no table of that name, since
            // adding a second table with the same name throws; repeated calls therefore leave the
            // set as it is.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("DG_Dm_TRANS_TYPE") < 0)
                {
                    DataSet.Tables.Add(Dg_Trans_Type.Dg_Dm_Trans_Type(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("DG_DM_TRANS_STATUS") < 0)
                {
                    DataSet.Tables.Add(Dg_Trans_Type.Dg_Dm_Trans_Status(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("PR_HR_ORGANIZATION") < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and the
                    // shared organization table itself stays untouched.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf("PR_HR_STAFF_RANK") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_STAFF_RANK", "PR_Key", "PR_Name");
                }
                if (DataSet.Tables.IndexOf("PR_HR_STAFF_TITLE") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_STAFF_TITLE", "PR_Key", "PR_Name");
                }
                if (DataSet.Tables.IndexOf("") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "", "PR_Key", "PR_Name");
                }
                if (DataSet.Tables.IndexOf("HR_Dm_POSITION") < 0)
                {
                    // The position lookup is filtered by the organization filter joined with
                    // GetPrOrganizationFilter's condition, where PR_Key is renamed to
                    // HR_PO_RESPONSIBILITY_ORG_ID so that condition applies to each position's
                    // responsible organization.
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_Dm_POSITION", "HR_PO_POSITION_CODE", GetOrganizationFilter() + "and" + GetPrOrganizationFilter().Replace("PR_Key", "HR_PO_RESPONSIBILITY_ORG_ID") + "");
                }
            }
        }
        /// <summary>
        /// Hàm create dữ liệu mới
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            // Defaults come from GARRERIAMain.UserInfo.EmployeeId and Job_Tran_Id. PR_KEY is not
            // set here, and GetPr_key can fill it from TRANS_DATE.
            DataRow row = DataTable.NewRow();
            // TRANS_DATE here includes the time of day; GetPr_key looks up keys by its whole day.
            row["TRANS_DATE"] = DateTime.Now;
            row["CREATED_DATE"] = DateTime.Now;
            row["LAST_UPDATE"] = DateTime.Now;
            row["EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            row["TRANS_TYPE"] = Dg_Trans_Type.IMPORT;
            row["HARDWARE_CODE"] = String.Empty;
            row["ERROR_CODE"] = String.Empty;
            row["BRANCH_ID"] = 0;
            row["PE_RECORD_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            row["COMPANY_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            row["JOB_TRANS_ID"] = Job_Tran_Id;
            row["MACHINE_TRANS_TYPE"] = Dg_Trans_Type.IMPORTING;
            row["MACHINE_TRANS_STATUS"] = String.Empty;
            // Rows.Add puts the row in DataTable with state Added, and the row is also returned so
            // the caller can fill in further values.
            DataTable.Rows.Add(row);
            return row;
        }
        /// <summary>
        /// Tải dữ liệu theo PR_key
        /// </summary>
        /// <param name="listprkey">Primary key (cách nhau bởi dấu <code>,</code>).</param>
        public void LoadDataByID(string listprkey)
        {
            if (DataTable != null) { DataTable.Clear(); }
            string sql = "select * from HRM_DG_Tank_Trans where 1=1";
            // The keys go to the database as one comma-separated string that Func_Split_To_Table
            // splits there, so no SQL is built from the key text. A null or empty list drops the
            // filter and loads every row, with no ordering.
            if (!string.IsNullOrEmpty(listprkey))
            {
                sql += " and PR_Key in (select items from dbo.Func_Split_To_Table(@prkey,','))";
            }
            System.Data.Common.DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cm, "prkey", DbType.String, listprkey);
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Tạo ra một tập dữ liệu rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // 1=2 is never true, so the query returns no rows but still gives the table's columns;
            // LoadOtherDm then adds the lookup tables, which no other load method here does.
            string sql = "select * from HRM_DG_Tank_Trans where 1=2";
            System.Data.Common.DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null) { DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
    }
}
