/*
 * Keeps customer phone numbers in DM_PR_DETAIL_PHONE as an ObjectBase business object. The
 * constructors build the field list with LoadFields and, unless told to start empty or handed a
 * DataSet, fill the rows through LoadData, which joins in the customer name and limits rows by the
 * organization filter from IdManager. Edits go through AddNew and CheckBusinessRules before the
 * base save. The static helpers either build a short-lived instance, as AddNew_Or_Check_Phone and
 * Delete_Phone do, or run parameterized queries directly to find who owns a phone, estimate when a
 * customer will buy next, and list the organizations that hold a number. Copy_Phone, DoiDauSo and
 * DoiDauSoDetail are maintenance routines that turn free-text phone fields into rows or change the
 * leading digits of stored numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Pr_Detail_Phone :ObjectBase
    {
        #region Field
        /// <summary>
        /// Optional customer id. When it is non-empty, LoadData keeps only that customer's phones,
        /// and AddNew stamps it on new rows.
        /// </summary>
        private string mPr_Detail_Id = string.Empty;
        public string Pr_Detail_Id
        {
            get { return mPr_Detail_Id; }
            set { mPr_Detail_Id = value; }
        }
        #endregion
        public Dm_Pr_Detail_Phone(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Pr_Detail_Phone")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, nothing is queried and only the field list is built, so callers
        /// can set Condittion first and then call LoadData themselves, as the static helpers do.
        /// </summary>
        public Dm_Pr_Detail_Phone(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Pr_Detail_Phone")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Wraps an already filled DataSet without querying the database.
        /// </summary>
        public Dm_Pr_Detail_Phone(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Pr_Detail_Phone")
        {
            LoadFields();
        }


        /// <summary>
        /// Loads only the phones of the given customer, because mPr_Detail_Id is set before
        /// LoadData runs.
        /// </summary>
        public Dm_Pr_Detail_Phone(GARRERIAMain ftsmain, string pr_detail_id)
            : base(ftsmain, "Dm_Pr_Detail_Phone")
        {
            mPr_Detail_Id = pr_detail_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, for example a'b
        /// becomes a''b. A null value passes through unchanged.
        /// </summary>
        private static string QuoteSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public override void LoadFields()
        {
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

            // The select in LoadData gets these two columns from the join and from an empty
            // literal, not from the phone table's own columns.
            ExcludedFieldList = "PR_DETAIL_NAME,POS_SALE_XB";
        }

        #region Override methods

        public override void SetRole()
        {

        }

        public override void LoadData()
        {
            // The organization filter text refers to a bare PR_DETAIL_ID. It is qualified with the
            // phone table here because the joined DM_PR_DETAIL also has that column, which would
            // make the name ambiguous.
            string filter = GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", GARRERIAMain.UserInfo.OrganizationID);
            filter = filter.Replace("PR_DETAIL_ID", "DM_PR_DETAIL_PHONE.PR_DETAIL_ID");

            string storedProcSql = "select DM_PR_DETAIL_PHONE.*, DM_PR_DETAIL.PR_DETAIL_NAME,'' POS_SALE_XB from DM_PR_DETAIL_PHONE " +
                               " LEFT JOIN DM_PR_DETAIL on DM_PR_DETAIL_PHONE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID " +
                               " WHERE " + filter;
            // An empty id means no restriction, so every phone that passes the organization filter
            // is loaded.
            if (mPr_Detail_Id != string.Empty)
                storedProcSql += " AND DM_PR_DETAIL_PHONE.PR_DETAIL_ID = '" + QuoteSql(mPr_Detail_Id) + "'";

            // When FieldList is set, the whole join and the customer filter are replaced. A
            // neutral WHERE clause lets the conditions appended below start with " AND".
            if (FieldList.Length > 0)
                storedProcSql = "select " + FieldList + " from " + TableNameOrig + " WHERE 1=1";

            // The caller's Condittion is ANDed in together with an organization clause. That
            // clause is either GetOrganizationFilter or the IdManager filter for the base table,
            // whichever IsOrganizationFilter selects.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                    storedProcSql += " AND " + Condittion + " AND " + GetOrganizationFilter();
                else
                    storedProcSql += " AND " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }
            else
            {
                if (IsOrganizationFilter)
                    storedProcSql += " AND " + GetOrganizationFilter();
                else
                    storedProcSql += " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }
            if (IdField.Length > 0)
                storedProcSql += " order by DM_PR_DETAIL_PHONE.PR_DETAIL_ID";

            // Clearing first stops LoadDataSet from piling rows from a second load on top of the
            // rows from the first.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(storedProcSql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // The where 1=0 returns no rows but the same column shape as LoadData, with the two
            // extra columns as empty literals, so new rows can be added to a table that matches a
            // normal load.
            string storedProcSql = "select DM_PR_DETAIL_PHONE.*, '' PR_DETAIL_NAME, '' POS_SALE_XB from DM_PR_DETAIL_PHONE where 1=0";
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(storedProcSql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            base.LoadOtherDm();
        }

        /// <summary>
        /// Each new row belongs to Pr_Detail_Id and is marked as a mobile number by default.
        /// Callers may overwrite both fields afterwards.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["PR_DETAIL_ID"] = Pr_Detail_Id;
            dr["IS_MOBILE"] = 1;
            dr.EndEdit();

            return dr;
        }

        /// <summary>
        /// Only Added and Modified rows are checked, so a deleted row's values are never read. The
        /// row counter still counts every row, so the index passed to the exception is the row's
        /// position in DataTable.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int row = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                {
                    // The three checks run in order: empty, then fewer than 9 characters on the
                    // untrimmed text, then the Functions.Is_Phone format test on the trimmed text.
                    // The first one that fails raises the error.
                    if (dr["PHONE"].ToString() == string.Empty)
                        throw new GARRERIAException(null, "MSG_INVALID_PHONE", TableName, "PHONE", row);
                    if (dr["PHONE"].ToString().Length < 9)
                        throw new GARRERIAException(null, "Số điện thoại có độ dài nhỏ hơn 9 ", TableName, "PHONE", row);
                    if (!Functions.Is_Phone(dr["PHONE"].ToString().Trim()))
                        throw new GARRERIAException(null, "Định dạng số điện thoại không đúng", TableName, "PHONE", row);
                }
                row++;
            }
        }

        #endregion

        /// <summary>
        /// Returns false with err set when the phone is active for another customer or when
        /// anything throws. Otherwise it makes sure the number is stored for pr_detail_id and
        /// returns true. show_detail becomes false when the phone already belongs to this customer
        /// and the call is not an add-new.
        /// </summary>
        public static bool AddNew_Or_Check_Phone(GARRERIAMain frmMain, bool is_addnew, int is_mobile, string phone, string pr_detail_id, bool active, ref string err, ref bool show_detail)
        {
            try
            {
                phone = phone.Trim();
                show_detail = true;
                // The empty instance leaves mPr_Detail_Id blank, so the search covers every
                // customer in the organization filter and is narrowed only by the phone condition.
                Dm_Pr_Detail_Phone dm = new Dm_Pr_Detail_Phone(frmMain, true);
                dm.Condittion = "DM_PR_DETAIL_PHONE.PHONE ='" + QuoteSql(phone) + "'";
                dm.LoadData();
                if (dm.DataTable.Rows.Count > 0)
                {
                    foreach (DataRow dr in dm.DataTable.Rows)
                    {
                        // A clash counts only when both the stored row and the requested state are
                        // active. A phone left inactive by another customer therefore does not
                        // block the call, and a new row is still inserted below.
                        if (pr_detail_id != dr["PR_DETAIL_ID"].ToString() && Convert.ToBoolean(dr["ACTIVE"]) && active)
                        {
                            err = " Số điện thoại " + dr["PHONE"].ToString() + " đã thuộc về khách hàng " + dr["PR_DETAIL_ID"].ToString() + " - " + dr["PR_DETAIL_NAME"].ToString();
                            return false;
                        }
                        // Same customer on an add-new: the existing row is refreshed only if
                        // IS_MOBILE or ACTIVE differs. Clearing is_addnew then stops a duplicate
                        // insert. For example, stored IS_MOBILE 1 with is_mobile 0 updates the
                        // row, and the method returns true.
                        if (pr_detail_id == dr["PR_DETAIL_ID"].ToString() && is_addnew)
                        {

                            if (Convert.ToBoolean(dr["IS_MOBILE"]) != Convert.ToBoolean(is_mobile) || Convert.ToBoolean(dr["ACTIVE"]) != Convert.ToBoolean(active))
                            {
                                dr["IS_MOBILE"] = is_mobile;
                                dr["ACTIVE"] = active;
                                dr.EndEdit();
                                dm.UpdateData();
                            }
                            is_addnew = false;
                        }
                        else if (pr_detail_id == dr["PR_DETAIL_ID"].ToString())
                            show_detail = false;
                    }
                }
                if (is_addnew)
                {
                    // The AddNew override stamps the empty Pr_Detail_Id, so the customer id is set
                    // explicitly on the next lines.
                    DataRow dr = dm.AddNew();
                    dr["PHONE"] = phone;
                    dr["PR_DETAIL_ID"] = pr_detail_id;
                    dr["IS_MOBILE"] = is_mobile;
                    dr["ACTIVE"] = active;
                    dr.EndEdit();
                    dm.UpdateData();
                }
                return true;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Loads every row matching the raw caller condition, under the usual organization clause,
        /// deletes those rows and saves. It returns an empty string on success or the exception
        /// message.
        /// </summary>
        public static string Delete_Phone(GARRERIAMain frmMain, string condittion)
        {
            string err = string.Empty;
            try
            {
                Dm_Pr_Detail_Phone dm = new Dm_Pr_Detail_Phone(frmMain, true);
                dm.Condittion = condittion;
                dm.LoadData();
                dm.DeleteAll();
                dm.UpdateData();
                return err;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return err;
            }
        }

        /// <summary>
        /// Finds the most recent sale in POS_SALE_VIEW, by TRAN_DATE, whose customer has this
        /// phone, limited to item class '01' and the organization filter. On a match it returns
        /// true and sets pr_detail_id from that row. dt always receives the query result, which may
        /// be empty.
        /// </summary>
        public static bool Check_Detail_Log(GARRERIAMain frmMain, string phone, ref string pr_detail_id, ref DataTable dt)
        {
            string filter = frmMain.IdManager.GetStringValue("dm_pr_detail", frmMain.UserInfo.OrganizationID);
            filter = filter.Replace("PR_DETAIL_ID", "A.PR_DETAIL_ID");
            string sql = "select top 1 A.PR_DETAIL_ID,A.FR_KEY,P.PHONE from POS_SALE_VIEW A " +
                      " inner join DM_PR_DETAIL_PHONE P on P.PR_DETAIL_ID = A.PR_DETAIL_ID " +
                      " where P.PHONE = " + frmMain.BuildParameterName("PHONE") + " AND ITEM_CLASS_ID = '01' AND " + filter +
                      " order by TRAN_DATE DESC";

            System.Data.Common.DbCommand cmd = frmMain.DbMain.GetSqlStringCommand(sql);
            frmMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone);
            dt = frmMain.DbMain.LoadDataTable(cmd, "HR_TIME_TMP_TYPE");
            if (dt != null && dt.Rows.Count > 0)
            {
                pr_detail_id = dt.Rows[0]["PR_DETAIL_ID"].ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same lookup as Check_Detail_Log, but over POS_SALE_ORDER_VIEW.
        /// </summary>
        public static bool Check_Order_Log(GARRERIAMain frmMain, string phone, ref string pr_detail_id, ref DataTable dt)
        {
            string filter = frmMain.IdManager.GetStringValue("dm_pr_detail", frmMain.UserInfo.OrganizationID);
            filter = filter.Replace("PR_DETAIL_ID", "A.PR_DETAIL_ID");
            string sql = "select top 1 A.PR_DETAIL_ID,A.FR_KEY,P.PHONE from POS_SALE_ORDER_VIEW A " +
                      " inner join DM_PR_DETAIL_PHONE P on P.PR_DETAIL_ID = A.PR_DETAIL_ID " +
                      " where P.PHONE = " + frmMain.BuildParameterName("PHONE") + " AND ITEM_CLASS_ID = '01' AND " + filter +
                      " order by TRAN_DATE DESC";

            System.Data.Common.DbCommand cmd = frmMain.DbMain.GetSqlStringCommand(sql);
            frmMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone);
            dt = frmMain.DbMain.LoadDataTable(cmd, "HR_TIME_TMP_TYPE");
            if (dt != null && dt.Rows.Count > 0)
            {
                pr_detail_id = dt.Rows[0]["PR_DETAIL_ID"].ToString();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Resolves a phone to a customer in three stages. First it looks for an active phone row
        /// within the organization filter; if there is none, it looks for an active employee mobile
        /// number. If anything throws, it sets no_internet and retries against the
        /// SysCacheCallPhone database.
        /// </summary>
        public static bool Check_Pr_Detail_Phone(GARRERIAMain frmMain, string phone, ref string pr_detail_id, ref string pr_detail_name, ref DataTable dt, ref bool no_internet, Database SysCacheCallPhone)
        {
            try
            {
                string filter = frmMain.IdManager.GetStringValue("dm_pr_detail", frmMain.UserInfo.OrganizationID);
                filter = filter.Replace("PR_DETAIL_ID", "P.PR_DETAIL_ID");
                // Several columns are empty placeholders, so the caller receives one row whose
                // last-purchase, cycle, due date, countdown and item list are filled in below. The
                // organization is matched on the first 6 characters of the customer id. Ordering
                // by DATE_ADD picks the earliest registered owner of the number.
                string sql = "select top 1 A.PR_DETAIL_ID,A.PR_DETAIL_NAME,A.CH_PR_DETAIL_ID,A.ADDRESS,A.COMMENTS2,CONVERT(image , null) as ITEM_IMAGE,'' AS LIST_ITEM,P.PHONE,'' NGAY_GAN_NHAT, " +
                              " '' CHU_KY,'' NGAY_DU_KIEN, '' TOI_HAN,DM_ORGANIZATION.ORGANIZATION_ID,DM_ORGANIZATION.ORGANIZATION_NAME from DM_PR_DETAIL_PHONE P " +
                              " inner join DM_PR_DETAIL A on P.PR_DETAIL_ID = A.PR_DETAIL_ID " +
                              " LEFT JOIN DM_ORGANIZATION ON DM_ORGANIZATION.ORGANIZATION_ID = LEFT(P.PR_DETAIL_ID, 6) " +
                              " where P.ACTIVE = 1 AND P.PHONE = " + frmMain.BuildParameterName("PHONE") + " AND " + filter +
                              " order by DATE_ADD,P.PR_DETAIL_ID";

                System.Data.Common.DbCommand cmd = frmMain.DbMain.GetSqlStringCommand(sql);
                frmMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone);
                dt = frmMain.DbMain.LoadDataTable(cmd, "DM_PR_DETAIL_PHONE");
                no_internet = false;
                if (dt != null && dt.Rows.Count > 0)
                {
                    pr_detail_id = dt.Rows[0]["PR_DETAIL_ID"].ToString();
                    pr_detail_name = dt.Rows[0]["PR_DETAIL_NAME"].ToString();
                    System.DateTime? ngay_gan_nhat = new System.DateTime();
                    string tong_binh = string.Empty;
                    string chu_ky = string.Empty;
                    string chu_ky_auto = string.Empty;
                    System.DateTime? ngay_du_kien = null;
                    int toi_han = 0;
                    // Fills the last purchase date, cycle, expected date and the day count from
                    // the recent gas sales. If Tinh_Tan_Suat throws, the exception lands in the
                    // outer catch and sends the call down the cache path.
                    Dm_Pr_Detail_Phone.Tinh_Tan_Suat(frmMain, pr_detail_id, out ngay_gan_nhat, ref tong_binh, ref chu_ky, ref chu_ky_auto, out ngay_du_kien, ref toi_han);
                    // ngay_gan_nhat stays null when the customer has no qualifying sales, and then
                    // the timing columns keep their empty placeholders.
                    if (ngay_gan_nhat != null)
                    {
                        dt.Rows[0]["NGAY_GAN_NHAT"] = ngay_gan_nhat?.ToString("dd/MM/yyyy");
                        dt.Rows[0]["CHU_KY"] = chu_ky;
                        dt.Rows[0]["NGAY_DU_KIEN"] = ngay_du_kien?.ToString("dd/MM/yyyy");
                        dt.Rows[0]["TOI_HAN"] = toi_han.ToString();
                    }

                    sql = "SELECT ITEM_ID, ITEM_NAME FROM PR_DETAIL_ITEM WHERE PR_DETAIL_ID = " + frmMain.BuildParameterName("PR_DETAIL_ID");
                    cmd = frmMain.DbMain.GetSqlStringCommand(sql);
                    frmMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                    DataTable dtItem = frmMain.DbMain.LoadDataTable(cmd, "PR_DETAIL_ITEM");
                    // list_item keeps growing across both blocks below. The final LIST_ITEM is the
                    // item lines followed by either the timing lines or the no-purchase line.
                    string list_item = string.Empty;
                    if (dtItem.Rows.Count > 0)
                    {
                        foreach (DataRow drItem in dtItem.Rows)
                        {
                            list_item += " - " + drItem["ITEM_NAME"] + Environment.NewLine;
                        }
                        dt.Rows[0]["LIST_ITEM"] = list_item;
                        dt.Rows[0].EndEdit();
                    }

                    if (ngay_gan_nhat != null)
                    {
                        list_item += Environment.NewLine + " - Lấy hàng gần nhất: " + ngay_gan_nhat?.ToString("dd/MM/yyyy") + Environment.NewLine;
                        list_item += " - Chu kỳ: " + chu_ky + Environment.NewLine;
                        list_item += " - Ngày dự kiến mua: " + ngay_du_kien?.ToString("dd/MM/yyyy") + Environment.NewLine;
                        dt.Rows[0]["LIST_ITEM"] = list_item;
                        dt.Rows[0].EndEdit();
                    }
                    else
                    {
                        list_item += " - Chưa lấy hàng" + Environment.NewLine;
                        dt.Rows[0]["LIST_ITEM"] = list_item;
                        dt.Rows[0].EndEdit();
                    }
                    no_internet = false;
                    return true;
                }
                // Fallback when no customer owns the phone. A match sets only pr_detail_name, to
                // the employee and organization names. pr_detail_id keeps its incoming value, and
                // dt keeps the empty customer result.
                sql = "select TOP 1 HR_EMPLOYEE_INFO.MOBILE_PHONE,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,DM_ORGANIZATION.ORGANIZATION_NAME from HR_EMPLOYEE_INFO " +
                     " LEFT JOIN DM_ORGANIZATION ON  HR_EMPLOYEE_INFO.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID " +
                     " where HR_EMPLOYEE_INFO.MOBILE_PHONE = " + frmMain.BuildParameterName("PHONE") + " AND HR_EMPLOYEE_INFO.ACTIVE = 1" +
                     " ORDER BY EMPLOYEE_ID ";

                cmd = frmMain.DbMain.GetSqlStringCommand(sql);
                frmMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone);
                DataTable dtNV = frmMain.DbMain.LoadDataTable(cmd, "DM_PHONE_INTERNAL");
                if (dtNV.Rows.Count > 0)
                {
                    pr_detail_name = dtNV.Rows[0]["EMPLOYEE_NAME"].ToString() + " - " + dtNV.Rows[0]["ORGANIZATION_NAME"].ToString();
                    return true;
                }
                return false;
            }
            catch
            {
                // Any failure in the main path is treated as the server being unreachable. The
                // cache database is queried by phone without the organization filter, and errors
                // from it are shown to the user instead of being thrown.
                no_internet = true;
                try
                {
                    if (SysCacheCallPhone != null)
                    {
                        string sql = "select top 1 *  from DM_PR_DETAIL_PHONE where PHONE = " + SysCacheCallPhone.BuildParameterName("PHONE") +
                                     " order by DATE_ADD,PR_DETAIL_ID";

                        System.Data.Common.DbCommand cmd = SysCacheCallPhone.GetSqlStringCommand(sql);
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
                catch (Exception ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Adds the name of every organization holding this phone as active, joined on the first 6
        /// characters of the customer id. The first name gets a lead-in label and later names are
        /// separated by "; ". If list_org arrives non-empty, the names are appended to it. Returns
        /// true if at least one row was found. A query failure is swallowed and gives false.
        /// </summary>
        public static bool Check_Phone_In_Org(GARRERIAMain frmMain, string phone, ref string list_org)
        {
            try
            {
                string filter = frmMain.IdManager.GetStringValue("dm_pr_detail", frmMain.UserInfo.OrganizationID);
                filter = filter.Replace("PR_DETAIL_ID", "P.PR_DETAIL_ID");

                string sql = @" SELECT DM_ORGANIZATION.ORGANIZATION_NAME FROM DM_PR_DETAIL_PHONE 
                             LEFT JOIN DM_ORGANIZATION ON DM_ORGANIZATION.ORGANIZATION_ID = LEFT(DM_PR_DETAIL_PHONE.PR_DETAIL_ID, 6) 
                             where DM_PR_DETAIL_PHONE.ACTIVE = 1 AND DM_PR_DETAIL_PHONE.PHONE = " + frmMain.BuildParameterName("PHONE") +
                              " order by DATE_ADD,DM_PR_DETAIL_PHONE.PR_DETAIL_ID";

                System.Data.Common.DbCommand cmd = frmMain.DbMain.GetSqlStringCommand(sql);
                frmMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone);
                DataTable dt = frmMain.DbMain.LoadDataTable(cmd, "DM_PR_DETAIL_PHONE");
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (list_org == string.Empty)
                            list_org = "Khách hàng đã thuộc: " + dr["ORGANIZATION_NAME"].ToString();
                        else
                            list_org += "; " + dr["ORGANIZATION_NAME"].ToString();
                    }
                    return true;
                }
            }
            catch { }
            return false;
        }

        // Hàm tách số điện thoại từ khách hàng ra và bỏ vào danh sách số điện thoại
        #region
        public void Copy_Phone()
        {
            try
            {
                // SQL removes spaces and dots and keeps only customer phone text longer than 6
                // characters that starts with '0'.
                string sql = "select REPLACE(REPLACE(PHONE,' ',''),'.','') PHONE,PR_DETAIL_ID from DM_PR_DETAIL where PHONE <> '' and LEN(PHONE)>6 and SUBSTRING(PHONE,1,1)='0'";
                DataTable dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "PHONE");
                if (dt.Rows.Count > 0)
                {
                    // Loads every existing phone row, with no organization filter, so the
                    // duplicate check below sees numbers already stored.
                    sql = "select DM_PR_DETAIL_PHONE.*, DM_PR_DETAIL.PR_DETAIL_NAME,'' POS_SALE_XB from DM_PR_DETAIL_PHONE " +
                               " LEFT JOIN DM_PR_DETAIL on DM_PR_DETAIL_PHONE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID ";
                    if (DataTable != null)
                        DataTable.Clear();
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
                    // The composite key (PR_DETAIL_ID, PHONE) lets Rows.Find detect a pair that is
                    // already present before another row is added.
                    DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["PR_DETAIL_ID"], DataTable.Columns["PHONE"] };
                    foreach (DataRow dr in dt.Rows)
                    {
                        string str = dr["PHONE"].ToString().Trim().Replace(" ", "");
                        string[] arrstr = null;

                        // The separator checks run one after another, so when the text has several
                        // kinds, the last one found decides the split: comma beats dash, dash
                        // beats colon, colon beats semicolon. IndexOf > 0 ignores a separator in
                        // the first position.
                        if (str.IndexOf(";") > 0)
                            arrstr = str.Split(';');
                        if (str.IndexOf(":") > 0)
                            arrstr = str.Split(':');
                        if (str.IndexOf("-") > 0)
                            arrstr = str.Split('-');
                        if (str.IndexOf(",") > 0)
                            arrstr = str.Split(',');

                        if (arrstr != null)
                        {
                            for (int i = 0; i < arrstr.Length; i++)
                            {
                                // A part is kept when its trimmed length is 9 to 12, it does not
                                // start with "00", and its customer and number pair is not already
                                // present. A number starting with "02" is stored as not mobile,
                                // and anything else as mobile.
                                if (arrstr[i].Trim().Length > 8 && arrstr[i].Trim().Length <= 12 && DataTable.Rows.Find(new object[] { dr["PR_DETAIL_ID"].ToString(), arrstr[i].Trim() }) == null && !arrstr[i].Trim().StartsWith("00"))
                                {
                                    DataRow datarow = AddNew();
                                    datarow["PR_DETAIL_ID"] = dr["PR_DETAIL_ID"].ToString();
                                    datarow["PHONE"] = arrstr[i].Trim();
                                    if (arrstr[i].Trim().StartsWith("02"))
                                        datarow["IS_MOBILE"] = 0;
                                    else
                                        datarow["IS_MOBILE"] = 1;
                                    datarow.EndEdit();
                                }
                            }
                        }
                        else
                        {
                            // Text with no separator is treated as a single number under the same
                            // length, prefix and duplicate rules.
                            if (str.Trim().Length > 8 && str.Trim().Length <= 12 && DataTable.Rows.Find(new object[] { dr["PR_DETAIL_ID"].ToString(), str }) == null && !str.Trim().StartsWith("00"))
                            {
                                DataRow datarow = AddNew();
                                datarow["PR_DETAIL_ID"] = dr["PR_DETAIL_ID"].ToString();
                                datarow["PHONE"] = str.Trim();
                                if (str.Trim().StartsWith("02"))
                                    datarow["IS_MOBILE"] = 0;
                                else
                                    datarow["IS_MOBILE"] = 1;
                                datarow.EndEdit();
                            }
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
        /// Uses up to the three most recent distinct gas-sale dates (class '01' items with an 'X'
        /// type operation) for the customer. From them it works out the last purchase date, the
        /// cycle, the expected next purchase date, and toi_han, the days from the server's current
        /// date to that expected date, which is negative once it has passed. Both out dates remain
        /// null when there are no sales.
        /// </summary>
        public static void Tinh_Tan_Suat(GARRERIAMain mGARRERIAMain, string pr_detail_id, out DateTime? ngay_gan_nhat, ref string tong_binh, ref string chu_ky_auto, ref string chu_ky, out DateTime? ngay_du_kien, ref int toi_han)
        {
            try
            {
                ngay_gan_nhat = null;
                ngay_du_kien = null;


                string filter = mGARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", mGARRERIAMain.UserInfo.OrganizationID);
                filter = filter.Replace("PR_DETAIL_ID", "POS_SALE_VIEW_GAS.PR_DETAIL_ID");

                // Grouping by TRAN_DATE with CYCLE_USER collapses repeated lines for one sale day,
                // so the gaps below are measured between separate days.
                string sql = " SELECT TOP 3 TRAN_DATE,CYCLE_USER FROM POS_SALE_VIEW_GAS " +
                             " where ITEM_ID IN (SELECT ITEM_ID FROM DM_ITEM WHERE ITEM_CLASS_ID = '01') and ITEM_OP_ID IN (SELECT ITEM_OP_ID FROM DM_ITEM_OP WHERE OP_TYPE = 'X') and " +
                             " PR_DETAIL_ID = "+ mGARRERIAMain.DbMain.BuildParameterName("PR_DETAIL_ID") + " AND " + filter +
                             " group by TRAN_DATE,PR_DETAIL_ID,CYCLE_USER " +
                             " order by TRAN_DATE desc";

                System.Data.Common.DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);

                DataTable dt = mGARRERIAMain.DbMain.LoadDataTable(cmd, "DM_PR_DETAIL");
                if (dt.Rows.Count > 0)
                {
                    ngay_gan_nhat = Convert.ToDateTime(dt.Rows[0]["TRAN_DATE"]);
                    // With one sale, the expected date is the last date plus CYCLE_USER days, and
                    // chu_ky_auto is fixed at "60". An empty or non-numeric CYCLE_USER makes
                    // Convert.ToInt16 throw, which reaches the caller.
                    if (dt.Rows.Count == 1 && ngay_gan_nhat != null)
                    {
                        chu_ky = dt.Rows[0]["CYCLE_USER"].ToString();
                        chu_ky_auto = "60";
                        ngay_du_kien = ngay_gan_nhat?.AddDays(Convert.ToInt16(chu_ky));
                        TimeSpan tsp = Convert.ToDateTime(ngay_du_kien) - Convert.ToDateTime(Functions.GetShortDateTimeServer(mGARRERIAMain));
                        toi_han = tsp.Days;
                    }
                    else if (dt.Rows.Count == 2 && ngay_gan_nhat != null)
                    {
                        // With two sales, the gap between them becomes chu_ky_auto and is also the
                        // step to the expected date. For example, sales 30 days apart put the
                        // expected date 30 days after the last one.
                        TimeSpan tsp = Convert.ToDateTime(dt.Rows[0]["TRAN_DATE"]) - Convert.ToDateTime(dt.Rows[1]["TRAN_DATE"]);
                        chu_ky_auto = tsp.Days.ToString();
                        chu_ky = dt.Rows[0]["CYCLE_USER"].ToString();
                        ngay_du_kien = ngay_gan_nhat?.AddDays(tsp.Days);
                        tsp = Convert.ToDateTime(ngay_du_kien) - Convert.ToDateTime(Functions.GetShortDateTimeServer(mGARRERIAMain));
                        toi_han = tsp.Days;
                    }
                    else if (dt.Rows.Count == 3 && ngay_gan_nhat != null)
                    {
                        // With three sales, the shorter of the two gaps is used. For example, gaps
                        // of 18 and 19 days choose 18, so the expected date is the last sale plus
                        // 18 days. If the server date is 10 days after that sale, toi_han is 8.
                        int soNgay1 = (Convert.ToDateTime(dt.Rows[0]["TRAN_DATE"]) - Convert.ToDateTime(dt.Rows[1]["TRAN_DATE"])).Days;
                        int soNgay2 = (Convert.ToDateTime(dt.Rows[1]["TRAN_DATE"]) - Convert.ToDateTime(dt.Rows[2]["TRAN_DATE"])).Days;
                        if (soNgay1 >= soNgay2 && ngay_gan_nhat != null)
                        {
                            chu_ky_auto = soNgay2.ToString();
                            chu_ky = dt.Rows[0]["CYCLE_USER"].ToString();
                            ngay_du_kien = ngay_gan_nhat?.AddDays(soNgay2);
                            TimeSpan tsp = Convert.ToDateTime(ngay_du_kien) - Convert.ToDateTime(Functions.GetShortDateTimeServer(mGARRERIAMain));
                            toi_han = tsp.Days;
                        }
                        else if (ngay_gan_nhat != null)
                        {
                            chu_ky_auto = soNgay1.ToString();
                            chu_ky = dt.Rows[0]["CYCLE_USER"].ToString();
                            ngay_du_kien = ngay_gan_nhat?.AddDays(soNgay1);
                            TimeSpan tsp = Convert.ToDateTime(ngay_du_kien) - Convert.ToDateTime(Functions.GetShortDateTimeServer(mGARRERIAMain));
                            toi_han = tsp.Days;
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        // Hàm đổi đầu số cho khách hàng
        #region
        public void DoiDauSo(string dausocu, string dausomoi)
        {
            try
            {
                // Picks only 11-character numbers that begin with the old prefix, anywhere in the
                // table and without the organization filter.
                string sql = "select DM_PR_DETAIL_PHONE.*, DM_PR_DETAIL.PR_DETAIL_NAME,'' POS_SALE_XB from DM_PR_DETAIL_PHONE " +
                             " LEFT JOIN DM_PR_DETAIL on DM_PR_DETAIL_PHONE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID " +
                             " WHERE  len(DM_PR_DETAIL_PHONE.PHONE) = 11 and DM_PR_DETAIL_PHONE.PHONE like '" + QuoteSql(dausocu) + "%'";
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
                // Both prefixes must be non-empty before any row is touched. The edited rows stay
                // in this object's DataTable, and no save is issued here.
                if (DataTable.Rows.Count > 0 && dausocu.Length > 0 && dausomoi.Length > 0)
                {
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        string str = dr["PHONE"].ToString();
                        // The old prefix's characters are dropped and the new prefix is put in
                        // front. For example, with 016 becoming 03, 01612345678 turns into
                        // 0312345678.
                        str = dausomoi + str.Substring(dausocu.Length, str.Length - dausocu.Length);
                        dr["PHONE"] = str;
                        dr.EndEdit();

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        // Hàm đổi đầu số cho khách hàng
        #region
        public int DoiDauSoDetail(string dausocu, string dausomoi)
        {
            // The return value is the number of customers loaded by the contains-search, not the
            // number whose phones actually changed.
            int soluong = 0;
            try
            {
                Dm_Pr_Detail dm_pr_detail = new Dm_Pr_Detail(GARRERIAMain, true, "");
                // The LIKE pattern matches the old prefix anywhere in either field. The StartsWith
                // checks below decide which numbers really get the new prefix.
                dm_pr_detail.Condittion = "(Dm_Pr_Detail.MOBILE_PHONE LIKE '%" + QuoteSql(dausocu) + "%' OR Dm_Pr_Detail.PHONE LIKE '%" + QuoteSql(dausocu) + "%' )";
                dm_pr_detail.LoadData();
                if (dm_pr_detail.DataTable.Rows.Count > 0)
                {
                    soluong = dm_pr_detail.DataTable.Rows.Count;
                    string str = string.Empty;
                    string str2 = string.Empty;
                    string strng = string.Empty;
                    string str1 = string.Empty;
                    foreach (DataRow dr in dm_pr_detail.DataTable.Rows)
                    {
                        str = dr["MOBILE_PHONE"].ToString().Trim();
                        str2 = dr["PHONE"].ToString().Trim();

                        string[] arrstr = str.Split(';');
                        strng = string.Empty;
                        // Text with several numbers separated by ';' is rebuilt part by part.
                        // Parts that start with the old prefix get the new one, the rest are kept,
                        // and every part is trimmed. For example, with 016 becoming 03, "01611;
                        // 0902" becomes "0311;0902".
                        if (str.Length > 0 && arrstr.Length > 1)
                        {
                            //Trường hợp số điện thoại có nhiều số tách ra
                            strng = string.Empty;
                            str1 = string.Empty;
                            for (int i = 0; i < arrstr.Length; i++)
                            {
                                str1 = arrstr[i].Trim();
                                if (str1.Trim().StartsWith(dausocu))
                                {
                                    if (strng == string.Empty)
                                        strng = dausomoi + str1.Substring(dausocu.Length, str1.Length - dausocu.Length);
                                    else
                                        strng += ";" + dausomoi + str1.Substring(dausocu.Length, str1.Length - dausocu.Length);
                                }
                                else if (strng == string.Empty)
                                    strng = str1;
                                else
                                    strng += ";" + str1;
                            }
                        }
                        else if (str.Length > 0 && str.Trim().StartsWith(dausocu))
                        {
                            strng = dausomoi + str.Substring(dausocu.Length, str.Length - dausocu.Length);
                        }
                        // Writes back only when a value was built and it differs from the stored
                        // text. Because parts are trimmed, text with spaces around ';' can differ
                        // even when no part changed its prefix.
                        if (strng != string.Empty && str != strng)
                        {

                            dr["MOBILE_PHONE"] = strng;
                            dr.EndEdit();
                        }

                        // The landline field goes through the same rebuild as the mobile field
                        // above.
                        arrstr = str2.Split(';');
                        strng = string.Empty;
                        if (str2.Length > 0 && arrstr.Length > 1)
                        {
                            strng = string.Empty;
                            str1 = string.Empty;
                            for (int i = 0; i < arrstr.Length; i++)
                            {
                                str1 = arrstr[i].Trim();
                                if (str1.Trim().StartsWith(dausocu))
                                {
                                    if (strng == string.Empty)
                                        strng = dausomoi + str1.Substring(dausocu.Length, str1.Length - dausocu.Length);
                                    else
                                        strng += ";" + dausomoi + str1.Substring(dausocu.Length, str1.Length - dausocu.Length);
                                }
                                else if (strng == string.Empty)
                                    strng = str1;
                                else
                                    strng += ";" + str1;
                            }
                        }
                        else if (str2.Length > 0 && str2.Trim().StartsWith(dausocu))
                        {
                            strng = dausomoi + str2.Substring(dausocu.Length, str2.Length - dausocu.Length);
                        }
                        if (strng != string.Empty && str2 != strng)
                        {
                            dr["PHONE"] = strng;
                            dr.EndEdit();
                        }
                    }
                    // Saves every edited customer row in one UpdateData call, with
                    // is_check_business turned off before the save.
                    dm_pr_detail.is_check_business = false;
                    dm_pr_detail.UpdateData();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return soluong;
        }
        #endregion
    }
}
