/*
 * Wraps the asset rotation status table as an ObjectBase business object. Its constructors decide
 * whether rows are loaded, and each one describes the columns through LoadFields. LoadOtherDm adds
 * lookup tables to the shared DataSet, and LoadDataByOrg refills the rows with a SQL string built
 * from the public filter fields. New rows get the stored transaction id, and UpdateData rewrites
 * ROW_NAME markers on changed rows before the base save runs. The two mail methods build an
 * asset-rotation email template from a row's ID and hand it to the job-step mailer. LoadDataByOrg
 * reads the filter fields only when it runs, so they must be set before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.TempHtml;
using Newtonsoft.Json;
using System.Linq;
using GARRERIA.HRMBusiness.Hrm_Job;
namespace GARRERIA.HRMBusiness.ASM
{
	/// <summary>
	///     Class dùng để thừa kế ObjectBase, chứa những giá trị như là object add, update, delete. Thường dùng cho Module ngoại. Khi thừa kế phải khai báo trung tên class and tên file và đặt tên trùng nhau. VD: AttributeClass name=> classname.cs
	/// </summary>
    public partial class As_Rotation_Assets_Status : ObjectBase
	{
		/// <summary>
		/// Transaction id written into TRAN_ID of every row created through AddNew. It is set by
		/// the tranId constructors or by SetTranId, and it stays null otherwise.
		/// </summary>
		private string mTransId;
        /// <summary>
        /// The public fields below are filter inputs read only by LoadDataByOrg. An empty string
        /// leaves out the matching SQL condition.
        /// </summary>
        public string employee_create = string.Empty;
        public string Rotation_Type = string.Empty;
        public string IsApprove = string.Empty;
        public string Assets_No = string.Empty;
        public string Job_Tran_Id = string.Empty;
        /// <summary>
        /// When non-empty, this value is appended after the #DIEUKIEN# marker in the query, passed
        /// through PopulateString first.
        /// </summary>
        public string Pr_Key = string.Empty;
        public string Status = string.Empty;
        /// <summary>
        /// Day_Start and Day_End are both compared with new DateTime(1, 1, 1), the default DateTime
        /// value. The date fragment is added only when both have been assigned.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        /// <summary>
        /// Describes the fields first and then loads the rows, so a new instance always holds the
        /// table's data.
        /// </summary>
        public As_Rotation_Assets_Status(GARRERIAMain ftsmain) : base(ftsmain, As_Rotation_Assets_Status_Const.TABLE_NAME)
		{
            LoadFields();
            LoadData();
        }

        /// <summary>
        ///     Hàm khởi tạo để lưu giá trị cho Từ khóa CORE. Lưu giá trị từ App vào dataset
        /// </summary>
        public As_Rotation_Assets_Status(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, As_Rotation_Assets_Status_Const.TABLE_NAME)
        {
            // When isempty is true no rows are fetched, so the object starts with no loaded data,
            // ready for new rows. The fields are described after the optional load, which is the
            // reverse of the single-argument constructor.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        ///     Hàm set giá trị cho TransId
        /// </summary>
        /// <param name="ds">Dataset chứa giá trị</param>
        /// <param name="tranId">Tran_id được gọi từ App</param> 
        public As_Rotation_Assets_Status(GARRERIAMain ftsmain, DataSet ds, string tranId) : base(ftsmain, ds, As_Rotation_Assets_Status_Const.TABLE_NAME, true)
        {
            // Uses a DataSet supplied by the caller instead of querying, and stores tranId so rows
            // added later are tied to that transaction.
            mTransId = tranId;
            LoadFields();
        }
		/// <summary>
		/// Same as the isempty constructor, but it also stores the transaction id used by AddNew.
		/// </summary>
		public As_Rotation_Assets_Status(GARRERIAMain ftsmain, bool isEmpty, string tranID) : base(ftsmain, As_Rotation_Assets_Status_Const.TABLE_NAME)
        {
            mTransId = tranID;
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }
		/// <summary>
		/// NoDanhMuc is passed to the base. LoadOtherDm checks the base's NoDanhmuc flag and skips
		/// all lookup tables when it is set.
		/// </summary>
		public As_Rotation_Assets_Status(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, As_Rotation_Assets_Status_Const.TABLE_NAME, NoDanhMuc)
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		/// <summary>
		/// Affects only rows created by later AddNew calls. Rows already in the table keep their
		/// TRAN_ID.
		/// </summary>
		public void SetTranId(string tranid)
		{
			mTransId = tranid;
		}
       
		/// <summary>
		///     Dùng cho nạp kiểu dữ liệu của field.
		/// </summary>
        public override void LoadFields()
		{
			// Each entry pairs a column constant with its DbType, so ID and the org ids are
			// treated as decimals, dates as DateTime, and codes as strings.
			FieldCollection = new List<FieldInfo>
			{
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.ID, DbType.Decimal, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.JOB_TRAN_ID, DbType.Decimal, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.TRAN_ID, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.ROW_NAME, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.TRAN_DATE, DbType.DateTime, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.ROTATION_TYPE_ID, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.EMPLOYEE_ID, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.REQUEST_TYPE_ID, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.MINISTRY_ID, DbType.Decimal, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.VP_ID, DbType.Decimal, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.DEPARTMENT_ID, DbType.Decimal, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.UNIT_ID, DbType.Decimal, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.MANAGER_ORG_ID, DbType.Decimal, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.ORGANIZATION_ID, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.JOB_POSITION_ID, DbType.Decimal, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.BRANCH_ID, DbType.Decimal, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.DESCRIPTION, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.REGION_ID, DbType.Decimal, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.NOTE, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.EMPLOYEE_CREATE, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.NAME, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.ROTATION_STATUS, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.ASSETS_ID, DbType.Decimal, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.ASSETS_TYPE_ID, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.ASSETS_TEMPLATE_ID, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.BORROW_STATUS, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.QUANTITY, DbType.Decimal, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.ASSETS_NO, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.ASSETS_NAME, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.DATE_START, DbType.DateTime, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.DATE_END, DbType.DateTime, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.CREATED_BY, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.CREATED_DATE, DbType.DateTime, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.UPDATED_BY, DbType.String, false),
					GARRERIAMain.FieldManager.GetFieldInfo(TableName, As_Rotation_Assets_Status_Const.UPDATED_DATE, DbType.DateTime, false)
			};
			// The CORE constant becomes the base's excluded field list.
			ExcludedFieldList = As_Rotation_Assets_Status_Const.CORE;
		}
        /// <summary>
        /// Each lookup table is added only when the DataSet has no table of that name yet. Calling
        /// this again therefore adds nothing twice, and it avoids the exception DataSet.Tables.Add
        /// throws on a duplicate name.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(Hrm_Department_Working_Const.TABLE_NAME) < 0)
                {
                    DataTable dp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hrm_Department_Working_Const.TABLE_NAME, Hrm_Department_Working_Const.TABLE_NAME, Hrm_Department_Working_Const.USE_CACHE);
                }
                if (DataSet.Tables.IndexOf(Pr_Hr_Organization_Const.TABLE_NAME) < 0)
                {

                    // A copy is added because a DataTable can belong to only one DataSet. Adding
                    // the shared organization table itself would fail if it is already attached
                    // elsewhere, and it would tie that table to this object.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf(Hrm_Job_Position_Const.TABLE_NAME) < 0)
                {
                    DataTable re = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hrm_Job_Position_Const.TABLE_NAME, Hrm_Job_Position_Const.TABLE_NAME_TEMP, Hrm_Job_Position_Const.USE_CACHE);
                }  
                if (DataSet.Tables.IndexOf(Hrm_Job_Tran_Const.TABLE_NAME) < 0)
                {
                    DataTable rel = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hrm_Job_Tran_Const.TABLE_NAME, Hrm_Job_Tran_Const.TABLE_NAME_TEMP, Hrm_Job_Tran_Const.USE_CACHE);
                }
                if (DataSet.Tables.IndexOf(Hrm_Job_Position_History_Const.TABLE_NAME) < 0)
                {
                    DataTable eddel = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hrm_Job_Position_History_Const.TABLE_NAME, Hrm_Job_Position_History_Const.TABLE_NAME_TEMP, Hrm_Job_Position_History_Const.USE_CACHE);
                }
                if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.ASM.Rotation_Type.TABLE_NAME) < 0)
                {
                    // Rotation types, request types and borrow statuses come as ItemCombobox
                    // lists, not database tables. Each list is turned into a two-column ID/NAME
                    // DataTable so it can sit in the DataSet like the other lookups.
                    List<ItemCombobox> ListRotation = GARRERIA.HRMBusiness.ASM.Rotation_Type.Get_Rotation_Type_Assets(GARRERIAMain);
                    DataTable rp = new DataTable();
                    rp.TableName = GARRERIA.HRMBusiness.ASM.Rotation_Type.TABLE_NAME;
                    rp.Clear();
                    // Columns.Add with only a name creates string columns, so the Id and Name
                    // values are stored as strings.
                    DataColumn dc = rp.Columns.Add(GARRERIA.HRMBusiness.ASM.Rotation_Type.Columns.ID);
                    DataColumn dpc = rp.Columns.Add(GARRERIA.HRMBusiness.ASM.Rotation_Type.Columns.NAME);
                    foreach (ItemCombobox items in ListRotation)
                    {
                        DataRow rs = rp.NewRow();
                        rs[GARRERIA.HRMBusiness.ASM.Rotation_Type.Columns.ID] = items.Id;
                        rs[GARRERIA.HRMBusiness.ASM.Rotation_Type.Columns.NAME] = items.Name;
                        rp.Rows.Add(rs);
                    }
                    DataSet.Tables.Add(rp);
                }
                if (DataSet.Tables.IndexOf(As_Rotation_Assets_Request_Type_Const.TABLE_NAME) < 0)
                {
                    List<ItemCombobox> ListRequestType = As_Rotation_Assets_Status_Manager.Get_Request_Type_Assets(GARRERIAMain);
                    DataTable r = new DataTable();
                    r.TableName = As_Rotation_Assets_Request_Type_Const.TABLE_NAME;
                    r.Clear();
                    DataColumn sc = r.Columns.Add(As_Rotation_Assets_Request_Type_Const.ID);
                    DataColumn s = r.Columns.Add(As_Rotation_Assets_Request_Type_Const.NAME);
                    foreach (ItemCombobox items in ListRequestType)
                    {
                        DataRow rs = r.NewRow();
                        rs[As_Rotation_Assets_Request_Type_Const.ID] = items.Id;
                        rs[As_Rotation_Assets_Request_Type_Const.NAME] = items.Name;
                        r.Rows.Add(rs);
                    }
                    DataSet.Tables.Add(r);
                }
                if (DataSet.Tables.IndexOf(As_Borrow_Detail_Status_Const.TABLE_NAME) < 0)
                {
                    List<ItemCombobox> ListStatus = Borrow_Status.Get_Borrow_Status(GARRERIAMain);
                    DataTable e = new DataTable();
                    e.TableName = As_Borrow_Detail_Status_Const.TABLE_NAME;
                    e.Clear();
                    DataColumn c = e.Columns.Add(As_Borrow_Detail_Status_Const.ID);
                    DataColumn a = e.Columns.Add(As_Borrow_Detail_Status_Const.NAME);
                    foreach (ItemCombobox items in ListStatus)
                    {
                        DataRow rs = e.NewRow();
                        rs[As_Borrow_Detail_Status_Const.ID] = items.Id;
                        rs[As_Borrow_Detail_Status_Const.NAME] = items.Name;
                        e.Rows.Add(rs);
                    }
                    DataSet.Tables.Add(e);
                }
                if (DataSet.Tables.IndexOf(As_Assets_Type_Const.TABLE_NAME) < 0)
                {
                    DataTable a = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, As_Assets_Type_Const.TABLE_NAME, As_Assets_Type_Const.TABLE_NAME_TEMP, As_Assets_Type_Const.USE_CACHE);
                }
                if (DataSet.Tables.IndexOf(As_Assets_Template_Const.TABLE_NAME) < 0)
                {
                    DataTable aa = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, As_Assets_Template_Const.TABLE_NAME, As_Assets_Template_Const.TABLE_NAME_TEMP, As_Assets_Template_Const.USE_CACHE);
                }
            }
        }
        /// <summary>
        /// Hàm này dùng để kiểm tra xem nhân viên có thuộc phòng ban, văn phòng, bộ phận nào
        /// Nếu tương ứng với phòng ban, văn phòng, bộ phận và cần xác nhận thì sẽ nạp dữ liệu vào Reque Grid
        /// </summary>
        public void LoadDataByOrg()
        {
            //check nhan viên có thuộc phòng ban, văn phòng, bộ phận được xác nhận không
            //neu có nạp lên danh sách
            string[] paraList = new string[13];
            // The base query is joined from thirteen fragments with no separators. The current
            // user's employee id is inserted at index 11, so the result depends on who is logged
            // in.
            paraList[0] = "COL_NAME";
            paraList[1] = Dm_Job_Tran.ASM_RO_TYPE_ALLOC;
            paraList[2] = "TRAN_TYPE_BORROW";
            paraList[3] = Dm_Job_Tran.ASM_RO_TYPE_BORROW;
            paraList[4] = "TRAN_TYPE_LIQ";
            paraList[5] = Dm_Job_Tran.ASM_RO_TYPE_LIQ;
            paraList[6] = "TRAN_TYPE_BORROW";
            paraList[7] = Dm_Job_Tran.ASM_RO_TYPE_RETURN;
            paraList[8] = "TRAN_TYPE_BORROW";
            paraList[9] = Dm_Job_Tran.ASM_RO_TYPE_TRANS;
            paraList[10] = "SHIFT_WAGE_LOCK";
            paraList[11] = GARRERIAMain.UserInfo.EmployeeId;
            paraList[12] = "0";
            string sql = string.Concat(paraList);

            if (Pr_Key != string.Empty)
            {
                sql = sql + "#DIEUKIEN#" + GARRERIA.Base.Utilities.Functions.PopulateString(Pr_Key);
            }
            // Any non-empty IsApprove value triggers this block. Only its length is checked. The
            // current employee id is spliced in twice among the approval fragments.
            if (IsApprove.Length > 0)
            {
                string[] paraLists = new string[6];
                paraLists[0] = sql;
                paraLists[1] = "AND Hrm_Job_Tran.TRAN_TYPE";
                paraLists[2] = GARRERIAMain.UserInfo.EmployeeId;
                paraLists[3] = "AND Hrm_Job_Tran.APPROVE_BY";
                paraLists[4] = GARRERIAMain.UserInfo.EmployeeId;
                paraLists[5] = "AND Hrm_Job_Tran.METHOD_APPROVE";
                sql = string.Concat(paraLists);
            }
            // The asset number itself is never concatenated here. It reaches the command only as
            // the ASSETS_NO parameter added below.
            if (Assets_No != string.Empty)
            {
                sql = sql + "AND As_Assets.Assets_No LIKE '%#ASSETS_NO%' ";
            }
            // Only whether employee_create is non-empty matters. The id written into the SQL is
            // always the logged-in user's, never the field's content.
            if (employee_create != string.Empty)
            {
                sql = sql + " AND As_Rotation_Assets_Status.EMPLOYEE_CREATE = " + GARRERIAMain.UserInfo.EmployeeId + " AND As_Rotation_Assets_Status.EMPLOYEE_CREATE <= ";
            }
            // Rotation type and status use named parameters built by BuildParameterName, and their
            // values are bound below.
            if (Rotation_Type != string.Empty)
            {
                sql = sql + "AND As_Rotation_Assets_Status.ROTATION_TYPE_ID = " + GARRERIAMain.BuildParameterName(As_Rotation_Assets_Status_Const.ROTATION_TYPE_ID);
            }
            if (Status != string.Empty)
            {
                sql = sql + "AND As_Rotation_Assets_Status.ROTATION_STATUS = " + GARRERIAMain.BuildParameterName(As_Rotation_Assets_Status_Const.ROTATION_STATUS) + " ";
            }
            // The dates are formatted with ParseDate and written into the SQL text, not bound as
            // parameters.
            if (Day_Start != new DateTime(1, 1, 1))
            {
                if (Day_End != new DateTime(1, 1, 1))
                {
                    string[] paramList = new string[5];
                    paramList[0] = sql;
                    paramList[1] = "Hrm_Job_Tran.TRAN_DATE";
                    paramList[2] = GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start);
                    paramList[3] = "@" + "DAY_END";
                    paramList[4] = GARRERIA.Base.Utilities.Functions.ParseDate(Day_End);
                    sql = string.Concat(paramList);
                }
            }
            sql = sql + "Hrm_Job_Tran";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All three parameters are added on every call, even when their condition was not
            // added to the SQL. In that case they carry empty strings.
            GARRERIAMain.DbMain.AddInParameter(cmd, "ASSETS_NO", DbType.String, Assets_No);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ROTATION_TYPE_ID", DbType.String, Rotation_Type);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ROTATION_STATUS", DbType.String, Status);
            // The command first loads into the table named by the status constant. The bound
            // DataTable is then emptied and the same command runs again into TableName, so the
            // final rows come only from the second load.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, As_Rotation_Assets_Status_Const.TABLE_NAME);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Re-points DataTable at the DataSet's table in case it was null or a different
            // instance before the load.
            DataTable = DataSet.Tables[TableName];
        }
		/// <summary>
		///     tạo mới 1 row
		/// </summary>
		public override DataRow AddNew()
		{
			// The base creates the row, then TRAN_ID is set from mTransId, so SetTranId or a
			// tranId constructor must come first for the link to be set.
			var row = base.AddNew();
			row[As_Rotation_Assets_Status_Const.TRAN_ID] = mTransId;
			return row;
		}
		/// <summary>
		///     kiểm tra lỗi trước khi cập nhật dữ liệu
		/// </summary>
		public override void CheckBusinessRules()
		{
			// Only the base rules are enforced. The loop below reads each row's state and count
			// without acting on them.
			base.CheckBusinessRules();
			var rowCount = 0;
			foreach (DataRow dataRow in DataTable.Rows)
			{
				var state = dataRow.RowState;
				rowCount++;
			}
		}

		/// <summary>
		///     trước khi cập nhật dữ liệu
		/// </summary>
		/// <param name="tran"></param>
        public override void UpdateData(DbTransaction tran)
		{
			// Added and modified rows are checked. Unchanged and deleted rows are skipped, and
			// deleted rows are skipped partly because reading their fields would throw.
			foreach (DataRow dataRow in DataTable.Rows)
			{
                var row = dataRow;
                if (row.RowState != DataRowState.Unchanged && row.RowState != DataRowState.Deleted)
                {
                    // A ROW_NAME equal to Pr_Data_Temp's table name acts as a placeholder that
                    // must be replaced before saving.
                    if (row[As_Rotation_Assets_Status_Const.ROW_NAME].ToString() == Pr_Data_Temp.TABLE_NAME)
                    {
                        // The placeholder becomes the job transaction table name, a comma, and a
                        // key from GetPr_key formatted with "0" so it has no decimals. For
                        // example, a key of 125 gives "<job tran table>,125".
                        row[As_Rotation_Assets_Status_Const.ROW_NAME] = Hrm_Job_Tran_Const.TABLE_NAME + "," + GARRERIA.Base.Utilities.Functions.GetPr_key(As_Rotation_Assets_Status_Const.TABLE_NAME, GARRERIAMain).ToString("0");
                    }
                }
			}
			// The base save runs after the rewrite so the replaced ROW_NAME values are the ones
			// written in this transaction.
			base.UpdateData(tran);
		}

        public override void SetRole()
        {
            // Ties this object to the CRUD_AS_ROTATION_ASSETS_STATUS function, which the base uses
            // for role checks.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ROTATION_ASSETS_STATUS;
        }
		public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId)
		{
			// The template is built from the status row's ID with an empty second argument. The
			// job row, the status row and the template id then go to the shared step mailer.
			TemplateHtm dr = new Rpt_Email_Assets_Rotation(GARRERIAMain, Row[As_Rotation_Assets_Status_Const.ID].ToString(), "");
			Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowJob, Row, dr, TemplateId);
		}
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // Builds the same template as SendEmailStep, but passes two extra null arguments to
            // the step mailer. This is the override the base calls for synchronous mail.
            TemplateHtm dr = new Rpt_Email_Assets_Rotation(GARRERIAMain, Row[As_Rotation_Assets_Status_Const.ID].ToString(), "");
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, dr,TemplateId, null, null);
        }
    }
}
