/*
 * Loads and saves overtime hours for a time-keeping screen, with the rows held in a table of the
 * shared DataSet named after this object. LoadData and LoadEmptyData both build an SQL command,
 * bind Start_Date and End_Date as DATE_WORK and END_DATE, clear any earlier rows and refill the
 * same table. LoadEmptyData also publishes the table as DataTable and attaches a copy of the
 * organization table. AddTime sends a whole DataTable to a stored procedure in one call and turns
 * the procedure's text result into a boolean plus a message.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Tools;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness;
using System.Web;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    //GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_OverTime_New_AddTime
    public partial class Hr_Plan_OverTime_New_AddTime : ObjectBase
    {
        public Hr_Plan_OverTime_New_AddTime(GARRERIAMain garreRiaMain) : base(garreRiaMain, "Hr_Plan_OverTime_New_AddTime")
        {
            // Runs before any caller can set IsViewTimeIn, the dates or timeWorkTypeId, so this
            // first load uses the false branch, default dates and a null work type.
            this.LoadFields();
            this.LoadData();
        }
        /// <summary>
        /// Picks which of the two command texts LoadData builds; it is read only when LoadData
        /// runs.
        /// </summary>
        private bool _IsViewTimeIn;
        public bool IsViewTimeIn
        {
            get { return _IsViewTimeIn; }
            set { _IsViewTimeIn = value; }
        }
        /// <summary>
        /// Start_Date is bound as DATE_WORK and End_Date as END_DATE, so set both before calling
        /// LoadData or LoadEmptyData.
        /// </summary>
        public DateTime Start_Date;
        public DateTime End_Date;
        /// <summary>
        /// Goes straight into the command text rather than into a parameter; null becomes empty and
        /// each single quote is doubled, so O'T becomes O''T.
        /// </summary>
        public string timeWorkTypeId;
        public override void LoadFields()
        {
            // Rebuilds the list on every call, so calling this twice never registers a column
            // twice.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOURS", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MINUTES", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_WORK", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_TIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_TIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_OT_ID", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_TYPE_ID", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_WORK_TYPE_ID", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_BRANCH_ID", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION_ID", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QTY_WORK", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_WORK_ID", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USERID_CREATE", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USERID_UPDATE", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_DATE", DbType.DateTime, false));

        }
        public override void LoadData()
        {
            string strSql = string.Empty;
            // The two branches differ only in the code glued after A.ID and B.ID; the parts for
            // the dates and the view-only hours are the same in both.
            if (IsViewTimeIn)
            {
                strSql = "A.ID" + "08" + "A.STATUS" + Job_Tran_Status.APPROVED
                    + "B.ID" + "08" + "B.OVERTIME_TYPE_ID" + (timeWorkTypeId ?? string.Empty).Replace("'", "''")
                    + "F.ID" + "08" + GARRERIAMain.BuildParameterName("END_DATE")
                    + "C.BRANCH_ID" + "08" + GARRERIAMain.BuildParameterName("DATE_WORK")
                    + "ISHOURS_VIEWONLY" + GARRERIAMain.BuildParameterName("END_DATE");
            }
            else
            {
                strSql = "A.ID" + "09" + "A.STATUS" + Job_Tran_Status.APPROVED
                    + "B.ID" + "09" + "B.OVERTIME_TYPE_ID" + (timeWorkTypeId ?? string.Empty).Replace("'", "''")
                    + "F.ID" + "08" + GARRERIAMain.BuildParameterName("END_DATE")
                    + "C.BRANCH_ID" + "08" + GARRERIAMain.BuildParameterName("DATE_WORK")
                    + "ISHOURS_VIEWONLY" + GARRERIAMain.BuildParameterName("END_DATE");
            }
            // Adds the organization restriction only when the user has organizations listed; an
            // empty list leaves the command without this part.
            if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
            {
                strSql += "A.PR_ORGANIZATION_ID" + GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID);
            }
            DbCommand dbmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbmd, "DATE_WORK", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(dbmd, "END_DATE", DbType.DateTime, End_Date);
            // Clearing first makes a reload replace the earlier rows instead of adding them to the
            // same table.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbmd, DataSet, TableName);
        }
        public override void LoadEmptyData()
        {
            string strSql = string.Empty;
            // Binds DATE_WORK as well, although only END_DATE is named in the command text.
            strSql = "SP_LOAD_OVERTIME_EMPTY" + GARRERIAMain.BuildParameterName("END_DATE") + "09";
            DbCommand dbmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbmd, "DATE_WORK", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(dbmd, "END_DATE", DbType.DateTime, End_Date);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbmd, DataSet, TableName);
            // Unlike LoadData, this path sets DataTable, so code reading DataTable sees the empty
            // template only after this call.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            // Adds the copy only when no table of that name exists yet, because adding a second
            // table with the same name to a DataSet throws.
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
        }
        public override void SetRole()
        {
            // Uses exactly one of the two permission schemes; the other function field is left
            // untouched.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME_NEW_ADDTIME;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_PLAN_OVERTIME_NEW_ADDTIME;
            }
        }
        public bool AddTime(DataTable table,ref string msg)
        {
            try
            {
                // Turns encryption on for this call only; the finally block turns it off again
                // whether the insert succeeds, fails or throws.
                GARRERIAMain.SetConnectionEncryption(true);
                string sqlstr = "HRM_OVERTIME_INSERT_HOURS_VIEWSONLY";
                DbCommand dbmdSql = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
                dbmdSql.CommandType = CommandType.StoredProcedure;
                // Sends every row of the table as one structured parameter, so its columns must
                // match the table type the procedure expects.
                dbmdSql.Parameters.Add(new SqlParameter("@TABLE_HOURS_VIEWONLY", table) { SqlDbType = SqlDbType.Structured });
                this.GARRERIAMain.DbMain.AddOutParameter(dbmdSql, "@SRESULT", DbType.String, 200);
                int intReffected = GARRERIAMain.DbMain.ExecuteNonQuery(dbmdSql);
                // An empty result means success; any other text is treated as an error message.
                msg = dbmdSql.Parameters["@SRESULT"].Value.ToString();
                // Throwing here sends the message to the catch block, so the caller gets false
                // while msg keeps the procedure's text.
                if (!string.Equals(msg, string.Empty)) throw new Exception("HRM_OVERTIME_INSERT_HOURS_VIEWSONLY:" + msg);
                return true;
            }
            catch (Exception)
            {
                // Every failure ends here; if it happens before the result is read, msg keeps
                // whatever value the caller passed in.
                return false;
            }
            finally
            {
                GARRERIAMain.SetConnectionEncryption(false);
            }

        }
    }
}
