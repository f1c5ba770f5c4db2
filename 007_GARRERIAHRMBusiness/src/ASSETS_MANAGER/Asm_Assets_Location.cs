/*
 * Reads and prepares rows of the HRM_ASSET_LOCATION table, which holds an asset's position,
 * coordinates and handover details, as an ObjectBase data object. Constructors optionally read all
 * rows and then register the column list in LoadFields. Each Load* method builds the same column
 * list from GetSqlSelectStatement, adds a filter, clears the current DataTable and refills it in
 * the shared DataSet under TableName. LoadDataByID and LoadEmptyData also pull localized lookup
 * tables into that DataSet through LoadOtherDm. LoadDataLocation fills a target row from a source
 * row, either by resolving a room through database lookups or by geocoding the alias over the web,
 * depending on the SYSTEM_PRODUCT system variable.
 */
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Net;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using Newtonsoft.Json;

    /// <summary>
    /// Lớp bảng dữ liệu vị trí tài sản
    /// </summary>
    /// <remarks>Các bạn nhớ không xóa dòng chú thích này để không bị mất các dữ auto-code! ^_^</remarks>
    public partial class Asm_Assets_Location : ObjectBase
    {
        public string InitDashboard;
        public string Assets_Id;

        #region Constructor and Variable Definitions

        /// <summary>
        /// Khởi tạo lớp bảng dữ liệu Asm_Assets_Location
        /// </summary>
        public Asm_Assets_Location(GARRERIAMain ftsmain)
            : base(ftsmain, "HRM_ASSET_LOCATION")
        {
            // Id checking is switched on only when a language is set (LangId nonzero). Rows are
            // read before the field list is built, so LoadData works from the select statement
            // alone.
            this.IsCheckId = this.LangId != 0;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Khởi tạo lớp bảng dữ liệu Asm_Assets_Location
        /// </summary>
        public Asm_Assets_Location(GARRERIAMain ftsmain, bool is_empty, bool no_dm)
            : base(ftsmain, "HRM_ASSET_LOCATION", no_dm)
        {
            // Same setup as the single-argument constructor, except that no_dm goes to the base
            // and is_empty can skip the initial read.
            this.IsCheckId = this.LangId != 0;

            // With is_empty true the object starts without a query, and DataTable stays whatever
            // the base left it, possibly null.
            if (!is_empty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// Khởi tạo lớp bảng dữ liệu Asm_Assets_Location
        /// </summary>
        public Asm_Assets_Location(GARRERIAMain ftsmain, bool is_empty)
            : base(ftsmain, "HRM_ASSET_LOCATION")
        {
            // Same as the three-argument constructor, but the base gets no no_dm flag.
            this.IsCheckId = this.LangId != 0;

            if (!is_empty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        #endregion Constructor and Variable Definitions
        
        #region Methods

        /// <summary>
        /// Nạp thông tin các cột dữ liệu vào hệ thống
        /// </summary>
        /// <remarks>
        /// Nếu có thay đổi cấu trúc CSDL thì chỉ cần thay đổi trên hàm này!
        /// Tuy nhiên người dùng sẽ phải chỉ số cột mới có thể truy xuất dữ liệu ^_^ 
        /// </remarks>
        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields again does not
            // duplicate entries. Every column is registered as a string, including dates, quantity
            // and ids.
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALIAS", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LATITUDE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LONGITUDE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESC", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NR_ASSET", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSTION", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_PRIMARY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_USE", DbType.String, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESC_DETAIL", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EFFECT_DATE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_STATUS_CURRENT", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_USED", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESC_STATUS", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESC_ASSETS_CONDITION", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_CATEGORY_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRANSFER_DATE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HANDOVER_DATE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HANDOVER_EMP_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HANDOVER_EMP_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECEIVE_EMP_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECEIVE_EMP_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADD_WORK_FUNCTION_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FROM_WORK_FUNCTION_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_WORK_FUNCTION_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COND_BEFORE_HANDOVER", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COND_AFTER_HANDOVER", DbType.String, true));

            // Comma-separated names with no spaces; all five also appear in FieldCollection above.
            this.ExcludedFieldList = "STATUS_USE,DESC_DETAIL,EFFECT_DATE,ASSETS_STATUS_CURRENT,STATUS_USED";
        }

        /// <summary>
        /// Nạp vào các dm liên quan
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the shared DataSet does not already hold a table
            // by that name. Several objects sharing one DataSet therefore query each lookup once,
            // and a table loaded earlier under another language is kept as it is.
            if (this.DataSet.Tables.IndexOf("HRM_PROVINCE") < 0)
            {
                // The filter text is built as "LANG_ID=" plus the current LangId, for example
                // "LANG_ID=1".
                DataTable dtprovince = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_PROVINCE", "LANG_ID=" + this.LangId, "CODE");
            }

            if (this.DataSet.Tables.IndexOf("ASM_ASSETS_CATEGORY") < 0)
            {
                DataTable dtcategory = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASM_ASSETS_CATEGORY", "LANG_ID=" + this.LangId, "CODE");
            }

            if (this.DataSet.Tables.IndexOf("HRM_OPTION_ENTRY") < 0)
            {
                DataTable dtoptionentry = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_OPTION_ENTRY", "LANG_ID=" + this.LangId, "CODE");
            }

            if (this.DataSet.Tables.IndexOf("HRM_EMPLOYEE") < 0)
            {
                DataTable dtemployee = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_EMPLOYEE", "LANG_ID=" + this.LangId, "CODE");
            }

            if (this.DataSet.Tables.IndexOf("HRM_WORK_FUNCTION") < 0)
            {
                DataTable dtworkfunction = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_WORK_FUNCTION", "LANG_ID=" + this.LangId, "CODE");
            }

            if (this.DataSet.Tables.IndexOf("HRM_DISTRICT") < 0)
            {
                DataTable dtdistrict = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_DISTRICT", "LANG_ID=" + this.LangId, "CODE");
            }
        }

        /// <summary>
        /// Truy vấn dữ liệu
        /// </summary>
        /// <returns>Bảng chọn lựa</returns>
        private string GetSqlSelectStatement()
        {
            // The column list is passed to CommandManager along with TableName. Every Load method
            // starts from this text and appends its own filter, either directly or through a
            // format template.
            return this.GARRERIAMain.CommandManager.CreateSqlSelectStatement(@"
                                                ASSETS_ID,
                                                ALIAS,
                                                LATITUDE,
                                                LONGITUDE,
                                                DESC,
                                                CODE,
                                                NR_ASSET,
                                                POSTION,
                                                IS_PRIMARY,

                                                DESC_DETAIL,
                                                EFFECT_DATE,
                                                ASSETS_STATUS_CURRENT,
                                                STATUS_USED,
                                                DESC_STATUS,
                                                DESC_ASSETS_CONDITION,
                                                QUANTITY,
                                                ASSETS_CATEGORY_ID,
                                                TRANSFER_DATE,
                                                HANDOVER_DATE,
                                                HANDOVER_EMP_ID,
                                                HANDOVER_EMP_CODE,
                                                RECEIVE_EMP_ID,
                                                RECEIVE_EMP_CODE,
                                                ADD_WORK_FUNCTION_ID,
                                                FROM_WORK_FUNCTION_ID,
                                                TO_WORK_FUNCTION_ID,
                                                COND_BEFORE_HANDOVER,
                                                COND_AFTER_HANDOVER
                                                ", this.TableName);
        }

        /// <summary>
        /// Đọc toàn bộ dữ liệu.
        /// </summary>
        public override void LoadData()
        {
            // This is the only Load method with no filter, so it reads every row of the table.
            string cmdText = this.GetSqlSelectStatement();

            DbCommand cmd = null;

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);

            // Clearing first is needed because filling into an existing DataTable adds rows to it.
            // Without the clear, rows from an earlier load would stay alongside the new ones.
            if (this.DataTable != null) this.DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            // The table is looked up again after the fill so DataTable points at the table held in
            // DataSet, even if the fill created it.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Reads every location row for one asset. The id is bound as a string parameter, not
        /// placed in the SQL text. Unlike LoadDataByID, it loads no lookup tables.
        /// </summary>
        public void LoadDataListAssets(string assets_id)
        {
            string cmdText = this.GetSqlSelectStatement();
            cmdText = string.Format("{0} WHERE ASSETS_ID=@ASSETS_ID", cmdText);

            if (this.DataTable != null) this.DataTable.Clear();

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ASSETS_ID", System.Data.DbType.String, assets_id);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Load với giá trị rỗng.
        /// </summary>
        public override void LoadEmptyData()
        {
            string cmdText = this.GetSqlSelectStatement();
            // The filter compares ID with the literal '*'. The table gets the full column layout,
            // plus any row whose ID equals that text.
            cmdText = string.Format("{0} WHERE ID='*'", cmdText);

            DbCommand cmd = null;

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);

            if (this.DataTable != null) this.DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // The lookup tables are loaded here so that a form starting from empty data still has
            // its localized lists.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Đọc dữ liệu theo ID.
        /// </summary>
        /// <param name="idvalue">Giá trị ID.</param>
        public override void LoadDataByID(object idvalue)
        {
            string cmdText = this.GetSqlSelectStatement();
            // The column name in the WHERE clause goes through dbname, while the parameter added
            // below is named with the raw IdField. For example, with IdField "ID" the text ends in
            // "WHERE x=@x", where x is whatever dbname returns for "ID".
            cmdText = string.Format("{0} WHERE {1}=@{1}", cmdText, this.GARRERIAMain.dbname(this.IdField));

            if (this.DataTable != null) this.DataTable.Clear();

            DbCommand cmd = null;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            // The parameter type comes from IdFieldType, so idvalue must fit that type.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }

        /// <summary>
        /// Đọc dữ liệu theo Boss ID.
        /// </summary>
        /// <param name="idvalue">Giá trị ID.</param>
        public override void LoadDataByFrkey(object idvalue)
        {
            // Same query as LoadDataListAssets, but idvalue is an object bound as a string. The
            // DataTable is replaced with that asset's rows.
            string cmdText = this.GetSqlSelectStatement();
            cmdText = string.Format("{0} WHERE ASSETS_ID=@ASSETS_ID", cmdText);

            if (this.DataTable != null) this.DataTable.Clear();

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText); ;
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ASSETS_ID", DbType.String, idvalue);
        
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Copies location data from row into nr and returns the same nr instance. Both rows must
        /// have every column this method writes or reads. ASSETS_ID is copied at the end on every
        /// path.
        /// </summary>
        public DataRow LoadDataLocation(DataRow nr,DataRow row)
        {
            // The product name in the system variables decides which branch runs: exactly
            // "GARRERIA.ASSETS", exactly "PRODUCT_CODE", or any other value.
            string system_product = this.GARRERIAMain.SystemVars["SYSTEM_PRODUCT"].ToString();
            if (system_product.Equals("GARRERIA.ASSETS"))
            {
                nr["IS_PRIMARY"] = 1;
                // The trimmed POSTION text has each single quote doubled so it can sit inside a
                // quoted SQL literal in the select_room_manager template.
                string sqlRoom = String.Format(
                    @SqlHelper.select_room_manager,
                    row["POSTION"].ToString().Trim().Replace("'", "''")
                    );
                DbCommand cmdRoomManager = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlRoom);
                DataTable dtRoomManager = this.GARRERIAMain.DbMain.LoadDataTable(cmdRoomManager, "RECORDS");
                // With no matching row, ASSETS_STATUS_CURRENT keeps whatever nr already held.
                if(dtRoomManager.Rows.Count > 0)
                {
                    nr["ASSETS_STATUS_CURRENT"] = dtRoomManager.Rows[0]["DESC"].ToString();
                }
                nr["ALIAS"] = "";
                // POSTION is turned from a room name into an id through GetRoomID, which gets the
                // untrimmed text. If no option entry matches, the name itself is stored.
                nr["POSTION"] = this.GetRoomID(row["POSTION"].ToString());
            }
            else
            {
                string aliasName = row["ALIAS"].ToString();
                // Geocoding runs only when GOOGLE_MAP_API_KEY is a non-empty value. Otherwise
                // LATITUDE and LONGITUDE in nr are left untouched.
                if (!this.GARRERIAMain.SystemVars["GOOGLE_MAP_API_KEY"].ToString().Equals(string.Empty))
                {
                    string api_key = this.GARRERIAMain.SystemVars["GOOGLE_MAP_API_KEY"].ToString();
                    // The alias is URL-escaped before it goes into the url_google_for_location
                    // template, with "json" and the key as the other two arguments. For example,
                    // "Ha Noi" becomes "Ha%20Noi".
                    string getGeoCodeURL = string.Format(SqlHelper.url_google_for_location, Uri.EscapeDataString(aliasName), "json", api_key);
                    var webClient = new System.Net.WebClient();
                    // The request is synchronous. A failed download raises WebException, and a
                    // body that is not valid JSON raises a Json.NET exception; this method catches
                    // neither.
                    GeocodeResponse locdata = JsonConvert.DeserializeObject<GeocodeResponse>(webClient.DownloadString(getGeoCodeURL));
                    // Only a status of exactly "OK" with at least one result writes coordinates,
                    // and then only from the first result. Any other status leaves the coordinates
                    // as they were.
                    if (locdata.status.Equals("OK"))
                    {
                        if (locdata.results.Length > 0)
                        {
                            GeocodeResult data = locdata.results[0];
                            double lat = data.geometry.location.lat;
                            double lng = data.geometry.location.lng;


                            // The invariant culture keeps a dot as the decimal separator whatever
                            // the thread culture is, so 21.0285 is stored as "21.0285", not
                            // "21,0285".
                            nr["LATITUDE"] = lat.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            nr["LONGITUDE"] = lng.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                }

                // For this product the source values for IS_PRIMARY, ASSETS_STATUS_CURRENT and
                // POSTION are ignored and fixed values 1, 1 and 0 are written. Only ALIAS and
                // STATUS_USED are copied.
                if (system_product.Equals("PRODUCT_CODE"))
                {
                    nr["ALIAS"] = row["ALIAS"].ToString();
                    nr["STATUS_USED"] = row["STATUS_USED"].ToString();
                    nr["IS_PRIMARY"] = 1;
                    nr["ASSETS_STATUS_CURRENT"] = 1;
                    nr["POSTION"] = 0;
                }
                else
                {
                    // Every other product copies the four fields from the source row as text.
                    nr["ALIAS"] = row["ALIAS"].ToString();
                    nr["IS_PRIMARY"] = row["IS_PRIMARY"].ToString();
                    nr["ASSETS_STATUS_CURRENT"] = row["ASSETS_STATUS_CURRENT"].ToString();
                    nr["POSTION"] = row["POSTION"].ToString();
                }
            }
            nr["ASSETS_ID"] = row["ASSETS_ID"].ToString();

            return nr;
        }

        /// <summary>
        /// Looks up an option entry by name and returns its POSTION value as text. A null name is
        /// queried as an empty string, with single quotes doubled for the SQL literal; the second
        /// template argument is always "1".
        /// </summary>
        public string GetRoomID(string roomName)
        {
            string sql = string.Format(SqlHelper.getoption_entryid, (roomName ?? string.Empty).Replace("'", "''"), "1");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "HRM_OPTION_ENTRY");
            // Only the first matching row is used. For example, "Room 3" returns "12" if the first
            // match holds 12. With no match the input comes back unchanged, which is null for a
            // null input.
            if(dt.Rows.Count > 0)
            {
                return dt.Rows[0]["POSTION"].ToString();
            }
            return roomName;
        }

        public void GetDataByAssetsId(string assetsId)
        {
            string cmdText = this.GetSqlSelectStatement();
            // The full select text becomes argument {0} of the GET_DATA_ASM_LOCATION_BY_ASSETS_ID
            // template, which supplies the rest of the query around it.
            cmdText = String.Format(SqlHelper.GET_DATA_ASM_LOCATION_BY_ASSETS_ID, cmdText);

            if (this.DataTable != null) this.DataTable.Clear();

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            // The parameter is named ASSETS_ID, so the template must refer to it under that name
            // for the value to bind.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ASSETS_ID", System.Data.DbType.String, assetsId);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        #endregion Methods
    }
}
