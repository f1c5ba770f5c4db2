/*
 * Loads, builds and routes purchase requests for the "purchase_master" table through the
 * ObjectBase data layer. The constructor runs LoadData unless isEmpty is set, then registers field
 * metadata. Each loader binds the public fields as SQL parameters or filters and fills or replaces
 * this.DataTable in the shared DataSet; LoadOtherDm adds lookup tables beside it. AddNew and
 * SetManager fill a row and ask Job_Tran_Config_Employee_Step.GetManager for the approver, copying
 * its first result into the row. Two quantity methods subtract detail quantities from master
 * quantities, and the email methods hand a rendered purchase report to the step mailer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using System.Linq;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public class Asm_Purchase : GARRERIA.Base.Classes.ObjectBase
	{
		public string Pr_Key;
		/// <summary>
		/// Optional status filter for LoadDataByStep; when non-empty the query compares Status with
		/// the text from PopulateString("Status").
		/// </summary>
		public string Status;
		public string employee_create;
		public string pr_organization;
		public DateTime Day_Start;
		public DateTime Day_End;
		public int years;
		/// <summary>
		/// When true, LoadDataByStep wraps its query in the placeholder template from
		/// AsmPlaceHolderStrings before the later filters are appended.
		/// </summary>
		public bool IsApprove;
		/// <summary>
		/// Makes AddNew look up a manager and copy its details into the new row.
		/// </summary>
		public bool isGetManager = false;
		/// <summary>
		/// Becomes both Pr_Key and job_tran_id of rows made by AddNew, and is passed to GetManager
		/// on the non-"57" branch.
		/// </summary>
		public string Job_Tran_Id;
        /// <summary>
        /// Parsed with Guid.Parse wherever it is used; an empty value gets a new Guid instead, and
        /// text that is not a GUID makes Guid.Parse throw a FormatException.
        /// </summary>
        public string FR_KEY;
        public string PURCHASE_ID;
        public string ASSETS_SUPPLIERS_ID;
        public string EMPLOYEE_ID_ISCHEMICAL;
        public string EMPLOYEE_ID_NOTCHEMICAL;
        public bool ISCHEMICAL;
        /// <summary>
        /// Bound as the employee_id parameter in LoadDataByStep after passing through
        /// AsmFormulaUtils.replaceNullOrEmptyFK.
        /// </summary>
        public string Step_Employee_Id;
        public string listPrKey;
        public bool is_Register;
        public bool is_Approved;


        #region [ Constructor Region ]

        /// <param name="isEmpty">Trường hợp True thì sẽ new một đối tượng isEmpty = False thì đổ dữ liệu vào đối tượng</param>
        public Asm_Purchase(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "purchase_master", NoDanhmuc)
        {
            // With isEmpty true no rows are loaded. LoadFields still runs in both cases, after
            // LoadData.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion

        #region [ Method Region ]

        /// <summary>
        /// Method that loads the fields
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the
            // registrations instead of adding duplicates.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            // Pr_Key is the only field registered with the last flag set to true.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_create", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_organization", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Start", DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_End", DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "years", DbType.Int32, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "update_name", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "update_date", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "update_stamp", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "update_user", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "update_by", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "org_level_id", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "isonline", DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_register", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_tran_id", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fr_key", DbType.Guid, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Full_Name", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Seq_By_year", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fp_Key", DbType.Guid, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "common_object_type", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "des_number", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "des_content", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "des_invoice", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id_update", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "filter_value", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rotary_type", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "request_type", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fk_emp_id", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ischemical", DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "istelephone", DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "suppliers_id", DbType.String, false));

            // A comma-separated list of field names that the base class reads as excluded fields.
            this.ExcludedFieldList = "Pr_Key, update_stamp";
        }
        public override void LoadOtherDm()
        {
            // Lookup tables are added only when NoDanhmuc is false; otherwise the DataSet keeps
            // just the main table.
            if (!NoDanhmuc)
            {
                // Each lookup is loaded only when no table of that name is in the DataSet yet. A
                // repeated call therefore does not add a second table of the same name, which
                // DataTableCollection.Add would reject.
                if (this.DataSet.Tables.IndexOf("hr_employee") < 0)
                {
                    DataTable dtEmployee = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_employee", GARRERIA.HRMBusiness.HrEmployee.HrEmployee.SchemaTableName);
                }
                if (this.DataSet.Tables.IndexOf("hr_device_group_guard") < 0)
                {
                    DataTable dtNV = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_device_group_guard", GARRERIA.HRMBusiness.HrDeviceGroup.HrDeviceGroupExcute.SchemaTableName);
                }
                if (this.DataSet.Tables.IndexOf("hr_employee_timekeeper") < 0)
                {
                    DataTable dtNV = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_employee_timekeeper", GARRERIA.HRMBusiness.HrEmployee.HrEmployee.SchemaTableName);
                }
                if (this.DataSet.Tables.IndexOf("hr_employee_setting") < 0)
                {
                    DataTable dtNV = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_employee_setting", GARRERIA.HRMBusiness.HrEmployee.HrEmployee.SchemaTableName);
                }
                if (this.DataSet.Tables.IndexOf("hr_organization") < 0)
                {
                    // The shared organization table is copied because a DataTable can belong to
                    // only one DataSet, and adding the original here would throw.
                    this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (this.DataSet.Tables.IndexOf("rotary_type") < 0)
                {

                    // The rotation types come back as combobox items. They are turned into a
                    // "rotary_type" table with string Id and Name columns, one row per item, so
                    // the DataSet can serve them as a lookup.
                    List<GARRERIA.Base.Classes.ItemCombobox> lstItemCombobox = Asm_Rotation_Type_List.Get_Rotation_Type_Assets(this.GARRERIAMain);
                    DataTable _dt = new DataTable();
                    _dt.TableName = "rotary_type";
              
                    _dt.Clear();

                    DataColumn _dcall = _dt.Columns.Add("Id");
                    DataColumn _dcall1 = _dt.Columns.Add("Name");
                    foreach (GARRERIA.Base.Classes.ItemCombobox item in lstItemCombobox)
                    {
                        DataRow _ravall = _dt.NewRow();
                        _ravall["Id"] = item.Id;
                        _ravall["Name"] = item.Name;


                        _dt.Rows.Add(_ravall);
                    }
                    this.DataSet.Tables.Add(_dt);
                }
                // Built the same way as "rotary_type": the request-type items become an Id/Name
                // table named "request_type". An empty item list gives a table with columns and no
                // rows.
                if (this.DataSet.Tables.IndexOf("request_type") < 0)
                {

                    List<GARRERIA.Base.Classes.ItemCombobox> lstItemCombobox = Asm_Request_Type_Assets.Get_Request_Type_Assets(this.GARRERIAMain);
                    DataTable _dt = new DataTable();
                    _dt.TableName = "request_type";

                    _dt.Clear();


                    DataColumn _dcall = _dt.Columns.Add("Id");
                    DataColumn _dcall1 = _dt.Columns.Add("Name");
                    foreach (GARRERIA.Base.Classes.ItemCombobox item in lstItemCombobox)
                    {
                        DataRow _ravall = _dt.NewRow();
                        _ravall["Id"] = item.Id;
                        _ravall["Name"] = item.Name;


                        _dt.Rows.Add(_ravall);
                    }
                    this.DataSet.Tables.Add(_dt);
                }
            }
        }

        /// <summary>
        /// Method that loads an empty data set
        /// </summary>
        public override void LoadEmptyData()
        {
            // The command text from GetInsertAsm_PurchaseMasterCommand is run through LoadDataSet
            // into TableName.
            string strSQL = AsmConstantDbSql.GetInsertAsm_PurchaseMasterCommand();
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            // Earlier rows are cleared first so the load does not merge with what a previous query
            // left in the table.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            //Load The Emty Dataset from the table

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // DataTable is pointed at the DataSet's table of that name, because LoadDataSet may
            // have created it.
            this.DataTable = DataSet.Tables[this.TableName];

            // Lookup tables are loaded after the main table.
            LoadOtherDm();
            
        }


        /// <summary>
        /// Builds the query for purchase requests that wait at the current user's step. It starts
        /// from the transfer SELECT and adds one WHERE clause, then appends further conditions
        /// joined with "and" according to which public fields are set.
        /// </summary>
        public void LoadDataByStep()
        {
            DbCommand cmd = null;
            string strSQL = string.Empty;
            strSQL = AsmConstantDbSql.GetSelectForTransferPurchaseMasterCommand();

            bool b1 = false;
            try
            {
                // A missing value or one that cannot be converted is swallowed, so b1 stays false.
                b1 = Convert.ToBoolean(this.GARRERIAMain.SystemVars[SystemVarsType.BANGIAMDOC].ToString());
            }
            catch (Exception)
            {
            }

            // When b1 is true the query filters update_user on the text from
            // PopulateString("organization_id"). Otherwise it filters Employee_Id on
            // @organization_id, which is bound below to the current user's EmployeeId.
            if (b1)
            {
                strSQL += " where update_user ='" + this.GARRERIAMain.PopulateString("organization_id") + "'";
            }
            else
            {
                strSQL += " where Employee_Id = @organization_id";
            }


            // Both branches above open a WHERE clause, so this "and" always continues it. It keeps
            // only rows whose job_tran is assigned to the current user through
            // job_tran_config_employee and whose action_status is null or not above 0.
            strSQL += " and  job_tran_id in(Select p.job_tran_id from job_tran p, job_tran_config_employee q where p.job_tran_config_employee_id = q.pr_key  and  q.emp_details_emp_id=@organization_id and coalesce(action_status,0) <=0)";

            if (!GARRERIA.HRMBusiness.Global.FieldInfoManager.IsNullOrEmmty(Pr_Key))
            {
                strSQL += " and Pr_Key=@Pr_Key";
            }

            // The whole query built so far goes into the TIENO slot, together with the table name
            // and the current EmployeeId in the EMPLOYEEID and MACHINE_ID slots. Parse then
            // produces the new SQL text, and the filters below are appended after it.
            if (IsApprove)
            {
                string[] strReplace = AsmPlaceHolderStrings.GetNormalReplaceHolderChuoi();
                strReplace[AsmPlaceHolderStrings.TIENO] = strSQL;
                strReplace[AsmPlaceHolderStrings.TABLENAME] = "purchase_master";
                strReplace[AsmPlaceHolderStrings.EMPLOYEEID] = GARRERIAMain.UserInfo.EmployeeId;
                strReplace[AsmPlaceHolderStrings.USERNAME] = "";
                strReplace[AsmPlaceHolderStrings.MACHINE_ID] = GARRERIAMain.UserInfo.EmployeeId;
                strReplace[AsmPlaceHolderStrings.LOGDATETIME] = "";
                strSQL = strReplace.Parse();
            }

            if (!GARRERIA.HRMBusiness.Global.FieldInfoManager.IsNullOrEmmty(employee_create))
            {
                strSQL += " and employee_create = @organization_id";
            }


            if (!GARRERIA.HRMBusiness.Global.FieldInfoManager.IsNullOrEmmty(Status))
            {
                strSQL += " and Status='" + this.GARRERIAMain.PopulateString("Status") + "'";
            }

            // Example: years = 0 adds nothing; any other value adds the date_part comparison, with
            // the value bound as @ksdf.
            if (years != 0)
            {
                strSQL += " and date_part('year', day_start)= @ksdf";
            }

            // All five parameters are added whatever the SQL text uses, so the Status, Pr_Key and
            // year parameters are also present when their filters were not appended.
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Status", DbType.String, Status);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Key", DbType.String, Pr_Key);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, AsmFormulaUtils.replaceNullOrEmptyFK(Step_Employee_Id));
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ksdf", DbType.Int32, years);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "purchase_master");

            // The clear runs between the two LoadDataSet calls on the same command, and the second
            // call fills TableName.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
        }
        public void LoadData2()
        {
            // Loads the purchase masters for one supplier, with ASSETS_SUPPLIERS_ID bound as
            // @ASSETS_SUPPLIERS_ID.
            string strSQL = AsmConstantDbSql.GetSelectPurchaseMasterncc();
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ASSETS_SUPPLIERS_ID", DbType.String, ASSETS_SUPPLIERS_ID);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            //Load data from the table
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            // AcceptChanges marks every loaded row as Unchanged, so only later edits count as
            // pending changes.
            this.DataTable.AcceptChanges();
        }
        public void LoadDataByPr_Key(string Pr_key)
        {
            string strSQL = string.Empty;
            strSQL = AsmConstantDbSql.GetSelectPurchaseMastercommand();
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            // The key is bound under the name attach_id, so the SQL from
            // GetSelectPurchaseMastercommand must refer to @attach_id.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "attach_id", DbType.String, Pr_key);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            //Load data from the table
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            this.DataTable.AcceptChanges();
        }
        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId)
        {
            // Row["ischemical"].ToString() gives an empty string for DBNull. The text goes through
            // replaceNullOrEmptyString with "0" as the second argument before it reaches the
            // report.
            string isschemical = AsmFormulaUtils.replaceNullOrEmptyString(Row["ischemical"].ToString(), "0", Row["ischemical"].ToString());
            // The email body is built from the purchase row's pr_key together with the ischemical
            // text.
            Rpt_Email_Asm_Purchase _htm = new Rpt_Email_Asm_Purchase(this.GARRERIAMain, Row["pr_key"].ToString(), isschemical);
            // The job row, the purchase row, the report and the template are forwarded to the
            // shared step mailer with isSendMail set to true.
            Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowJob, Row, _htm, TemplateId, isSendMail: true);
        }
        /// <summary>
        /// Same path as SendEmailStep, with the transfer row in place of the job row.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            string isschemical = AsmFormulaUtils.replaceNullOrEmptyString(Row["ischemical"].ToString(), "0", Row["ischemical"].ToString());
            Rpt_Email_Asm_Purchase _htm = new Rpt_Email_Asm_Purchase(this.GARRERIAMain, Row["pr_key"].ToString(), isschemical);
            Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowTransfer, Row, _htm, TemplateId, isSendMail: true);
        }
        public override void SetRole()
        {
        }
        public override DataRow AddNew()
        {
            // The new row stays detached until it is added at the end, so the manager lookup below
            // works on a row that is not yet in the table.
            DataRow row = this.DataTable.NewRow();

            // The "yy/MM/" prefix groups numbering by month; the SQL below formats update_date the
            // same way to count earlier requests of that month.
            string ChuoiNgay = DateTime.Now.ToString("yy/MM/");
            // count(update_date) skips null dates. The coalesce and +1 give the next number in the
            // month, for example 5 when four rows already carry this month's prefix.
            string getSoChungTu = "Select coalesce(count(purchase_master.update_date),0) +1 as SoPhieuChitiet FROM purchase_master  Where  to_char(update_date, 'yy/MM/') = @ChuoiNgay";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(getSoChungTu);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ChuoiNgay", DbType.String, ChuoiNgay);
            int si_number = System.Convert.ToInt32(this.GARRERIAMain.DbMain.ExecuteScalar(cmd));

            string strKey = GARRERIAMain.SystemVars[SystemVarsType.BANGIAMDOC].ToString();

            // The prefix already ends with a slash and the format adds another before the count,
            // so a count of 5 yields the prefix, "/" and "5".
            row["Pr_Seq_By_year"] = string.Format("{0}/{1}", ChuoiNgay, si_number);
            // Pr_Key and job_tran_id both take Job_Tran_Id, so the key depends on that field being
            // set before AddNew is called.
            row["Pr_Key"] = this.Job_Tran_Id;
            row["Day_Start"] = DateTime.Now;
            row["Day_End"] = DateTime.Now;
            row["update_name"] = this.GARRERIAMain.UserInfo.UserID;
            row["employee_create"] = GARRERIAMain.UserInfo.EmployeeId;
            row["organization"] = "";
            row["Full_Name"] = "";
            row["status"] = Asm_Status.PHIEU_HOSO;
            row["isonline"] = false;
            row["status_register"] = 0;
            row["job_tran_id"] = this.Job_Tran_Id;
            row["update_stamp"] = DateTime.Now;
            // DataRow lookup by name falls back to a case-insensitive match. If the table has one
            // status column, "status" and "Status" resolve to it and this DRAFT value replaces
            // PHIEU_HOSO.
            row["Status"] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
            row["des_number"] = string.Empty;
            row["des_content"] = string.Empty;
            row["fk_emp_id"] = GARRERIAMain.UserInfo.EmployeeId;
            row["employee_id_update"] = GARRERIAMain.UserInfo.EmployeeId;
            row["common_object_type"] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Struct_Of_Offer.ASSETS; //thiết bị
            row["organization_id"] = string.Empty;
            row["Fp_Key"] = Guid.Empty;
            // Reuses FR_KEY when given, otherwise a new Guid.
            row["fr_key"] = string.IsNullOrEmpty(FR_KEY) ? Guid.NewGuid() : Guid.Parse(FR_KEY);
            if (isGetManager)
            {
                DataSet _dsManager;
                // strKey decides which GetManager overload runs. The "57" branch passes the row
                // itself with the organization_id just set to empty; the other branch passes
                // Job_Tran_Id and the current EmployeeId.
                if (strKey == "57")
                {
                    _dsManager = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, row["job_tran_id"].ToString(), row["organization_id"].ToString(), "", null, row);
                }
                else
                {
                    _dsManager = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId);
                }
                // Only the first manager row is used. Its organization, employee, fk_emp_id and
                // fr_key overwrite the defaults, and the status becomes CHO_XACNHAN_CUAEMPLOY.
                // With no result the row keeps the values set above.
                if (_dsManager.Tables[Job_Tran_Config_Employee_Step.SchemaTableName].Rows.Count > 0)
                {
                    DataRow _drMana = _dsManager.Tables[Job_Tran_Config_Employee_Step.SchemaTableName].Rows[0];
                    row["organization_id"] = _drMana["organization_id"];
                    row["employee_id"] = _drMana["employee_id"];
                    row["fk_emp_id"] = _drMana["fk_emp_id"];
                    row["fr_key"] = _drMana["fr_key"];
                    row["status"] = Asm_Status.CHO_XACNHAN_CUAEMPLOY;
                }
            }

            this.DataTable.Rows.Add(row);
            return row;
        }
        /// <summary>
        /// Loads the rows whose fr_key equals FR_KEY, with the SQL built from the shared
        /// GET_SELECT_BY_FRKEY template for this table name.
        /// </summary>
        public void GetDataByFrKey()
        {
            string strSql = AsmFormulaUtils.PlaceholderStringByTableName(AsmConstantPlaceholderStrings.GET_SELECT_BY_FRKEY, this.TableName, "GetDataByFrKey");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // An empty FR_KEY binds a freshly generated Guid instead of a null value.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, string.IsNullOrEmpty(FR_KEY) ? Guid.NewGuid() : Guid.Parse(FR_KEY));
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Returns a new table of purchase masters with their remaining quantity and leaves
        /// this.DataTable untouched. pr_keys selects the masters and pr_detrails_pr_key selects the
        /// detail rows to subtract; each is bound as one string parameter named list.
        /// </summary>
        public DataTable LoadDataByFrkeyList(string pr_keys,string pr_detrails_pr_key)
        {
            DataTable _dtout = new DataTable();
            string strSqlpr = AsmConstantDbSql.GET_SELECT_PURCHASE_DETAIL_BY_KEYLIST;
            DbCommand cmdpr = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlpr);
            this.GARRERIAMain.DbMain.AddInParameter(cmdpr, "list", DbType.String, pr_keys);
            DataTable dtpr = this.GARRERIAMain.DbMain.LoadDataTable(cmdpr, "purchase_master");

            strSqlpr = AsmConstantDbSql.GET_SELECT_PURCHASE_DETAIL_BY_PRKEY;
            cmdpr = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlpr);
            this.GARRERIAMain.DbMain.AddInParameter(cmdpr, "list", DbType.String, pr_detrails_pr_key);
            DataTable dtpd = this.GARRERIAMain.DbMain.LoadDataTable(cmdpr, "purchase_details");

            // Clone copies only the schema, so the output starts empty with the master table's
            // columns.
            _dtout = dtpr.Clone();

            // Remaining quantity is the master's approved_sn minus the sum of approved_sn over the
            // detail rows with the same purchase_key. For example, 10 with details of 3 and 4
            // leaves 3. A null approved_sn makes Convert.ToDecimal throw.
            foreach (DataRow _rer in dtpr.Rows)
            {
                string _key = _rer["Pr_key"].ToString();
                decimal _sl = Convert.ToDecimal(_rer["approved_sn"]);
                decimal _slNew = _sl;
                DataRow[] lstPur = dtpd.Select("purchase_key='" + _key + "'");
                if (lstPur.Length != 0)
                {
                    decimal _sldaculo = 0;
                    foreach (DataRow _reLs in lstPur)
                    {
                        _sldaculo += Convert.ToDecimal(_reLs["approved_sn"]);
                    }
                    _slNew = _sl - _sldaculo;
                }
                // Rows whose remainder is exactly zero are left out, such as 10 with details of 6
                // and 4; negative remainders are kept.
                if (_slNew != 0)
                {
                    DataRow _rn = _dtout.NewRow();
                    // ItemArray copies every column value of the master row, and only approved_sn
                    // is then replaced with the remainder.
                    _rn.ItemArray = _rer.ItemArray;
                    _rn["approved_sn"] = _slNew;
                    _dtout.Rows.Add(_rn);
                }
            }

            // The output is renamed after building so callers find it under the PurchaseMaster
            // name.
            _dtout.TableName = AsmConstantLanguage.PurchaseMaster;

            return _dtout;
        }



        /// <summary>
        /// Appends purchase rows with their remaining quantity to this.DataTable without clearing
        /// it first. The quantities come from the detail rows loaded into dt minus the asset rows
        /// that share the same purchase_key.
        /// </summary>
        public void LoadDataPurchasebySupplier(string supplier_id)
        {
            string strSQL = string.Empty;
            strSQL = AsmConstantDbSql.GET_SELECT_PURCHASEDETAIL_BY_SUPPLIERID;
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "purchase_master");
            //lấy tổng thiết bị gốc từ master
            //sql lấy cha
            strSQL = AsmConstantDbSql.GET_SELECT_PURCHASE_DETAILS;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            DataTable dtuaAssets = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "uc_assets");

            // DataTable is pointed at the DataSet's table of that name, and rows are added to
            // whatever it already holds.
            this.DataTable = DataSet.Tables[this.TableName];
            foreach (DataRow dr in dt.Rows)
            {
                string _pr_key = dr["pr_key"].ToString();
                decimal _sl = Convert.ToDecimal(dr["approved_sn"]);
                decimal _slNew = _sl;
                // Asset rows are matched on purchase_key, so a purchase with no assets keeps its
                // full approved_sn.
                DataRow[] lstasss = dtuaAssets.Select("purchase_key='" + _pr_key + "'");
                if (lstasss.Length != 0)
                {
                    decimal _sldaculo = 0;
                    foreach (DataRow _reLs in lstasss)
                    {
                        _sldaculo += Convert.ToDecimal(_reLs["approved_sn"]);
                    }
                    _slNew = _sl - _sldaculo;
                    _sldaculo= lstasss.Sum(x => Convert.ToDecimal(x["approved_sn"]));
                    _slNew = _sl - _sldaculo;
                }
                // As in LoadDataByFrkeyList, zero remainders are skipped. For example, 5 approved
                // with assets of 2 and 3 adds no row.
                if (_slNew != 0)
                {
                    DataRow _rn = this.DataTable.NewRow();
                    // Assigning ItemArray throws if dt has more values than this.DataTable has
                    // columns, so the two queries need compatible column order and count.
                    _rn.ItemArray = dr.ItemArray;
                    _rn["approved_sn"] = _slNew;
                    _rn["suppliers_id"] = dr["suppliers_id"];
                    this.DataTable.Rows.Add(_rn);
                }

            }
        }
        /// <summary>
        /// Marks the row DA_HOANTAT first and upgrades it to DA_DUYET only if GetManager returns an
        /// approver. The job_tran_id chosen here decides which approval chain is searched.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string Pr_Org_Contly = "")
        {
            row["status"] = Asm_Status.DA_HOANTAT;
            // The device-type choice runs only when the row has an istelephone column. A null or
            // non-boolean value is caught and counts as false.
            if (row.Table.Columns.Contains("istelephone"))
            {

                bool isphone = false;
                try
                {
                    isphone = Convert.ToBoolean(row["istelephone"]);

                }
                catch (Exception)
                {

                }
                // A true istelephone selects KEY_MAYTINH_QUANLYVANHANH, anything else selects
                // KEY_MAYTINH_VANPHONG.
                if (isphone)
                {
                    row["job_tran_id"] = SystemVarsType.KEY_MAYTINH_QUANLYVANHANH;
                }
                else
                {
                    row["job_tran_id"] = SystemVarsType.KEY_MAYTINH_VANPHONG;
                }
            }
            // An explicit job_tran_id argument overrides the choice made above.
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["job_tran_id"] = job_tran_id;
            }

            // An explicit employee_id replaces the row's own employee for the lookup.
            if (!string.IsNullOrEmpty(employee_id))
            {
                row["employee_id"] = employee_id;
            }
            DataSet _dsManager = new DataSet();
            // The lookup uses the row's current job_tran_id and employee_id and also receives the
            // row itself.
            _dsManager = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, row["job_tran_id"].ToString(), row["employee_id"].ToString(), "", null, row);
            // Only the first approver row is copied into the row. With none, the status stays
            // DA_HOANTAT and the other fields keep their values.
            if (_dsManager.Tables[Job_Tran_Config_Employee_Step.SchemaTableName].Rows.Count > 0)
            {
                DataRow _drMana = _dsManager.Tables[Job_Tran_Config_Employee_Step.SchemaTableName].Rows[0];
                row["employee_id"] = _drMana["employee_id"];
                row["organization_id"] = _drMana["organization_id"];
                row["fk_emp_id"] = _drMana["fk_emp_id"];
                row["fr_key"] = _drMana["fr_key"];
                row["status"] = Asm_Status.DA_DUYET;
            }
        }
        #endregion
    }
}
