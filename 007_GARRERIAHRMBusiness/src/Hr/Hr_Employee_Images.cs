/*
 * Keeps one employee's portrait and the front and back photos of their identity card in a
 * DataTable. The rows come from HR_EMPLOYEE_IMAGE joined with HR_EMPLOYEE_TP, and callers can read
 * or replace the images by employee id or by identity number. Each constructor reads the
 * configured image size, may load rows through LoadData, and then declares the fields with
 * LoadFields. AddNew fills a new row from the matching HR_EMPLOYEE record. Static helpers read
 * single images, or the whole image table, straight from the database into a caller's DataSet.
 * CheckImage posts a portrait as a multipart form built by GetMultipartFormData and sent by
 * PostForm, and returns the reply's status flag.
 */
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using System.Drawing;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;
using System.Web.UI;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Images : ObjectBase
    {
        #region Declare

        /// <summary>
        /// Mã nhân viên.
        /// </summary>
        private string employee_ID = string.Empty;
        /// <summary>
        /// Written only by the Identity_No setter and by SetImageIdentityByIdentityNO. AddNew fills
        /// the key from employee_ID, not from this field.
        /// </summary>
        private string identity_no = string.Empty;
        /// <summary>
        /// Shared by every call of GetMultipartFormData to turn part headers, text values,
        /// separators and the footer into bytes.
        /// </summary>
        private static readonly Encoding encoding = Encoding.UTF8;
        /// <summary>
        /// Default sizes for HardResizeImage, used when a caller passes 0 for a dimension. They are
        /// set in every constructor.
        /// </summary>
        private int _width;
        private int _height;

        #endregion

        #region Contructor

        /// <summary>
        /// When isempty is true, no query runs; only the field list is declared. employee_ID is
        /// still empty here, so a later LoadData depends on that empty id.
        /// </summary>
        public Hr_Employee_Images(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_EMPLOYEE_IMAGE")
        {
            // Convert.ToInt16 throws when a setting is outside the Int16 range, so a bad value
            // stops construction.
            _height = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("IMAGE_WIDTH"));
            _width = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("IMAGE_HEIGHT"));

            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Always queries, because the id is known. The id must be stored before LoadData, which
        /// builds its query from it.
        /// </summary>
        public Hr_Employee_Images(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "HR_EMPLOYEE_IMAGE")
        {
            _height = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("IMAGE_WIDTH"));
            _width = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("IMAGE_HEIGHT"));
            this.employee_ID = employee_id;

            LoadData();

            LoadFields();
        }

        /// <summary>
        /// Hands the caller's DataSet to the base constructor, so the loaded HR_EMPLOYEE_IMAGE
        /// table sits beside the caller's other tables.
        /// </summary>
        public Hr_Employee_Images(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "HR_EMPLOYEE_IMAGE")
        {
            _height = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("IMAGE_WIDTH"));
            _width = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("IMAGE_HEIGHT"));
            this.employee_ID = employee_id;

            LoadData();

            LoadFields();
        }

        /// <summary>
        /// The nodanhmuc flag goes to the base class. LoadOtherDm reads it back as NoDanhmuc to
        /// decide whether the lookup tables are added.
        /// </summary>
        public Hr_Employee_Images(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "HR_EMPLOYEE_IMAGE", nodanhmuc)
        {
            _height = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("IMAGE_WIDTH"));
            _width = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("IMAGE_HEIGHT"));
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Same as the constructor above, but the employee id is stored first, so a non-empty load
        /// targets that employee.
        /// </summary>
        public Hr_Employee_Images(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc, string employeeID)
            : base(ftsmain, "HR_EMPLOYEE_IMAGE", nodanhmuc)
        {
            _height = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("IMAGE_WIDTH"));
            _width = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("IMAGE_HEIGHT"));
            this.employee_ID = employeeID;
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Mã nhân viên.
        /// </summary>
        public string Employee_ID
        {
            get { return employee_ID; }
            // Setting the id does not reload anything. Call LoadData afterwards to fetch that
            // employee's row.
            set { employee_ID = value; }
        }
        /// <summary>
        /// Số căn cước công dân.
        /// </summary>
        public string Identity_No
        {
            get { return identity_no; }
            set { identity_no = value; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Khai báo các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            //Khoi tao mang

            FieldCollection = new List<FieldInfo>();

            //Khai trường dữ liệu
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            // The three image columns are declared as binary. EMPLOYEE_ID, declared just above, is
            // the only field passed true as the final argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_PHOTO", DbType.Binary, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_BEFORE_PHOTO", DbType.Binary, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_AFTER_PHOTO", DbType.Binary, false));
            // The remaining columns, including the issue date, are all declared as strings. AddNew
            // copies several of them from HR_EMPLOYEE.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Identity_No", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmpGroupID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Full_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Gender", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employment_Type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employment_Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id_Issue_Date", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Title_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id_Place", DbType.String, false));

            //Loại trừ các trường không có trong bảng
            ExcludedFieldList = "CREATED_BY, CREATED_DATE, CREATED_DEVICE, UPDATED_BY, UPDATED_DATE, UPDATED_DEVICE";

        }

        /// <summary>
        /// Chooses which permission entry guards this object, depending on whether the newer
        /// security check is switched on.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_IMAGE;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_IMAGE;
        }

        /// <summary>
        /// Picks one of three queries by the length and form of employee_ID. Any exception is
        /// logged and swallowed, so a failed load leaves the previous or cleared table in place
        /// without telling the caller.
        /// </summary>
        public override void LoadData()
        {

            try
            {
                string strsql = string.Empty;
                DbCommand cmd = null;

                // Ids no longer than MIN_CHAR_TEXT fall through to the schema-only query below,
                // which yields an empty table with the right columns.
                if (this.employee_ID.Length > GARRERIAMain.MIN_CHAR_TEXT)
                {
                    // Numeric ids also get the extra Condittion filter and the user's organization
                    // restriction. Non-numeric ids bind @Employee_ID as a parameter and skip both
                    // filters.
                    if (CommonFunc.IsNumeric(employee_ID))
                    {
                        strsql = "SELECT * FROM HR_EMPLOYEE_IMAGE EMP INNER JOIN HR_EMPLOYEE_TP WORK ON EMP.EMPLOYEE_ID = WORK.EMPLOYEE_ID WHERE EMP.EMPLOYEE_ID=@Employee_ID";
                        if (Condittion != string.Empty)
                            strsql += " AND " + Condittion;
                        // When the user has a list of permitted organizations, PopulateString
                        // turns it into an IN list on the image table's PR_ORGANIZATION_ID.
                        if (GARRERIAMain.UserInfo.ListPrOrganizationID != string.Empty)
                            strsql += " AND EMP.PR_ORGANIZATION_ID IN " + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID) + "";
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                        // Old rows are removed first so that the table holds only what this query
                        // returns.
                        if (this.DataTable != null)
                            this.DataTable.Clear();
                        GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
                        // The table reference is read again after the fill, because the fill may
                        // have created the table under TableName.
                        this.DataTable = this.DataSet.Tables[TableName];
                    }
                    else
                    {
                        strsql = "SELECT * FROM HR_EMPLOYEE_IMAGE EMP INNER JOIN HR_EMPLOYEE_TP WORK ON EMP.EMPLOYEE_ID = WORK.EMPLOYEE_ID WHERE EMP.EMPLOYEE_ID=@Employee_ID";
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

                        GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_ID);
                        if (this.DataTable != null)
                            this.DataTable.Clear();
                        GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
                        this.DataTable = this.DataSet.Tables[TableName];
                    }
                }
                else
                {

                    // WHERE 0=1 matches no row, so only the column layout comes back. The TOP
                    // clause is formatted from the IS_FASTER_DATA settings.
                    strsql = "SELECT TOP " + string.Format(GARRERIAMain.IS_FASTER_DATA, GARRERIAMain.IS_FASTER_DATA_NUMBER_RECORDS) + " * FROM " + TableName + " WHERE 0=1";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

                    if (this.DataTable != null)
                        this.DataTable.Clear();
                    GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
                    this.DataTable = this.DataSet.Tables[TableName];
                }

            }
            catch (Exception ex)
            {
                // Logged only. The method returns normally whether or not the load succeeded.
                ExceptionManager.SaveLogError("GARRERIA.HR.Hr_Employee_Images.LoadData", ex);
            }
        }

        /// <summary>
        /// Unlike LoadData, this sets EMPLOYEE_ID as the primary key. That is what lets the Set
        /// methods below use Rows.Find instead of a linear scan.
        /// </summary>
        public override void LoadEmptyData()
        {

            string strsql = "SELECT TOP " + string.Format(GARRERIAMain.IS_FASTER_DATA, GARRERIAMain.IS_FASTER_DATA_NUMBER_RECORDS) + " * FROM " + TableName + " WHERE 0=1";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            if (this.DataTable != null)
                this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            // Without this key, PrimaryKey.Length is 0 in the Set methods and they fall back to
            // comparing each row's text.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEE_ID"] };
            // Runs after the table exists so the lookup tables join the same DataSet.
            LoadOtherDm();
        }

        /// <summary>
        /// Kiểm tra ràng buộc dữ liệu
        /// </summary>
        public override void CheckBusinessRules()
        {
            // For one customer setting, the id check is switched off before the shared validation
            // in the base class runs.
            if (GARRERIAMain.Customer == GARRERIACustomer.CongTyTNHHToaNhaThuongMaiAlroTor)
            {
                IsCheckId = false;
            }
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Reads the employee's master record from HR_EMPLOYEE. It returns null when there is no
        /// row, when the table is null, or when any exception occurs, so AddNew can treat every
        /// failure as "not found".
        /// </summary>
        private DataRow GetData(string employeeid)
        {
            try
            {
                string strsql = "SELECT * FROM HR_EMPLOYEE WHERE EMPLOYEE_ID=@EMPLOYEE_ID" + GARRERIAMain.BuildParameterName("EMPLOYEE_ID");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employeeid);
                DataTable data = GARRERIAMain.DbMain.LoadDataTable(cmd, "DATA");
                if (data != null)
                {
                    if (data.Rows.Count > 0)
                    {
                        return data.Rows[0];
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception)
            {

                return null;
            }
        }
        /// <summary>
        /// Adds lookup tables only when NoDanhmuc is false, and only when they are missing, so
        /// repeated calls do not try to add a second table with the same name.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("PR_HR_ORGANIZATION") < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and the
                    // shared organization table must stay untouched.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (this.DataSet.Tables.IndexOf("PR_CODETABLE") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_CODETABLE", "CODE", "PR_CODETABLE");

            }
        }

        /// <summary>
        /// Looks up the employee before creating the row. When HR_EMPLOYEE has a match, identity
        /// number, gender and employment fields are copied and the three images start as DBNull;
        /// otherwise only EMPLOYEE_ID is set.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow datarole = GetData(employee_ID);
            DataRow dr = base.AddNew();

            dr["EMPLOYEE_ID"] = employee_ID;
            if (datarole != null)
            {
                dr["Identity_No"] = datarole["Identity_No"];
                dr["Gender"] = datarole["Gender"];
                dr["Employment_Type"] = datarole["Employment_Type"];
                dr["Employment_Status"] = datarole["Employment_Status"];
                dr["EMPLOYEE_PHOTO"] = DBNull.Value;
                dr["IDENTITY_BEFORE_PHOTO"] = DBNull.Value;
                dr["IDENTITY_AFTER_PHOTO"] = DBNull.Value;
            }

            // Ends the edit so the prefilled values are committed on the new row before it is
            // returned.
            dr.EndEdit();

            return dr;
        }

        #endregion

        #region Image methods
        /// <summary>
        /// Ảnh chụp của nhân viên
        /// </summary>
        public byte[] EMPLOYEE_PHOTO
        {
            get
            {
                // Every image property works on row 0 only. The getter returns null when there are
                // no rows or the cell is DBNull.
                if (this.DataTable.Rows.Count > 0)
                {
                    if (this.DataTable.Rows[0]["EMPLOYEE_PHOTO"] != DBNull.Value)
                    {
                        return (byte[])this.DataTable.Rows[0]["EMPLOYEE_PHOTO"];
                    }
                }
                return null;
            }
            set
            {
                // With no rows, the assigned value is dropped silently. Callers that need a row
                // should go through AddNew or a Set method first.
                if (this.DataTable.Rows.Count > 0)
                {
                    this.DataTable.Rows[0]["EMPLOYEE_PHOTO"] = value;
                }
            }
        }

        /// <summary>
        /// Ảnh chụp CCCD mặt trước
        /// </summary>
        public byte[] IDENTITY_BEFORE_PHOTO
        {
            get
            {
                // Same row-0 rule as EMPLOYEE_PHOTO, applied to the front of the identity card.
                if (this.DataTable.Rows.Count > 0)
                {
                    if (this.DataTable.Rows[0]["IDENTITY_BEFORE_PHOTO"] != DBNull.Value)
                    {
                        return (byte[])this.DataTable.Rows[0]["IDENTITY_BEFORE_PHOTO"];
                    }
                }
                return null;
            }
            set
            {
                if (this.DataTable.Rows.Count > 0)
                {
                    this.DataTable.Rows[0]["IDENTITY_BEFORE_PHOTO"] = value;
                }
            }
        }

        /// <summary>
        /// Ảnh chụp CCCD mặt sau
        /// </summary>
        public byte[] IDENTITY_AFTER_PHOTO
        {
            get
            {
                // Same row-0 rule, applied to the back of the identity card.
                if (this.DataTable.Rows.Count > 0)
                {
                    if (this.DataTable.Rows[0]["IDENTITY_AFTER_PHOTO"] != DBNull.Value)
                    {
                        return (byte[])this.DataTable.Rows[0]["IDENTITY_AFTER_PHOTO"];
                    }
                }
                return null;
            }
            set
            {
                if (this.DataTable.Rows.Count > 0)
                {
                    this.DataTable.Rows[0]["IDENTITY_AFTER_PHOTO"] = value;
                }
            }
        }


        /// <summary>
        /// Maps DBNull to null and casts everything else. A null argument also comes back as null,
        /// because null is not DBNull and casting null to byte[] gives null. A non-byte[] value
        /// throws InvalidCastException.
        /// </summary>
        public byte[] GetImage(object objImage)
        {
            if (objImage != DBNull.Value)
            {
                return (byte[])objImage;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the first row whose Identity_No equals the given number after trimming both sides,
        /// and replaces its portrait. It never adds a row, so an empty table returns false.
        /// </summary>
        public bool SetImageByIdentityNO(string identity_no, byte[] image)
        {
            if (identity_no.Trim() == string.Empty)
            {
                return false;
            }
            if (this.DataTable.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    if (dr["Identity_No"].ToString().Trim() == identity_no.Trim())
                    {
                        dr["EMPLOYEE_PHOTO"] = image;
                        dr.EndEdit();
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Sets the front image when is_back_image is false and the back image when it is true. It
        /// returns true only when a row was created or found.
        /// </summary>
        public bool SetImageIdentityByEmployeeID(string employee_ID, byte[] image, bool is_back_image)
        {
            if (employee_ID.Trim() == string.Empty)
            {
                return false;
            }
            // On an empty table, only the AUTOMATE_REGISTER function name (compared
            // case-insensitively) creates a new row. Any other id falls through to the lookup
            // below, finds nothing and returns false.
            if (this.DataTable.Rows.Count == 0)
            {
                if (employee_ID.ToUpper().Equals(GARRERIAFunctionCollection.AUTOMATE_REGISTER.Name.ToUpper()))
                {
                    // The parameter hides the field of the same name, so the field is set
                    // explicitly because AddNew reads it.
                    this.employee_ID = employee_ID;
                    DataRow dr = this.AddNew();
                    if (!is_back_image)
                    {
                        // Row 0 is the row just added, since the table was empty before AddNew.
                        this.DataTable.Rows[0]["IDENTITY_BEFORE_PHOTO"] = image;
                    }
                    else
                    {
                        this.DataTable.Rows[0]["IDENTITY_AFTER_PHOTO"] = image;
                    }
                    this.DataTable.Rows[0].EndEdit();
                    return true;
                }
            }
            // A single-column key exists after LoadEmptyData or GetFullImgEmployee-style setup,
            // allowing Find on EMPLOYEE_ID. Otherwise each row is compared as text, exactly and
            // without trimming.
            if (this.DataTable.PrimaryKey.Length == 1)
            {
                DataRow dr = this.DataTable.Rows.Find(employee_ID);
                if (dr != null)
                {
                    if (!is_back_image)
                    {
                        dr["IDENTITY_BEFORE_PHOTO"] = image;
                    }
                    else
                    {
                        dr["IDENTITY_AFTER_PHOTO"] = image;
                    }
                    dr.EndEdit();
                    return true;
                }
            }
            else
            {
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    if (dr["EMPLOYEE_ID"].ToString() == employee_ID)
                    {
                        if (!is_back_image)
                        {
                            dr["IDENTITY_BEFORE_PHOTO"] = image;
                        }
                        else
                        {
                            dr["IDENTITY_AFTER_PHOTO"] = image;
                        }
                        dr.EndEdit();
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same flow as SetImageIdentityByEmployeeID, but keyed by identity number. On an empty
        /// table, any non-blank number creates a new row.
        /// </summary>
        public bool SetImageIdentityByIdentityNO(string identity_no, byte[] image, bool is_back_image)
        {
            if (identity_no.Trim() == string.Empty)
            {
                return false;
            }
            if (this.DataTable.Rows.Count == 0)
            {
                if (identity_no.Trim() != "")
                {
                    // The number is stored in the field only. The new row's Identity_No comes from
                    // AddNew's HR_EMPLOYEE lookup by employee_ID, not from this value.
                    this.identity_no = identity_no;
                    DataRow dr = this.AddNew();
                    if (!is_back_image)
                    {
                        this.DataTable.Rows[0]["IDENTITY_BEFORE_PHOTO"] = image;
                    }
                    else
                    {
                        this.DataTable.Rows[0]["IDENTITY_AFTER_PHOTO"] = image;
                    }
                    this.DataTable.Rows[0].EndEdit();
                    return true;
                }
            }
            if (this.DataTable.PrimaryKey.Length == 1)
            {
                // The key cannot search Identity_No, so Select is used. Single quotes are doubled
                // for the filter expression: 12'3 becomes '12''3'. Only the first match is
                // updated.
                DataRow dr = this.DataTable.Select("Identity_No ='" + identity_no.Replace("'", "''") + "'").FirstOrDefault();
                if (dr != null)
                {
                    if (!is_back_image)
                    {
                        dr["IDENTITY_BEFORE_PHOTO"] = image;
                    }
                    else
                    {
                        dr["IDENTITY_AFTER_PHOTO"] = image;
                    }
                    dr.EndEdit();
                    return true;
                }
            }
            else
            {
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    // Exact, untrimmed comparison, unlike SetImageByIdentityNO, which trims both
                    // sides.
                    if (dr["Identity_No"].ToString() == identity_no)
                    {
                        if (!is_back_image)
                        {
                            dr["IDENTITY_BEFORE_PHOTO"] = image;
                        }
                        else
                        {
                            dr["IDENTITY_AFTER_PHOTO"] = image;
                        }
                        dr.EndEdit();
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Cập nhật ảnh của nhân viên <see cref="Hr_Employee_Images"/>
        /// </summary>
        /// <param name="employee_id">Mã nhân viên</param>
        /// <param name="value">ảnh chụp của nhân viên</param>
        /// <returns>
        /// Kết quả cập nhật, true: thanh công, false: thất bại
        /// </returns>
        public bool SetImageByEmployeeID(string employee_id, byte[] value)
        {
            if (employee_id.Trim() == string.Empty)
            {
                return false;
            }
            if (this.DataTable.Rows.Count == 0)
            {
                // Only the AUTOMATE_REGISTER name creates a row in an empty table. Other ids
                // return false from the lookup below.
                if (employee_id.ToUpper().Equals(GARRERIAFunctionCollection.AUTOMATE_REGISTER.Name.ToUpper()))
                {
                    this.employee_ID = employee_id;
                    DataRow dr = this.AddNew();
                    this.DataTable.Rows[0]["EMPLOYEE_PHOTO"] = value;
                    this.DataTable.Rows[0].EndEdit();
                    return true;
                }
            }
            if (this.DataTable.PrimaryKey.Length == 1)
            {
                DataRow dr = this.DataTable.Rows.Find(employee_id);
                if (dr != null)
                {
                    dr["EMPLOYEE_PHOTO"] = value;
                    dr.EndEdit();
                    return true;
                }
            }
            else
            {
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    if (dr["EMPLOYEE_ID"].ToString() == employee_id)
                    {
                        dr["EMPLOYEE_PHOTO"] = value;
                        dr.EndEdit();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Rescales the portrait of every row that is not deleted to 148 by 111, then saves. Any
        /// exception ends the loop silently, but UpdateData still runs, so rows already resized are
        /// saved.
        /// </summary>
        public void ResizeAll()
        {
            try
            {
                Image image;

                foreach (DataRow dr in this.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (dr["EMPLOYEE_PHOTO"] != null || dr["EMPLOYEE_PHOTO"] != DBNull.Value)
                        {
                            // A DBNull cell makes the byte[] cast inside ByteToImage fail, which
                            // returns null, so rows without a portrait are left as they are.
                            image = ByteToImage(dr["EMPLOYEE_PHOTO"]);
                            if (image != null)
                            {
                                // Since 148 is greater than 111, HardResizeImage first scales to a
                                // 148 by 148 square and then crops it.
                                dr["EMPLOYEE_PHOTO"] = imageToByteArray(HardResizeImage(148, 111, image));
                            }
                        }

                    }
                }
            }
            catch { }
            this.UpdateData();
        }

        /// <summary>
        /// A 0 for either size means the configured default. The image is scaled to a square whose
        /// side is the larger of the two sizes, then cropped from the origin. Any failure returns
        /// null.
        /// </summary>
        public Image HardResizeImage(int Width, int Height, Image Image)
        {
            Image ResizedImage;
            Image FinalImage;

            try
            {
                ResizedImage = null;

                if (Width == 0)
                {
                    Width = _width;
                }
                if (Height == 0)
                {
                    Height = _height;
                }

                // Example: Width 100 and Height 200 give a 200 by 200 square. Equal sizes take the
                // else branch and use Height.
                if (Width > Height)
                {
                    ResizedImage = Functions.ResizeImage(Width, Width, Image);
                }
                else
                {
                    ResizedImage = Functions.ResizeImage(Height, Height, Image);
                }

                // Height is passed before Width here, matching the argument order CropImage
                // expects in this call.
                FinalImage = Functions.CropImage(ResizedImage, Height, Width, 0, 0);

            }
            catch
            {
                return null;
            }

            return FinalImage;
        }

        /// <summary>
        /// Returns null for null, DBNull, or bytes that do not decode as an image. The stream stays
        /// open because GDI+ needs it for as long as the Image is used.
        /// </summary>
        public Image ByteToImage(object image)
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream((byte[])image);

                if (memoryStream != null)
                {
                    return Image.FromStream((Stream)memoryStream);
                }

                else
                {
                    return null;
                }
            }
            catch
            {

                return null;
            }


        }
        /// <summary>
        /// ImageConverter chooses the encoding of the output bytes, so callers should not assume a
        /// particular file format.
        /// </summary>
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            var converterebank = new ImageConverter();

            return (byte[])converterebank.ConvertTo(imageIn, typeof(byte[]));
        }

        /// <summary>
        /// Hàm lấy hình ảnh của nhân viên, ko đổ table Hr_employee_image lên data grid nhằm tránh out of memory
        /// </summary>
        /// <param name="garreriaMain">GARRERIAMain</param>
        /// <param name="employee_id">Mã nhân viên</param>
        /// <returns>byte[]</returns>
        public static byte[] GetImgEmployee(GARRERIAMain garreriaMain, string employee_id, DataSet dataSet)
        {
            // If the caller's DataSet already holds HR_EMPLOYEE_IMAGE, the answer comes only from
            // that table and the database is never queried, even when the row is missing.
            try
            {
                if (dataSet.Tables["HR_EMPLOYEE_IMAGE"] != null)
                {
                    // Find needs a primary key such as the one GetFullImgEmployee sets. Without
                    // it, the exception is caught, logged and null is returned.
                    DataRow productRow = dataSet.Tables["HR_EMPLOYEE_IMAGE"].Rows.Find(employee_id);
                    if (productRow != null)
                    {
                        // A DBNull portrait in a cached row makes this cast throw, which ends in
                        // the catch and returns null.
                        return (byte[])productRow["EMPLOYEE_PHOTO"];
                    }
                    return null;
                }

                string strsql = "SELECT EMPLOYEE_PHOTO FROM HR_EMPLOYEE_IMAGE WHERE EMPLOYEE_ID=@EMPLOYEE_ID" + garreriaMain.BuildParameterName("EMPLOYEE_ID");
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strsql);
                garreriaMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
                // Reads a single value. Both a missing row (null) and an empty cell (DBNull) lead
                // to null.
                object image = garreriaMain.DbMain.ExecuteScalar(cmd);
                if (image != null && image != DBNull.Value)
                {
                    return (byte[])image;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("GARRERIA.HR.Hr_Employee_Images.GetImgEmployee", ex);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Hàm lấy hình ảnh của nhân viên, đổ table Hr_employee_image vào dataset)
        /// </summary>
        /// <param name="garreriaMain">GARRERIAMain</param>
        /// <param name="dataSet">DataSet</param>
        /// <param name="isCheckeExist">kiểm tra nếu table Hr_employee_image đã tồn tại trong dataSet thì clear data cũ và đổ lại</param>
        /// <returns>bool</returns>
        public static bool GetFullImgEmployee(GARRERIAMain garreriaMain, DataSet dataSet, bool isCheckeExist)
        {
            try
            {
                // Loads every image row joined with HR_EMPLOYEE_TP. The organization filter is
                // rewritten to use the EMP alias so the column name is not ambiguous across the
                // joined tables.
                string strsql = "SELECT * FROM HR_EMPLOYEE_IMAGE EMP INNER JOIN HR_EMPLOYEE_TP WORK ON EMP.EMPLOYEE_ID = WORK.EMPLOYEE_ID WHERE 1=1 " +
                                ObjectBase.GetPrOrganizationFilter(garreriaMain).Replace("PR_ORGANIZATION_ID", "EMP.PR_ORGANIZATION_ID");
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strsql);

                // Loads only when the table is absent, or reloads after clearing when
                // isCheckeExist is true. Otherwise the existing rows are kept as they are.
                if (dataSet.Tables["HR_EMPLOYEE_IMAGE"] == null)
                {
                    garreriaMain.DbMain.LoadDataSet(cmd, dataSet, "HR_EMPLOYEE_IMAGE");
                }
                else if (isCheckeExist == true)
                {
                    dataSet.Tables["HR_EMPLOYEE_IMAGE"].Clear();
                    garreriaMain.DbMain.LoadDataSet(cmd, dataSet, "HR_EMPLOYEE_IMAGE");
                }
                // The key is set in every case so GetImgEmployee can use Rows.Find. Duplicate
                // EMPLOYEE_ID values make this throw, which the catch turns into a logged false.
                dataSet.Tables["HR_EMPLOYEE_IMAGE"].PrimaryKey = new DataColumn[] { dataSet.Tables["HR_EMPLOYEE_IMAGE"].Columns["EMPLOYEE_ID"] };

                return true;
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("GARRERIA.HR.Hr_Employee_Images.GetFullImgEmployee", ex);
                return false;
            }
        }

        /// <summary>
        /// Hàm lấy hình ảnh của CCCD mặt trước nhân viên
        /// </summary>
        /// <param name="garreriaMain">GARRERIAMain</param>
        /// <param name="employee_id">Mã nhân viên</param>
        /// <returns>byte[]</returns>
        public static byte[] GetIdentityImgEmployee(GARRERIAMain garreriaMain, string employee_id, bool is_back_side = false)
        {
            try
            {
                string strsql = string.Empty;
                // is_back_side picks the back-of-card column, and the default false picks the
                // front. Every error is logged and ends in null.
                if (!is_back_side)
                {

                    strsql = "SELECT IDENTITY_BEFORE_PHOTO FROM HR_EMPLOYEE_IMAGE WHERE EMPLOYEE_ID=@EMPLOYEE_ID" + garreriaMain.BuildParameterName("EMPLOYEE_ID");
                }
                else
                {
                    strsql = "SELECT IDENTITY_AFTER_PHOTO FROM HR_EMPLOYEE_IMAGE WHERE EMPLOYEE_ID=@EMPLOYEE_ID" + garreriaMain.BuildParameterName("EMPLOYEE_ID");
                }
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strsql);
                garreriaMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
                object image = garreriaMain.DbMain.ExecuteScalar(cmd);
                if (image != null && image != DBNull.Value)
                {
                    return (byte[])image;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("GARRERIA.HR.Hr_Employee_Images.GetIdentityImgEmployee", ex);
            }
            return null;
        }

        public static void UpdateDataImgFromInfo(GARRERIAMain garreriaMain)
        {
            try
            {
                // Runs a stored procedure with no arguments and ignores its row count. Errors are
                // logged and rethrown to the caller.
                string strsql = "exec [dbo].[FTSSP_Update_Image]";
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strsql);
                int result = garreriaMain.DbMain.ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("GARRERIA.HR.Hr_Employee_Images.GetImgEmployee", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Posts the portrait as multipart form data and returns the "status" field of the JSON
        /// reply. Only GARRERIAException is caught, so network and JSON errors reach the caller.
        /// </summary>
        public static bool CheckImage(GARRERIAMain garreRiaMain, string employee_id, byte[] filebyte)
        {
            try
            {
                string uri = "https://imageverify.example/extract";

                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                // The image is the only FileParameter, so it is the only part written with file
                // headers. The other entries are sent as plain text fields.
                dictionary.Add("files", new FileParameter(filebyte));

                dictionary.Add("time_converted", "true");
                dictionary.Add("employee_id", employee_id);
                dictionary.Add("AlertWhenNotDetected", "True");
                dictionary.Add("Company", "GARRERIA");
                string headervalue = "YOUR_ACCESS_TOKEN";
                // The same header value is passed as both the user-agent argument and the header
                // value argument.
                HttpWebResponse webResponse = MultipartFormPost(uri, headervalue, dictionary, "access_token", headervalue);

                JObject jsonresult = JObject.Parse(new StreamReader(webResponse.GetResponseStream()).ReadToEnd());
                // A missing status key gives null, and Convert.ToBoolean(null) returns false, so
                // an unexpected reply reads as a failed check.
                return Convert.ToBoolean(jsonresult["status"]);



            }
            catch (GARRERIAException ex)
            {
                // Shows the error to the user and reports false.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// The boundary is ten dashes followed by a new GUID in N format (32 hex digits), which
        /// makes a clash with the payload unlikely. The same string goes into both the Content-Type
        /// and the body.
        /// </summary>
        public static HttpWebResponse MultipartFormPost(string postUrl, string userAgent, Dictionary<string, object> postParameters, string headerkey, string headervalue)
        {
            string formDataBoundary = String.Format("----------{0:N}", Guid.NewGuid());
            string contentType = "multipart/form-data; boundary=" + formDataBoundary;
            byte[] formData = GetMultipartFormData(postParameters, formDataBoundary);
            return PostForm(postUrl, userAgent, contentType, formData, headerkey, headervalue);
        }
        /// <summary>
        /// WebRequest.Create returns a non-HTTP request for schemes such as file, which the as cast
        /// turns into null, hence the explicit throw.
        /// </summary>
        private static HttpWebResponse PostForm(string postUrl, string userAgent, string contentType, byte[] formData, string headerkey, string headervalue)
        {
            HttpWebRequest request = WebRequest.Create(postUrl) as HttpWebRequest;

            if (request == null)
            {
                throw new NullReferenceException("request is not a http request");
            }
            // Set up the request properties.
            request.Method = "POST";
            request.ContentType = contentType;
            request.UserAgent = userAgent;
            request.CookieContainer = new CookieContainer();
            // ContentLength must equal the number of bytes written below, or the request fails
            // when it is sent.
            request.ContentLength = formData.Length;
            request.KeepAlive = true;

            // Send the form data to the request.
            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(formData, 0, formData.Length);
                requestStream.Close();
            }

            // GetResponse throws WebException for non-success HTTP statuses, so those errors reach
            // CheckImage's caller.
            return request.GetResponse() as HttpWebResponse;
        }
        /// <summary>
        /// Builds the body as separate parts: "--boundary", the headers, a blank line, then the
        /// content. A CRLF goes before every part except the first, and a closing "--boundary--"
        /// line follows. For example, a=1 and b=2 give "--B ... name="a" CRLF CRLF 1 CRLF --B ... 2
        /// CRLF --B-- CRLF".
        /// </summary>
        private static byte[] GetMultipartFormData(Dictionary<string, object> postParameters, string boundary)
        {
            Stream formDataStream = new System.IO.MemoryStream();
            bool needsCLRF = false;

            foreach (var param in postParameters)
            {
                // Thêm CLRF trước khi bắt đầu dữ liệu
                if (needsCLRF)
                {
                    formDataStream.Write(encoding.GetBytes("\r\n"), 0, encoding.GetByteCount("\r\n"));
                }

                // Set after the first part so that every later part gets its separating CRLF,
                // while the body does not start with one.
                needsCLRF = true;

                if (param.Value is FileParameter)
                {
                    FileParameter fileToUpload = (FileParameter)param.Value;

                    // Thêm tên file và content type vào dữ liệu
                    string header = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n",
                                                    boundary,
                                                    param.Key,
                                                    fileToUpload.FileName ?? param.Key,
                                                    fileToUpload.ContentType ?? "application/octet-stream");

                    // When FileName or ContentType is null, the header falls back to the key and
                    // to application/octet-stream.
                    formDataStream.Write(encoding.GetBytes(header), 0, encoding.GetByteCount(header));

                    // Thêm dữ liệu file
                    formDataStream.Write(fileToUpload.File, 0, fileToUpload.File.Length);
                }
                else
                {
                    // Non-file values go through string.Format, so each one is sent as its
                    // ToString text.
                    string postData = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}",
                                                    boundary,
                                                    param.Key,
                                                    param.Value);
                    formDataStream.Write(encoding.GetBytes(postData), 0, encoding.GetByteCount(postData));
                }
            }

            // Thêm footer của multipart form-data
            string footer = "\r\n--" + boundary + "--\r\n";
            // The leading CRLF ends the last part's content before the closing boundary.
            formDataStream.Write(encoding.GetBytes(footer), 0, encoding.GetByteCount(footer));

            // Đặt vị trí của stream về đầu
            formDataStream.Position = 0;

            // Đưa dữ liệu vào mảng byte
            byte[] formData = new byte[formDataStream.Length];
            // The stream was rewound first, otherwise Read would start at the end and copy
            // nothing. A single Read is enough for an in-memory stream.
            formDataStream.Read(formData, 0, formData.Length);
            formDataStream.Close();

            return formData;
        }
        #endregion
    }
}
