/*
 * Reads and writes directive document rows for one organization and group, creates published
 * documents with their signing steps or copied files in one database transaction, and sends
 * notification mail built from HTML templates. Public fields such as PR_ORGANIZATION,
 * Directive_Group, Step_Employee_Id and the date range are state that must be set before a load
 * method runs, because every query reads them when it is built and bound. BuildStringNew supplies
 * the shared SELECT with a per-document count of unsigned signature steps. Each load method
 * appends its own WHERE clause and fills the table named TableName in DataSet, and most then add
 * lookup tables through LoadOtherDm. ProcessData is the static entry point that chooses
 * PublicProcessData or PublicDocument by type. Both read the organization's counter from
 * Dm_Key_Directive, build document keys from it, and save the raised counter in the same
 * transaction as the new rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Linq;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.ShareBusiness.HR;
using System.IO;
using System.Web.Hosting;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Global;
using System.Net.Mail;

namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
    public class Ofm_Directive_Document : ObjectBase
    {
        public string PR_ORGANIZATION;
        /// <summary>
        /// Key matched by LoadDataRowByPrKey and LoadDataByPrKey. It is bound under the IdField
        /// parameter name, which those queries compare with SIGN.Pr_Key.
        /// </summary>
        public string Pr_Key;
        /// <summary>
        /// Group that every load except LoadDataByName filters on. AddNew also reads it to choose
        /// initial status values, and a null or other value leaves those status columns untouched.
        /// </summary>
        public string Directive_Group;
        public string LIST_POSITION;
        public string PR_ORGANIZATION_ID;
        /// <summary>
        /// When true, LoadData lists every document of the organization and group, and
        /// IS_DEPARTMENT is not consulted.
        /// </summary>
        public bool IS_MANAGE;
        public bool IS_DEPARTMENT;//User thuộc phòng ban
        public string IdList;
        public string Step_Employee_Id;
        /// <summary>
        /// Chooses whether the FILE_ATTACH binary column is selected, registered as a field and
        /// initialised in new rows. Only the four-argument constructor sets it, and it does so
        /// before any load or LoadFields call reads it.
        /// </summary>
        private bool isLoad_FILE_ATTACH;
        /// <summary>
        /// Optional Approve_Date range for LoadData and LoadSignDoc. The filter applies only when
        /// both values are later than the year 1900, so leaving either at its default skips it.
        /// </summary>
        public DateTime StartDate, EndDate;

        /// <summary>
        /// LoadData runs while the public filter fields still hold their default values, and
        /// LoadFields follows it.
        /// </summary>
        public Ofm_Directive_Document(GARRERIAMain ftsmain) : base(ftsmain, "Ofm_Directive_Document")
        {
            IsCheckId = true;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is false the list is loaded; when it is true only the fields are registered
        /// and LoadData is skipped.
        /// </summary>
        public Ofm_Directive_Document(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Ofm_Directive_Document")
        {
            IsCheckId = true;
            if (isempty == false)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, with nodanhmuc passed on to the base constructor. Calls
        /// with three bools resolve here rather than to the four-argument form, because C# prefers
        /// the overload that needs no default argument.
        /// </summary>
        public Ofm_Directive_Document(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Ofm_Directive_Document", nodanhmuc)
        {
            IsCheckId = true;
            if (isempty == false)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// The FILE_ATTACH flag is stored first because LoadEmptyData's column list and LoadFields
        /// both read it. LoadEmptyData always runs, filtered by the current PR_ORGANIZATION and
        /// Directive_Group, and LoadData then runs only when isempty is false.
        /// </summary>
        public Ofm_Directive_Document(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc, bool isLoad_FILE_ATTACH = false) : base(ftsmain, "Ofm_Directive_Document", nodanhmuc)
        {
            IsCheckId = true;
            this.isLoad_FILE_ATTACH = isLoad_FILE_ATTACH;
            this.LoadEmptyData();
            this.LoadFields();
            if (isempty == false)
            {
                this.LoadData();
            }
        }

        public override void LoadFields()
        {
            // The list is rebuilt on each call. FILE_ATTACH is added first and only when the flag
            // is set, which matches the optional column in BuildColumnList.
            this.FieldCollection = new List<FieldInfo>();
            if (this.isLoad_FILE_ATTACH)
            {
                this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FILE_ATTACH", DbType.Binary, false));
            }

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DOCUMENT_NUMBER", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Other_Ref_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Process_Status", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Text1", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Level_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Directive_Group", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Place", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Directive_Type", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Place_Of_Date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Directive_Date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Level_Security_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Security_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note1", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Num3", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Num4", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approver_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approver_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ready_Use", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_By", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_Date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approve_Date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_By", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Num1", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note2", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Advance_Recovery", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_CODE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Time", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Full_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reject_Note", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENT_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Set_Note_Employee", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Advance_Money", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGN_STATUS_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Step_Employee_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "File_Content", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Secondary_Process", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REJECT_CODE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REASON_CODE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Other_Ref_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEAL_ATT_FILE_SERVER_URL", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Process_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_FILE_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "encryption_status", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "End_Date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Version_File", DbType.String, false));
            // Names are comma separated, and the trailing comma lets FILE_ATTACH be appended
            // directly. Without the flag the list becomes
            // GROUP_FILE_ID,encryption_status,FILE_ATTACH.
            this.ExcludedFieldList = "GROUP_FILE_ID,encryption_status,";
            if (!this.isLoad_FILE_ATTACH)
            {
                this.ExcludedFieldList = StringExtension.Concat(this.ExcludedFieldList, "FILE_ATTACH");
            }
        }

        public override void LoadOtherDm()
        {
            // Nothing is loaded when NoDanhmuc is set. Otherwise each lookup table is added only
            // if DataSet has no table of that name, so repeated calls from the load methods add no
            // duplicates.
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE", "EMPLOYEE_ID", "FULL_NAME");
                }

                if (this.DataSet.Tables.IndexOf("HR_ORGANIZATION") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_ORGANIZATION", "ORGANIZATION_ID", "ORG_FULL_NAME");
                    DataTable organizationTable = this.DataSet.Tables["HR_ORGANIZATION"];
                    DataColumn[] key = new DataColumn[1];
                    // The key is taken from the ORGANIZATION_ID column of the organisation table.
                    key[0] = this.DataSet.Tables["HR_ORGANIZATION"].Columns["ORGANIZATION_ID"];
                    // The primary key allows Rows.Find lookups by ORGANIZATION_ID on this table.
                    organizationTable.PrimaryKey = key;
                }

                if (this.DataSet.Tables.IndexOf("HR_SALARY_SCALE_DETAIL") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_SALARY_SCALE_DETAIL", "RANK_ID", "RANK_ID");
                }

                if (this.DataSet.Tables.IndexOf("Dm_Data_Level") < 0)
                {
                    this.DataSet.Tables.Add(Ofm_Statistic.Dm_Data_Level(this.GARRERIAMain));
                }

                if (this.DataSet.Tables.IndexOf("Dm_Data_Security") < 0)
                {
                    this.DataSet.Tables.Add(Ofm_Statistic.Dm_Data_Security(this.GARRERIAMain));
                }

                if (this.DataSet.Tables.IndexOf("Dm_Account") < 0)
                {
                    this.DataSet.Tables.Add(Sys_Group_Manager.GetEmployeeBySystemVar(this.GARRERIAMain, "ACCOUNT_ID_EMP"));
                }

                if (this.DataSet.Tables.IndexOf("Dm_Data_Status") < 0)
                {
                    this.DataSet.Tables.Add(Ofm_Statistic.Dm_Data_Status(this.GARRERIAMain));
                }

                if (this.DataSet.Tables.IndexOf("ACCOUNT_USER") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ACCOUNT_USER", "USER_ID", "FULL_NAME");
                }

                if (this.DataSet.Tables.IndexOf("ACCOUNT_GENERATED") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ACCOUNT_GENERATED", "USER_ID", "FULL_NAME");
                }

                if (this.DataSet.Tables.IndexOf("Dm_Type_Sign") < 0)
                {
                    this.DataSet.Tables.Add(Ofm_Sign.Dm_Type_Sign(this.GARRERIAMain));
                }

                if (this.DataSet.Tables.IndexOf("DmSigningProcess") < 0)
                {
                    this.DataSet.Tables.Add(Ofm_Sign.DmSigningProcess(this.GARRERIAMain));
                }

                if (this.DataSet.Tables.IndexOf("Signature_Status") < 0)
                {
                    this.DataSet.Tables.Add(Signature_Status.GetDataTable(this.GARRERIAMain));
                }

                if (this.DataSet.Tables.IndexOf("Approve_Position") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Approve_Position", "USER_ID", "FULL_NAME");
                }

                if (this.DataSet.Tables.IndexOf("Hrm_List_Organization") < 0)
                {
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hrm_List_Organization", "USER_ID", "FULL_NAME");
                }

                if (this.DataSet.Tables.IndexOf("HR_JOB_TRAN") < 0)
                {
                    this.DataSet.Tables.Add(Dm_Job_Tran.Load(this.GARRERIAMain));
                }
            }
        }

        /// <summary>
        /// Returns an empty string when Dm_Key_Directive has no row for PR_ORGANIZATION. Otherwise
        /// the key joins the stored Num2 counter, the local date as yyMMdd and Organization_Code
        /// with no separator: Num2 41 and code ORG give 41, then six date digits, then ORG. The
        /// counter is only read here; PublicProcessData and PublicDocument raise it themselves.
        /// </summary>
        public string LoadPrkey()
        {
            string Pr_Key = string.Empty;
            string sqlanounymur = "SELECT Num2, Organization_Code FROM Dm_Key_Directive WHERE PR_ORGANIZATION = @PR_ORGANIZATION";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlanounymur);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_ORGANIZATION", DbType.String, this.PR_ORGANIZATION);
            DataTable db = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Dm_Key_Directive");
            if (db.Rows.Count > 0)
            {
                DataRow row = db.Rows[0];
                string str_Num1 = row["Num2"].ToString();
                DateTime datenow = DateTime.Now;
                Pr_Key = StringExtension.BuildString(str_Num1, datenow.ToString("yyMMdd"), row["Organization_Code"].ToString());
            }

            return Pr_Key;
        }

        /// <summary>
        /// Same lookup as LoadPrkey, but the parts are joined with slashes, giving 41/yyMMdd/ORG
        /// for Num2 41. AddNew uses the result as DOCUMENT_NUMBER for the register group, and it is
        /// empty when the organization has no key row.
        /// </summary>
        private string LoadOTP()
        {
            string Pr_Key = string.Empty;
            string sqlanounymur = "SELECT Num2, Organization_Code FROM Dm_Key_Directive WHERE PR_ORGANIZATION = @PR_ORGANIZATION";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlanounymur);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_ORGANIZATION", DbType.String, this.PR_ORGANIZATION);
            DataTable db = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Dm_Key_Directive");
            if (db.Rows.Count > 0)
            {
                DataRow row = db.Rows[0];
                string[] array_tmp = new string[] { row["Num2"].ToString(), "/", DateTime.Now.ToString("yyMMdd"), "/", row["Organization_Code"].ToString() };
                Pr_Key = StringExtension.BuildString(array_tmp);
            }

            return Pr_Key;
        }

        public override DataRow AddNew()
        {
            // Row dates come from the server clock through GetDateTimeServer, while LoadPrkey and
            // SaveFile use the local DateTime.Now.
            System.DateTime now = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            DataRow rowinstant = base.AddNew();
            // Pr_Key starts empty. The creating methods in this class overwrite it with a
            // generated key before saving.
            rowinstant["Pr_Key"] = string.Empty;
            rowinstant["Place_Of_Date"] = now;
            rowinstant["Directive_Date"] = now;
            rowinstant["Start_Date"] = now;
            rowinstant["Approve_Date"] = now;
            // End_Date defaults to one day after the other dates.
            rowinstant["End_Date"] = now.AddDays(1);
            rowinstant["PR_ORGANIZATION"] = this.PR_ORGANIZATION;
            // The FILE_ATTACH column exists only when the flag is set, so it is written only then.
            // An empty array is its initial value.
            if (this.isLoad_FILE_ATTACH)
            {
                rowinstant["FILE_ATTACH"] = new byte[0];
            }

            // The branch reads the object's Directive_Group field, not the row's column. When the
            // field is neither DOCUMENT nor REGISTER, as in AddDirectiveDocument where it is left
            // unset, Status_Code, Note1 and DOCUMENT_NUMBER keep whatever the base gave them.
            if (string.Equals(Directive_Group, DirectiveGroup.DOCUMENT))
            {
                rowinstant["Status_Code"] = DraftStatus.DRAFT;
                rowinstant["Note1"] = Ofm_Statistic.DRAFT;
            }
            else if (string.Equals(Directive_Group, DirectiveGroup.REGISTER))
            {
                rowinstant["DOCUMENT_NUMBER"] = this.LoadOTP();
                rowinstant["Note1"] = Ofm_Statistic.REGISTER;
                rowinstant["Status_Code"] = DraftStatus.DOCUMENT;
            }

            return rowinstant;
        }

        private string BuildColumnList()
        {
            // Columns follow the order of LoadFields. FILE_ATTACH is appended last and only with
            // the flag, so a table loaded without the flag has no such column.
            string columns = "SIGN.Pr_Key, SIGN.DOCUMENT_NUMBER, SIGN.Other_Ref_ID, SIGN.Process_Status, SIGN.Text1, SIGN.Level_Code, SIGN.Name, SIGN.Directive_Group, SIGN.Note, SIGN.Place, SIGN.Directive_Type, "
                + "SIGN.Place_Of_Date, SIGN.Directive_Date, SIGN.Level_Security_Code, SIGN.Security_Code, SIGN.Note1, SIGN.Num3, SIGN.Num4, SIGN.Approver_Id, SIGN.Approver_Name, SIGN.Ready_Use, "
                + "SIGN.Status_Code, SIGN.EMPLOYEE_ID, SIGN.Created_By, SIGN.Start_Date, SIGN.Approve_Date, SIGN.Modified_By, SIGN.Num1, SIGN.Note2, SIGN.Advance_Recovery, SIGN.PR_ORGANIZATION, "
                + "SIGN.EMPLOYEE_CODE, SIGN.Modified_Time, SIGN.Full_Name, SIGN.Reject_Note, SIGN.DEPARTMENT_ID, SIGN.Set_Note_Employee, SIGN.Advance_Money, SIGN.SIGN_STATUS_ID, SIGN.Step_Employee_Id, "
                + "SIGN.File_Content, SIGN.Secondary_Process, SIGN.REJECT_CODE, SIGN.REASON_CODE, SIGN.Other_Ref_Name, SIGN.SEAL_ATT_FILE_SERVER_URL, SIGN.Sign_Process_ID, SIGN.GROUP_FILE_ID, "
                + "SIGN.encryption_status, SIGN.End_Date, SIGN.Version_File";
            if (this.isLoad_FILE_ATTACH)
            {
                columns = StringExtension.Concat(columns, ", SIGN.FILE_ATTACH");
            }

            return columns;
        }

        /// <summary>
        /// Narrows the shared SELECT to Directive_Group and Pr_Key. The row comes from a new table
        /// returned by LoadDataTable rather than from DataSet. Rows[0] throws
        /// IndexOutOfRangeException when nothing matches, including when the Step_Employee_Id
        /// filter drops the document.
        /// </summary>
        public DataRow LoadDataRowByPrKey()
        {
            string sqlanounymur = StringExtension.BuildString(" ", this.BuildStringNew(""), " WHERE SIGN.Directive_Group = @Directive_Group AND SIGN.Pr_Key = ", this.GARRERIAMain.BuildParameterName(this.IdField), " ");
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlanounymur);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, this.IdField, this.IdFieldType, Pr_Key);
            // Both signer parameters are bound on every call, but the SQL refers to them only when
            // Step_Employee_Id is non-empty. With E1 the pattern becomes %E1%.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "List_Employee_Id", DbType.String, StringExtension.BuildString("%", Step_Employee_Id, "%"));
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Directive_Group", DbType.String, Directive_Group);
            return this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, this.TableName).Rows[0];
        }

        /// <summary>
        /// Runs the same query as LoadDataRowByPrKey, but the result replaces the rows of DataSet's
        /// own table. AcceptChanges marks the loaded rows unchanged, so only later edits show as
        /// changes. Lookup tables are not loaded here.
        /// </summary>
        public void LoadDataByPrKey()
        {
            string sqlanounymur = StringExtension.BuildString(" ", this.BuildStringNew(""), " WHERE SIGN.Directive_Group = @Directive_Group AND SIGN.Pr_Key = ", this.GARRERIAMain.BuildParameterName(this.IdField), " ");
            if (this.DataTable != null)
            {
                // Old rows are cleared before the fill. On the first call the table may not exist
                // yet, which is why it is checked for null.
                this.DataTable.Clear();
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlanounymur);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, this.IdField, this.IdFieldType, Pr_Key);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "List_Employee_Id", DbType.String, StringExtension.BuildString("%", Step_Employee_Id, "%"));
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Directive_Group", DbType.String, Directive_Group);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Matches name, place, Other_Ref_ID and the two dates exactly, with no Directive_Group or
        /// organization filter, so it can return documents of any group. The DateTime parameters
        /// compare full times, so a value with a time part matches only an identical stored value.
        /// </summary>
        public void LoadDataByName(string name, string place, string docId, DateTime placeOfDate, DateTime directiveDate)
        {
            string sqlanounymur = StringExtension.BuildString(" ", this.BuildStringNew(""), " WHERE SIGN.Name = @Name and SIGN.Place = @Place and SIGN.Other_Ref_ID = @Other_Ref_ID and SIGN.Place_Of_Date = @Place_Of_Date and SIGN.Directive_Date = @Directive_Date");
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlanounymur);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, this.IdField, this.IdFieldType, Pr_Key);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Name", DbType.String, name);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Place", DbType.String, place);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Other_Ref_ID", DbType.String, docId);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Place_Of_Date", DbType.DateTime, placeOfDate);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Directive_Date", DbType.DateTime, directiveDate);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "List_Employee_Id", DbType.String, StringExtension.BuildString("%", Step_Employee_Id, "%"));
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Unlike the Pr_Key loaders, this one names the base's IdField column in the WHERE clause
        /// and sets that column as the table's primary key, which allows Rows.Find. The rows are
        /// not accepted here, and lookup tables are loaded afterwards.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sqlanounymur = StringExtension.BuildString(" ", this.BuildStringNew(""), " WHERE SIGN.Directive_Group = @Directive_Group AND SIGN.", this.IdField, " = ", this.GARRERIAMain.BuildParameterName(this.IdField), " ");
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlanounymur);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "List_Employee_Id", DbType.String, StringExtension.BuildString("%", Step_Employee_Id, "%"));
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Directive_Group", DbType.String, Directive_Group);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            DataTable table = this.DataTable;
            DataColumn[] key = new DataColumn[1];
            key[0] = this.DataTable.Columns[this.IdField];
            table.PrimaryKey = key;
            this.LoadOtherDm();
        }

        /// <summary>
        /// str names the organization column used inside the DEPARTMENT_NAME subquery. An empty
        /// string means SIGN.PR_ORGANIZATION, while LoadData's department mode passes
        /// EMP.PR_ORGANIZATION.
        /// </summary>
        private string BuildStringNew(string str = "")
        {
            if (str.Equals(""))
            {
                str = "SIGN.PR_ORGANIZATION";
            }

            // With Step_Employee_Id set, a document is kept only when its highest pending signer
            // equals that id or its Secondary_Process contains it. The clause sits inside the
            // CROSS APPLY below, so a failing test removes the document row itself.
            string stepFilter = string.IsNullOrEmpty(Step_Employee_Id) ? string.Empty : " AND (STEP.Step_Employee_Id = @Step_Employee_Id OR STEP.Secondary_Process LIKE @List_Employee_Id)";
            string[] parts = new string[11];
            parts[0] = "SELECT ";
            parts[1] = this.BuildColumnList();
            parts[2] = ", EMP.EMPLOYEE_CODE EMP_CODE, EMP.FULL_NAME EMPLOYEE_NAME, STEP.UNSIGNED_COUNT, (SELECT TOP 1 ORG.ORG_FULL_NAME FROM [HR_ORGANIZATION] ORG WHERE ORG.ORGANIZATION_ID = EMP.DEPARTMENT_ID AND ORG.PR_ORGANIZATION = ";
            parts[3] = str;
            parts[4] = ") DEPARTMENT_NAME FROM ";
            parts[5] = this.TableName;
            // OUTER APPLY aggregates the Unsigned rows in Ofm_Emp_Doc_Signature for each document
            // without GROUP BY, so it always returns exactly one row. Three pending steps give
            // UNSIGNED_COUNT 3, and none gives 0 with a null Step_Employee_Id. Secondary_Process
            // here is the document's own value, taken through MAX so it fits the aggregate.
            parts[6] = " SIGN LEFT JOIN HR_EMPLOYEE EMP ON SIGN.EMPLOYEE_ID = EMP.EMPLOYEE_ID OUTER APPLY (SELECT COUNT(*) UNSIGNED_COUNT, MAX(D.Step_Employee_Id) Step_Employee_Id, MAX(SIGN.Secondary_Process) Secondary_Process FROM Ofm_Emp_Doc_Signature D WHERE D.FILE_ATTACH_ID = SIGN.Pr_Key AND D.SIGN_STATUS_ID = '";
            // The status value is placed between quotes as an SQL literal, not bound as a
            // parameter.
            parts[7] = Signature_Status.Unsigned;
            // CROSS APPLY returns its single row only when its WHERE holds. With no stepFilter, 1
            // = 1 keeps every document.
            parts[8] = "') STEP_DATA CROSS APPLY (SELECT STEP_DATA.UNSIGNED_COUNT, STEP_DATA.Step_Employee_Id, STEP_DATA.Secondary_Process WHERE 1 = 1";
            parts[9] = stepFilter;
            parts[10] = ") STEP";
            // Joined in order, the eleven parts give SELECT, the column list, the employee and
            // count columns, the department subquery closed on str, FROM TableName SIGN, then the
            // join and apply clauses. The text ends at ") STEP", so callers can append a WHERE
            // clause.
            return StringExtension.BuildString(parts);
        }

        /// <summary>
        /// Loads the documents of PR_ORGANIZATION and Directive_Group into DataSet under TableName,
        /// without accepting the rows, and then adds lookup tables. The four-argument constructor
        /// calls this before any caller can set those fields, so at that point the query is bound
        /// with their defaults.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlanounymur = this.BuildStringNew("");
            sqlanounymur = StringExtension.Concat(sqlanounymur, " WHERE SIGN.PR_ORGANIZATION = @PR_ORGANIZATION and SIGN.Directive_Group = @Directive_Group");
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            DbCommand db = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlanounymur);
            this.GARRERIAMain.DbMain.AddInParameter(db, "List_Employee_Id", DbType.String, StringExtension.BuildString("%", Step_Employee_Id, "%"));
            this.GARRERIAMain.DbMain.AddInParameter(db, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(db, "Directive_Group", DbType.String, Directive_Group);
            this.GARRERIAMain.DbMain.AddInParameter(db, "PR_ORGANIZATION", DbType.String, PR_ORGANIZATION);
            this.GARRERIAMain.DbMain.LoadDataSet(db, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            string sqlanounymur = this.BuildStringNew("");
            if (this.IS_MANAGE)
            {
                sqlanounymur = StringExtension.Concat(sqlanounymur, " WHERE SIGN.PR_ORGANIZATION = @PR_ORGANIZATION AND SIGN.Directive_Group = @Directive_Group ");
            }
            else if (this.IS_DEPARTMENT)
            {
                // Department mode rebuilds the SELECT so the department name is looked up in the
                // employee's organization rather than the document's.
                sqlanounymur = this.BuildStringNew("EMP.PR_ORGANIZATION");
                sqlanounymur = StringExtension.Concat(sqlanounymur, " WHERE SIGN.PR_ORGANIZATION = @PR_ORGANIZATION AND EMP.DEPARTMENT_ID = @LIST_POSITION and (SIGN.Approver_Id = @Approver_Id or EMP.EMPLOYEE_ID = @Approver_Id) AND SIGN.Directive_Group = @Directive_Group ");
            }
            else
            {
                sqlanounymur = StringExtension.Concat(sqlanounymur, " WHERE SIGN.PR_ORGANIZATION = @PR_ORGANIZATION and (SIGN.Approver_Id = @Approver_Id or EMP.EMPLOYEE_ID = @Approver_Id) AND SIGN.Directive_Group = @Directive_Group ");
            }

            // With StartDate set and EndDate left at DateTime.MinValue, no date clause is added at
            // all. With both set, an inclusive Approve_Date range is added. The same test guards
            // the parameters below, so the clause and its parameters stay in step.
            if (StartDate > new DateTime(1900, 1, 1))
            {
                if (EndDate > new DateTime(1900, 1, 1))
                {
                    string[] dateFilter = new string[] { sqlanounymur, " AND (SIGN.Approve_Date >= ", this.GARRERIAMain.BuildParameterName("StartDate"), " AND SIGN.Approve_Date <= ", this.GARRERIAMain.BuildParameterName("EndDate"), ") " };
                    sqlanounymur = StringExtension.BuildString(dateFilter);
                }
            }

            // ORDER BY is appended after any date clause, so the newest approvals come first.
            sqlanounymur = StringExtension.Concat(sqlanounymur, " order by SIGN.Approve_Date desc");
            DbCommand db = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlanounymur);
            this.GARRERIAMain.DbMain.AddInParameter(db, "Approver_Id", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            this.GARRERIAMain.DbMain.AddInParameter(db, "Directive_Group", DbType.String, Directive_Group);
            this.GARRERIAMain.DbMain.AddInParameter(db, "LIST_POSITION", DbType.String, LIST_POSITION);
            // @PR_ORGANIZATION takes PR_ORGANIZATION_ID here, unlike LoadEmptyData, which binds
            // PR_ORGANIZATION.
            this.GARRERIAMain.DbMain.AddInParameter(db, "PR_ORGANIZATION", DbType.String, PR_ORGANIZATION_ID);
            if (StartDate > new DateTime(1900, 1, 1))
            {
                if (EndDate > new DateTime(1900, 1, 1))
                {
                    this.GARRERIAMain.DbMain.AddInParameter(db, "StartDate", DbType.DateTime, StartDate);
                    this.GARRERIAMain.DbMain.AddInParameter(db, "EndDate", DbType.DateTime, EndDate);
                }
            }

            this.GARRERIAMain.DbMain.AddInParameter(db, "List_Employee_Id", DbType.String, StringExtension.BuildString("%", Step_Employee_Id, "%"));
            this.GARRERIAMain.DbMain.AddInParameter(db, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(db, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.AcceptChanges();
            this.LoadOtherDm();
        }

        /// <summary>
        /// Lists documents of Directive_Group across all organizations, newest approval first,
        /// optionally limited by the Approve_Date range. With Step_Employee_Id set, a document must
        /// pass both the CROSS APPLY signer test from BuildStringNew and the clause added here.
        /// This clause accepts a Secondary_Process that contains the id, or a document created by
        /// that employee.
        /// </summary>
        public void LoadSignDoc()
        {
            string sqlanounymur = StringExtension.BuildString("", this.BuildStringNew(""), " WHERE 1 = 1");
            if (StartDate > new DateTime(1900, 1, 1))
            {
                if (EndDate > new DateTime(1900, 1, 1))
                {
                    string[] dateFilter = new string[] { sqlanounymur, " AND (SIGN.Approve_Date >= ", this.GARRERIAMain.BuildParameterName("StartDate"), " AND SIGN.Approve_Date <= ", this.GARRERIAMain.BuildParameterName("EndDate"), ") " };
                    sqlanounymur = StringExtension.BuildString(dateFilter);
                }
            }

            // With E1 the LIKE pattern %E1% matches any Secondary_Process text that contains E1.
            if (!String.IsNullOrEmpty(Step_Employee_Id))
            {
                string[] stepFilter = new string[] { sqlanounymur, " and (SIGN.Secondary_Process LIKE ", this.GARRERIAMain.BuildParameterName("List_Employee_Id"), " or EMP.EMPLOYEE_ID = ", this.GARRERIAMain.BuildParameterName("Step_Employee_Id"), ")" };
                sqlanounymur = StringExtension.BuildString(stepFilter);
            }

            // Directive_Group is appended after the optional clauses and before ORDER BY, which
            // has to stay last.
            sqlanounymur = StringExtension.Concat(sqlanounymur, " AND SIGN.Directive_Group = @Directive_Group order by SIGN.Approve_Date desc");
            DbCommand db = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlanounymur);
            this.GARRERIAMain.DbMain.AddInParameter(db, "List_Employee_Id", DbType.String, StringExtension.BuildString("%", Step_Employee_Id, "%"));
            this.GARRERIAMain.DbMain.AddInParameter(db, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(db, "Directive_Group", DbType.String, Directive_Group);
            if (StartDate > new DateTime(1900, 1, 1))
            {
                if (EndDate > new DateTime(1900, 1, 1))
                {
                    this.GARRERIAMain.DbMain.AddInParameter(db, "StartDate", DbType.DateTime, StartDate);
                    this.GARRERIAMain.DbMain.AddInParameter(db, "EndDate", DbType.DateTime, EndDate);
                }
            }

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(db, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.AcceptChanges();
            this.LoadOtherDm();
        }

        /// <summary>
        /// Sends one templated mail to the addresses in to and cc. The template is read by id, its
        /// title and body are bound from the template's own data set, and the title becomes the
        /// subject. Nothing is sent when SYS_DISABLE_SENDMAIL parses as true. An empty to is only
        /// logged, and any exception is logged rather than rethrown, so callers get no sign of
        /// failure.
        /// </summary>
        public void SendEmailStep(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.HRMBusiness.TempHtml.TemplateHtm tempHTML, string TemplateId, string to, string cc, List<Attachment> attachments = null)
        {
            string list_mail_to = string.Empty;
            string html = string.Empty;
            try
            {
                if (Functions.ParseBool(ftsmain.SystemVars.GetSystemVar("SYS_DISABLE_SENDMAIL")))
                {
                    return;
                }
                if (!string.IsNullOrEmpty(to))
                {
                    tempHTML.GetHtml(string.Empty, TemplateId);
                    list_mail_to = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                    html = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);

                    Sys_SendMail send_mail = new Sys_SendMail(ftsmain, to, list_mail_to, html);
                    send_mail.list_to = to;
                    send_mail.list_cc = cc;
                    // A non-empty attachment list goes through the multi-attachment sender; a null
                    // or empty list uses the plain sender.
                    if (attachments != null && attachments.Count > 0)
                    {
                        bool hasAttach = send_mail.Send_Mail_Multiple_Attachments(attachments);
                    }
                    else
                    {
                        bool hasAttach = send_mail.Send_Mail();
                    }
                }
                else
                {
                    GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(ftsmain, "SendMail", "HRRecruitmentAssignController", StringExtension.BuildString(new string[] { "to: ", to, " cc: ", cc, " title: ", list_mail_to, " line: empty receiver" }));
                }
            }
            catch (Exception ex)
            {
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(ftsmain, "SendMail", "HRRecruitmentAssignController", StringExtension.BuildString(new string[] { "to: ", to, " cc: ", cc, " title: ", list_mail_to, " line: ", ex.Message }));
            }
        }

        /// <summary>
        /// Dispatches on type: PUBLIC goes to PublicProcessData, DOCUMENT goes to PublicDocument,
        /// and any other value returns an empty string. Each branch returns the key of the
        /// directive row it created once its transaction commits. On failure it rolls back and
        /// rethrows.
        /// </summary>
        public static string ProcessData(GARRERIAMain ftsmain, DataTable jobTable, DataTable fileListTable, string type, string serverPath = null)
        {
            string result = string.Empty;
            if (type.Equals(DirectiveGroup.PUBLIC))
            {
                result = PublicProcessData(ftsmain, jobTable, fileListTable);
            }
            else if (type.Equals(DirectiveGroup.DOCUMENT))
            {
                result = PublicDocument(ftsmain, jobTable, fileListTable);
            }
            return result;
        }

        /// <summary>
        /// Creates one public directive document from the first row of infor, with its attachment
        /// taken from otherDataTable and two pending signature steps, and raises the organization's
        /// key counter. All three tables are written in one transaction, and any exception rolls it
        /// back and is rethrown.
        /// </summary>
        private static string PublicProcessData(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataTable infor, DataTable otherDataTable)
        {
            DateTime now = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(ftsmain);
            Boolean checkId = true, nodm = true, signature = true;
            // The flags skip LoadData, pass true as nodanhmuc to the base, and turn on
            // FILE_ATTACH, so the new row can hold the file bytes.
            Ofm_Directive_Document ddForm = new Ofm_Directive_Document(ftsmain, checkId, nodm, signature);
            Dm_Key_Directive keyDm = new Dm_Key_Directive(ftsmain, true);
            Ofm_Emp_Doc_Signature empDocSign = new Ofm_Emp_Doc_Signature(ftsmain, true, true);
            using (DbConnection objConnection = ftsmain.DbMain.CreateConnection())
            {
                objConnection.Open();
                using (DbTransaction _objTrans = objConnection.BeginTransaction())
                {
                    try
                    {
                        empDocSign.LoadData();
                        ddForm.PR_ORGANIZATION = infor.Rows[0]["PR_ORGANIZATION"].ToString();
                        keyDm.PR_ORGANIZATION = ddForm.PR_ORGANIZATION.ToString();
                        // The key row is read by organization. Rows[0] throws if the organization
                        // has no Dm_Key_Directive row, and the catch then rolls back.
                        keyDm.LoadDataByID(keyDm.PR_ORGANIZATION);
                        DataRow dr = keyDm.DataTable.Rows[0];
                        // The counter is raised in memory only, and LoadPrkey below reads the
                        // stored value from the database. The new key therefore starts with the
                        // counter as it was before this increment: a stored Num2 of 41 gives a key
                        // starting with 41 and saves 42.
                        dr["Num2"] = Convert.ToInt32(dr["Num2"].ToString()) + 1;
                        DataRow newRow = ddForm.AddNew();
                        newRow["Pr_Key"] = ddForm.LoadPrkey();
                        newRow["Place_Of_Date"] = infor.Rows[0]["Place_Of_Date"];
                        newRow["Directive_Date"] = infor.Rows[0]["Directive_Date"];
                        newRow["Start_Date"] = infor.Rows[0]["Start_Date"];
                        newRow["Approve_Date"] = now;
                        newRow["Directive_Group"] = DirectiveGroup.PUBLIC;
                        newRow["Level_Code"] = DocStatus.SIGNATURE;
                        newRow["Other_Ref_ID"] = SecurityType.PUBLIC;
                        newRow["EMPLOYEE_ID"] = infor.Rows[0]["Secondary_Process"];
                        newRow["Created_By"] = ftsmain.UserInfo.UserID;
                        newRow["Full_Name"] = ftsmain.UserInfo.UserName;
                        newRow["PR_ORGANIZATION"] = infor.Rows[0]["PR_ORGANIZATION"];
                        newRow["Name"] = infor.Rows[0]["Name"];

                        // VERSION_FILE sets the priority: 3 gives TOP_PRIORITY, 2 gives URGENT,
                        // and any other value gives NORMAL. Security_Code is NORMAL in every case.
                        if (infor.Rows[0]["VERSION_FILE"].ToString().Equals(@"3"))
                        {
                            newRow["Level_Security_Code"] = Ofm_Statistic.TOP_PRIORITY;
                            newRow["Security_Code"] = Ofm_Statistic.NORMAL;
                        }
                        else if (infor.Rows[0]["VERSION_FILE"].ToString().Equals(@"2"))
                        {
                            newRow["Level_Security_Code"] = Ofm_Statistic.URGENT;
                            newRow["Security_Code"] = Ofm_Statistic.NORMAL;
                        }
                        else
                        {
                            newRow["Level_Security_Code"] = Ofm_Statistic.NORMAL;
                            newRow["Security_Code"] = Ofm_Statistic.NORMAL;
                        }
                        newRow["DOCUMENT_NUMBER"] = infor.Rows[0]["DOCUMENT_NUMBER"];
                        newRow["Note1"] = "SIGNING";
                        newRow["Status_Code"] = DirectiveGroup.PUBLIC;
                        // Only attachment rows whose Directive_Group is 2 are used. Each one
                        // overwrites Num1 and FILE_ATTACH, so when there are several such rows the
                        // last one decides. An empty FILE_SERVER_URL sets FILE_ATTACH to null and
                        // skips the row.
                        foreach (DataRow item in otherDataTable.Rows)
                        {
                            if (item[@"Directive_Group"]?.ToString().Equals(@"2") == true)
                            {
                                try
                                {
                                    newRow["Num1"] = item["Num1"];
                                    object file_attach_object = item["FILE_SERVER_URL"];
                                    string file_attach = file_attach_object != null ? file_attach_object.ToString() : "";
                                    if (string.IsNullOrWhiteSpace(file_attach))
                                    {
                                        newRow["FILE_ATTACH"] = DBNull.Value;
                                        continue;
                                    }

                                    var webRootPath = HostingEnvironment.MapPath("~/Filedata");

                                    if (string.IsNullOrWhiteSpace(webRootPath))
                                    {
                                        throw new Exception("Không tìm thấy thư mục gốc.");
                                    }

                                    // The URL is made relative to ~/Filedata by trimming leading
                                    // slashes and switching to backslashes, so /docs/a.pdf becomes
                                    // Filedata\docs\a.pdf. GetFullPath then resolves any ..
                                    // segments before IsUnderFolder compares the result with the
                                    // root.
                                    var fullPath = Path.GetFullPath(Path.Combine(webRootPath, file_attach.TrimStart('/').Replace("/", "\\")));

                                    if (!IsUnderFolder(fullPath, webRootPath))
                                    {
                                        throw new UnauthorizedAccessException("Bạn không có quyền truy cập file này.");
                                    }

                                    if (File.Exists(fullPath))
                                    {
                                        var fileBytes = File.ReadAllBytes(fullPath);
                                        newRow["FILE_ATTACH"] = fileBytes;
                                    }
                                    else
                                    {
                                        newRow["FILE_ATTACH"] = DBNull.Value;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any error for a single attachment row, including a path
                                    // outside the root or a missing root, lands here. The row's
                                    // FILE_ATTACH becomes null and the transaction carries on.
                                    Console.WriteLine($"Error processing row: {ex.Message}");
                                    newRow["FILE_ATTACH"] = DBNull.Value;
                                }
                            }
                        }
                        // Two signature steps are added: the first for the Secondary_Process
                        // employee with NoteApprove 1, the second for the Num2 value of infor with
                        // NoteApprove 0. Both start Unsigned, so BuildStringNew counts them in
                        // UNSIGNED_COUNT, and both link to the document through FILE_ATTACH_ID.
                        for (int i = 0; i < 2; i = i + 1)
                        {
                            DataRow row = empDocSign.AddNew();
                            row["Pr_Key"] = Guid.NewGuid();
                            row["FILE_ATTACH_ID"] = newRow["Pr_Key"];
                            row["PR_ORGANIZATION"] = infor.Rows[0]["PR_ORGANIZATION"];
                            if (i == 0)
                            {
                                row["Step_Employee_Id"] = infor.Rows[0]["Secondary_Process"];
                                row["NoteApprove"] = 1;
                            }
                            else
                            {
                                row["Step_Employee_Id"] = infor.Rows[0]["Num2"];
                                row["NoteApprove"] = 0;
                            }
                            row["SIGN_STATUS_ID"] = Signature_Status.Unsigned;
                            row["ISMAIN"] = 1;
                            // Process_Status receives the Directive_Date value from infor.
                            row["Process_Status"] = infor.Rows[0]["Directive_Date"];
                        }
                        // All three saves take the same transaction, so the document, its steps
                        // and the raised counter commit or roll back together.
                        empDocSign.UpdateData(_objTrans);
                        ddForm.UpdateData(_objTrans);
                        keyDm.UpdateData(_objTrans);
                        _objTrans.Commit();
                        return newRow["Pr_Key"].ToString();
                    }
                    catch (Exception ex)
                    {
                        _objTrans.Rollback();
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Creates one DOCUMENT directive row for each row of infor and copies every file in
        /// otherDataTable into the upload folder. Each file is recorded as a published file with a
        /// version row. All files attach to the key of the last directive row created. Keys are
        /// adjusted per organization so that several rows in one call get distinct counter
        /// prefixes. Everything is saved in one transaction and rolled back with a rethrow on any
        /// error.
        /// </summary>
        private static string PublicDocument(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataTable infor, DataTable otherDataTable)
        {
            Boolean checkId = true, nodm = true;
            // These three-argument calls use the constructors that skip LoadData.
            Ofm_Directive_Document ddForm = new Ofm_Directive_Document(ftsmain, checkId, nodm);
            Ofm_Document_Public publicDoc = new Ofm_Document_Public(ftsmain, checkId, nodm);
            Ofm_Document_Public_Version pbVer = new Ofm_Document_Public_Version(ftsmain, checkId, nodm);
            Dm_Key_Directive keyDm = new Dm_Key_Directive(ftsmain, true);
            using (DbConnection objConnection = ftsmain.DbMain.CreateConnection())
            {
                objConnection.Open();
                using (DbTransaction _objTrans = objConnection.BeginTransaction())
                {
                    try
                    {
                        DataRow ddNewRow = null;
                        string docID;
                        // Counts the rows already keyed in this call for each organization,
                        // because the database counter is not written until the end.
                        Dictionary<string, int> keyOffsets = new Dictionary<string, int>();
                        foreach (DataRow item in infor.Rows)
                        {
                            ddNewRow = AddDirectiveDocument(ddForm, item, ftsmain);
                            keyDm.LoadDataByID(ddForm.PR_ORGANIZATION);
                            DataRow dr = keyDm.DataTable.Rows[0];
                            int offset;
                            keyOffsets.TryGetValue(ddForm.PR_ORGANIZATION, out offset);
                            string storedNum2 = dr["Num2"].ToString();
                            string storedKey = ddNewRow["Pr_Key"].ToString();
                            // LoadPrkey read the stored counter, so the key starts with
                            // storedNum2; that prefix is replaced by the counter plus the offset.
                            // If each reload returns the stored 41, the first row keeps 41 and
                            // sets Num2 to 42, the second becomes 42 and sets 43, and the third
                            // becomes 43 and sets 44. Substring cuts by the stored length, so 99
                            // plus 1 becomes 100 cleanly.
                            ddNewRow["Pr_Key"] = StringExtension.Concat((Convert.ToInt32(storedNum2) + offset).ToString(), storedKey.Substring(storedNum2.Length));
                            keyOffsets[ddForm.PR_ORGANIZATION] = offset + 1;
                            dr["Num2"] = Convert.ToInt32(storedNum2) + offset + 1;
                        }
                        // An empty infor leaves no row, which throws and so rolls back.
                        if (ddNewRow == null)
                        {
                            throw new Exception("Dữ liệu gửi lên không hợp lệ");
                        }
                        docID = ddNewRow[@"Pr_Key"].ToString();
                        foreach (DataRow item in otherDataTable.Rows)
                        {
                            // Every file receives the key of the last directive row; SaveFile
                            // copies it on disk at once and adds rows that are saved below.
                            SaveFile(ftsmain, item, docID, publicDoc, pbVer);
                        }

                        // keyDm is saved first here, unlike in PublicProcessData, and all four
                        // saves share the transaction.
                        keyDm.UpdateData(_objTrans);
                        ddForm.UpdateData(_objTrans);
                        pbVer.UpdateData(_objTrans);
                        publicDoc.UpdateData(_objTrans);
                        _objTrans.Commit();
                        return docID;
                    }
                    catch (Exception ex)
                    {
                        _objTrans.Rollback();
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Checks that the source path lies under ~/Filedata, copies the file into the document's
        /// upload folder, and adds one public-file row and one version row, which the caller saves
        /// later. Any failed check throws GARRERIAException, which the caller's catch turns into a
        /// rollback.
        /// </summary>
        private static void SaveFile(GARRERIAMain ftsmain, DataRow file, string docID, Ofm_Document_Public publicDoc, Ofm_Document_Public_Version version)
        {
            if (file == null || string.IsNullOrEmpty(docID))
            {
                throw new GARRERIAException("Dữ liệu gửi lên không hợp lệ");
            }
            string webRootPath = HostingEnvironment.MapPath("~/Filedata");
            if (string.IsNullOrWhiteSpace(webRootPath))
            {
                throw new GARRERIAException("Không tìm thấy thư mục gốc.");
            }
            string rootPath = Path.GetFullPath(Path.Combine(webRootPath, file["FILE_SERVER_URL"].ToString().TrimStart('/').Replace("/", "\\")));
            if (!IsUnderFolder(rootPath, webRootPath))
            {
                throw new GARRERIAException("Bạn không có quyền truy cập file này.");
            }
            if (!File.Exists(rootPath))
            {
                throw new GARRERIAException(StringExtension.Concat("Không tìm thấy thư mục : ", rootPath));
            }
            string fileName = Path.GetFileName(rootPath);
            // The destination is /_upload_/OFFICE_DOCUMENT, then the DraftStatus.DOCUMENT folder,
            // then docID. CreateDirectory does nothing when the folder already exists, and Copy
            // overwrites a file of the same name.
            string serverPath = Path.Combine(HostingEnvironment.MapPath("/_upload_/OFFICE_DOCUMENT"), DraftStatus.DOCUMENT, docID);
            var folderInfo = Directory.CreateDirectory(serverPath);
            string savePath = Path.Combine(serverPath, fileName);
            System.IO.File.Copy(rootPath, savePath, true);
            // The stored URL includes the DraftStatus.DOCUMENT folder that is part of the
            // physical path above.
            string folderPath = StringExtension.BuildString("/_upload_/OFFICE_DOCUMENT/", DraftStatus.DOCUMENT, "/", docID, "/", fileName);
            string rootPathDS = docID;
            string fileId;
            double latestVersion;
            // The file id is the document key followed by yyyyMMddHHmmss. When that id is already
            // pending for this document, the time is moved forward one second at a time.
            DateTime fileTime = System.DateTime.Now;
            fileId = StringExtension.Concat(rootPathDS, fileTime.ToString("yyyyMMddHHmmss"));
            // Only rows already in publicDoc.DataTable are checked, which covers files added
            // earlier in the same call. Two files saved within the same second therefore get
            // stamps one second apart.
            while (publicDoc.DataTable != null && publicDoc.DataTable.Select(string.Format("PR_KEY = '{0}'", fileId)).Length > 0)
            {
                fileTime = fileTime.AddSeconds(1);
                fileId = StringExtension.Concat(rootPathDS, fileTime.ToString("yyyyMMddHHmmss"));
            }

            var pb_row = publicDoc.AddNew();
            pb_row["PR_KEY"] = fileId;
            pb_row["FILE_ATTACH_ID"] = docID;
            pb_row["FILE_URL"] = folderPath;
            pb_row["File_Name"] = file["FILE_NAME"];
            pb_row["STATUS"] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED;
            pb_row["FILE_TYPE"] = file["Directive_Group"];

            version.LoadDataNewest(docID);
            // The next version is the highest loaded Version plus one, with an empty result
            // counted as 1. No rows gives 2, and rows holding 2 and 3 give 4.
            latestVersion = version.DataTable.AsEnumerable().Select(row => Convert.ToDouble(row["Version"])).DefaultIfEmpty(1).Max() + 1;
            var vs_row = version.AddNew();
            vs_row["FILE_ATTACH_ID"] = fileId;
            vs_row["Version"] = latestVersion;
            vs_row["Num1"] = file["FILE_NAME"];
            // Size is stored in kilobytes of the copied file, so 2048 bytes gives 2.0.
            vs_row["File_Size"] = new FileInfo(savePath).Length / 1024d;
            vs_row["Created_By"] = ftsmain.UserInfo.UserID;
            vs_row["EMPLOYEE_ID"] = ftsmain.UserInfo.EmployeeId;
            vs_row["Created_Time"] = DateTime.Now;
        }

        /// <summary>
        /// Normalizes the base folder to end in exactly one separator before the case-insensitive
        /// prefix test. A sibling such as Filedata2 then does not match Filedata, and the base
        /// folder itself, lacking the trailing separator, does not match either. Both callers pass
        /// a path already resolved by GetFullPath.
        /// </summary>
        private static bool IsUnderFolder(string fullPath, string baseFolder)
        {
            string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Sets PR_ORGANIZATION on ddForm first because AddNew copies it into the row and LoadPrkey
        /// filters by it. The rest fixes the row as a signed, normal-priority DOCUMENT entry owned
        /// by the current user. AddNew's group branch does not run, because ddForm's
        /// Directive_Group field is left unset by PublicDocument.
        /// </summary>
        private static DataRow AddDirectiveDocument(Ofm_Directive_Document ddForm, DataRow file, GARRERIAMain ftsmain)
        {
            ddForm.PR_ORGANIZATION = file["PR_ORGANIZATION"].ToString();
            DataRow ddNewRow = ddForm.AddNew();
            // When the organization has no key row this is empty, and PublicDocument's Rows[0] on
            // the key table then throws.
            ddNewRow["Pr_Key"] = ddForm.LoadPrkey();
            ddNewRow["Other_Ref_ID"] = "NONE";
            ddNewRow["Process_Status"] = "";
            ddNewRow["Text1"] = "";
            ddNewRow["Level_Code"] = SecurityDataType.BOOK;
            ddNewRow["Name"] = file["Name"];
            ddNewRow["Directive_Group"] = DirectiveGroup.DOCUMENT;
            ddNewRow["Note"] = DirectiveGroup.DOCUMENT;
            ddNewRow["Place"] = SignatureType.SIGNED;
            ddNewRow["Directive_Type"] = "PUBLIC_DOCUMENT";
            // These dates use the local date with no time part, replacing the server time that
            // AddNew set.
            ddNewRow["Place_Of_Date"] = System.DateTime.Now.Date;
            ddNewRow["Directive_Date"] = System.DateTime.Now.Date;
            ddNewRow["Level_Security_Code"] = "NORMAL";
            ddNewRow["Security_Code"] = "NORMAL";
            ddNewRow["Note1"] = "0";
            ddNewRow["Num3"] = 0;
            ddNewRow["Num4"] = 0;
            ddNewRow["Approver_Id"] = "";
            ddNewRow["Approver_Name"] = "";
            ddNewRow["Ready_Use"] = 1;
            ddNewRow["Status_Code"] = DraftStatus.DOCUMENT;
            ddNewRow["EMPLOYEE_ID"] = ftsmain.UserInfo.EmployeeId;
            ddNewRow["Created_By"] = ftsmain.UserInfo.UserID;
            ddNewRow["Modified_By"] = ftsmain.UserInfo.UserID;
            ddNewRow["Note2"] = "";
            ddNewRow["Num1"] = "";
            ddNewRow["PR_ORGANIZATION"] = file["PR_ORGANIZATION"].ToString();
            ddNewRow["Advance_Recovery"] = 0;
            ddNewRow["Other_Ref_Name"] = DocumentType.PUB_0566;
            return ddNewRow;
        }

        /// <summary>
        /// Null means enabled. Otherwise Convert.ToBoolean decides: true or the text True gives
        /// true, 0 or the text false gives false, and text it cannot parse throws FormatException.
        /// </summary>
        public static bool Is_Signature(object isUssing = null)
        {
            bool isSignature = true;
            if (isUssing != null)
            {
                isSignature = Convert.ToBoolean(isUssing);
            }
            return isSignature;
        }

        /// <summary>
        /// Gửi gmail
        /// </summary>
        public void SendEmailWeb_Signature(DataRow row, string templateId = "All",
            object isUssing = null, string employeelist = "", string OTP = "", string receiver = "")
        {

            // Does nothing when Is_Signature returns false. Exceptions inside are logged with
            // templateId as the source and are not rethrown.
            if (Is_Signature(isUssing))
            {
                string _From_Mail = string.Empty;
                string _From_Name = string.Empty;
                string url = string.Empty;
                DataRow[] drAccount = null;
                try
                {
                    // Accounts are loaded only when DataSet has no ACCOUNT_USER table, limited to
                    // the ADMIN user and, if employeelist is given, those employees. When
                    // LoadOtherDm has already added the full table, that table is used without
                    // this filter.
                    if (base.DataSet.Tables.IndexOf("ACCOUNT_USER") < 0)
                    {
                        var where = "USER_ID='ADMIN'";
                        if (!string.IsNullOrEmpty(employeelist))
                        {
                            where = StringExtension.BuildString(where, " or EMPLOYEE_ID in (", Functions.PopulateString(employeelist), ")");
                        }
                        DataTable tbl = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "ACCOUNT_USER", string.Empty, string.Empty, where);

                    }

                    GARRERIA.HRMBusiness.TempHtml.TemplateHtm tempHTML = new GARRERIA.HRMBusiness.TempHtml.Rpt_Email_Employee_Signature(GARRERIAMain, row["Pr_Key"].ToString(), OTP);
                    if (row.Table.Columns.Contains("EMPLOYEE_ID"))
                    {
                        // The account is looked up by EMPLOYEE_ID equal to the row's EMPLOYEE_ID. An
                        // empty match leaves _From_Mail empty, and SendMailTemplate then throws,
                        // which is logged below.
                        drAccount = DataSet.Tables["ACCOUNT_USER"].Select(string.Format("EMPLOYEE_ID = '{0}'", row["EMPLOYEE_ID"]));
                    }
                    if (templateId == "All")
                    {
                        if (drAccount != null)
                        {
                            if (drAccount.Length != 0)
                            {
                                if (receiver.Equals(drAccount[0]["EMPLOYEE_ID"].ToString()))
                                {
                                    // For the All template, the recipient is built from the
                                    // account's URL and Full_Name columns joined by a slash, and
                                    // only when receiver equals the matched EMPLOYEE_ID. Otherwise
                                    // it stays empty.
                                    _From_Mail = StringExtension.BuildString(drAccount[0]["URL"].ToString(), "/", drAccount[0]["Full_Name"].ToString());
                                }
                            }
                        }
                        // _From_Mail is passed as the recipient and _From_Name as cc; _From_Name
                        // is always empty.
                        SendMailTemplate(tempHTML, templateId, _From_Mail, _From_Name);
                    }
                    else
                    {
                        // An empty templateId throws here. Any other id reaches SendMailTemplate.
                        if (string.IsNullOrEmpty(templateId))
                        {
                            throw new Exception("Mã template không hợp lệ");
                        }
                        // On this branch _From_Mail is never set, so SendMailTemplate throws for
                        // an empty recipient unless mail is disabled, and the catch below logs it.
                        SendMailTemplate(tempHTML, templateId, _From_Mail, _From_Name);
                    }
                }
                catch (Exception ex)
                {
                    GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "SendMail", templateId, StringExtension.BuildString(new string[] { "_From_Mail: ", _From_Mail, " _From_Name: ", _From_Name, " url: ", url, " line: ", ex.Message }));
                }
            }
        }

        /// <summary>
        /// The checks run in order: disabled mail returns first, then an empty templateId or an
        /// empty to throws. The template title becomes the subject, and unlike in SendEmailStep,
        /// failures propagate to the caller.
        /// </summary>
        public void SendMailTemplate(GARRERIA.HRMBusiness.TempHtml.TemplateHtm tempHTML, string templateId, string to, string cc)
        {
            string _mail_title = string.Empty;
            string html = string.Empty;
            try
            {
                if (Functions.ParseBool(this.GARRERIAMain.SystemVars.GetSystemVar("SYS_DISABLE_SENDMAIL")))
                {
                    return;
                }

                if (string.IsNullOrEmpty(templateId))
                {
                    throw new Exception("Mã template không hợp lệ");
                }

                if (string.IsNullOrEmpty(to))
                {
                    throw new Exception("Email nhận không hợp lệ");
                }
                tempHTML.GetHtml(string.Empty, templateId);
                _mail_title = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                html = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);
                GARRERIA.ShareBusiness.HR.Sys_SendMail send_mail = new GARRERIA.ShareBusiness.HR.Sys_SendMail(this.GARRERIAMain, to, _mail_title, html);
                send_mail.list_to = to;
                send_mail.list_cc = cc;
                bool hasAttach = send_mail.Send_Mail();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #region Print

        /// <summary>
        /// Reads CV_PATH for the transaction. When the value is not null, it is cast to a byte
        /// array and written to a new temporary file whose path is returned. No row or a null value
        /// returns an empty string, and a value that is not binary throws InvalidCastException at
        /// the cast.
        /// </summary>
        public string GetFilePrintByJobTran(GARRERIAMain ftsmain, string Tran_ID)
        {
            string strSQL = string.Empty;
            strSQL = StringExtension.Concat("select CV_PATH from HR_JOB_TRAN where TRAN_ID = ", ftsmain.BuildParameterName("TRAN_ID"));
            System.Data.Common.DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "TRAN_ID", DbType.String, Tran_ID);
            object o = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if ((o != null) && (o != System.DBNull.Value))
            {
                byte[] bytes = (byte[])o;
                string tmpFile = GARRERIA.Base.Utilities.Functions.GetTempFilePathWithExtension("  ");
                System.IO.FileStream stream = new System.IO.FileStream(tmpFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();
                return tmpFile;
            }
            return string.Empty;
        }

        #endregion
    }
}
