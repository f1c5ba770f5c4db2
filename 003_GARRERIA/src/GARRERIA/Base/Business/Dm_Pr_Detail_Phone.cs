/*
 * Reads and maintains the DM_PR_DETAIL_PHONE table, which links phone numbers to PR_DETAIL_ID
 * records, on top of ObjectBase's load, edit and update cycle. An instance loads rows through
 * LoadData, which is scoped by the organization filter from IdManager and optionally by
 * Pr_Detail_Id and Condittion. CheckBusinessRules validates added or edited rows, and AddNew
 * creates new rows with defaults. The static helpers either create their own instance with isempty
 * true, set Condittion and then call LoadData, or run parameterised queries directly. Copy_Phone
 * and DoiDauSo only change the in-memory DataTable, so the caller must call UpdateData to save,
 * while DoiDauSoDetail saves Dm_Pr_Detail rows itself.
 */
namespace GARRERIA.Base.Business
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Collections.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Utilities;
	using System.Web;
	/// <summary>
	/// Phone rows keyed by PR_DETAIL_ID and PHONE; its query, validation and bulk-edit logic all
	/// work on the shared DataSet/DataTable inherited from ObjectBase.
	/// </summary>
	public class Dm_Pr_Detail_Phone : ObjectBase
	{
        /// <summary>
        /// When non-empty, LoadData adds an equality filter on this id and AddNew copies it into
        /// every new row; the empty-string default means no filter.
        /// </summary>
        public string Pr_Detail_Id
        {
            set { mPr_Detail_Id = value; }
            get { return mPr_Detail_Id; }
        }
        private string mPr_Detail_Id = String.Empty;
		/// <summary>
		/// Loads rows for the current organization filter at once, with no Pr_Detail_Id
		/// restriction, then registers the field metadata.
		/// </summary>
		public Dm_Pr_Detail_Phone(GARRERIAMain ftsmain)
			: base(ftsmain, "Dm_Pr_Detail_Phone")
		{
            LoadData();
            LoadFields();

		}
        /// <summary>
        /// Passing isempty true skips the initial query, so callers can set Condittion first and
        /// then call LoadData once, as the static helpers below do.
        /// </summary>
        public Dm_Pr_Detail_Phone(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Pr_Detail_Phone")
		{
			if (!isempty)
			{
				LoadData();
			}	
            LoadFields();
		}
		/// <summary>
		/// Wraps an already filled DataSet without running any query; only the field metadata is
		/// built.
		/// </summary>
		public Dm_Pr_Detail_Phone(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, "Dm_Pr_Detail_Phone")
		{
            LoadFields();

		}
        /// <summary>
        /// The id is assigned before LoadData so that the very first query is already restricted to
        /// this record's phones.
        /// </summary>
        public Dm_Pr_Detail_Phone(GARRERIAMain ftsmain, string pr_detail_id)
            : base(ftsmain, "Dm_Pr_Detail_Phone")
		{
            Pr_Detail_Id = pr_detail_id;
            LoadData();
            LoadFields();
		}
    	public override void LoadFields()
		{
			// Rebuilds the list on every call, so calling it again replaces earlier entries rather
			// than adding duplicates; PR_KEY is the only field registered with true as the last
			// argument.
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTES", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_MOBILE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POS_SALE_XB", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_ADD", DbType.Date, false));
            // Both names are columns that LoadData produces from the DM_PR_DETAIL join or from a
            // literal '' rather than columns of DM_PR_DETAIL_PHONE, which is why they are listed
            // here apart from the stored fields.
            ExcludedFieldList = "PR_DETAIL_NAME,POS_SALE_XB";
		}
       

		public override void SetRole()
		{
			
		}
		

		public override void LoadData()
		{
            // The organization filter names PR_DETAIL_ID without a table, and both joined tables
            // have that column, so every occurrence is qualified with DM_PR_DETAIL_PHONE before
            // use.
            string r_filter = GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", GARRERIAMain.UserInfo.OrganizationID);
            r_filter = r_filter.Replace("PR_DETAIL_ID", "DM_PR_DETAIL_PHONE.PR_DETAIL_ID");
            // PR_DETAIL_NAME comes from a LEFT JOIN, so a phone whose detail record is missing
            // still loads with a null name; POS_SALE_XB is always an empty literal column.
            string my_sql = "select DM_PR_DETAIL_PHONE.*, DM_PR_DETAIL.PR_DETAIL_NAME,'' POS_SALE_XB from DM_PR_DETAIL_PHONE " +
                            " LEFT JOIN DM_PR_DETAIL on DM_PR_DETAIL_PHONE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID " +
                            " WHERE " + r_filter;
			if (Pr_Detail_Id != String.Empty)
			{
                // Single quotes in the id are doubled so the value stays inside its SQL string
                // literal.
                my_sql = my_sql + " AND DM_PR_DETAIL_PHONE.PR_DETAIL_ID = '" + Pr_Detail_Id.Replace("'", "''") + "'";
			}
			if (FieldList.Length > 0)
			{
                my_sql = "select " + FieldList + " from " + TableNameOrig;
			}
			
			// Each branch appends at least one further AND clause: Condittion, if given, is always
			// followed by an organization clause, either from GetOrganizationFilter or from
			// IdManager for TableNameOrig.
			if (Condittion.Length > 0)
			{
				if (IsOrganizationFilter)
				{
					my_sql += " AND " + Condittion + " AND " + GetOrganizationFilter();
				}
				else
				{
					my_sql += " AND " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
				}
			}
			else if(IsOrganizationFilter)
			{
				my_sql += " AND " + GetOrganizationFilter();
			}
			else
			{
				my_sql += " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
			}

            // Sorting is applied only when IdField is set, and it always sorts by the phone
            // table's PR_DETAIL_ID column whatever IdField contains.
            if (IdField.Length > 0)
            {
                my_sql += " order by DM_PR_DETAIL_PHONE.PR_DETAIL_ID";
            }
			// LoadDataSet fills the same named table inside DataSet, so without this Clear a
			// reload would add to the rows of the previous load.
			if(DataTable!=null) 
			{
				DataTable.Clear();	
			}
			
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(my_sql), DataSet, TableName);
			// The reference is taken after the fill because the table may not exist in DataSet
			// until the first load creates it.
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		public override void LoadEmptyData()
		{
            // The 1=0 condition returns no rows but gives the same columns as LoadData, including
            // the two literal columns, so an empty instance can still take new rows of the usual
            // shape.
            string my_sql = "select DM_PR_DETAIL_PHONE.*, '' PR_DETAIL_NAME, '' POS_SALE_XB from DM_PR_DETAIL_PHONE where 1=0";
			if (DataTable != null)
			{
				DataTable.Clear();
			}

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(my_sql), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		public override void LoadOtherDm()
		{
			base.LoadOtherDm();
		}

        /// <summary>
        /// New rows default to the instance's Pr_Detail_Id (empty if none was set) and IS_MOBILE 1;
        /// EndEdit is called here, so callers that change more fields call EndEdit again.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row =base.AddNew();
            row["PR_DETAIL_ID"] = Pr_Detail_Id;
            row["IS_MOBILE"] = 1;
            row.EndEdit();
            return row;
        }

		/// <summary>
		/// Only Added and Modified rows are checked; i counts every row, unchanged ones included,
		/// so the index carried by the exception is the row's position in DataTable.Rows.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
            int i = 0;
			foreach (DataRow row in DataTable.Rows)
			{
				if ((row.RowState == DataRowState.Added) || (row.RowState == DataRowState.Modified))
				{
					// The checks run in a fixed order and the first failure throws: empty value,
					// fewer than 9 characters, then Functions.Is_Phone.
					if (row["PHONE"].ToString() == String.Empty)
					{
						throw new GARRERIAException(null, "MSG_INVALID_PHONE", TableName, "PHONE", i);
					}
                    // The length is measured before trimming while Is_Phone gets the trimmed
                    // value, so for example "  1234567" (9 characters, 7 digits) passes this check
                    // and is left to Is_Phone.
                    if (row["PHONE"].ToString().Length < 9)
                    {
                        throw new GARRERIAException(null, "Số điện thoại có độ dài nhỏ hơn 9 ", TableName, "PHONE", i);
                    }
                    if (!Functions.Is_Phone(row["PHONE"].ToString().Trim()))
                    {
                        throw new GARRERIAException(null, "Định dạng số điện thoại không đúng" , TableName, "PHONE", i);
                    }
				}
                i++;
			}
		}
        /// <summary>
        /// Returns false with err set when the phone is active under another record and active is
        /// requested; otherwise it syncs the existing row or inserts one and returns true.
        /// show_detail starts true and becomes false only when the phone is already on pr_detail_id
        /// and is_addnew was false. Rows are visited in load order, so a matching row may already
        /// be saved before a later conflicting row makes the method return false.
        /// </summary>
        public static bool AddNew_Or_Check_Phone(GARRERIAMain frmMain,bool is_addnew, int is_mobile, string phone, string pr_detail_id,bool active, ref string err,ref bool show_detail)
        {
            try
            {
                phone = phone.Trim();
                show_detail = true;
                // isempty true avoids loading every phone for the organization before the
                // phone-specific query below.
                Dm_Pr_Detail_Phone dm_Pr_Detail_Phone = new Dm_Pr_Detail_Phone(frmMain, true);
                // LoadData still adds the organization clause after this condition, so only rows
                // visible under the user's organization filter are compared.
                dm_Pr_Detail_Phone.Condittion = "DM_PR_DETAIL_PHONE.PHONE ='" + phone.Replace("'", "''") + "'";
                dm_Pr_Detail_Phone.LoadData();
                if (dm_Pr_Detail_Phone.DataTable.Rows.Count > 0)
                {
                    foreach (DataRow row in dm_Pr_Detail_Phone.DataTable.Rows)
                    {
                        // A row of another record blocks the call only when both that row and the
                        // request are active; inactive rows of other records, or an inactive
                        // request, are passed over.
                        if (pr_detail_id != row["PR_DETAIL_ID"].ToString() && Convert.ToBoolean(row["ACTIVE"]))
                        {
                            if (active)
                            {
                                err = " Số điện thoại " + row["PHONE"].ToString() + " đã thuộc về khách hàng "
                                    + row["PR_DETAIL_ID"].ToString() + " - " + row["PR_DETAIL_NAME"].ToString();
                                return false;
                            }
                        }
                        else if (pr_detail_id == row["PR_DETAIL_ID"].ToString() && is_addnew)
                        {
                            // Convert.ToBoolean treats any non-zero int as true, so for example
                            // is_mobile 2 against a stored 1 counts as equal and causes no update.
                            if ((Convert.ToBoolean(row["IS_MOBILE"]) != Convert.ToBoolean(is_mobile)) || (Convert.ToBoolean(row["ACTIVE"]) != (active)))
                            {
                                row["IS_MOBILE"] = is_mobile;
                                row["ACTIVE"] = active;
                                row.EndEdit();
                                dm_Pr_Detail_Phone.UpdateData();
                            }
                            // Marks the phone as handled so the insert below does not add a second
                            // row for the same record.
                            is_addnew = false;
                        }
                        else if (pr_detail_id == row["PR_DETAIL_ID"].ToString())
                        {
                            show_detail = false;
                        }
                    }

                }
                // Reached with is_addnew still true only when no loaded row belonged to
                // pr_detail_id; PR_DETAIL_ID is set explicitly because the static instance has an
                // empty Pr_Detail_Id.
                if (is_addnew)
                {
                    DataRow row = dm_Pr_Detail_Phone.AddNew();
                    row["PHONE"] = phone;
                    row["PR_DETAIL_ID"] = pr_detail_id;
                    row["IS_MOBILE"] = is_mobile;
                    row["ACTIVE"] = active;
                    row.EndEdit();
                    dm_Pr_Detail_Phone.UpdateData();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a business-rule error from UpdateData, is returned as err
                // with false rather than thrown.
                err = ex.Message;
                return false;
            }
           
        }
        /// <summary>
        /// Delete phone 
        /// </summary>
        public static string Delete_Phone(GARRERIAMain frmMain, string condittion)
        {
            // Returns an empty string on success and the exception message on failure, so callers
            // test for an empty result.
            string err = string.Empty;
            try
            {
                Dm_Pr_Detail_Phone dm_phone = new Dm_Pr_Detail_Phone(frmMain, true);
                dm_phone.Condittion = condittion;
                dm_phone.LoadData();
                // DeleteAll only marks the loaded rows; the deletions reach the database through
                // the UpdateData that follows.
                dm_phone.DeleteAll();
                dm_phone.UpdateData();
                return err;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return err;
            }
        }

        /// <summary>
        /// Finds the newest sale in POS_SALE_VIEW whose record has this phone, limited to
        /// ITEM_CLASS_ID '01' and the organization filter; dt is always replaced, and pr_detail_id
        /// changes only when a row is found.
        /// </summary>
        public static bool Check_Detail_Log(GARRERIAMain frmMain, string phone,ref string pr_detail_id,ref DataTable dt)
        {
            string str_filter = frmMain.IdManager.GetStringValue("dm_pr_detail", frmMain.UserInfo.OrganizationID);
            // Qualified with A because both the view and DM_PR_DETAIL_PHONE have a PR_DETAIL_ID
            // column.
            str_filter = str_filter.Replace("PR_DETAIL_ID", "A.PR_DETAIL_ID");
            string sql = "select top 1 A.PR_DETAIL_ID,A.FR_KEY,P.PHONE from POS_SALE_VIEW A " +
                            " inner join DM_PR_DETAIL_PHONE P on P.PR_DETAIL_ID = A.PR_DETAIL_ID " +
                            " where P.PHONE = " + frmMain.BuildParameterName("PHONE") + 
                            " AND ITEM_CLASS_ID = '01' AND " + str_filter + " order by TRAN_DATE DESC";
            DbCommand cmd = frmMain.DbMain.GetSqlStringCommand(sql);
            frmMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone);
            // The second argument only names the returned DataTable.
            dt = frmMain.DbMain.LoadDataTable(cmd, "HR_TIME_TMP_TYPE");
            if (dt != null && dt.Rows.Count > 0)
            {
                pr_detail_id = dt.Rows[0]["PR_DETAIL_ID"].ToString();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Same lookup as Check_Detail_Log, but against POS_SALE_ORDER_VIEW; the newest TRAN_DATE
        /// wins through top 1 with a descending sort.
        /// </summary>
        public static bool Check_Order_Log(GARRERIAMain frmMain, string phone, ref string pr_detail_id, ref DataTable dt)
        {
            string str_filter = frmMain.IdManager.GetStringValue("dm_pr_detail", frmMain.UserInfo.OrganizationID);
            str_filter = str_filter.Replace("PR_DETAIL_ID", "A.PR_DETAIL_ID");
            string sql = "select top 1 A.PR_DETAIL_ID,A.FR_KEY,P.PHONE from POS_SALE_ORDER_VIEW A " +
                            " inner join DM_PR_DETAIL_PHONE P on P.PR_DETAIL_ID = A.PR_DETAIL_ID " +
                            " where P.PHONE = " + frmMain.BuildParameterName("PHONE") +
                            " AND ITEM_CLASS_ID = '01' AND " + str_filter + " order by TRAN_DATE DESC";
            DbCommand cmd = frmMain.DbMain.GetSqlStringCommand(sql);
            frmMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone);
            dt = frmMain.DbMain.LoadDataTable(cmd, "HR_TIME_TMP_TYPE");
            if (dt != null && dt.Rows.Count > 0)
            {
                pr_detail_id = dt.Rows[0]["PR_DETAIL_ID"].ToString();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Looks up the first active record for a phone, adds a text summary of its items and its
        /// Tinh_Tan_Suat dates to the returned row, and falls back to active employees' mobile
        /// numbers. Any exception in that path, Tinh_Tan_Suat included, sets no_internet true and
        /// switches to SysCacheCallPhone. The cache query has no ACTIVE or organization filter.
        /// </summary>
        public static bool Check_Pr_Detail_Phone(GARRERIAMain frmMain, string phone, ref  string pr_detail_id, ref string pr_detail_name, 
                                                    ref DataTable dt,ref bool no_internet,Microsoft.Practices.EnterpriseLibrary.Data.Database SysCacheCallPhone)
        { 
            try
            {
                string str_filter = frmMain.IdManager.GetStringValue("dm_pr_detail", frmMain.UserInfo.OrganizationID);
                str_filter = str_filter.Replace("PR_DETAIL_ID", "P.PR_DETAIL_ID");
                // Several columns are empty placeholders (ITEM_IMAGE, LIST_ITEM and the four date
                // or cycle columns) so that later steps can write into dt.Rows[0] without adding
                // columns.
                string sql = "select top 1 A.PR_DETAIL_ID,A.PR_DETAIL_NAME,A.CH_PR_DETAIL_ID,A.ADDRESS,A.COMMENTS2,A.COMMENTS,CONVERT(image , null) as ITEM_IMAGE,'' AS LIST_ITEM," + 
                    "P.PHONE,'' NGAY_GAN_NHAT, " +
                    " '' CHU_KY,'' NGAY_DU_KIEN, '' TOI_HAN,DM_ORGANIZATION.ORGANIZATION_ID,DM_ORGANIZATION.ORGANIZATION_NAME from DM_PR_DETAIL_PHONE P " +
                           " inner join DM_PR_DETAIL A on P.PR_DETAIL_ID = A.PR_DETAIL_ID " +
                           " LEFT JOIN DM_ORGANIZATION ON DM_ORGANIZATION.ORGANIZATION_ID = LEFT(P.PR_DETAIL_ID, 6) " +       
                           " where P.ACTIVE = 1 AND P.PHONE = " + frmMain.BuildParameterName("PHONE") +
                           " AND " + str_filter + " order by DATE_ADD,P.PR_DETAIL_ID";
                DbCommand cmd = frmMain.DbMain.GetSqlStringCommand(sql);
                frmMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone);
                dt = frmMain.DbMain.LoadDataTable(cmd, "DM_PR_DETAIL_PHONE");
                // Reset only after the main query succeeds; a failure before this point leaves it
                // to the catch block.
                no_internet = false;
                string detail_text = string.Empty;
                if (dt != null && dt.Rows.Count > 0)
                {
                    pr_detail_id = dt.Rows[0]["PR_DETAIL_ID"].ToString();
                    pr_detail_name = dt.Rows[0]["PR_DETAIL_NAME"].ToString();
                  

                    detail_text = dt.Rows[0]["COMMENTS2"].ToString();
                    DateTime? last_date = null;
                    string cycle = string.Empty;
                    string cycle_auto = string.Empty;
                    string list_tank = string.Empty;
                    DateTime? next_date = null;
                    int next_date_int = 0;
                    // The out and ref values stay null or empty when the record has no qualifying
                    // sales, which the last_date checks below rely on.
                    Tinh_Tan_Suat(frmMain, pr_detail_id,out last_date,ref list_tank,ref cycle_auto,ref cycle,out next_date,ref next_date_int);
                    if (last_date != null)
                    {
                        // Dates are written as dd/MM/yyyy strings because the placeholder columns
                        // were selected as '' text.
                        dt.Rows[0]["NGAY_GAN_NHAT"] = last_date == null ? null : ((DateTime)last_date).ToString("dd/MM/yyyy");
                        dt.Rows[0]["CHU_KY"] = cycle;
                        dt.Rows[0]["NGAY_DU_KIEN"] = next_date == null ? null : ((DateTime)next_date).ToString("dd/MM/yyyy");
                        dt.Rows[0]["TOI_HAN"] = next_date_int.ToString();
                    }
                    sql = "SELECT ITEM_ID, ITEM_NAME FROM PR_DETAIL_ITEM WHERE PR_DETAIL_ID = " + frmMain.BuildParameterName("PR_DETAIL_ID");
                    cmd = frmMain.DbMain.GetSqlStringCommand(sql);
                    frmMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                    DataTable dt_tmp = frmMain.DbMain.LoadDataTable(cmd, "PR_DETAIL_ITEM");
                    string list_text = string.Empty;
                    // dt_tmp is assumed non-null here, unlike dt above; if LoadDataTable returned
                    // null this line would throw and send control to the catch block.
                    if (dt_tmp.Rows.Count > 0)
                    {
                        foreach (DataRow r in dt_tmp.Rows)
                        {
                            // Each item becomes its own " - name" line; the same text is then
                            // extended below and written again, so LIST_ITEM always ends with the
                            // item list followed by the date or "no purchase" lines.
                            list_text += " - " + r["ITEM_NAME"]?.ToString() + Environment.NewLine;
                        }
                    
                        dt.Rows[0]["LIST_ITEM"] = list_text;
                        dt.Rows[0].EndEdit();
                    }
                    if (last_date != null)
                    {
                        list_text += Environment.NewLine + " - Lấy hàng gần nhất: " + ((DateTime)last_date).ToString("dd/MM/yyyy")  +Environment.NewLine;
                        list_text += " - Chu kỳ: " + cycle + Environment.NewLine;
                    
                        // If next_date is null, the label is written with nothing after it.
                        list_text += " - Ngày dự kiến mua: " + (next_date == null ? null : ((DateTime)next_date).ToString("dd/MM/yyyy")) +Environment.NewLine ;
                        if (detail_text != string.Empty)
                        {
                            list_text += " - Thông tin đặc điểm:" + Environment.NewLine + detail_text + Environment.NewLine;
                        }
                        dt.Rows[0]["LIST_ITEM"] = list_text;
                        dt.Rows[0].EndEdit();
                    }
                    else
                    {
                        list_text += " - Chưa lấy hàng" + Environment.NewLine;
                        if (detail_text != string.Empty)
                        {
                            list_text += " - Thông tin đặc điểm:" + Environment.NewLine + detail_text + Environment.NewLine;
                        }
                        dt.Rows[0]["LIST_ITEM"] = list_text;
                        dt.Rows[0].EndEdit();
                    }
                    no_internet = false;
                    return true;
                }
                else
                {
                    // Used only when no active customer row matched: an active employee with this
                    // mobile number also counts as a hit.
                    sql = "select TOP 1 HR_EMPLOYEE_INFO.MOBILE_PHONE,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,DM_ORGANIZATION.ORGANIZATION_NAME from HR_EMPLOYEE_INFO " +
                        " LEFT JOIN DM_ORGANIZATION ON  HR_EMPLOYEE_INFO.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID " +
                        " where HR_EMPLOYEE_INFO.MOBILE_PHONE = " + frmMain.BuildParameterName("PHONE") + " AND HR_EMPLOYEE_INFO.ACTIVE = 1 " + 
                        " ORDER BY EMPLOYEE_ID ";
                    cmd = frmMain.DbMain.GetSqlStringCommand(sql);
                    frmMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone);
                    DataTable dt_internal = frmMain.DbMain.LoadDataTable(cmd, "DM_PHONE_INTERNAL");
                    if (dt_internal.Rows.Count > 0)
                    {
                        // On an employee hit only pr_detail_name is set, as "employee -
                        // organization", and pr_detail_id keeps whatever the caller passed in.
                        pr_detail_name = dt_internal.Rows[0]["EMPLOYEE_NAME"].ToString() + " - " + dt_internal.Rows[0]["ORGANIZATION_NAME"].ToString();
                        return true;
                    }
                    return false;
               
                }
            }
            catch
            {
                // Set before the cache lookup, so callers see true even when the cache then finds
                // the phone.
                no_internet = true;
                try
                {
                    if (SysCacheCallPhone != null)
                    {
                        string sql = "select top 1 *  from DM_PR_DETAIL_PHONE where PHONE = " + SysCacheCallPhone.BuildParameterName("PHONE") + " order by DATE_ADD,PR_DETAIL_ID";
                        DbCommand cmd = SysCacheCallPhone.GetSqlStringCommand(sql);
                        SysCacheCallPhone.AddInParameter(cmd, "PHONE", DbType.String, phone);
                        dt = SysCacheCallPhone.LoadDataTable(cmd, "DM_PR_DETAIL_PHONE");
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            pr_detail_id = dt.Rows[0]["PR_DETAIL_ID"].ToString();
                            pr_detail_name = dt.Rows[0]["PR_DETAIL_NAME"].ToString();
                            return true;
                        }
                    }
                }
                catch(Exception ex2)
                {
                    // Cache errors are shown to the user instead of being thrown, and the method
                    // then returns false.
                    GARRERIAMessageBox.ShowErrorMessage(ex2.Message);
                }
                return false;

            }
           
        }
        /// <summary>
        /// Collects the organization names of every active row holding this phone. The query has no
        /// organization restriction, so it reports rows across all organizations. It returns true
        /// when at least one row exists, and false on none or on any exception.
        /// </summary>
        public static bool Check_Phone_In_Org(GARRERIAMain frmMain, string phone, ref string list_org)
        {
            try
            {
                string str_filter = frmMain.IdManager.GetStringValue("dm_pr_detail", frmMain.UserInfo.OrganizationID);
                str_filter = str_filter.Replace("PR_DETAIL_ID", "P.PR_DETAIL_ID");
                string sql = " SELECT DM_ORGANIZATION.ORGANIZATION_NAME FROM DM_PR_DETAIL_PHONE " +
                            " LEFT JOIN DM_ORGANIZATION ON DM_ORGANIZATION.ORGANIZATION_ID = LEFT(DM_PR_DETAIL_PHONE.PR_DETAIL_ID, 6) " +
                            " where DM_PR_DETAIL_PHONE.ACTIVE = 1 AND DM_PR_DETAIL_PHONE.PHONE = " + frmMain.BuildParameterName("PHONE") +
                            " order by DATE_ADD,DM_PR_DETAIL_PHONE.PR_DETAIL_ID";
                DbCommand cmd = frmMain.DbMain.GetSqlStringCommand(sql);
                frmMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone);
                DataTable dt = frmMain.DbMain.LoadDataTable(cmd, "DM_PR_DETAIL_PHONE");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        // The prefix is added only when list_org is empty on entry; otherwise each
                        // name is appended after "; ", including to text the caller passed in.
                        if (list_org == string.Empty)
                        {
                            list_org = "Khách hàng đã thuộc: " + r["ORGANIZATION_NAME"].ToString();
                        }
                        else
                        {
                            list_org +="; " + r["ORGANIZATION_NAME"].ToString();
                        }
                    }
                    return true;
                }
            }
            catch
            {
              
            }
            return false;
        }
        // Copy phone
        public void Copy_Phone()
        {
            // Splits DM_PR_DETAIL.PHONE text into separate numbers and adds missing (PR_DETAIL_ID,
            // PHONE) pairs as new rows of this instance; nothing is saved here.
            try
            {
                // Spaces and dots are removed in SQL, and only values longer than 6 characters
                // that start with '0' are read.
                string sql = "select REPLACE(REPLACE(PHONE,' ',''),'.','') PHONE,PR_DETAIL_ID from DM_PR_DETAIL where PHONE <> '' and LEN(PHONE)>6 and SUBSTRING(PHONE,1,1)='0'";
                DataTable dt_detail = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "PHONE");
                if (dt_detail.Rows.Count > 0)
                {
                    // Loads every phone row without an organization filter so that duplicates can
                    // be found against the whole table.
                    sql = "select DM_PR_DETAIL_PHONE.*, DM_PR_DETAIL.PR_DETAIL_NAME,'' POS_SALE_XB from DM_PR_DETAIL_PHONE " +
                                " LEFT JOIN DM_PR_DETAIL on DM_PR_DETAIL_PHONE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID ";
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }

                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
                    // The composite key is what lets Rows.Find check whether a record already has
                    // a given number.
                    DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["PR_DETAIL_ID"],DataTable.Columns["PHONE"] };
                    foreach (DataRow r in dt_detail.Rows)
                    {
                        string p = r["PHONE"].ToString().Trim().Replace(" ","");
                        string[] arr_p = null;
                        // Each matching separator overwrites arr_p, so the last one tested wins;
                        // for "0901234567;0281234567,0912345678" the split is on ','. IndexOf > 0
                        // also means a separator in the first position is ignored.
                        if(p.IndexOf(";") > 0)
                         {
                            arr_p = p.Split(';');
                        }
                        if(p.IndexOf(":") > 0)
                         {
                            arr_p = p.Split(':');
                        }
                          if(p.IndexOf("-") > 0)
                         {
                             arr_p = p.Split('-');
                        }
                          if(p.IndexOf(",") > 0)
                         {
                             arr_p = p.Split(',');
                        }
                       
                        if (arr_p != null)
                        {
                            for (int i =0; i< arr_p.Length;i++)
                            {
                                // A piece is kept only if its trimmed length is 9 to 12, it is not
                                // yet on that record, and it does not start with "00".
                                if (arr_p[i].Trim().Length > 8 && arr_p[i].Trim().Length <= 12 && DataTable.Rows.Find(new Object[] {r["PR_DETAIL_ID"].ToString(),arr_p[i].Trim()})== null && !arr_p[i].Trim().StartsWith("00"))
                                {
                                    DataRow rowp = AddNew();
                                    rowp["PR_DETAIL_ID"] = r["PR_DETAIL_ID"].ToString();
                                    rowp["PHONE"] = arr_p[i].Trim();
                                    // A number starting with "02" is stored as not mobile and
                                    // every other kept number as mobile; for example "0281234567"
                                    // gets 0 and "0901234567" gets 1.
                                    if (arr_p[i].Trim().StartsWith("02"))
                                    {
                                        rowp["IS_MOBILE"] = 0;
                                    }
                                    else
                                    {
                                        rowp["IS_MOBILE"] = 1;
                                    }
                                    rowp.EndEdit();
                                }
                            }
                            
                        }
                        else if(p.Trim().Length > 8 && p.Trim().Length <= 12 && DataTable.Rows.Find(new Object[] { r["PR_DETAIL_ID"].ToString(), p }) == null && !p.Trim().StartsWith("00"))
                        {
                            DataRow rowp = AddNew();
                            rowp["PR_DETAIL_ID"] = r["PR_DETAIL_ID"].ToString();
                            rowp["PHONE"] = p.Trim();
                            if (p.Trim().StartsWith("02"))
                            {
                                rowp["IS_MOBILE"] = 0;
                            }
                            else
                            {
                                rowp["IS_MOBILE"] = 1;
                            }
                            rowp.EndEdit();
                        }

                    }
                }

            }
            catch(Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Reads up to 3 of the record's latest sale dates, for items of class '01' with operation
        /// type 'X', newest first. From them it derives the most recent date, a predicted date and
        /// the days from the server's short date to that prediction. chu_ky always comes from the
        /// newest row's CYCLE_USER.
        /// </summary>
        public static void Tinh_Tan_Suat(GARRERIAMain mGARRERIAMain,string pr_detail_id,out DateTime? ngay_gan_nhat,ref string tong_binh,ref string chu_ky_auto,ref string chu_ky,out DateTime? ngay_du_kien,ref int toi_han)
        {
            try
            {
                // Both out values start as null so callers can test last_date for "no sales
                // found".
                ngay_gan_nhat = null;
                ngay_du_kien = null;
                string str_filter = mGARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", mGARRERIAMain.UserInfo.OrganizationID);
                str_filter = str_filter.Replace("PR_DETAIL_ID", "POS_SALE_VIEW_GAS.PR_DETAIL_ID");
                string sql = " SELECT TOP 3 TRAN_DATE,CYCLE_USER FROM POS_SALE_VIEW_GAS " +
                             " where ITEM_ID IN (SELECT ITEM_ID FROM DM_ITEM WHERE ITEM_CLASS_ID = '01') and ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE = 'X') and " + 
                             " PR_DETAIL_ID = " + mGARRERIAMain.DbMain.BuildParameterName("PR_DETAIL_ID") + 
                             " AND " + str_filter + " group by TRAN_DATE,PR_DETAIL_ID,CYCLE_USER order by TRAN_DATE desc";
                DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String,pr_detail_id);
                DataTable dt = mGARRERIAMain.DbMain.LoadDataTable(cmd, "DM_PR_DETAIL");
                if (dt.Rows.Count > 0)
                {
                    ngay_gan_nhat = Convert.ToDateTime(dt.Rows[0]["TRAN_DATE"]);
                    // With a single sale the prediction adds CYCLE_USER as a day count;
                    // Convert.ToInt16 throws if that value is empty or not numeric. chu_ky_auto is
                    // set to "60" in this case.
                    if (dt.Rows.Count == 1 && ngay_gan_nhat != null)
                    {
                        chu_ky = dt.Rows[0]["CYCLE_USER"].ToString();
                        chu_ky_auto = "60";
                        ngay_du_kien = ngay_gan_nhat?.AddDays(Convert.ToInt16(chu_ky));
                        var dddd = Convert.ToDateTime(ngay_du_kien) - Convert.ToDateTime(Functions.GetShortDateTimeServer(mGARRERIAMain));
                        // Negative when the predicted date is already past; for example a
                        // prediction of 19 Mar checked on 21 Mar gives -2.
                        toi_han = dddd.Days;

                    }
                    else if (dt.Rows.Count == 2 && ngay_gan_nhat != null)
                    {
                        // With two sales the gap between them is both chu_ky_auto and the number
                        // of days added to the latest date.
                        var kc = Convert.ToDateTime(dt.Rows[0]["TRAN_DATE"]) - Convert.ToDateTime(dt.Rows[1]["TRAN_DATE"]);
                        chu_ky_auto = kc.Days.ToString();
                        chu_ky = dt.Rows[0]["CYCLE_USER"].ToString();
                        ngay_du_kien = ngay_gan_nhat?.AddDays(kc.Days);
                        var dddd = Convert.ToDateTime(ngay_du_kien) - Convert.ToDateTime(Functions.GetShortDateTimeServer(mGARRERIAMain));
                        toi_han = dddd.Days;

                    }
                    else if (dt.Rows.Count == 3&  ngay_gan_nhat != null)
                    {
                        // With three sales the smaller of the two gaps is used; for dates 10 Mar,
                        // 1 Mar and 15 Feb, kc1 = 9 and kc2 = 14, so 9 is used and the prediction
                        // is 19 Mar.
                        int kc1 = (Convert.ToDateTime(dt.Rows[0]["TRAN_DATE"]) - Convert.ToDateTime(dt.Rows[1]["TRAN_DATE"])).Days;
                        int kc2 = (Convert.ToDateTime(dt.Rows[1]["TRAN_DATE"]) - Convert.ToDateTime(dt.Rows[2]["TRAN_DATE"])).Days;
                        if (kc1 >= kc2 && ngay_gan_nhat != null)
                        {
                            chu_ky_auto = kc2.ToString();
                            chu_ky = dt.Rows[0]["CYCLE_USER"].ToString();
                            ngay_du_kien = ngay_gan_nhat?.AddDays(kc2);
                            var dddd = Convert.ToDateTime(ngay_du_kien) - Convert.ToDateTime(Functions.GetShortDateTimeServer(mGARRERIAMain));
                            toi_han = dddd.Days;
                        }
                        else if (ngay_gan_nhat != null)
                        {
                            chu_ky_auto = kc1.ToString();
                            chu_ky = dt.Rows[0]["CYCLE_USER"].ToString();
                            ngay_du_kien = ngay_gan_nhat?.AddDays(kc1);
                            var dddd = Convert.ToDateTime(ngay_du_kien) - Convert.ToDateTime(Functions.GetShortDateTimeServer(mGARRERIAMain));
                            toi_han = dddd.Days;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Loads phones of exactly 11 characters that start with dausocu and swaps that prefix for
        /// dausomoi in memory only; the caller must call UpdateData to save. For "0168" and "038",
        /// "01681234567" becomes "0381234567".
        /// </summary>
        public void DoiDauSo(string dausocu, string dausomoi)
        {
            try
            {
                string sql = "select DM_PR_DETAIL_PHONE.*, DM_PR_DETAIL.PR_DETAIL_NAME,'' POS_SALE_XB from DM_PR_DETAIL_PHONE " +
                    " LEFT JOIN DM_PR_DETAIL on DM_PR_DETAIL_PHONE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID " +
                    " WHERE  len(DM_PR_DETAIL_PHONE.PHONE) = 11 and DM_PR_DETAIL_PHONE.PHONE like '" + dausocu.Replace("'", "''") + "%'";
                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
                // Rows are loaded even when either prefix is empty, but they are rewritten only
                // when both are non-empty.
                if (DataTable.Rows.Count > 0 && dausocu.Length > 0 && dausomoi.Length > 0)
                {
                    foreach(DataRow r in DataTable.Rows)
                    {
                        string phone = r["PHONE"].ToString();
                        // Substring keeps everything after the old prefix, which the LIKE prefix
                        // match guarantees is present.
                        phone = dausomoi + phone.Substring(dausocu.Length, phone.Length - dausocu.Length);
                        r["PHONE"] = phone;
                        r.EndEdit();
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Rewrites the dausocu prefix in Dm_Pr_Detail MOBILE_PHONE and PHONE, including
        /// ';'-separated lists, and saves every change with one UpdateData. The return value is the
        /// number of rows loaded, not the number changed, because the LIKE matches dausocu anywhere
        /// in the text.
        /// </summary>
        public int DoiDauSoDetail(string dausocu, string dausomoi)
        {
            int re = 0;
            try
            {
                Dm_Pr_Detail dm = new Dm_Pr_Detail(GARRERIAMain, true, "");
                dm.Condittion = "(Dm_Pr_Detail.MOBILE_PHONE LIKE '%" + dausocu.Replace("'", "''") + "%' OR Dm_Pr_Detail.PHONE LIKE '%" + dausocu.Replace("'", "''") + "%' )";
                dm.LoadData();
                if (dm.DataTable.Rows.Count > 0)
                {
                    re = dm.DataTable.Rows.Count;
                    string m_phone = string.Empty;
                    string p_phone = string.Empty;
                    string new_phone = string.Empty;
                    string cur_phone = string.Empty;

                    foreach (DataRow r in dm.DataTable.Rows)
                    {
                        m_phone = r["MOBILE_PHONE"].ToString().Trim();
                        p_phone = r["PHONE"].ToString().Trim();
                        // Without a ';' Split returns one element, so the list branch runs only
                        // for values holding at least two numbers.
                        string[] arr_p = m_phone.Split(';');
                        new_phone = string.Empty;
                        if (m_phone.Length > 0 && arr_p.Length > 1)
                        {
                            // Check thử có thể là Phone có 2 số nên kiến split
                            new_phone = string.Empty;
                            cur_phone = string.Empty;
                            for (int i = 0; i< arr_p.Length;i++)
                            {
                                // Pieces are trimmed before being joined again, so "01681234567;
                                // 0901234567" with "0168" and "038" becomes
                                // "0381234567;0901234567".
                                cur_phone = arr_p[i].Trim();
                                if (cur_phone.Trim().StartsWith(dausocu))
                                {
                                    if (new_phone == string.Empty)
                                    {
                                        new_phone = dausomoi + cur_phone.Substring(dausocu.Length, cur_phone.Length - dausocu.Length);
                                    }
                                    else
                                    {
                                        new_phone = new_phone + ";" +dausomoi + cur_phone.Substring(dausocu.Length, cur_phone.Length - dausocu.Length);
                                    }
                                }
                                else
                                {
                                    if (new_phone == string.Empty)
                                    {
                                        new_phone = cur_phone;
                                    }
                                    else
                                    {
                                        new_phone = new_phone + ";"  + cur_phone;
                                    }
                                }
                            }
                        }
                        else if (m_phone.Length > 0 && m_phone.Trim().StartsWith(dausocu))
                        {
                            new_phone = dausomoi + m_phone.Substring(dausocu.Length, m_phone.Length - dausocu.Length);
                        }
                        // Because pieces are trimmed and joined again, a list whose spacing
                        // differs is written back even when no piece had the old prefix; an
                        // identical value is left unchanged.
                        if (new_phone != string.Empty && m_phone != new_phone)
                        {
                            r["MOBILE_PHONE"] = new_phone;
                            r.EndEdit();
                        }
                        // The PHONE column goes through the same single-value and list handling as
                        // MOBILE_PHONE above.
                        arr_p = p_phone.Split(';');
                        new_phone = string.Empty;
                        if (p_phone.Length > 0 && arr_p.Length > 1)
                        {
                            // Check thử có thể là Phone có 2 số nên kiến split
                            new_phone = string.Empty;
                            cur_phone = string.Empty;
                            for (int i = 0; i < arr_p.Length; i++)
                            {
                                cur_phone = arr_p[i].Trim();
                                if (cur_phone.Trim().StartsWith(dausocu))
                                {
                                    if (new_phone == string.Empty)
                                    {
                                        new_phone = dausomoi + cur_phone.Substring(dausocu.Length, cur_phone.Length - dausocu.Length);
                                    }
                                    else
                                    {
                                        new_phone = new_phone + ";" + dausomoi + cur_phone.Substring(dausocu.Length, cur_phone.Length - dausocu.Length);
                                    }
                                }
                                else
                                {
                                    if (new_phone == string.Empty)
                                    {
                                        new_phone = cur_phone;
                                    }
                                    else
                                    {
                                        new_phone = new_phone + ";" + cur_phone;
                                    }
                                }
                            }
                        }
                        else if (p_phone.Length > 0 && p_phone.Trim().StartsWith(dausocu))
                        {
                            new_phone = dausomoi + p_phone.Substring(dausocu.Length, p_phone.Length - dausocu.Length);
                        }
                        if (new_phone != string.Empty && p_phone != new_phone)
                        {
                            r["PHONE"] = new_phone;
                            r.EndEdit();
                        }
                        
                        
                    }
                    // The flag is cleared only on this temporary instance, just before the single
                    // UpdateData that saves all changed rows.
                    dm.is_check_business = false;
                    dm.UpdateData();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Stays 0 when nothing matched; errors are rethrown instead of returned.
            return re;
        }
	}
}
