/*
 * Builds an in-memory list of employees and their time-sheet status for a date range, keyed by
 * employee id. LoadEmptyData creates the empty table layout with EMPLOYEE_ID as primary key.
 * LoadData then adds one row per employee active on ToDate and copies over statuses recorded
 * between FromDate and ToDate. For users outside the ADMIN and SUPERADM groups,
 * LoadListEmployeeByID narrows the employees to those configured under the current user as line
 * manager. FromDate and ToDate must be set before LoadData runs, since both queries bind them.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TR
{
    public class TimeSheet_Status_List : ObjectBase
    {
        /// <summary>
        /// Both dates default to today. ToDate decides which employees count as active, and both
        /// dates bound the status lookup and are stamped on every added row.
        /// </summary>
        public DateTime FromDate = DateTime.Today;
        public DateTime ToDate = DateTime.Today;
        private string _lineManID = string.Empty;

        /// <summary>
        /// With isempty false, LoadData runs before LoadFields here, the reverse of the other
        /// constructor's order.
        /// </summary>
        public TimeSheet_Status_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "TR_TIMESHEET_STATUS_LIST")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Stores the range and the line-manager id, then fills the field list and loads data at
        /// once.
        /// </summary>
        public TimeSheet_Status_List(GARRERIAMain ftsmain, DateTime fromdate, DateTime todate, string sLine_Man_ID) : base(ftsmain, "TR_TIMESHEET_STATUS_LIST")
        {
            this.FromDate = fromdate;
            this.ToDate = todate;
            _lineManID = sLine_Man_ID;
            LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// Registers each column with its database type under this table name. FROM_DATE and
        /// TO_DATE are dates and all the others are strings.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME_ENG", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPART_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPART_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SECTION_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FILLER", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_EMPLOYEE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_STATUS", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FROM_DATE", DbType.Date, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_DATE", DbType.Date, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEX", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_TITLE", DbType.String, true));
        }

        public override void LoadEmptyData()
        {
            string sSql = string.Empty;
            // The WHERE 1 = 2 condition matches no rows, so the query returns only the column
            // layout used to build the table.
            sSql = "SELECT EMPLOYEE_ID,EMPLOYEE_NAME,'01/01/1900' FROM_DATE,'31/12/2049' TO_DATE,NAME_ENG,DEPART_ID,DEPART_NAME,POSITION_ID,SECTION_ID,UPDATE_EMPLOYEE,"
                    + " FILLER,POSITION_NAME,EMPLOYEE_STATUS, SEX, JOB_TITLE FROM STF.TR_TIME_STATUS_LIST_VW WHERE 1 = 2";
            // Clearing first drops rows from an earlier load before the layout query refills the
            // same DataSet table.
            if (this.DataTable != null)
                this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sSql), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The primary key on EMPLOYEE_ID is what lets LoadData call Rows.Find. Without it,
            // Find throws MissingPrimaryKeyException.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEE_ID"] };
        }

        public override void LoadData()
        {
            string sSql = string.Empty;
            string lstrEmp = string.Empty;

            string[] replaceValue = new string[5];
            // An employee row counts as active when it took effect on or before ToDate and either
            // has no expiry or expires on or after ToDate. With ToDate 31 Jan, a row effective 1
            // Jan with a null expiry is kept, and one expiring 15 Jan is dropped.
            replaceValue[0] = "SELECT * FROM ( SELECT A.EMPLOYEE_ID, A.EMPLOYEE_NAME, A.NAME_ENG, A.DEPART_ID, A.DEPART_NAME, A.SECTION_ID, A.POSITION_ID, A.FILLER, A.POSITION_NAME FROM STF.TR_TIME_STATUS_LIST_VW A WHERE A.EFFECTIVE_DATE <= ";
            replaceValue[1] = GARRERIAMain.BuildParameterName("TO_DATE");
            replaceValue[2] = " AND (A.EXPIRED_DATE IS NULL OR A.EXPIRED_DATE >= ";
            // Both placeholders are bound to ToDate below, so the second parameter name only has
            // to differ from the first.
            replaceValue[3] = GARRERIAMain.BuildParameterName("@USER_GROUP_SPECIFIC");
            replaceValue[4] = ")";

            sSql = string.Concat(replaceValue);
            // Users in the ADMIN or SUPERADM group see every active employee. Others are limited
            // to the list built from the time-sheet configuration, and if that list comes back
            // empty no limit is added.
            if (GARRERIAMain.UserInfo.UserGroupID != "ADMIN")
            {
                if (GARRERIAMain.UserInfo.UserGroupID != "SUPERADM")
                {
                    lstrEmp = LoadListEmployeeByID(GARRERIAMain.UserInfo.EmployeeId, this.ToDate);
                    if (lstrEmp != string.Empty)
                        sSql += " AND A.EMPLOYEE_ID IN " + lstrEmp;
                }
            }
            sSql += " ) TMP ";

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TO_DATE", DbType.DateTime, this.ToDate);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "@USER_GROUP_SPECIFIC", DbType.DateTime, this.ToDate);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "TIMESHEET_EMPLOYEE");

            DataRow row = null;
            // Rows whose EMPLOYEE_ID is already in the table are skipped, so the first occurrence
            // of an employee wins and repeated loads add no duplicates. New rows start with empty
            // status fields.
            foreach (DataRow rowItem in dt.Rows)
            {
                if (this.DataTable.Rows.Find(rowItem["EMPLOYEE_ID"]) == null)
                {
                    row = this.DataTable.NewRow();
                    row["EMPLOYEE_ID"] = rowItem["EMPLOYEE_ID"].ToString();
                    row["EMPLOYEE_NAME"] = rowItem["EMPLOYEE_NAME"].ToString();
                    row["NAME_ENG"] = rowItem["NAME_ENG"].ToString();
                    row["DEPART_ID"] = rowItem["DEPART_ID"].ToString();
                    row["DEPART_NAME"] = rowItem["DEPART_NAME"].ToString();
                    row["SECTION_ID"] = rowItem["SECTION_ID"].ToString();
                    row["POSITION_ID"] = rowItem["POSITION_ID"].ToString();
                    row["FILLER"] = rowItem["FILLER"].ToString();
                    row["POSITION_NAME"] = rowItem["POSITION_NAME"].ToString();
                    row["FROM_DATE"] = this.FromDate;
                    row["TO_DATE"] = this.ToDate;
                    row["EMPLOYEE_STATUS"] = string.Empty;
                    row["UPDATE_EMPLOYEE"] = string.Empty;
                    this.DataTable.Rows.Add(row);
                }
            }

            // Second pass: statuses whose effective date falls inside the range are copied onto
            // matching rows. Employees with no such record keep the empty status, and ids not
            // loaded in the first pass are ignored.
            sSql = string.Concat("SELECT EMPLOYEE_ID, EMPLOYEE_STATUS FROM TR_CATEGORY WHERE EFFECTIVE_DATE BETWEEN ", GARRERIAMain.BuildParameterName("FROM_DATE"), " AND ", GARRERIAMain.BuildParameterName("TO_DATE"));
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

            GARRERIAMain.DbMain.AddInParameter(dbCmd, "FROM_DATE", DbType.DateTime, this.FromDate);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TO_DATE", DbType.DateTime, this.ToDate);
            dt = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "EMPLOYEE_STATUS_DATA");
            // If an employee has several records in the range, each one overwrites the previous,
            // so the last one read stands. The query has no ORDER BY.
            foreach (DataRow rowItem in dt.Rows)
            {
                row = this.DataTable.Rows.Find(rowItem["EMPLOYEE_ID"]);
                if (row != null)
                {
                    row["FROM_DATE"] = this.FromDate;
                    row["TO_DATE"] = this.ToDate;
                    row["EMPLOYEE_STATUS"] = rowItem["EMPLOYEE_STATUS"].ToString();
                    // UPDATE_EMPLOYEE receives the same value as EMPLOYEE_STATUS.
                    row["UPDATE_EMPLOYEE"] = rowItem["EMPLOYEE_STATUS"].ToString();
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Collects into one string the ids of employees configured under leader_id with an
        /// effective date on or before effective_date. LoadData passes the current user's employee
        /// id and ToDate, and appends the result after IN.
        /// </summary>
        public string LoadListEmployeeByID(string leader_id, DateTime effective_date)
        {
            string lstrRet = string.Empty;
            string sSql = string.Empty;

            sSql = string.Concat("SELECT A.LINE_MAN_ID, A.EMPLOYEE_ID FROM TR_TIME_SHEET_CONFIG A WHERE A.EFFECTIVE_DATE <= ", GARRERIAMain.BuildParameterName("FROM_DATE"), " AND A.LINE_MAN_ID = ", GARRERIAMain.BuildParameterName("LINE_MAN_ID"));
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "FROM_DATE", DbType.DateTime, effective_date);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "LINE_MAN_ID", DbType.String, leader_id);

            using (IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(dbCmd))
            {
                // For partner, system administrator and project manager user types, the list is
                // seeded with the user's own id, so they appear in their own list.
                if (GARRERIAMain.UserType == UserType.PARTNER ||
                    GARRERIAMain.UserType == UserType.SYSADM ||
                    GARRERIAMain.UserType == UserType.PROJECTMANAGER)
                {
                    lstrRet = GARRERIAMain.UserInfo.EmployeeId;
                }

                // Every row in the result has the same LINE_MAN_ID because of the WHERE clause.
                // Without a seed, the first row contributes the manager id and its EMPLOYEE_ID,
                // and each row after that appends its EMPLOYEE_ID. For example, manager M with rows
                // E1 and E2 gives "M,E1,E2", while a seeded PARTNER user P gives "P,E1,E2".
                while (dr.Read())
                {
                    if (lstrRet.Length == 0)
                    {
                        if (dr.GetValue(0) != DBNull.Value)
                            lstrRet = dr.GetString(0) + "," + dr.GetString(1);
                        else
                            lstrRet += "," + dr.GetString(1);
                    }
                    else if (dr.GetValue(0) != DBNull.Value)
                        lstrRet += "," + dr.GetString(1);
                }
            }
            // The comma-joined ids go through PopulateString before being returned, and that
            // result is what LoadData tests against the empty string.
            lstrRet = GARRERIA.Base.Utilities.Functions.PopulateString(lstrRet);
            return lstrRet;
        }
    }
}
