/*
 * Loads, filters and reshapes leave-plan detail rows from the Hr_Employee_Leave_Plan_Detail table
 * into the DataSet and DataTable inherited from ObjectBase. Each load method builds its SQL piece
 * by piece with GARRERIAString.FormatString, binds parameters through DbMain, and fills the table
 * stored under TableName. Callers set the public fields (Start, End, EMPLOYEE_ID, FR_KEY,
 * IS_EDIT_MULTIDAY, IS_ACTUAL, IsPrkey) before calling the query that reads them. LoadDateSchedule
 * also turns approved leave into one row per day with a running ATR_CODE count in the loaded
 * table.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Linq;
using GARRERIAString = GARRERIA.HRMBusiness.HR.GARRERIAString;

namespace GARRERIA.HRMBusiness.Hr
{
    public class Hr_Employee_Leave_Plan_Detail : ObjectBase
    {
        /// <summary>
        /// Picks the key column in LoadDataByFrkey: true filters on PR_KEY, false on DETAIL_KEY.
        /// </summary>
        public bool IsPrkey;
        /// <summary>
        /// Start and End bound the window for LoadDateSchedule and LoadDataByPeriodPlan; they are
        /// read only when those methods run.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        /// <summary>
        /// In LoadDateSchedule an empty value drops the employee condition, so rows for every
        /// employee are loaded.
        /// </summary>
        public string EMPLOYEE_ID = string.Empty;
        /// <summary>
        /// GetListLeave leaves out rows whose FR_KEY equals this value.
        /// </summary>
        public string FR_KEY = string.Empty;
        /// <summary>
        /// Only the exact string "Y" adds the END_DATE condition in GetListLeave.
        /// </summary>
        public string IS_EDIT_MULTIDAY = string.Empty;
        /// <summary>
        /// Only the exact string "Y" makes LoadDateSchedule add the approved-leave day counts.
        /// </summary>
        public string IS_ACTUAL = string.Empty;
        public string JOB_TRAN_ID = string.Empty;

        /// <summary>
        /// Always loads data, then the field list.
        /// </summary>
        public Hr_Employee_Leave_Plan_Detail(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Employee_Leave_Plan_Detail")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isEmpty true, LoadData is skipped and only the field list is built.
        /// </summary>
        public Hr_Employee_Leave_Plan_Detail(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Hr_Employee_Leave_Plan_Detail")
        {
            if (!isEmpty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// Same as the two-flag constructor, but passes nodanhmuc on to the base class.
        /// </summary>
        public Hr_Employee_Leave_Plan_Detail(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc) : base(ftsmain, "Hr_Employee_Leave_Plan_Detail", nodanhmuc)
        {
            if (!isEmpty)
                LoadData();

            LoadFields();
        }

        public override void LoadFields()
        {
            // Each flag is a multiple of ConstantClass.IS_READONLY; COUNT_REMEMBER uses 7 times
            // it, the others 1 times.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY",  DbType.String,  1*ConstantClass.IS_READONLY),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA_CODE",  DbType.String,  1*ConstantClass.IS_READONLY),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MULTIPLIER",  DbType.Decimal,  1*ConstantClass.IS_READONLY),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COUNT_REMEMBER",  DbType.String,  7*ConstantClass.IS_READONLY),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID",  DbType.Decimal,  (short)1*ConstantClass.IS_READONLY),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID",  DbType.String,  1*ConstantClass.IS_READONLY),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_DATE",  DbType.DateTime,  1*ConstantClass.IS_READONLY),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE",  DbType.DateTime,  (short)1*ConstantClass.IS_READONLY),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID",  DbType.Decimal,  (short)1*ConstantClass.IS_READONLY),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS",  DbType.String,  (short)1*ConstantClass.IS_READONLY)
            };

            // Both the field list and the excluded names are set before base.LoadFields runs.
            ExcludedFieldList = "CA_CODE,MULTIPLIER,JOB_TRAN_ID,USER_ID,COMMENTS";
            base.LoadFields();
        }


        public override void LoadData()
        {
            // Starts from the condition 1=1 so each later filter can be joined with AND.
            string sql = GARRERIAString.FormatString(FTSSQL.SELECTBYAUTO, TableName, "WHERE", "1=1");

            // With a caller condition, it is joined to the organization filter with OR; without
            // one, only the organization filter is added.
            if (Condittion.Length != 0)
            {
                if (IsOrganizationFilter)
                    sql = GARRERIAString.FormatString(sql, "AND", Condittion, "OR", this.GetOrganizationFilter());
                else
                    sql = GARRERIAString.FormatString(sql, "AND", Condittion, "OR", GARRERIAMain.IdManager.GetParentList(TableName, GARRERIAMain.UserInfo.OrganizationID), "OR", GARRERIAMain.OrgManager.GetUserOrganization(TableName, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID));

            }
            else
            {
                if (IsOrganizationFilter)
                    sql = GARRERIAString.FormatString(sql, "AND", this.GetOrganizationFilter());
                else
                    sql = GARRERIAString.FormatString(sql, "AND", GARRERIAMain.IdManager.GetParentList(TableName, GARRERIAMain.UserInfo.OrganizationID), "OR", GARRERIAMain.OrgManager.GetUserOrganization(TableName, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID));
            }

            sql = GARRERIAString.FormatString(sql, "ORDER BY START_DATE");

            // Clears the rows first so rows from an earlier load don't stay in the table.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);

            //get data from dm
            LoadOtherDm();
            RefreshDm();
        }
        public override void LoadEmptyData()
        {
            // Builds the query from FTSSQL.NOTTRUECONDITION, then binds DataTable to the filled
            // table and adds the lookup table.
            string sql = GARRERIAString.FormatString(FTSSQL.SELECTBYAUTO, TableName, FTSSQL.NOTTRUECONDITION);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByID(Object idvalue)
        {
            // Filters on IdField through a named parameter, so idvalue never goes into the SQL
            // text.
            string[] arr = {
                FTSSQL.SELECTBYAUTO,
                this.TableName,
                "WHERE",
                this.IdField,
                FTSSQL.CONSTPR_KEY,
                GARRERIAMain.BuildParameterName(this.IdField),
                "ORDER BY DETAIL_KEY"
            };

            string sql = GARRERIAString.FormatString(arr);
            if (DataTable != null) DataTable.Clear();
            // Appends FTSSQL.ADD_READ_ONLY after the ORDER BY clause.
            sql = GARRERIAString.FormatString(sql, FTSSQL.ADD_READ_ONLY);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Despite the parameter name, filters on PR_KEY or DETAIL_KEY according to IsPrkey. Unlike
        /// the other loads, it doesn't add the lookup table.
        /// </summary>
        public override void LoadDataByFrkey(Object fr_key)
        {
            if (DataTable != null) DataTable.Clear();
            string sql = GARRERIAString.FormatString(FTSSQL.SELECTBYAUTO, TableName, "WHERE");

            if (IsPrkey)
            {
                sql = GARRERIAString.FormatString(sql, "PR_KEY");
            }
            else
            {
                sql = GARRERIAString.FormatString(sql, "DETAIL_KEY");
            }
            sql = GARRERIAString.FormatString(sql, "=", GARRERIAMain.BuildParameterName("KEY"));

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The key is always bound as a string; a null fr_key throws NullReferenceException at
            // ToString.
            GARRERIAMain.DbMain.AddInParameter(cmd, "KEY", DbType.String, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Adds the status table only once, because adding a second table with the same
                // name to a DataSet throws.
                if (DataSet.Tables.IndexOf("Job_Tran_Status") < 0)
                {
                    DataSet.Tables.Add(Job_Tran_Status.LoadStatusLeavePlanDetail(GARRERIAMain));
                }
            }
        }
        public void LoadDateSchedule()
        {
            // Loads cancelled rows whose range covers the whole Start..End window: START_DATE on
            // or before Start and END_DATE on or after End.
            string sql0 = GARRERIAString.FormatString(FTSSQL.SELECTBY, "Hr_Employee_Leave_Plan_Detail", "WHERE", @"START_DATE <= @START_DATE AND END_DATE >= @END_DATE AND JOB_TRAN_STATUS IN (N'" + Job_Tran_Status.CANCEL + "')");
            if (!string.IsNullOrEmpty(EMPLOYEE_ID))
                sql0 = GARRERIAString.FormatString(sql0, " AND EMPLOYEE_ID = @EMPLOYEE_ID");
            sql0 = GARRERIAString.FormatString(sql0, "ORDER BY START_DATE");

            DbCommand cmd0 = GARRERIAMain.DbMain.GetSqlStringCommand(sql0);
            GARRERIAMain.DbMain.AddInParameter(cmd0, "START_DATE", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(cmd0, "END_DATE", DbType.DateTime, End);
            // The EMPLOYEE_ID parameter is bound even when the SQL has no employee condition.
            GARRERIAMain.DbMain.AddInParameter(cmd0, "EMPLOYEE_ID", DbType.String, EMPLOYEE_ID);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd0, DataSet, TableName);

            if (IS_ACTUAL == "Y")
            {
                // Uses the same window test as the first query, but for approved rows, and reads
                // them into a separate table instead of DataTable.
                string sql = GARRERIAString.FormatString(FTSSQL.SELECTBY, "Hr_Employee_Leave_Plan_Detail", "WHERE", @"START_DATE <= @START_DATE AND END_DATE >= @END_DATE AND JOB_TRAN_STATUS IN (N'" + Job_Tran_Status.APPROVED + "')");
                if (!string.IsNullOrEmpty(EMPLOYEE_ID))
                    sql = GARRERIAString.FormatString(sql, " AND EMPLOYEE_ID = @EMPLOYEE_ID");

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, End);
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, EMPLOYEE_ID);
                var dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "Hr_Employee_Leave_Plan_Detail");

                // Merges each approved row into DataTable by WORK_DATE, raising ATR_CODE on an
                // existing day row or adding a new PaleYellow row.
                foreach (DataRow row in dt.Rows)
                {
                    // A MULTIPLIER other than 1 adds 1 to each day it covers; a MULTIPLIER of
                    // exactly 1 adds 2 to its start day only.
                    if (Convert.ToDecimal(row["MULTIPLIER"]) != 1)
                    {
                        decimal i = 0;
                        // Counts days with a decimal, so a fraction rounds up: MULTIPLIER 3 marks
                        // the start day and the next two, MULTIPLIER 0.5 marks only the start day
                        // (0 < 0.5, then 1 stops the loop).
                        for (; i < Convert.ToDecimal(row["MULTIPLIER"]); i++)
                        {
                            var date = Convert.ToDateTime(row["START_DATE"]).AddDays((int)i);
                            // Finds the day row by comparing WORK_DATE with the date in its
                            // default string form; FirstOrDefault returns null when no row
                            // matches.
                            DataRow daterow = DataTable.Select(string.Format("WORK_DATE = '{0}'", date)).FirstOrDefault();
                            if (daterow != null)
                            {
                                daterow["ATR_CODE"] = Convert.ToInt16(daterow["ATR_CODE"]) + 1;
                            }
                            else
                            {
                                DataRow r = DataTable.NewRow();
                                r["ATR_CODE"] = 1;
                                r["WORK_DATE"] = date;
                                r["FEATURE_COLOR"] = "PaleYellow";
                                DataTable.Rows.Add(r);
                            }
                        }
                    }
                    else
                    {
                        // With MULTIPLIER 1, only START_DATE is looked up; a matching day row at 1
                        // becomes 3.
                        DataRow daterow = DataTable.Select(string.Format("WORK_DATE = '{0}'", Convert.ToDateTime(row["START_DATE"]))).FirstOrDefault();
                        if (daterow != null)
                        {
                            daterow["ATR_CODE"] = Convert.ToInt16(daterow["ATR_CODE"]) + 2;
                        }
                        else
                        {
                            DataRow r = DataTable.NewRow();
                            r["ATR_CODE"] = 2;
                            r["WORK_DATE"] = Convert.ToDateTime(row["START_DATE"]);
                            r["FEATURE_COLOR"] = "PaleYellow";
                            DataTable.Rows.Add(r);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Lists the signed-in user's leave for Year, taken from UserInfo.EmployeeId and not from
        /// the EMPLOYEE_ID field, leaving out the row matching FR_KEY.
        /// </summary>
        public DataTable GetListLeave(int Year)
        {
            // A row qualifies if it starts after today or has status NEW, so past rows still in
            // NEW stay in the list.
            string sql = GARRERIAString.FormatString(FTSSQL.SELECTBY, TableName, "WHERE", "EMPLOYEE_ID = @EMPLOYEE_ID AND JOB_TRAN_YEAR = @YEAR AND (START_DATE > @START_DATE OR JOB_TRAN_STATUS IN (N'" + Job_Tran_Status.NEW + "')) AND FR_KEY <> @FR_KEY");
            if (IS_EDIT_MULTIDAY == "Y")
            {
                // END_DATE is bound to January 1 of Year, so this keeps only rows ending after
                // that day.
                sql = GARRERIAString.FormatString(sql, " AND END_DATE > @END_DATE");
            }
            sql = GARRERIAString.FormatString(sql, "ORDER BY START_DATE");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "YEAR", DbType.Int16, Year);
            GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, DateTime.Now.Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, FR_KEY);
            GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, new DateTime(Year, 1, 1));

            return GARRERIAMain.DbMain.LoadDataTable(cmd, "Hr_Employee_Leave_Plan_Detail");
        }

        /// <summary>
        /// Loads the signed-in user's rows that lie wholly inside Start..End and have a matching
        /// Hr_Room_Free_Mst row, with ESM_Approval columns when an approval exists.
        /// </summary>
        public void LoadDataByPeriodPlan()
        {
            // A.* and C.* both hold columns named DETAIL_KEY; FR_KEY is also returned as
            // LEAVEPLANNING_KEY.
            string sql = @" SELECT A.*,C.*, A.FR_KEY AS  LEAVEPLANNING_KEY
                                FROM [Hr_Employee_Leave_Plan_Detail] A
                                INNER JOIN Hr_Room_Free_Mst B ON B.HR_SEND_D_KEY = A.FR_KEY
                                LEFT JOIN ESM_Approval C ON C.TABLE_NAME = 'Hr_Employee_Leave_Plan_Detail' AND C.DETAIL_KEY = A.FR_KEY
                                WHERE EMPLOYEE_ID = @EMPLOYEE_ID AND START_DATE >= @START_DATE AND END_DATE <= @END_DATE
                                ORDER BY A.START_DATE";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, End);

            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void SetRole()
        {
            // Replaces whatever function value the base class set with MIRORIA_NOT_PERMISSION.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        /// <summary>
        /// Leavestr goes into the SQL text as is, between the table name and
        /// FTSSQL.NOTTRUECONDITION.
        /// </summary>
        public void LaodDataByPR_KEY(string Leavestr)
        {
            string sql = GARRERIAString.FormatString(FTSSQL.SELECTBYAUTO, TableName, Leavestr, FTSSQL.NOTTRUECONDITION);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
        }
    }
}
