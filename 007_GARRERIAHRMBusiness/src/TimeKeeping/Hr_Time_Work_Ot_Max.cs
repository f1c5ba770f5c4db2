/*
 * Reads and writes overtime-maximum timekeeping rows for the HR_TIME_WORK_OT_MAX table through the
 * ObjectBase data layer, and also runs a stored procedure that creates those timesheet rows. A
 * caller sets Day_Start, Day_End, TimeWorkTypeId and employee_id, then calls LoadData or
 * LoadDataByEmp. These build SQL text, bind the property values as parameters and fill the table
 * named by TableName inside the shared DataSet. LoadFields describes the column list the base
 * class works with. The static GetUsp_Usp_CreateTimeSheetHrTimeWorkOTMax runs on its own with a
 * GARRERIAMain and reports success through an output message.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	/// <summary>
	/// Business object for one table, keyed by the name "Hr_Time_Work_Ot_Max" passed to the base
	/// constructor. The four private fields act as query filters rather than column values.
	/// </summary>
	public class Hr_Time_Work_Ot_Max : ObjectBase
	{
        /// <summary>
        /// Lower bound for DATE_WORK in LoadData, defaulting to midnight today. LoadDataByEmp also
        /// uses its year and month.
        /// </summary>
        private DateTime day_start = DateTime.Today;
        /// <summary>
        /// Upper bound for DATE_WORK in LoadData. Because the filter uses BETWEEN, a row dated
        /// exactly on this value is included.
        /// </summary>
        private DateTime day_end = DateTime.Today;
        /// <summary>
        /// Time-work type filter. LoadData always matches it exactly, so an empty value only finds
        /// rows whose type id is empty. LoadDataByEmp drops the filter when it is empty.
        /// </summary>
        private string timeWorkTypeId = string.Empty;
        /// <summary>
        /// Employee filter used only by LoadDataByEmp. When empty, no employee condition is added.
        /// </summary>
        private string employeeId = string.Empty;
        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Hr_Time_Work_Ot_Max(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Time_Work_Ot_Max")
		{
            // Runs while the filter fields still hold their defaults, so this first load covers
            // today's date only and an empty type id. Callers must set the properties and call
            // LoadData again to get other rows.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Pass isempty = true to build the object with its field list but without querying the
        /// database.
        /// </summary>
        public Hr_Time_Work_Ot_Max(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Time_Work_Ot_Max")
		{
            // Field initializers have already run at this point, so a non-empty load uses today as
            // both date bounds.
            if (!isempty)
            {
                LoadData();
            }
			LoadFields();
		}
		#endregion

        /// <summary>
        /// Ngày bắt đầu
        /// </summary>
        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }
        /// <summary>
        /// Ngày kết thúc
        /// </summary>
        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }

        public string TimeWorkTypeId
        {
            get { return timeWorkTypeId; }
            set { timeWorkTypeId = value; }
        }

        public string employee_id
        {
            get { return employeeId; }
            set { employeeId = value; }
        }
        #region Methods
        /// <summary>
        /// Load field info
        /// </summary>
        public override void LoadFields()
        {
            // Builds a fresh list on each call, so calling LoadFields again replaces the previous
            // field descriptions instead of adding to them.
            this.FieldCollection = new List<FieldInfo>();
            // ID is the only column registered with false as the last argument. Every other column
            // passes true.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_WORK", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_BEGIN_TIME", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_END_TIME", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_BEGIN_TIME", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_END_TIME", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_TIME", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_TIME", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOUR_TIME", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_TOTAL_TIME", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_TOTAL_TIME", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_1", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_2", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_3", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_4", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_5", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_6", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_7", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_8", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_9", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_10", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_TIME_WORK_TYPE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRMONTHLYWORK_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMONTH", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_WORK_FROM", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_WORK_TO", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OVERTIME_FROM", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OVERTIME_TO", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORKDAY", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEAD_SIGN", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEAD_SIGNTIME", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_11", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_12", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_13", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_14", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_PARAM_15", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_RATE_HR_TIME_WORK_TYPE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_BY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_DELETED", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED_BY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPROVED_BY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPROVED_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECORD_STATUS", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APP_CREATED_BY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APP_CREATED_DATE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APP_MODIFIED_BY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APP_MODIFIED_DATE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APP_APPROVED_BY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APP_APPROVED_DATE", DbType.String, true));
            // Comma-separated column names that the loading queries may return. None of them
            // appears in FieldCollection above.
            this.ExcludedFieldList = "OT_TIME_NOT_SUM_STR,HR_TIME_WORK_TYPE_CODE,HR_TIME_WORK_TYPE_NAME,FULLNAME,AUTOCODE,PAYGROUP_NAME,ADDITIONAL_SHIFT_REGISTRATION_ID,EMP_CODE,OT_RATE_HR_TIME_WORK_TYPE_CODE,ORGANIZATION_ID,AUTO_CODE,MEM_TF,ORGANIZATION_NAME_PATH,ORGANIZATION_PATH,PR_ORGANIZATION_ID,PR_ORGANIZATION_NAME_PATH,PR_ORGANIZATION_PATH,LEAD_SIGN_NAME,STEP";
        }
        /// <summary>
        /// Load data
        /// </summary>
        public override void LoadData()
        {
            // The command text starts as this name and gets a WHERE clause appended, then the date
            // and type conditions.
            string query = @"usp_Hr_Time_Work_Ot_Max_LoadData";
            // When Condittion is set, it goes first and is ANDed with both organization filters.
            // Otherwise only the two organization filters form the WHERE clause. Replace
            // re-targets each filter from alias A.ID to the POS columns, so a filter reading "A.ID
            // IN (...)" becomes "POS.ORGANIZATION_ID IN (...)".
            if (this.Condittion.Length > 0)
                query = query + " WHERE " + this.Condittion + " AND " + this.GetOrganizationFilter().Replace("A.ID", "POS.ORGANIZATION_ID") + " AND " + this.GetPrOrganizationFilter().Replace("A.ID", "POS.PR_ORGANIZATION_ID");
            else
                query = query + " WHERE " + this.GetOrganizationFilter().Replace("A.ID", "POS.ORGANIZATION_ID") + " AND " + this.GetPrOrganizationFilter().Replace("A.ID", "POS.PR_ORGANIZATION_ID");

            // The date range and type id are added as named parameters built by
            // BuildParameterName, and their values are bound below. Only the Condittion and
            // organization-filter text is spliced into the SQL.
            query = query + " AND A.DATE_WORK BETWEEN " + this.GARRERIAMain.DbMain.BuildParameterName("Day_Start") + " AND " + this.GARRERIAMain.DbMain.BuildParameterName("Day_End") + " AND A.HR_TIME_WORK_TYPE_ID = " + this.GARRERIAMain.DbMain.BuildParameterName("TimeWorkTypeId");

            // Existing rows are cleared before the reload so the result does not mix with the
            // previous load. On the first load DataTable can still be null, which this check
            // allows.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The parameter names here must match the ones passed to BuildParameterName above, or
            // the placeholders in the query stay unbound.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_Start", DbType.DateTime, Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_End", DbType.DateTime, Day_End);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TimeWorkTypeId", DbType.String, TimeWorkTypeId);

            // Fills the table named TableName in this object's DataSet, then makes sure the
            // organization lookup table is present.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.LoadOtherDm();
        }

        /// <summary>
        /// Load empty data
        /// </summary>
        public override void LoadEmptyData()
        {

            // The condition 1 = 0 returns the table's column schema with no rows, giving an empty
            // table ready for new entries.
            string query = "DECLARE  @TABLE_NAME VARCHAR(200) = 'HR_TIME_WORK_OT_MAX' SELECT * FROM HR_TIME_WORK_OT_MAX A  WHERE 1 = 0";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // Points DataTable at the filled table so later edits and updates work on it.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();

        }
        /// <summary>
        /// Set role
        /// </summary>
        public override void SetRole()
        {
            // Picks the permission key for this screen depending on which security scheme
            // GARRERIAMain has turned on. Only one of the two fields is set per call.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_OT_MAX;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_WORK_OT_MAX;
            }

        }

        /// <summary>
        /// Check business rules
        /// </summary>
        public override void CheckBusinessRules()
        {
            // No rules of its own. Validation is left entirely to ObjectBase.
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Load other datasource
        /// </summary>
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table named "Pr_Organization" exists, so the lookup is
            // added at most once per DataSet. Without this check, repeated loads would try to add
            // it again.
            if (this.DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet, and the main
                // table is shared through GARRERIAMain.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

        }
        /// <summary>
        /// Refresh the datasource
        /// </summary>
        public override void RefreshDm()
        {

        }
        #endregion






        /// <summary>
        /// Loads rows for a single work date, optionally narrowed by employee and time-work type.
        /// Unlike LoadData, it does not apply Condittion, and it reassigns DataTable after filling.
        /// </summary>
        public void LoadDataByEmp()
        {
            string query = @"usp_Hr_Time_Work_Ot_Max_LoadData_By_Emp";
            // The employee condition is added only when employee_id has a value. When it is empty,
            // all employees the other conditions allow are kept.
            if (!GARRERIAUtility.CheckStringIsEmptyNew(employee_id))
            {
                query = string.Concat(query, " AND A.EMPLOYEE_ID = @EMP  ");
            }

            // An empty TimeWorkTypeId adds the neutral " AND 1 = 1", so the text has the same
            // shape either way while filtering nothing.
            if (GARRERIAUtility.CheckStringIsEmptyNew(TimeWorkTypeId))
            {
                query = string.Concat(query, " AND 1 = 1");
            }
            else
            {
                query = string.Concat(query, "  AND A.HR_TIME_WORK_TYPE_ID = @TimeWorkTypeId");
            }

            // DATE_WORK must equal the @new_value parameter, an exact single-day match rather than
            // a range.
            query = string.Concat(query, " AND A.DATE_WORK = @new_value ");
            // The format arguments are the two re-targeted organization filters and the first day
            // of Day_Start's month. For example, a Day_Start in mid-May gives the first of May.
            query = string.Format(query, this.GetOrganizationFilter().Replace("A.ID", "POS.ORGANIZATION_ID"), this.GetPrOrganizationFilter().Replace("A.ID", "POS.PR_ORGANIZATION_ID"), Functions.ParseDate(new DateTime(Day_Start.Year, Day_Start.Month, 1)));

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // EMP and TimeWorkTypeId are bound even when their conditions were left out of the
            // text above.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMP", DbType.String, employee_id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TimeWorkTypeId", DbType.String, TimeWorkTypeId);

            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_Start", DbType.DateTime, Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_End", DbType.DateTime, Day_End);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // Re-reads the table from the DataSet so DataTable is valid even when this is the
            // first load on the object.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Update data
        /// </summary>
        public override void UpdateData()
        {
            // No extra handling here. Saving is done entirely by ObjectBase.
            base.UpdateData();

        }

        public static bool GetUsp_Usp_CreateTimeSheetHrTimeWorkOTMax(GARRERIAMain garreriaMain
            , DateTime dateWork, string timeWorkTypeId, ref string msg, string listEmployee = "", string listOrganizationID = "", string listPrOrganizationID = "")
        {
            try
            {
                // With no organization list given, it falls back to the user's ListOrganizationID.
                // If that is also empty, it uses the user's single OrganizationID.
                if (GARRERIAUtility.CheckStringIsEmptyNew(listOrganizationID))
                {
                    listOrganizationID = !GARRERIAUtility.CheckStringIsEmptyNew(garreriaMain.UserInfo.ListOrganizationID) ? garreriaMain.UserInfo.ListOrganizationID : garreriaMain.UserInfo.OrganizationID;
                }

                // There is no single-id fallback for the PR organization list. If both the
                // argument and the user's ListPrOrganizationID are empty, an empty string is sent.
                if (GARRERIAUtility.CheckStringIsEmptyNew(listPrOrganizationID))
                {
                    if (!GARRERIAUtility.CheckStringIsEmptyNew(garreriaMain.UserInfo.ListPrOrganizationID))
                    {
                        listPrOrganizationID = garreriaMain.UserInfo.ListPrOrganizationID;
                    }
                }

                string query = "Usp_Usp_CreateTimeSheetHrTimeWorkOTMax";

                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(query);

                // The command type is switched to StoredProcedure, so the text above is treated as
                // a procedure name rather than SQL.
                dbCommand.CommandType = CommandType.StoredProcedure;

                garreriaMain.DbMain.AddInParameter(dbCommand, "@ORGANIZATIONID", DbType.String, listOrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@PR_ORGANIZATION_ID", DbType.String, listPrOrganizationID);
                // listEmployee defaults to an empty string and is passed as given.
                garreriaMain.DbMain.AddInParameter(dbCommand, "@EMPLOYEE_ID", DbType.String, listEmployee);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@HR_TIME_WORK_TYPE_ID", DbType.String, timeWorkTypeId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@DATE_WORK", DbType.DateTime, dateWork);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@USER_ID", DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@USER_LOCATION", DbType.String, garreriaMain.UserInfo.Local_network);
                // The size 1073741823 equals 2^30 − 1 characters, which lets the procedure return
                // a message of any practical length.
                garreriaMain.DbMain.AddOutParameter(dbCommand, "@MSGRETURN", System.Data.DbType.String, 1073741823);

                object obj = garreriaMain.DbMain.ExecuteScalar(dbCommand);
                // If the procedure leaves @MSGRETURN NULL, the value is DBNull, whose ToString
                // gives an empty string, so the call counts as a success.
                msg = dbCommand.Parameters["@MSGRETURN"].Value.ToString();
                if (GARRERIAUtility.CheckStringIsEmptyNew(msg))
                {
                    return true;
                }
                else
                {
                    return false;
                }


            }
            catch (Exception ex)
            {

                // Any failure, from building the command through reading the output, is reported
                // as false with the exception text added to msg instead of being thrown to the
                // caller.
                msg = msg + ex.Message;
                return false;
            }
        }
    }
}
