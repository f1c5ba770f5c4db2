/*
 * Loads and saves employee address rows using the ObjectBase data-object pattern. Constructors
 * store the employee ID when one is given, LoadFields declares the columns, LoadData fills
 * DataTable keyed on EMPLOYEE_ID, and LoadOtherDm adds lookup tables to the same DataSet unless
 * NoDanhmuc is set. Before saving, CheckBusinessRules rebuilds the Vietnamese and English
 * full-address text of added or modified rows from their commune and province IDs. Static helpers
 * work on any DataRow whose columns carry a HOME, PER or TEMP prefix: they split comma-separated
 * address text into catalog IDs through database queries, or turn stored IDs back into address
 * text. ConvertViToEn separately rewrites an address string into unaccented form with a former
 * province name appended.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Address_New : ObjectBase
    {
        /// <summary>
        /// Read by LoadData, so its value must be in place before LoadData runs. The last
        /// constructor assigns it ahead of LoadFields and LoadData; the other constructors here
        /// leave it at its default of false.
        /// </summary>
        bool _isloadEmpty;
        /// <summary>
        /// Filter used by LoadData. When non-empty, the query is restricted to this one employee
        /// through a parameter. When empty, LoadData falls back to the user's organization filter,
        /// or adds no WHERE clause at all.
        /// </summary>
        string _EMPLOYEE_ID = string.Empty;

        /// <summary>
        /// Pairs of (current province name, former province name) read by ReplaceProvinceNewToOld.
        /// A current name can appear in several pairs. That method sorts with the stable
        /// OrderByDescending and returns on the first match, so the earliest pair listed for a
        /// given current name supplies the appended former name. Reordering entries therefore
        /// changes the output.
        /// </summary>
        private static readonly List<(string New, string Old)> ProvinceNewToOld = new List<(string New, string Old)>
        {
            ("Tỉnh Bắc Ninh", "Tỉnh Bắc Giang"),
            ("Tỉnh Bắc Ninh", "Tỉnh Bắc Ninh"),
            ("Thành phố Hà Nội", "Tỉnh Hà Tây"),
            ("Thành phố Hà Nội", "Tỉnh Hà Nội"),
            ("Thành phố Hà Nội", "Tỉnh Hà Tây"),
            ("Tỉnh Thái Nguyên", "Tỉnh Bắc Cạn"),
            ("Tỉnh Thái Nguyên", "Tỉnh Thái Nguyên"),
            ("Tỉnh Phú Thọ", "Tỉnh Vĩnh Phúc"),
            ("Tỉnh Phú Thọ", "Tỉnh Hòa Bình"),
            ("Tỉnh Phú Thọ", "Tỉnh Phú Thọ"),
            ("Thành phố Hải Phòng", "Tỉnh Hải Dương"),
            ("Thành phố Hải Phòng", "Thành phố Hải Phòng"),
            ("Thành phố Hải Phòng", "Tỉnh Hải Dương"),
            ("Tỉnh Hưng Yên", "Tỉnh Thái Bình"),
            ("Tỉnh Hưng Yên", "Tỉnh Hưng Yên"),
            ("Tỉnh Ninh Bình", "Tỉnh Hà Nam"),
            ("Tỉnh Ninh Bình", "Tỉnh Nam Định"),
            ("Tỉnh Ninh Bình", "Tỉnh Ninh Bình"),
            ("Tỉnh Thanh Hóa", "Tỉnh Thanh Hóa"),
            ("Tỉnh Nghệ An", "Tỉnh Nghệ An"),
            ("Tỉnh Hà Tĩnh", "Tỉnh Hà Tĩnh"),
            ("Thành phố Huế", "Tỉnh Thừa Thiên Huế"),
            ("Thành phố Đà Nẵng", "Tỉnh Quảng Nam"),
            ("Thành phố Đà Nẵng", "Thành phố Đà Nẵng"),
            ("Tỉnh Quảng Ngãi", "Tỉnh Quảng Ngãi"),
            ("Tỉnh Gia Lai", "Tỉnh Bình Định"),
            ("Tỉnh Gia Lai", "Tỉnh Gia Lai"),
            ("Tỉnh Đắk Lắk", "Tỉnh Phú Yên"),
            ("Tỉnh Đắk Lắk", "Tỉnh Đắk Lắk"),
            ("Tỉnh Khánh Hòa", "Tỉnh Ninh Thuận"),
            ("Tỉnh Khánh Hòa", "Tỉnh Khánh Hòa"),
            ("Tỉnh Lâm Đồng", "Tỉnh Lâm Đồng"),
            ("Tỉnh Lâm Đồng", "Tỉnh Đắk Nông"),
            ("Tỉnh Đồng Nai", "Tỉnh Bình Phước"),
            ("Tỉnh Đồng Nai", "Tỉnh Bình Dương"),
            ("Tỉnh Đồng Nai", "Tỉnh Đồng Nai"),
            ("Tỉnh Tây Ninh", "Tỉnh Tây Ninh"),
            ("Thành phố Hồ Chí Minh", "Tỉnh Long An"),
            ("Thành phố Hồ Chí Minh", "Tỉnh Tiền Giang"),
            ("Thành phố Hồ Chí Minh", "Thành phố Hồ Chí Minh"),
            ("Tỉnh Đồng Tháp", "Tỉnh Tiền Giang"),
            ("Tỉnh Đồng Tháp", "Tỉnh Bến Tre"),
            ("Tỉnh Đồng Tháp", "Tỉnh Đồng Tháp"),
            ("Thành phố Cần Thơ", "Tỉnh Hậu Giang"),
            ("Thành phố Cần Thơ", "Tỉnh Sóc Trăng"),
            ("Thành phố Cần Thơ", "Thành phố Cần Thơ"),
            ("Tỉnh Vĩnh Long", "Tỉnh Vĩnh Long"),
            ("Tỉnh Vĩnh Long", "Tỉnh Trà Vinh"),
            ("Tỉnh An Giang", "Tỉnh An Giang"),
            ("Tỉnh An Giang", "Tỉnh Kiên Giang"),
            ("Tỉnh Cà Mau", "Tỉnh Bạc Liêu"),
            ("Tỉnh Cà Mau", "Tỉnh Cà Mau"),
            ("Tỉnh Quảng Trị", "Tỉnh Quảng Bình"),
            ("Tỉnh Quảng Trị", "Tỉnh Quảng Trị"),
            ("Tỉnh Quảng Trị", "Tỉnh Quảng Trị"),
            ("Thành phố Huế", "Tỉnh Thừa Thiên Huế"),
            ("Tỉnh Quảng Ninh", "Tỉnh Quảng Ninh"),
            ("Tỉnh Lào Cai", "Tỉnh Lào Cai"),
            ("Tỉnh Lào Cai", "Tỉnh Yên Bái"),
            ("Tỉnh Lai Châu", "Tỉnh Lai Châu"),
            ("Tỉnh Lai Châu", "Tỉnh Điện Biên"),
            ("Tỉnh Sơn La", "Tỉnh Sơn La"),
            ("Tỉnh Lạng Sơn", "Tỉnh Lạng Sơn"),
            ("Tỉnh Cao Bằng", "Tỉnh Cao Bằng"),
            ("Tỉnh Tuyên Quang", "Tỉnh Tuyên Quang"),
            ("Tỉnh Tuyên Quang", "Tỉnh Hà Giang")
        };

        /// <summary>
        /// Setting this after construction only changes the filter for the next LoadData call; rows
        /// already loaded are not reloaded.
        /// </summary>
        public string EMPLOYEE_ID
        {
            get { return _EMPLOYEE_ID; }
            set { _EMPLOYEE_ID = value; }
        }

        /// <summary>
        /// Loads data before declaring fields, with an empty employee ID. LoadData therefore
        /// applies the organization filter when the user has one, and otherwise adds no WHERE
        /// clause.
        /// </summary>
        public Hr_Employee_Address_New(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee_Address_New")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped and only the field list is prepared.
        /// Employee_ID is still stored so a later LoadData call filters by it.
        /// </summary>
        public Hr_Employee_Address_New(GARRERIAMain ftsmain, bool isempty, string Employee_ID)
            : base(ftsmain, "Hr_Employee_Address_New")
        {
            _EMPLOYEE_ID = Employee_ID;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the previous constructor, but also passes nodanhmuc to the base constructor.
        /// </summary>
        public Hr_Employee_Address_New(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc, string Employee_ID)
            : base(ftsmain, "Hr_Employee_Address_New", nodanhmuc)
        {
            _EMPLOYEE_ID = Employee_ID;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// No employee ID is stored, so when isempty is false LoadData filters only by the user's
        /// organizations, if any.
        /// </summary>
        public Hr_Employee_Address_New(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Address_New")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Declares the fields first, then loads just the given employee's row when Employee_ID is
        /// non-empty.
        /// </summary>
        public Hr_Employee_Address_New(GARRERIAMain ftsmain, string Employee_ID)
            : base(ftsmain, "Hr_Employee_Address_New")
        {
            _EMPLOYEE_ID = Employee_ID;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Hands an existing DataSet to the base constructor. LoadOtherDm skips any lookup table
        /// already present in this.DataSet, so tables shared through it are not loaded twice.
        /// </summary>
        public Hr_Employee_Address_New(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Address_New")
        {
            _EMPLOYEE_ID = employee_id;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// The last constructor is the one that sets _isloadEmpty. It assigns it before LoadData so
        /// the extra condition applies, leaving DataTable with its schema and primary key but no
        /// rows, ready for new records.
        /// </summary>
        public Hr_Employee_Address_New(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id, bool isloadEmpty)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Address_New")
        {
            _EMPLOYEE_ID = employee_id;
            this._isloadEmpty = isloadEmpty;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch, so repeated calls do not duplicate entries. Each
        /// GetFieldInfo call names a column of TableName with its DbType. The HOME, TEMP, PER and
        /// DM province and commune IDs are Int32, while the four *_OLD columns are strings.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_PLACE_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOME_ADDRESS_VN", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOME_ADDRESS_EN", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOME_PROVINCE_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOME_COMMUNES_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOME_ADDRESS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMP_ADDRESS_VN", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMP_ADDRESS_EN", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMP_PROVINCE_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMP_COMMUNES_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMP_ADDRESS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERMANENT_ADDRESS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PER_PROVINCE_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PER_COMMUNES_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DM_PROVINCE_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DM_COMMUNES_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RACE_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOME_PROVINCE_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOME_COMMUNES_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PER_PROVINCE_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PER_COMMUNES_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMP_PROVINCE_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMP_COMMUNES_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BLOOD_GROUP", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOME_PROVINCE_ID_OLD", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMP_PROVINCE_ID_OLD", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOME_COMMUNES_ID_OLD", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMP_COMMUNES_ID_OLD", DbType.String, false));

            // Lists EMPLOYEE_ID and all six *_PROVINCE_NAME / *_COMMUNES_NAME columns as one
            // comma-separated string. The other declared fields, including the address text and ID
            // columns, are not listed.
            this.ExcludedFieldList = "EMPLOYEE_ID,HOME_PROVINCE_NAME,HOME_COMMUNES_NAME,PER_PROVINCE_NAME,PER_COMMUNES_NAME,TEMP_PROVINCE_NAME,TEMP_COMMUNES_NAME";
        }

        /// <summary>
        /// Builds the SELECT at run time. An employee filter takes precedence over the organization
        /// filter, and the two are never combined. The result is loaded into this.DataSet under
        /// TableName.
        /// </summary>
        public override void LoadData()
        {
            string sql = SQLEmployee_Address_New.SELECT_HR_EMPLOYEE_ADDRESS_NEW;

            if (!string.IsNullOrEmpty(_EMPLOYEE_ID))
            {
                sql = sql + " WHERE EMPLOYEE_ID = @EMPLOYEE_ID";
            }
            else if (!string.IsNullOrEmpty(GARRERIAMain.UserInfo.ListPrOrganizationID))
            {
                // Every occurrence of PR_ORGANIZATION_ID in the filter text is prefixed with
                // HR_EMPLOYEE., so the query reads that column from the HR_EMPLOYEE table.
                sql = sql + " WHERE " + GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "HR_EMPLOYEE.PR_ORGANIZATION_ID");
            }

            // This makes the query return the columns but no rows, joining any filter added above.
            if (this._isloadEmpty == true)
            {
                // Repeats the two conditions above so the suffix fits the SQL built so far: AND
                // when a WHERE was already added, otherwise a new WHERE. Example: an empty
                // _EMPLOYEE_ID and an empty organization list give "... WHERE 1 = 2".
                bool hasFilter = !string.IsNullOrEmpty(_EMPLOYEE_ID) || !string.IsNullOrEmpty(GARRERIAMain.UserInfo.ListPrOrganizationID);
                sql = sql + (hasFilter ? " AND 1 = 2 " : " WHERE 1 = 2 ");
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (!string.IsNullOrEmpty(_EMPLOYEE_ID))
            {
                // The parameter is added under the same condition that put @EMPLOYEE_ID into the
                // SQL, so the command text and its parameters always agree.
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, _EMPLOYEE_ID);
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // This primary key lets CreateEmployee_Address_New call Rows.Find. It also makes the
            // DataTable reject a second row with the same EMPLOYEE_ID with a ConstraintException.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEE_ID"] };
        }

        /// <summary>
        /// Loads the schema through a separate empty SELECT, then loads the lookup tables. Unlike
        /// LoadData it sets no primary key, so Rows.Find on this table throws
        /// MissingPrimaryKeyException until a key is set.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = SQLEmployee_Address_New.SELECT_HR_EMPLOYEE_ADDRESS_NEW_EMPTY;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();

        }

        /// <summary>
        /// Runs the base lookups first. Each catalog table is then loaded only when no table of
        /// that name is in the DataSet yet, so calling again or sharing the DataSet does not reload
        /// it. When NoDanhmuc is true, nothing beyond the base lookups is added.
        /// </summary>
        public override void LoadOtherDm()
        {
            base.LoadOtherDm();
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(DanhMuc.NHOMMAU) < 0)
                {
                    DataTable dtNHOMMAU = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DanhMuc.NHOMMAU, "_name", "_id");
                }

                if (this.DataSet.Tables.IndexOf(DanhMuc.HR_ORGANIZATION_BUSINESS) < 0)
                {
                    string filter = this.GetOrganizationFilter();
                    DataTable dtPHONGBAN = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, DanhMuc.HR_ORGANIZATION_BUSINESS, "ORGANIZATION_ID", "PARENT_ID", filter);
                }

                if (this.DataSet.Tables.IndexOf(DanhMuc.HR_DIEM_LAMVIEC) < 0)
                {
                    DataTable dtPHONGBAN = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DanhMuc.HR_DIEM_LAMVIEC, "PW_AREA_CARD_CODE", "PARENT_ID");
                }

                if (this.DataSet.Tables.IndexOf(DanhMuc.PR_ORGANIZATION) < 0)
                {
                    // A DataTable can belong to only one DataSet at a time, so adding the shared
                    // global table itself would throw. Edits to the copy also leave the global
                    // table untouched.
                    this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

                if (this.DataSet.Tables.IndexOf("Hr_Employee") < 0)
                {
                    // CreateEmployee_Address_New reads this "Hr_Employee" table, so that method
                    // has employees to process only after this step has run with NoDanhmuc false.
                    DataTable dtEMPLOYEE = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee", "_id", "PARENT_ID");
                }

                if (this.DataSet.Tables.IndexOf(DanhMuc.RACE) < 0)
                {
                    DataTable dtRACE = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DanhMuc.RACE, "_name", "_id");
                }
                if (this.DataSet.Tables.IndexOf(DanhMuc.PROVINCE) < 0)
                {
                    DataTable dtNHOMMAU = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DanhMuc.PROVINCE, "_name", "_id");
                }
                if (this.DataSet.Tables.IndexOf(DanhMuc.COMMUNES) < 0)
                {
                    DataTable dtNHOMMAU = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DanhMuc.COMMUNES, "_name", "_id");
                }
            }
        }

        public override void SetRole()
        {
            // Binds this object to the CRUD_HR_EMPLOYEE_ADDRESS_NEW permission entry.
            this.mMIRORIAFunction = new GARRERIA.Base.Security.MIRORIAFunction(GARRERIA.Global.Security.MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_ADDRESS_NEW);
        }


        /// <summary>
        /// Makes sure each employee in the loaded Hr_Employee lookup table has an address row.
        /// Missing rows are added with only EMPLOYEE_ID set, then everything is saved through
        /// UpdateData. Returns false when that lookup table is absent or empty, and also on any
        /// exception, such as a failed save or a table without a primary key. Callers cannot tell
        /// these cases apart.
        /// </summary>
        public bool CreateEmployee_Address_New()
        {
            try
            {
                if (this.DataSet.Tables.IndexOf("Hr_Employee") < 0 || this.DataSet.Tables["Hr_Employee"].Rows.Count == 0)
                {
                    return false;
                }
                foreach (DataRow dr in this.DataSet.Tables["Hr_Employee"].Rows)
                {
                    // Rows.Find uses the EMPLOYEE_ID primary key set in LoadData. Employees that
                    // already have an address row are skipped, so running the method twice adds
                    // nothing new.
                    if (this.DataTable.Rows.Find(dr["EMPLOYEE_ID"]) == null)
                    {
                        this.AddNew()["EMPLOYEE_ID"] = dr["EMPLOYEE_ID"];
                    }
                }
                this.UpdateData();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// get home,permanent,temp address convert to IDs.
        /// typeAddress: HOME,PER,TEMP
        /// </summary>
        public static void ConvertAddressToId_NEW(GARRERIAMain garreRiaMain, DataRow rowUpdate, string typeAddress, string Address)
        {
            // Splits Address on commas and reads the parts from the end: the last is the province
            // name and the one before it the commune name. The commune lookup runs only after the
            // province is found in Dm_Provinces. Results go into the columns typeAddress +
            // "_PROVINCE_ID", "_COMMUNES_ID" and "_ADDRESS". Fewer than three parts change
            // nothing.
            try
            {
                if (rowUpdate == null)
                {
                    return;
                }

                if (string.IsNullOrEmpty(typeAddress))
                {
                    return;
                }

                // Only the exact empty string returns here. A null Address reaches Split, and the
                // resulting exception is rethrown by the catch below.
                if (Address == string.Empty)
                {
                    return;
                }

                string strProvinceId = string.Empty;
                string strComunesId = string.Empty;
                string lsStr = Address;
                string[] addressPart = lsStr.Split(',');

                // With four parts, part 0 is not written anywhere and only part 1 becomes the
                // street. Example "A,B,C,D": province from D, commune from C within that province,
                // and _ADDRESS = "B".
                if (addressPart.Length == 4)
                {
                    if (addressPart[3].Length > 0)
                    {
                        strProvinceId = Get_DM_PROVINCES_ID_New(garreRiaMain, addressPart[3].Trim());
                        // An unknown province name leaves strProvinceId empty. That empty string
                        // is still written to the column, and the commune lookup below is skipped.
                        rowUpdate[typeAddress + "_PROVINCE_ID"] = strProvinceId;
                    }

                    if (addressPart[2].Length > 0)
                    {
                        if (!string.IsNullOrEmpty(strProvinceId))
                        {
                            strComunesId = Get_DM_COMMUNES_ID_New(garreRiaMain, addressPart[2].Trim(), strProvinceId);
                            rowUpdate[typeAddress + "_COMMUNES_ID"] = strComunesId;
                        }
                    }

                    if (addressPart[1].Length > 0)
                    {
                        rowUpdate[typeAddress + "_ADDRESS"] = addressPart[1].Trim();
                    }
                }
                else if (addressPart.Length == 3)
                {
                    if (addressPart[2].Length > 0)
                    {
                        strProvinceId = Get_DM_PROVINCES_ID_New(garreRiaMain, addressPart[2].Trim());
                        rowUpdate[typeAddress + "_PROVINCE_ID"] = strProvinceId;
                    }

                    if (addressPart[1].Length > 0)
                    {
                        if (!string.IsNullOrEmpty(strProvinceId))
                        {
                            strComunesId = Get_DM_COMMUNES_ID_New(garreRiaMain, addressPart[1].Trim(), strProvinceId);
                            rowUpdate[typeAddress + "_COMMUNES_ID"] = strComunesId;
                        }
                    }
                }
                else if (addressPart.Length > 4)
                {
                    // Five or more parts keep everything before the commune as the street. Example
                    // "A,B,C,D,E": i = 4, province from E, commune from D, and _ADDRESS = "A,B,C".
                    int i = addressPart.Length - 1;
                    if (addressPart[i].Length > 0)
                    {
                        strProvinceId = Get_DM_PROVINCES_ID_New(garreRiaMain, addressPart[i].Trim());
                        rowUpdate[typeAddress + "_PROVINCE_ID"] = strProvinceId;
                    }

                    if (addressPart[i - 1].Length > 0)
                    {
                        if (!string.IsNullOrEmpty(strProvinceId))
                        {
                            strComunesId = Get_DM_COMMUNES_ID_New(garreRiaMain, addressPart[i - 1].Trim(), strProvinceId);
                            rowUpdate[typeAddress + "_COMMUNES_ID"] = strComunesId;
                        }
                    }

                    // The street is written only when the part just before the commune is
                    // non-empty. Example: "A,B,,D,E" leaves _ADDRESS untouched.
                    if (addressPart[i - 2].Length > 0)
                    {
                        string lsAddress = string.Empty;

                        // Rejoins parts 0 to i-2 with commas, restoring the separators Split
                        // removed. Inner spaces are kept and only the ends of the joined text are
                        // trimmed.
                        for (int j = 0; j <= i - 2; j++)
                        {
                            lsAddress += (string.IsNullOrEmpty(lsAddress) ? addressPart[j] : "," + addressPart[j]);
                        }
                        rowUpdate[typeAddress + "_ADDRESS"] = lsAddress.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// get communes_id from communes_name and province_id
        /// </summary>
        public static string Get_DM_COMMUNES_ID_New(GARRERIAMain garreRiaMain, string pCOMMUNES_NAME, string pPROVINCE_ID)
        {
            // Looks up the exact commune name together with its province ID in DM_COMMUNES.
            // Returns the ID as text, or an empty string when no row matches or the value is NULL.
            // The query has no TOP 1; when several rows match, ExecuteScalar takes the first
            // column of the first row.
            string name = pCOMMUNES_NAME;

            string sql = "SELECT COMMUNES_ID FROM DM_COMMUNES WHERE _name = @name AND PROVINCE_ID = @provinceid";
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(sql);
            garreRiaMain.DbMain.AddInParameter(cmd, "@name", DbType.String, name);
            garreRiaMain.DbMain.AddInParameter(cmd, "@provinceid", DbType.String, pPROVINCE_ID);

            object communesId = garreRiaMain.DbMain.ExecuteScalar(cmd);
            if (communesId != null && communesId != DBNull.Value)
            {
                return communesId.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// get province_id from province_name
        /// </summary>
        public static string Get_DM_PROVINCES_ID_New(GARRERIAMain garreRiaMain, string pPROVINCE_NAME)
        {
            string name = pPROVINCE_NAME;
            // TOP 1 keeps a single ID when several provinces share the name. With no ORDER BY,
            // which row comes first is up to the database. Returns an empty string when nothing
            // matches.
            string sql = "SELECT TOP 1 PROVINCE_ID FROM Dm_Provinces WHERE _name = @province_name ";
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(sql);
            garreRiaMain.DbMain.AddInParameter(cmd, "@province_name", DbType.String, name);

            object provinceId = garreRiaMain.DbMain.ExecuteScalar(cmd);
            if (provinceId != null && provinceId != DBNull.Value)
            {
                return provinceId.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// convert Province_name to Id
        /// </summary>
        public static string Get_PROVINCES_ID_OLD(GARRERIAMain garreRiaMain, string pPROVINCE_NAME)
        {
            // Looks up ID in DM_Provinces_New_Old by the current name in _name_new. Returns the
            // value as text, or an empty string for no row or NULL.
            string name = pPROVINCE_NAME;
            string sql = "SELECT TOP 1 ID FROM DM_Provinces_New_Old WHERE _name_new = @province_name ";
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(sql);
            garreRiaMain.DbMain.AddInParameter(cmd, "@province_name", DbType.String, name);

            object oldProvinceId = garreRiaMain.DbMain.ExecuteScalar(cmd);
            if (oldProvinceId != null && oldProvinceId != DBNull.Value)
            {
                return oldProvinceId.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// convert Districts_name to Id
        /// </summary>
        public static string Get_DISTRICT_ID_OLD(GARRERIAMain garreRiaMain, string pDISTRICT_NAME, string pPROVINCE_ID)
        {
            // Same pattern as Get_PROVINCES_ID_OLD, matching DM_DISTRICTS_NEW_OLD on the current
            // district name and PROVINCE_ID_NEW.
            string name = pDISTRICT_NAME;
            string sql = "SELECT TOP 1 ID FROM DM_DISTRICTS_NEW_OLD WHERE _name_new = @district_name and PROVINCE_ID_NEW = @province_id ";
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(sql);
            garreRiaMain.DbMain.AddInParameter(cmd, "@province_id", DbType.String, pPROVINCE_ID);
            garreRiaMain.DbMain.AddInParameter(cmd, "@district_name", DbType.String, name);

            object oldDistrictId = garreRiaMain.DbMain.ExecuteScalar(cmd);
            if (oldDistrictId != null && oldDistrictId != DBNull.Value)
            {
                return oldDistrictId.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// convert communes_name to id
        /// </summary>
        public static string Get_DM_COMMUNES_ID_OLD(GARRERIAMain garreRiaMain, string pCOMMUNES_NAME, string pDISTRICT_ID)
        {
            // Matches DM_COMMUNES_NEW_OLD on the current commune name and DISTRICT_ID_NEW. Returns
            // an empty string when nothing matches.
            string name = pCOMMUNES_NAME;
            string sql = "SELECT TOP 1 ID FROM DM_COMMUNES_NEW_OLD WHERE _name_new = @name and DISTRICT_ID_NEW = @districtid";
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(sql);
            garreRiaMain.DbMain.AddInParameter(cmd, "@districtid", DbType.String, pDISTRICT_ID);
            garreRiaMain.DbMain.AddInParameter(cmd, "@name", DbType.String, name);

            object oldCommunesId = garreRiaMain.DbMain.ExecuteScalar(cmd);
            if (oldCommunesId != null && oldCommunesId != DBNull.Value)
            {
                return oldCommunesId.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// convert address to id
        /// </summary>
        /// <param name="Address">Địa chỉ,Phường/xã,Quận/huyện,Tỉnh/thành phố</param>
        /// <param name="rowUpdate">Dòng cần update</param>
        /// <param name="typeAddress">HOME,PER,TEMP</param>
        public static bool ConvertAddressToId(GARRERIAMain garreRiaMain, DataRow rowUpdate, string typeAddress, string Address)
        {
            // Three-level variant using Functions.GetProvincesId, GetDistrictId and GetCommunesId.
            // Each level is looked up only when the previous one returned an ID, and the row is
            // written only when the commune is found, so a partial match leaves rowUpdate
            // untouched. Returns true only in that case. Any exception, such as a null Address or
            // a row lacking typeAddress + "_DISTRICT_ID", returns false instead of propagating.
            try
            {
                bool result = false;

                if (rowUpdate == null)
                {
                    return result;
                }

                if (Address == string.Empty)
                {
                    return result;
                }

                string strProvinceId = string.Empty;
                string strDistrictId = string.Empty;
                string strComunesId = string.Empty;
                string lsStr = Address;
                string[] addressPart = lsStr.Split(',');

                // Four parts "A,B,C,D": street A, commune B, district C, province D. Unlike
                // ConvertAddressToId_NEW, part 0 is kept as the street here.
                if (addressPart.Length == 4)
                {
                    if (addressPart[3].Length > 0)
                    {
                        strProvinceId = Functions.GetProvincesId(garreRiaMain, addressPart[3].Trim());
                        if (addressPart[2].Length > 0)
                        {
                            if (!string.IsNullOrEmpty(strProvinceId))
                            {
                                strDistrictId = Functions.GetDistrictId(garreRiaMain, addressPart[2].Trim(), strProvinceId);
                                if (addressPart[1].Length > 0)
                                {
                                    if (!string.IsNullOrEmpty(strDistrictId))
                                    {
                                        strComunesId = Functions.GetCommunesId(garreRiaMain, addressPart[1].Trim(), strDistrictId);
                                    }
                                }
                                if (!string.IsNullOrEmpty(strComunesId))
                                {
                                    rowUpdate[typeAddress + "_PROVINCE_ID"] = strProvinceId;
                                    rowUpdate[typeAddress + "_DISTRICT_ID"] = strDistrictId;
                                    rowUpdate[typeAddress + "_COMMUNES_ID"] = strComunesId;
                                    if (addressPart[0].Length > 0)
                                    {
                                        rowUpdate[typeAddress + "_ADDRESS"] = addressPart[0].Trim();
                                    }

                                    result = true;
                                }
                            }
                        }
                    }
                }
                else if (addressPart.Length == 3)
                {
                    if (addressPart[2].Length > 0)
                    {
                        strProvinceId = Functions.GetProvincesId(garreRiaMain, addressPart[2].Trim());
                        if (addressPart[1].Length > 0)
                        {
                            if (!string.IsNullOrEmpty(strProvinceId))
                            {
                                strDistrictId = Functions.GetDistrictId(garreRiaMain, addressPart[1].Trim(), strProvinceId);
                                if (addressPart[0].Length > 0)
                                {
                                    if (!string.IsNullOrEmpty(strDistrictId))
                                    {
                                        strComunesId = Functions.GetCommunesId(garreRiaMain, addressPart[0].Trim(), strDistrictId);
                                    }
                                }
                                if (!string.IsNullOrEmpty(strComunesId))
                                {
                                    rowUpdate[typeAddress + "_PROVINCE_ID"] = strProvinceId;
                                    rowUpdate[typeAddress + "_DISTRICT_ID"] = strDistrictId;
                                    rowUpdate[typeAddress + "_COMMUNES_ID"] = strComunesId;
                                    result = true;
                                }
                            }
                        }
                    }
                }
                else if (addressPart.Length > 4)
                {
                    int i = addressPart.Length - 1;
                    if (addressPart[i].Length > 0)
                    {
                        strProvinceId = Functions.GetProvincesId(garreRiaMain, addressPart[i].Trim());
                        if (addressPart[i - 1].Length > 0)
                        {
                            if (!string.IsNullOrEmpty(strProvinceId))
                            {
                                strDistrictId = Functions.GetDistrictId(garreRiaMain, addressPart[i - 1].Trim(), strProvinceId);
                                if (addressPart[i - 2].Length > 0)
                                {
                                    if (!string.IsNullOrEmpty(strDistrictId))
                                    {
                                        strComunesId = Functions.GetCommunesId(garreRiaMain, addressPart[i - 2].Trim(), strDistrictId);
                                        if (!string.IsNullOrEmpty(strComunesId))
                                        {
                                            rowUpdate[typeAddress + "_PROVINCE_ID"] = strProvinceId;
                                            rowUpdate[typeAddress + "_DISTRICT_ID"] = strDistrictId;
                                            rowUpdate[typeAddress + "_COMMUNES_ID"] = strComunesId;

                                            if (addressPart[i - 3].Length > 0)
                                            {
                                                string lsAddress = string.Empty;

                                                for (int j = 0; j <= i - 3; j++)
                                                {
                                                    lsAddress += (string.IsNullOrEmpty(lsAddress) ? addressPart[j] : "," + addressPart[j]);
                                                }
                                                rowUpdate[typeAddress + "_ADDRESS"] = lsAddress.Trim();
                                            }
                                            result = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// convert province id to "tên tỉnh/thành phố_tên tiếng Anh"
        /// </summary>
        public static string Get_PROVINCE_NAME_NEW(GARRERIAMain garreRiaMain, string province_id_new)
        {
            // The value stored in name is SQL text from Functions.GetProvincesNew and is executed
            // as given. The first column of the result becomes "name_english", with the English
            // half made by Hr_Employee_Info_View_Now.Process_Address_To_EN. Callers split on "_"
            // and use part 0 for the _VN column and part 1 for the _EN column.
            string name = Functions.GetProvincesNew(province_id_new);
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(name);
            object provinceName = garreRiaMain.DbMain.ExecuteScalar(cmd);
            if (provinceName != null && provinceName != DBNull.Value)
            {
                return (provinceName.ToString() + "_" + Hr_Employee_Info_View_Now.Process_Address_To_EN(provinceName));
            }
            return string.Empty;
        }

        /// <summary>
        /// convert communes id to "tên phường xã_tên tiếng Anh"
        /// </summary>
        public static string Get_COMMUNES_NAME_NEW(GARRERIAMain garreRiaMain, string communes_id_new)
        {
            // Same pattern for communes through Functions.GetCommunesNew. An empty result makes
            // ConvertIdToAndress_NEW write nothing for the row.
            string name = Functions.GetCommunesNew(communes_id_new);
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(name);
            object communesName = garreRiaMain.DbMain.ExecuteScalar(cmd);
            if (communesName != null && communesName != DBNull.Value)
            {
                return (communesName.ToString() + "_" + Hr_Employee_Info_View_Now.Process_Address_To_EN(communesName));
            }
            return string.Empty;
        }


        /// <summary>
        /// Adds no behavior of its own beyond base.UpdateData.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
        }

        /// <summary>
        /// Rebuilds typeAddress + "_ADDRESS_VN" and "_ADDRESS_EN" as "street,commune,province" from
        /// the stored street text and the names looked up for the commune and province IDs. Nothing
        /// is built unless the commune lookup returns a name, so a row with an unknown commune
        /// keeps its old text. Example: street "S", commune "C_Ce", province "P_Pe" give VN "S,C,P"
        /// and EN "&lt;S after ConvertStringVNtoEN&gt;,Ce,Pe".
        /// </summary>
        public static void ConvertIdToAndress_NEW(GARRERIAMain garreRiaMain, DataRow rowUpdate, string typeAddress)
        {
            try
            {
                if (rowUpdate == null)
                {
                    return;
                }

                // Only the exact empty string stops here. A null typeAddress produces column names
                // such as "_COMMUNES_ID"; missing columns throw, and the exception is rethrown.
                if (typeAddress == string.Empty)
                {
                    return;
                }

                string strComunes = Get_COMMUNES_NAME_NEW(garreRiaMain, rowUpdate[typeAddress + "_COMMUNES_ID"].ToString());
                string strAddress = rowUpdate[typeAddress + "_ADDRESS"].ToString();

                string strs = string.Empty;
                string str = string.Empty;

                // When no province name is found, both strings end with a trailing comma, e.g.
                // "S,C,".
                if (strComunes.Length > 0)
                {
                    if (!string.IsNullOrEmpty(strAddress))
                    {
                        strs += (strAddress + ",");
                        str += (Functions.ConvertStringVNtoEN(strAddress) + ",");
                    }
                    string[] comunesParts = Functions.ParseStringbySymbol(strComunes, "_");
                    if (comunesParts.Length > 1)
                    {
                        strs += (comunesParts[0] + ",");
                        str += (comunesParts[1] + ",");
                    }

                    string provinceName = Get_PROVINCE_NAME_NEW(garreRiaMain, rowUpdate[typeAddress + "_PROVINCE_ID"].ToString());
                    if (provinceName.Length > 0)
                    {
                        string[] provinceParts = Functions.ParseStringbySymbol(provinceName, "_");
                        if (provinceParts.Length > 1)
                        {
                            strs += provinceParts[0];
                            str += provinceParts[1];
                        }
                    }
                }

                if (str.Length > 0)
                {
                    rowUpdate[typeAddress + "_ADDRESS_EN"] = str;
                }

                if (strs.Length > 0)
                {
                    rowUpdate[typeAddress + "_ADDRESS_VN"] = strs;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs ConvertIdToAndress_NEW for HOME and TEMP on every row that has both IDs for that
        /// prefix; PER columns are not touched. Rows are changed in place and nothing is saved
        /// here. Per-row failures are swallowed so one bad row does not stop the rest, and the
        /// method still returns true.
        /// </summary>
        public static bool UpdateAddress_New(GARRERIAMain garreRiaMain, DataTable dt)
        {
            try
            {
                // Rows.Count is read before the null test, so a null table throws here and the
                // outer catch returns false. An empty table also returns false.
                if (dt.Rows.Count == 0 || dt == null)
                {
                    return false;
                }
                foreach (DataRow tempDr in dt.Rows)
                {
                    try
                    {
                        // update home_address
                        if (!string.IsNullOrEmpty(tempDr["HOME_COMMUNES_ID"].ToString()) && !string.IsNullOrEmpty(tempDr["HOME_PROVINCE_ID"].ToString()))
                        {
                            ConvertIdToAndress_NEW(garreRiaMain, tempDr, "HOME");
                        }

                        // update temp_address
                        if (!string.IsNullOrEmpty(tempDr["TEMP_COMMUNES_ID"].ToString()) && !string.IsNullOrEmpty(tempDr["TEMP_PROVINCE_ID"].ToString()))
                        {
                            ConvertIdToAndress_NEW(garreRiaMain, tempDr, "TEMP");
                        }
                    }
                    catch
                    {
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// IsCheckId is set ahead of the base call. Then, for added or modified rows, the HOME and
        /// TEMP full-address text is rebuilt from the IDs in the same "street,commune,province"
        /// form as ConvertIdToAndress_NEW. The difference is that the street text is kept even when
        /// the commune name is not found. PER is not rebuilt, and errors on a row are swallowed.
        /// </summary>
        public override void CheckBusinessRules()
        {
            if (GARRERIAMain.Customer == GARRERIA.Global.ECustomer.GARRERIA)
            {
                this.IsCheckId = true;
            }
            base.CheckBusinessRules();

            DateTime dtNow = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Skipping Deleted rows matters: reading their current values would throw
                // DeletedRowInaccessibleException. Unchanged rows keep their stored text.
                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                {
                    try
                    {
                        string[] strs = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };
                        string hometown = string.Empty;
                        string hometownEN = string.Empty;
                        //HOME
                        if (!string.IsNullOrEmpty(dr["HOME_COMMUNES_ID"].ToString().Trim()))
                        {
                            if (!string.IsNullOrEmpty(dr["HOME_PROVINCE_ID"].ToString().Trim()))
                            {
                                // The variable names run opposite to their content. hometownEN
                                // collects the untranslated text and ends up in HOME_ADDRESS_VN;
                                // hometown collects the ConvertStringVNtoEN text and ends up in
                                // HOME_ADDRESS_EN. Example: street "S", commune "C_Ce", province
                                // "P_Pe" give HOME_ADDRESS_VN "S,C,P" and HOME_ADDRESS_EN "<S
                                // converted>,Ce,Pe".
                                hometownEN = dr["HOME_ADDRESS"].ToString();
                                hometown = Functions.ConvertStringVNtoEN(dr["HOME_ADDRESS"].ToString());

                                if (!string.IsNullOrEmpty(dr["HOME_ADDRESS"].ToString()))
                                {
                                    // Appends just a comma, since string.Empty adds nothing.
                                    hometownEN += ("," + string.Empty);
                                    hometown += ("," + string.Empty);
                                }

                                if (!string.IsNullOrEmpty(dr["HOME_COMMUNES_ID"].ToString().Trim()))
                                {
                                    // strs is reused for both lookups. Each name piece is appended
                                    // only when its split yields at least two parts.
                                    strs = Functions.ParseStringbySymbol(Get_COMMUNES_NAME_NEW(this.GARRERIAMain, dr["HOME_COMMUNES_ID"].ToString().Trim()), "_");
                                    if (strs.Length > 1)
                                    {
                                        hometownEN += (strs[0] + ",");
                                        hometown += (strs[1] + ",");
                                    }
                                }

                                if (!string.IsNullOrEmpty(dr["HOME_PROVINCE_ID"].ToString().Trim()))
                                {
                                    strs = Functions.ParseStringbySymbol(Get_PROVINCE_NAME_NEW(this.GARRERIAMain, dr["HOME_PROVINCE_ID"].ToString().Trim()), "_");
                                    if (strs.Length > 1)
                                    {
                                        hometownEN += strs[0];
                                        hometown += strs[1];
                                    }
                                }

                                if (hometown.Length > 0)
                                {
                                    dr["HOME_ADDRESS_EN"] = hometown;
                                }
                                if (hometownEN.Length > 0)
                                {
                                    dr["HOME_ADDRESS_VN"] = hometownEN;
                                }
                            }
                        }

                        //TEMP
                        if (!string.IsNullOrEmpty(dr["TEMP_COMMUNES_ID"].ToString().Trim()))
                        {
                            if (!string.IsNullOrEmpty(dr["TEMP_PROVINCE_ID"].ToString().Trim()))
                            {
                                // Same steps as the HOME block, using TEMP columns. hometown and
                                // hometownEN are reassigned here, so nothing from the HOME block
                                // carries over.
                                hometownEN = dr["TEMP_ADDRESS"].ToString();
                                hometown = Functions.ConvertStringVNtoEN(dr["TEMP_ADDRESS"].ToString());

                                if (!string.IsNullOrEmpty(dr["TEMP_ADDRESS"].ToString()))
                                {
                                    hometownEN += ("," + string.Empty);
                                    hometown += ("," + string.Empty);
                                }

                                if (!string.IsNullOrEmpty(dr["TEMP_COMMUNES_ID"].ToString().Trim()))
                                {
                                    strs = Functions.ParseStringbySymbol(Get_COMMUNES_NAME_NEW(this.GARRERIAMain, dr["TEMP_COMMUNES_ID"].ToString().Trim()), "_");
                                    if (strs.Length > 1)
                                    {
                                        hometownEN += (strs[0] + ",");
                                        hometown += (strs[1] + ",");
                                    }
                                }

                                if (!string.IsNullOrEmpty(dr["TEMP_PROVINCE_ID"].ToString().Trim()))
                                {
                                    strs = Functions.ParseStringbySymbol(Get_PROVINCE_NAME_NEW(this.GARRERIAMain, dr["TEMP_PROVINCE_ID"].ToString().Trim()), "_");
                                    if (strs.Length > 1)
                                    {
                                        hometownEN += strs[0];
                                        hometown += strs[1];
                                    }
                                }

                                if (hometown.Length > 0)
                                {
                                    dr["TEMP_ADDRESS_EN"] = hometown;
                                }
                                if (hometownEN.Length > 0)
                                {
                                    dr["TEMP_ADDRESS_VN"] = hometownEN;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }


        }

        /// <summary>
        /// Returns null or whitespace-only input unchanged. Otherwise CleanAddress turns symbols
        /// into commas, then the text is split on commas, trimmed and stripped of empty parts. Each
        /// part is then processed and the parts are joined with "," and no space. Example: "12/3 Đà
        /// Nẵng" becomes "12,3 Đà Nẵng", then parts "12" and "3 Đà Nẵng", then "12,3 Da Nang",
        /// since no table name matches.
        /// </summary>
        public static string ConvertViToEn(string addressVi)
        {
            if (string.IsNullOrWhiteSpace(addressVi)) return addressVi;

            addressVi = CleanAddress(addressVi);
            string cleanedAddress = addressVi;
            var parts = cleanedAddress.Split(',')
                                   .Select(x => x.Trim())
                                   .Where(x => !string.IsNullOrWhiteSpace(x))
                                   .ToList();

            for (var i = 0; i < parts.Count; i++)
            {
                // Must run before diacritics are removed, because the table names carry diacritics
                // and would no longer match afterwards.
                parts[i] = ReplaceProvinceNewToOld(parts[i]);
                parts[i] = RemoveVietnameseDiacritics(parts[i]);
                parts[i] = CleanAddress(parts[i]);
            }
            var cNew = string.Join(",", parts).Trim();
            return cNew;
        }

        private static string ReplaceProvinceNewToOld(string part)
        {
            // Longer current names are tried first, so when one name contains another, the longer
            // one wins. On a match, the whole part is replaced by the matched name, a space and
            // the former name, and any other text in the part is dropped. Example: "X Tỉnh Cà Mau"
            // becomes "Tỉnh Cà Mau Tỉnh Bạc Liêu", the first pair listed for that name.
            foreach (var (New, Old) in ProvinceNewToOld.OrderByDescending(x => x.New.Length))
            {
                // Regex.Escape keeps the name literal, and \b requires it to stand as whole words.
                // A longer word that merely begins or ends with the name therefore does not match.
                var regex = $@"\b{Regex.Escape(New)}\b";
                var m = Regex.Match(part, regex);
                if (m.Success)
                    return m.Groups[0].Value.Trim() + " " + Old;
            }
            return part;
        }

        /// <summary>
        /// FormD splits each accented letter into a base letter plus combining marks, and \p{M}
        /// removes the marks, e.g. "Nẵng" becomes "Nang". đ and Đ have no such decomposition, so
        /// they are replaced explicitly.
        /// </summary>
        private static string RemoveVietnameseDiacritics(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            text = text.Normalize(System.Text.NormalizationForm.FormD);
            text = Regex.Replace(text, @"\p{M}", "");
            return text.Replace("đ", "d").Replace("Đ", "D");
        }

        /// <summary>
        /// \w covers Unicode letters, digits and underscore, so Vietnamese letters survive; every
        /// other symbol becomes a comma, and whitespace runs collapse to one space. Consecutive
        /// symbols leave empty parts, which ConvertViToEn drops after splitting.
        /// </summary>
        private static string CleanAddress(string text)
        {
            text = Regex.Replace(text, @"[^\w\s,]", ",");
            text = Regex.Replace(text, @"\s+", " ");
            return text;
        }

    }
}
