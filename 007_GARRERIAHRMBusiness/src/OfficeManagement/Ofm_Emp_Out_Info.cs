/*
 * Loads employee out-of-office records from the Ofm_Emp_Out table, plus the lookup tables they
 * refer to, and sends notification mail for a record. Unless asked for an empty object, the
 * constructors fetch rows and then build the column list through LoadFields. Each load builds a
 * pipe-delimited condition string that starts with the same segments: status, transaction code,
 * cancel id, the current employee id and the A10 index. It passes that string as command text to
 * DbMain, fills DataSet under TableName and points DataTable at the result. LoadDataByJobTran also
 * reads the public fields isPersonal, Pr_Key and IsManager, so the caller must set them before
 * calling it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Net.Mail;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;

#region Namepsace

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    #region Class Ofm_Emp_Out_Info

    /// <summary>
    /// Ofm_Emp_Out_Info
    /// </summary>
    public class Ofm_Emp_Out_Info : ObjectBase
    {
        #region Construct

        /// <summary>
        /// Rows are loaded first and FieldCollection is built afterwards, so LoadFields does not
        /// depend on DataTable being filled.
        /// </summary>
        public Ofm_Emp_Out_Info(GARRERIAMain ftsmain) : base(ftsmain, "Ofm_Emp_Out")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true, no query runs in this constructor, but FieldCollection is still
        /// built.
        /// </summary>
        public Ofm_Emp_Out_Info(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, "Ofm_Emp_Out")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Passes NoDanhmuc on to the base constructor and otherwise behaves like the two-argument
        /// form.
        /// </summary>
        public Ofm_Emp_Out_Info(GARRERIAMain ftsmain, Boolean isEmpty, Boolean NoDanhmuc) : base(ftsmain, "Ofm_Emp_Out", NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion
        #region Function

        #region LoadFields
        /// <summary>
        /// Registers each column with its DbType through FieldManager and replaces any earlier
        /// FieldCollection on each call.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PositionId", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Key", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "All_Year", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "From", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromTime", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "To", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToTime", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Result_Hour", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Result_Day", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Result_Month", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Result_Year", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_type", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cost", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "isPersonal", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reason", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "guardSchedule", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "isGuard", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auth_Status", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Updated", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Updated_By", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auth_App_L1", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auth_App_L1_Status", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auth_App_L1_By", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auth_App_L1_Date", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auth_App_L2", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auth_App_L2_Status", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auth_App_L2_By", DbType.StringFixedLength),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auth_App_L2_Date", DbType.StringFixedLength)
            };

            // The list is pipe-delimited with a leading pipe, and each name in it also appears in
            // FieldCollection above.
            ExcludedFieldList = "|Result_Hour|Result_Day|Result_Month|Result_Year";
        }
        #endregion

        #region LoadOtherDm
        /// <summary>
        /// Each lookup table is loaded into DataSet only when no table of that name exists yet, so
        /// repeated calls leave tables that are already loaded in place.
        /// </summary>
        public override void LoadOtherDm()
        {
            //Add More Table

            if (DataSet.Tables.IndexOf("Sys_Code") < 0)
            {
                DataTable dtSys_Code = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sys_Code", "Sys_Code_Dm", GARRERIA.HRMBusiness.TempHtml.Sys.Dm_BaoCao_Key);
            }
            if (DataSet.Tables.IndexOf("cbcHrmEmployees") < 0)
            {
                DataTable dtEmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "cbcHrmEmployees", "Hrm_Employee_Dm", Hrm_Employee_Info.Dm_NoScan_Key);
            }
            if (DataSet.Tables.IndexOf("Ofm_Emp_Out_Dm") < 0)
            {
                // The three Ofm_Emp_Out lookup tables are loaded with Job_Tran_Info.Dm_Key as
                // their key, not with a key of their own.
                DataTable dtJobTran = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ofm_Emp_Out_Dm", "Ofm_Emp_Out_Dm", GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Info.Dm_Key);
            }
            if (DataSet.Tables.IndexOf("Ofm_Emp_Out_Type_Dm") < 0)
            {
                DataTable dtJobTran = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ofm_Emp_Out_Type_Dm", "Ofm_Emp_Out_Type_Dm", GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Info.Dm_Key);
            }
            if (DataSet.Tables.IndexOf("Ofm_Emp_Out_Time_Type_Dm") < 0)
            {
                DataTable dtJobTran = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ofm_Emp_Out_Time_Type_Dm", "Ofm_Emp_Out_Time_Type_Dm", GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Info.Dm_Key);
            }
        }
        #endregion

        #region LoadEmptyData
        public override void LoadEmptyData()
        {
            // Builds the same condition string as LoadData. Each segment pairs a field with an
            // operator and value, for example Auth_App_ID= followed by the CANCEL status value.
            var words = "|Auth_Status<>|TransactionCode<>|Auth_App_ID=" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL;
            words += "|Auth_App_Emp=" + GARRERIAMain.UserInfo.EmployeeId;
            words += "|Auth_App_Index=" + "A10";
            string words_conditionstr = words;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(words_conditionstr);
            // Fills the table named TableName in DataSet, then points DataTable at that table so
            // later code sees the loaded rows.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Unlike LoadData, this also makes sure the lookup tables are present in DataSet.
            LoadOtherDm();
        }
        #endregion

        #region LoadData
        /// <summary>
        /// View Model
        /// </summary>
        public override void LoadData()
        {
            // No command parameters are added here, so the current employee id is written directly
            // into the condition text.
            var words = "|Auth_Status<>|TransactionCode<>|Auth_App_ID=" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL;
            words += "|Auth_App_Emp=" + GARRERIAMain.UserInfo.EmployeeId;
            words += "|Auth_App_Index=" + "A10";
            string words_conditionstr = words;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(words_conditionstr);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// View One
        /// </summary>
        public void LoadDataByJobTran()
        {
            string tmpStr = string.Empty;

            // Removes the rows of a previous load so that this load replaces them rather than
            // adding to them.
            if (DataTable.Rows.Count > 0)
            {
                DataTable.Clear();
            }
            var words = "|Auth_Status<>|TransactionCode<>|Auth_App_ID=" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL;
            words += "|Auth_App_Emp=" + GARRERIAMain.UserInfo.EmployeeId;
            words += "|Auth_App_Index=" + "A10";
            string words_conditionstr = words;
            // The isPersonal flag chooses between the Personal and Common search types. Because it
            // defaults to false, the search is Common unless the caller sets it.
            if (isPersonal)
            {
                words_conditionstr += "|SearchType=Personal";
            }
            else
            {
                words_conditionstr += "|SearchType=Common";
            }
            // The branches are exclusive and are checked in order: a Pr_Key that Str.IsNullOrEmpty
            // reports as non-empty comes before IsManager, and IsManager comes before Condittion.
            // For example, with Pr_Key set and IsManager true, only |Pr_Key= is appended and the
            // manager segments are skipped.
            if (!Str.IsNullOrEmpty(Pr_Key, string.Empty))
            {
                words_conditionstr += "|Pr_Key=";
            }
            else if (IsManager)
            {
                //Quản lí
                var wordserr = "|Auth_Status<>|TransactionCode<>|Auth_App_ID=";
                // The manager segments add the draft and withdrawn statuses, and position, group
                // and key filters whose values are parameter names from BuildParameterName rather
                // than literal values.
                wordserr += "|Auth_App_Status=" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
                wordserr += "|Auth_App_Status1=" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW;
                wordserr += "|Auth_App_Index=" + "A10";
                wordserr += "|Auth_App_Position_ID=" + GARRERIAMain.BuildParameterName("PositionId");
                wordserr += "|Auth_App_Position_ID_GR=" + GARRERIAMain.BuildParameterName("Group_Id");
                wordserr += "|Auth_App_Position_ID_PR=" + GARRERIAMain.BuildParameterName("Pr_Key");
                wordserr += "|Auth_App_Position_ID_No_Itself=" + GARRERIAMain.BuildParameterName("PositionId");
                words_conditionstr += wordserr;
            }
            else if (!string.IsNullOrEmpty(Condittion))
            {
                words_conditionstr += "|Auth_Status=";
            }
            
            // The EmployeeId and FromDate parameters are added on every call. FromDate is the
            // first day of the current system month, converted by Str.Convert2StrSQL with the
            // DateNorm option, so any day in March gives the first of March.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(words_conditionstr);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EmployeeId", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FromDate", DbType.String, Str.Convert2StrSQL(Date.FirstDayOfMonth(Now.SystemDateTime()), GARRERIAMain.UserInfo.EmployeeId, "DateNorm"));
            // This uses the same Pr_Key test as the condition branch above. The Pr_Key parameter
            // is bound only when that branch added |Pr_Key=; otherwise EmpCreated is bound to the
            // current employee id.
            if (!Str.IsNullOrEmpty(Pr_Key, string.Empty))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Key", DbType.String, Pr_Key);
            }
            else
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "EmpCreated", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            }
            // DataTable is reassigned after the fill so that it refers to the table held in
            // DataSet.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        #endregion

        #region SendMailSync

        /// <summary>
        /// Builds the message template from Row's Pr_Key column and the transfer row, then hands
        /// both rows, the template, TemplateId and the attachment to
        /// Job_Tran_Config_Employee_Step.SendEmailStep. Row must contain a Pr_Key column for the
        /// template to be built.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId, Attachment attachment)
        {
            TemplateHtm Mess = new Rpt_Msg_Ofm_Emp_Out_Info(GARRERIAMain, Row["Pr_Key"].ToString(), RowTransfer);

            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, Mess, TemplateId, attachment);
        }
        #endregion

        #endregion
        /// <summary>
        /// IsManager is an input set by the caller for LoadDataByJobTran. It selects the manager
        /// conditions only when Pr_Key is empty.
        /// </summary>
        public bool IsManager = false;
        /// <summary>
        /// Start and End have no initializer, so as DateTime fields they hold DateTime.MinValue
        /// until they are assigned.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        public string PositionId = string.Empty;
        public bool All_Year = false;
        public bool isGuard = false;
        public bool isPersonal = false;
        /// <summary>
        /// Pr_Key is empty by default. When it is non-empty, LoadDataByJobTran takes the Pr_Key
        /// branch and binds the value as the Pr_Key parameter.
        /// </summary>
        public string Pr_Key = string.Empty;
    }
    #endregion
}
#endregion
