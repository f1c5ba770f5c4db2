/*
 * Holds employee uniform registration records. The constructor loads rows through LoadData unless
 * isEmpty is set, then always rebuilds the field metadata. LoadData reads a paged localized view,
 * which can be narrowed to one record, to a creation-date range, or to rows a supervisor must act
 * on; all of it is steered by the public members. LoadEmptyData fills the table and then adds
 * lookup tables to the shared DataSet. SendMail picks a recipient from a row's transaction status,
 * renders an email template for that row and logs failures rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.Base.Classes;
using MimeKit;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.Uniform
{
    public class Hr_Uniform_Employee_Register : ObjectBase
    {
        #region Members
        /// <summary>
        /// Only the date part is bound, so the time of day is ignored. Both bounds are always
        /// passed to the command, but the SQL uses them only when Condittion is non-empty and
        /// Pr_Key is empty.
        /// </summary>
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        /// <summary>
        /// When non-empty, this must be a valid Guid text, or Guid.Parse in LoadData throws. It
        /// also makes LoadData skip the date and manager filters.
        /// </summary>
        public string Pr_Key = string.Empty;
        /// <summary>
        /// Only read in the date-filtered branch of LoadData. It has no effect when Pr_Key is set
        /// or Condittion is empty.
        /// </summary>
        public bool isManager = false;
        #endregion
        #region Constructors
        /// <summary>
        /// The DataSet is loaded before LoadFields runs, so building the fields does not depend on
        /// data being present.
        /// </summary>
        public Hr_Uniform_Employee_Register(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, TableNames.UNIFORM_EMPLOYEE_REGISTER, NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Replaces the list on every call. The seventeen columns here and the bracketed
        /// ExcludedFieldList name the same set and must change together. HIRE_DATE is declared as a
        /// string, not a date.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PK", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FULL_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GENDER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUPVR_ABBR", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_LOCACTION_ABBR", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HIRE_DATE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BEFORE_PERIOD", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_STATUS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REJECT_REASON", DbType.String, true));
            ExcludedFieldList = "[PK],[EMPLOYEE_ID],[POSITION_ID],[EMPLOYEE_NO],[FULL_NAME],[ID_NO],[GENDER],[ADDRESS],[SUPVR_ABBR],[EMAIL],[WORK_LOCACTION_ABBR],[DEPARTMENT],[HIRE_DATE],[BEFORE_PERIOD],[REMARK],[TRAN_STATUS],[REJECT_REASON]";
        }
        /// <summary>
        /// Each lookup is added only if no table of that name exists yet, so repeated calls or a
        /// DataSet shared with other objects do not load it twice. Nothing is added when NoDanhmuc
        /// is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(TableNames.EMPLOYEE_COMBO) < 0)
                {
                    DataTable dt_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.EMPLOYEE_COMBO, TableNames.E0010, TableNames.Abbreviation);
                }

                if (DataSet.Tables.IndexOf(TableNames.JOB_APPROVE_COMBO) < 0)
                {
                    DataTable dt_Proccess = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.JOB_APPROVE_COMBO, TableNames.JOB_APPROVE_DEPARTMENT, TableNames.Code);
                }
                if (DataSet.Tables.IndexOf(TableNames.ShareDM.WORK_LOCATION_COMBO) < 0)
                {
                    DataTable dt_WorkLocations = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.ShareDM.WORK_LOCATION_COMBO, TableNames.ShareDM.WORK_LOCATION, TableNames.Abbreviation);
                }

                if (DataSet.Tables.IndexOf(TableNames.ORG_ONLY_DP_COMBO) < 0)
                {
                    DataTable dt_Department = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.ORG_ONLY_DP_COMBO, TableNames.ORG, TableNames.Abbreviation);
                }
                if (DataSet.Tables.IndexOf(TableNames.JOB_REQUEST_MASTER_COMBO) < 0)
                {
                    DataTable dt_Job = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.JOB_REQUEST_MASTER_COMBO, TableNames.JOB_REQUEST_MASTER, TableNames.Abbreviation);
                }
                if (DataSet.Tables.IndexOf(TableNames.ShareDM.Gender) < 0)
                {
                    DataTable dtGender = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.ShareDM.Gender, TableNames.ShareDM.Gender_LE, TableNames.Abbreviation);
                }
            }
        }
        /// <summary>
        /// Unlike LoadData, this goes through the plain query keyed on the PK parameter and then
        /// loads the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlSelectCmd = StringUtils.MakeSimpleQuery("*", TableName, TableNames.PK_PARAM);
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelectCmd);

            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
        public override void LoadData()
        {
            // Paging wraps the view with the generic filter and process fragments and the
            // Condittion text. The branches below append to the end of this string, so they rely
            // on it ending inside a WHERE clause.
            string sqlCmd = StringUtils.SqlPaging(TableNames.UNIFORM_EMPLOYEE_REGISTER_LE, new string[] { GetSqlFilterList(), GetSqlProccessList() }, Condittion);
            // Only one branch applies, in this order. A set Pr_Key only adds ordering. Otherwise a
            // non-empty Condittion adds the date range and sorting. With neither, nothing is
            // appended and the result is unsorted.
            if (!StringUtils.Equals(Pr_Key, string.Empty))
            {
                sqlCmd = StringUtils.Concat(sqlCmd, " ORDER BY CREATE_DT DESC");
            }
            else if (!string.IsNullOrEmpty(Condittion))
            {
                // Converting CREATE_DT to a date makes both bounds inclusive whole days. For
                // example, Day_Start = Day_End = 5 March keeps rows created at any time on 5
                // March.
                string[] temp = new string[6];
                temp[0] = sqlCmd;
                temp[1] = " AND CONVERT(DATE, CREATE_DT) >= ";
                temp[2] = GARRERIAMain.DbMain.BuildParameterName("Day_Start");
                temp[3] = " AND CONVERT(DATE, CREATE_DT) <= ";
                temp[4] = GARRERIAMain.DbMain.BuildParameterName("Day_End");
                temp[5] = " ";
                sqlCmd = string.Concat(temp);
                // The manager view keeps only draft, withdrawn or submitted rows. It requires
                // EMPLOYEE_ID to match the current user's employee id and also requires that user
                // to be the supervisor, special supervisor or head. ORDER BY must come after these
                // filters, which is why it is the last piece.
                if (isManager)
                {

                    string[] temp2 = new string[7];
                    temp2[0] = sqlCmd;
                    temp2[1] = " AND (tran_status ='DRAFT' OR tran_status ='WITHDRAW'  OR tran_status ='[WITHDRAW]'  OR tran_status ='SUBMIT') ";
                    temp2[2] = " AND EMPLOYEE_ID = " + GARRERIAMain.DbMain.BuildParameterName(TableNames.E0010_PK_PARAM);
                    temp2[3] = " AND (supvr_id = " + GARRERIAMain.DbMain.BuildParameterName(TableNames.UserPK_PARAM);
                    temp2[4] = " OR pos_sp_supvr_id = " + GARRERIAMain.DbMain.BuildParameterName(TableNames.UserPK_PARAM);
                    temp2[5] = " OR pos_mn_head_id = " + GARRERIAMain.DbMain.BuildParameterName(TableNames.UserPK_PARAM) + ")";
                    temp2[6] = " ORDER BY CREATE_DT DESC";
                    sqlCmd = string.Concat(temp2);

                }
                else
                {
                    sqlCmd = StringUtils.Concat(sqlCmd, " ORDER BY CREATE_DT DESC");
                }
            }
            // Every parameter below is bound whether or not the built SQL names it. E0010_PK_PARAM
            // and UserPK_PARAM both carry the logged-in user's EmployeeId.
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, TableNames.E0010_PK_PARAM, DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, TableNames.UserPK_PARAM, DbType.Guid, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, TableNames.PROCESS_JOIN_PARAM, DbType.String, StringUtils.Substring(TableNames.JOB_APPROVE_DEPARTMENT, GARRERIAMain));
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "Day_Start", DbType.Date, Day_Start.Date);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "Day_End", DbType.Date, Day_End.Date);

            if (StringUtils.Equals(Pr_Key, string.Empty) == false)
            {
                // The PK parameter is only bound when a key was given.
                GARRERIAMain.DbMain.AddInParameter(sqlCommand, TableNames.PK_PARAM, DbType.Guid, Guid.Parse(Pr_Key));
            }
            
            // The result replaces the table named TableName in the shared DataSet, and DataTable
            // is repointed to it.
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// The row must carry TRAN_STATUS, EMPLOYEE_ID, SUPVR_ID and PK columns. template_id
        /// selects which template Rpt_Email_Uniform_Register renders.
        /// </summary>
        public void SendMail(DataRow row, string template_id)
        {
            string title = string.Empty;
            string htmlContent = string.Empty;
            string email = string.Empty;
            // This label tags every log entry written by this method.
            string subScr = "SendMail_" + System.Reflection.MethodBase.GetCurrentMethod().Name;

            try
            {
                // Looks up one employee's email, joining the department and the org position
                // record for the employee's department and position.
                DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT EMP.EMPLOYEE_NO,EMP.EMPLOYEE_NO + '  ' +  EMP.FULL_NAME EMAIL_NAME,DEP.NAME_LOCAL_3 DEPARTMENT,EMP.EXCHG_ADDRESS EMAIL_SAP,EMP.EMAIL,ORG.ORGLEVEL, EMP.FULL_NAME,ORG.SUPVR_ID EMP_SUPVR_ID,ORG.SP_SUPVR_ID EMP_SP_SUPVR_ID,ORG.MN_HEAD_ID EMP_MN_HEAD_ID, ORG.MN_BOD_ID EMP_MN_BOD_ID FROM HRM0010_ORG EMP LEFT JOIN HRM0005_DEP DEP on EMP.DEPARTMENT_ID = DEP.PK LEFT JOIN HRM1403_SPOS ORG on ORG.DEPARTMENT_ID = EMP.DEPARTMENT_ID WHERE ORG.NDP_ID = EMP.POSITION_ID AND EMP.EMPLOYEE_ID = @EMPLOYEE_ID");

                #region Send mail - Gửi mail thông báo 2  trường hợp
                // Approved or cancelled rows notify the employee. Submitted or withdrawn rows
                // notify the supervisor named in SUPVR_ID. Any other status binds no parameter,
                // and any error that follows is caught and logged below.
                if (StringUtils.Equals(row[TableNames.TRAN_STATUS].ToString(), Job_Tran_Status.APPROVED) || StringUtils.Equals(row[TableNames.TRAN_STATUS].ToString(), Job_Tran_Status.CANCEL))
                {
                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, TableNames.EMPLOYEE_ID_PARAM, DbType.Guid, Guid.Parse(row[TableNames.EMPLOYEE_ID].ToString()));
                }
                else if (StringUtils.Equals(row[TableNames.TRAN_STATUS].ToString(), Job_Tran_Status.SUBMIT) || StringUtils.Equals(row[TableNames.TRAN_STATUS].ToString(), Job_Tran_Status.WITHDRAW))
                {
                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, TableNames.EMPLOYEE_ID_PARAM, DbType.Guid, Guid.Parse(row[TableNames.SUPVR_ID].ToString()));
                }

                // Only the first row's EMAIL is used. An empty result makes Rows[0] throw, which
                // goes to the catch.
                email = GARRERIAMain.DbMain.LoadDataTable(sqlCommand, TableName).Rows[0][TableNames.EMAIL].ToString();
                // The template works from this table and the row's PK. GetHtml must run before
                // mtitle, mContent and mDataSet are read for binding.
                TemplateHtm tp = new Rpt_Email_Uniform_Register(GARRERIAMain, TableName, row[TableNames.PK].ToString());
                tp.GetHtml(string.Empty, template_id);
                title = tp.bindTitle(tp.mDataSet, tp.mtitle);
                htmlContent = tp.bindSource(tp.mDataSet, tp.mContent);

                // The same address is passed to the constructor and set as list_to.
                bool chkResult = new Sys_SendMail(GARRERIAMain, email, title, htmlContent) { list_to = email }.Send_Mail(false);

                // A failed send is only logged; the caller gets no signal.
                if (!chkResult)
                {
                    Error_Log.Logging(GARRERIAMain, subScr, title, new String[] { "Email", email, "Address", htmlContent, "Content", title });
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed after logging, with whatever email, content and title
                // were gathered before the failure.
                Error_Log.Logging(GARRERIAMain, subScr, title, new String[] { "Email", email, "Address", htmlContent, "Content", title, "ex", ex.Message });
            }
        }
        /// <summary>
        /// Empty override, so this object applies no role-specific settings.
        /// </summary>
        public override void SetRole()
        {

        }
        #endregion
    }
}
