/*
 * Loads and records employee leave-permission approvals. The public fields serve as inputs:
 * callers set the dates, permission type, employee, organization, status and comments, then call a
 * load method or one of the two stored procedures in the Hr_Employee_Permission package. Loaded
 * rows go into the shared mDataSet under TableName, and a department lookup table is kept beside
 * them. Approval passes its error text back through an out parameter. Creation stores its error
 * text in sqlError and, when it succeeds and returns rows, renders a permission report as HTML and
 * mails it to the EMPLOYEE_ID values in those rows.
 */
using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System.IO;
using DevExpress.XtraReports.UI;
using System.Linq;
using Newtonsoft.Json;
using GARRERIA.Base.Forms;
using System.Collections.Generic;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Permission_Approval : ObjectBase
    {

        /// <summary>
        /// Date range for every query and procedure: it is bound as FROM_DATE/TO_DATE in LoadData
        /// and both procedures, and as the range a stored row must cover in LoadDataByEmp. Until a
        /// caller sets them, both hold DateTime.MinValue.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        public string Type_Permission;
        /// <summary>
        /// These ids are kept as strings but bound as Int64 parameters, so they must hold numeric
        /// text when a method that uses them runs.
        /// </summary>
        public string Employee_Id;
        public string Pr_Organization_Id;
        public string Status_Id;
        public string Comments;
        /// <summary>
        /// Only the approval procedure reads this value; the create procedure always sends
        /// All_Table instead.
        /// </summary>
        public string Type_Table;
        /// <summary>
        /// Read only by LoadData, and still false when the constructor's first load runs.
        /// </summary>
        public bool isFilterOrg;
        /// <summary>
        /// Result of CreateNewEmployeePremission_SP: either the procedure's ERROR_MSG or an
        /// exception message. Only empty text lets the mail step run.
        /// </summary>
        public string sqlError;
        #region  Constructors

        public Hr_Employee_Permission_Approval(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_E_Permission_Approval")
        {
            // The fields still hold their defaults here, so this first load runs without the
            // organization filter, with MinValue dates and a null type. Callers set the fields and
            // call LoadData again to load with their own values.
            LoadData();
            LoadFields();
        }
        #endregion

        #region " Base Method "
        public override void LoadFields()
        {
            mFieldCollection = new List<FieldInfo>();
            // Each entry maps a column of the table to its database type.
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "V_ID", DbType.Int64, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.Int64, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION_ID", DbType.Int64, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_PERMISSION", DbType.StringFixedLength, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_ID", DbType.StringFixedLength, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.DateTime, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.DateTime, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONFIRMER_ID", DbType.Int64, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONFIRM_DATE", DbType.DateTime, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVE_ID", DbType.Int64, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVE_DATE", DbType.DateTime, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVE_TO", DbType.Int64, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROCESS_ID", DbType.Int64, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AUTOID", DbType.Int64, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_TABLE", DbType.String, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEQUENCE_ORG", DbType.Int64, false));
            // V_ID is the only column named in the excluded list.
            mExludedFieldList = "V_ID";
        }
        public override void LoadEmptyData()
        {
            // The condition 1=2 is never true, so the query returns the table's columns with no
            // rows and gives an empty table with the right schema.
            string sqlCommand = "select * from HR_E_PERMISSION_APPROVAL where 1=2";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), mDataSet, TableName);
            DataTable = mDataSet.Tables[TableName];
            // The department lookup is loaded so that the empty table also has its lookup data.
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            string sqlCommand = "Select /*+ RULE */ * from HR_E_PERMISSION_APPROVAL";
            if (isFilterOrg)
            {
                // A plain string Replace qualifies every PR_ORGANIZATION_ID in the filter with the
                // view name. For example, a filter of PR_ORGANIZATION_ID IN (1,2) becomes
                // VW_HR_E_PERMISSION_HOIST.PR_ORGANIZATION_ID IN (1,2).
                sqlCommand = ReportUtil.AddExtraWhere(sqlCommand, "AND", GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "VW_HR_E_PERMISSION_HOIST.PR_ORGANIZATION_ID"));
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The parameters take their values from Day_Start, Day_End and Type_Permission as they
            // are at call time.
            GARRERIAMain.DbMain.AddInParameter(cmd, "FROM_DATE", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TO_DATE", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TYPE_PERMISSION", DbType.StringFixedLength, Type_Permission);
            LoadDataByCommand(cmd);
        }

        public override void LoadOtherDm()
        {
            // The presence check keeps repeated calls from fetching the lookup again.
            if (mDataSet.Tables.IndexOf(HrConstantDm.Hr_Departement) < 0)
            {
                DataTable dm_Hr_Departement = GARRERIAMain.TableManager.GetDataTable((DataSet)mDataSet, HrConstantDm.Hr_Departement, HrConstantDm.Hr_Departement, true, true);
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this fetches without checking whether the table is already in
            // the dataset.
            DataTable dm_Hr_Departement = GARRERIAMain.TableManager.GetDataTable((DataSet)mDataSet, HrConstantDm.Hr_Departement, HrConstantDm.Hr_Departement, true, true);
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_PERMISSION_APPROVAL;
        }
        #endregion
        #region " Other Method "
        public override void LoadOtherDm(string tablename)
        {
            // Any table name other than the department lookup is ignored.
            if (OtherLib.CompareString(tablename, HrConstantDm.Hr_Departement))
            {
                if (mDataSet.Tables.IndexOf(HrConstantDm.Hr_Departement) < 0)
                {
                    DataTable dm_Hr_Departement = GARRERIAMain.TableManager.GetDataTable((DataSet)mDataSet, HrConstantDm.Hr_Departement, HrConstantDm.Hr_Departement, true, true);
                }
            }
        }
        /// <summary>
        /// Ham duyet phep thu cong 
        /// </summary>
        public void EmployeePremissionApprove_SP(out String list_error)
        {
            try
            {
                String _query = "Hr_Employee_Permission.Approve_Sp";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_query);
                cmd.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(cmd, "NEW_EMP_ID", DbType.Int64, Employee_Id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "NEW_ORG_ID", DbType.Int64, Pr_Organization_Id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "FROM_DATE", DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TO_DATE", DbType.DateTime, Day_End);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TYPE_PERMISSION", DbType.StringFixedLength, Type_Permission);
                GARRERIAMain.DbMain.AddInParameter(cmd, "P_TYPE_TABLE", DbType.String, Type_Table);
                GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, Status_Id);
                // This method always sends the Approve action, so the status and comment are
                // submitted as part of an approval.
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACTION", DbType.String, Dm_Type_Premission_Approval.Approve);
                GARRERIAMain.DbMain.AddInParameter(cmd, "S_COMMENT", DbType.String, Comments);
                GARRERIAMain.DbMain.AddInParameter(cmd, "IN_USER_ID", DbType.Int64, GARRERIAMain.UserInfo.UserID);
                // The procedure reports failures in this output, which can hold up to 2000
                // characters.
                GARRERIAMain.DbMain.AddOutParameter(cmd, "ERROR_MSG", DbType.String, 2000);
                int ret = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                // A DBNull output converts to an empty string, so empty list_error means the
                // procedure reported no error.
                list_error = cmd.Parameters["ERROR_MSG"].Value.ToString();
            }
            catch (Exception ex)
            {
                // On an exception the caller gets the exception message as the error list, and
                // the fault also goes to the log and background handler.
                list_error = ex.Message;
                ExceptionManager.SaveLogError("ReportBySP", ex);
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        /// <summary>
        /// Lay du lieu theo ma NV
        /// </summary>
        public void LoadDataByEmp()
        {
            // Matches rows whose stored range covers the requested one. A stored range of days 1
            // to 10 matches a request for days 3 to 5, but not one for days 5 to 12.
            string sqlCommand = "select * from Hr_E_Permission_Approval where Employee_Id = :EmployeeId and Type_Permission = :Type_Permission and Day_Start <= :Day_Start and Day_End >= :Day_End";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEEID", DbType.Int64, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TYPE_PERMISSION", DbType.StringFixedLength, Type_Permission);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_END", DbType.DateTime, Day_End);
            // LoadOtherDm is not called here, so the department table exists only if an earlier
            // load added it.
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, TableName);
            DataTable = mDataSet.Tables[TableName];
        }
        /// <summary>
        /// Ham xu ly tao moi 1 phieu
        /// </summary>
        public void CreateNewEmployeePremission_SP()
        {
            try
            {
                String _query = "Hr_Employee_Permission.create_sp";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_query);
                cmd.CommandType = CommandType.StoredProcedure;
                // A null organization list from the user info is sent as an empty string, so the
                // parameter is never null.
                GARRERIAMain.DbMain.AddInParameter(cmd, "LIST_ORG", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID != null ? GARRERIAMain.UserInfo.ListPrOrganizationID : string.Empty);
                GARRERIAMain.DbMain.AddInParameter(cmd, "FROM_DATE", DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TO_DATE", DbType.DateTime, Day_End);
                GARRERIAMain.DbMain.AddInParameter(cmd, "P_TYPE_PERMISSION", DbType.StringFixedLength, Type_Permission);
                GARRERIAMain.DbMain.AddInParameter(cmd, "P_PR_ORGANIZATION_ID", DbType.Int64, Pr_Organization_Id);
                // New requests are always created for all table types and with Pending status,
                // whatever Type_Table and Status_Id hold.
                GARRERIAMain.DbMain.AddInParameter(cmd, "TYPE_TABLE", DbType.String, Dm_Type_Premission_Approval.All_Table);
                GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, Dm_Type_Premission_Approval.Pending);
                GARRERIAMain.DbMain.AddInParameter(cmd, "IN_USER_ID", DbType.Int64, GARRERIAMain.UserInfo.UserID);
                GARRERIAMain.DbMain.AddOutParameter(cmd, "ERROR_MSG", DbType.String, 2000);
                // The procedure's result set is read into a table named T. Each row must carry
                // EMPLOYEE_ID for the recipient list below.
                DataTable dtb = GARRERIAMain.DbMain.LoadDataTable(cmd, "T");
                sqlError = cmd.Parameters["ERROR_MSG"].Value.ToString();
                // The report is built and mailed only when the procedure reported no error and
                // returned at least one row.
                if (OtherLib.CompareString(sqlError, string.Empty))
                {
                    if (dtb.Rows.Count > 0)
                    {

                        string _file_path = string.Empty;
                        XtraReport rpt = GARRERIAMain.ReportTemplate;
                        string check_query = string.Empty;
                        // The permission type decides which table is checked: PK_Premission uses
                        // HR_E_PERMISSION, and every other type uses HR_E_PERMISSION_DAY.
                        if (OtherLib.CompareString(Type_Permission, Dm_Type_Premission_Approval.PK_Premission))
                        {
                            check_query = "select * from HR_E_PERMISSION where V_ID =:V_ID and status = :Status";
                        }
                        else
                        {
                            check_query = "select * from HR_E_PERMISSION_DAY where V_ID =:V_ID and status = :Status";
                        }
                        DbCommand cmd_check = GARRERIAMain.DbMain.GetSqlStringCommand(check_query);
                        // ExecuteScalar returns the first column of the first row. When it returns
                        // null, the file path stays empty.
                        object o = GARRERIAMain.DbMain.ExecuteScalar(cmd_check);
                        if (o != null)
                        {
                            _file_path = FrmTranPrint.GetFile(GARRERIAMain, Convert.ToDecimal(o));
                        }

                        // This replaces the template taken from GARRERIAMain, so the report is
                        // always the permission report, built from the file path and the date
                        // range.
                        rpt = new Rpt_Hr_Employee_Permission(GARRERIAMain, HrConstantTables.Hr_Employee_Permission, _file_path, 1, Day_Start, Day_End,"");
                        string htmlBody = String.Empty;
                        if (rpt != null)
                        {
                            System.IO.MemoryStream ms = new MemoryStream();
                            try
                            {
                                rpt.ExportToHtml(ms);
                                // Writing leaves the stream position at the end, so without this
                                // Seek the reader would return an empty body.
                                ms.Seek(0, SeekOrigin.Begin);
                                htmlBody = new System.IO.StreamReader(ms).ReadToEnd();
                            }
                            catch (GARRERIAException ex)
                            {
                                throw ex;
                            }
                            finally
                            {
                                ms.Close();
                                ms.Flush();
                            }
                        }
                        Sys_SendMail sendmail = new Sys_SendMail(GARRERIAMain) { htmlBody = htmlBody };
                        // The mail subject is taken from the report's own email export settings.
                        sendmail.subject_mail = rpt.ExportOptions.Email.Subject;
                        var dataRows = dtb.Rows.Cast<DataRow>().Select(a => a).ToList();
                        // Recipients are the EMPLOYEE_ID values joined with semicolons. For
                        // example, rows with ids 101 and 205 give "101;205".
                        string list_to = string.Join(";", dataRows.Select(a => a["EMPLOYEE_ID"].ToString()));
                        sendmail.list_to = list_to;
                        var rs = sendmail.Send_Mail(true);

                    }


                }

            }
            catch (Exception ex)
            {
                // Any failure, including one in the mail step, is stored in sqlError, logged and
                // handed to the background handler.
                sqlError = ex.Message;
                // Logged under the label Create_sp, separate from the approval method's label.
                ExceptionManager.SaveLogError("Create_sp", ex);
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

        }
        #endregion
    }
}
