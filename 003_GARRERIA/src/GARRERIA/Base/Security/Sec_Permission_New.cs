/*
 * Loads, seeds, copies and saves permission rows keyed by user group, function name and type (the
 * WIN or WEB code), holding them in the inherited DataTable inside the shared DataSet. The load
 * methods query the table named by Table_View_Monitor_01.TABLE_NAME_ORIG. They then overlay group,
 * function type, project, module and comments on each row from the list returned by
 * MIRORIAFunctionCollection.GetFunctionList, and accept changes so the overlay is not a pending
 * edit. The seeding methods look up (USER_GROUP_ID, NAME, TYPE) with Rows.Find, add rows for
 * missing keys and save through UpdateData. UpdateData ships every changed row to a stored
 * procedure as a table-valued parameter. Lookup tables for groups, organizations and users share
 * the same DataSet and are narrowed to the current user unless that user is an admin.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace GARRERIA.Base.Security
{
    public partial class Sec_Permission_New : GARRERIA.Base.Classes.ObjectBase
    {
        // Biến private của bảng
        string mUserGroupID;
        /// <summary>
        /// Read by the parameterless LoadData as the USER_GROUP_ID filter, and written into
        /// USER_GROUP_ID by AddNew(ItemCombobox, string). Set it before calling either one; during
        /// the constructor's LoadData it still holds its default.
        /// </summary>
        public string UserGroupID
        {
            set
            {
                mUserGroupID = value;
            }
            get
            {
                return mUserGroupID;
            }
        }

        string mPermissionType;
        /// <summary>
        /// Becomes the TYPE filter in LoadData. When it equals Sec_Permission_New_Type.WEB, it also
        /// decides what function type rows with no matching function receive.
        /// </summary>
        public string PermissionType
        {
            set
            {
                mPermissionType = value;
            }
            get
            {
                return mPermissionType;
            }
        }

        string mListModule;
        /// <summary>
        /// Used by LoadData only when IsActive is true. It is inlined into a MODULE_ID IN clause
        /// through PopulateString rather than bound as a parameter, so it must already be in the
        /// form that clause accepts.
        /// </summary>
        public string ListModule
        {
            set
            {
                mListModule = value;
            }
            get
            {
                return mListModule;
            }
        }

        bool mIsActive;
        /// <summary>
        /// When true, LoadData keeps only IS_ACTIVE = 1 rows and applies ListModule. When false,
        /// rows load whatever their active flag is, and ListModule is ignored.
        /// </summary>
        public bool IsActive { get => mIsActive; set => mIsActive = value; }

        /// <summary>
        /// The field list is built before the first load. LoadData runs here while UserGroupID,
        /// PermissionType, ListModule and IsActive still hold their defaults, so set them
        /// afterwards and call LoadData again to get a filtered result.
        /// </summary>
        public Sec_Permission_New(GARRERIAMain ftsmain)
            : base(ftsmain, TABLE_NAME)
        {
            // Load cấu trúc các trường
            LoadFields();
            // Load dữ liệu cho Datatable
            LoadData();

        }
        /// <summary>
        /// Aliases for the type codes: PERSONAL holds the WIN code and ADMIN the WEB code, the same
        /// values the seeding methods write into TYPE.
        /// </summary>
        public static string PERSONAL = Sec_Permission_New_Type.WIN;
        public static string ADMIN = Sec_Permission_New_Type.WEB;
        public static string SYSTEM = Sec_Permission_New_Type.SYS;
        public static string TMP = Sec_Permission_New_Type.TMP;
        // Trường này lưu thông tin về cấu trúc của bảng
        public override void LoadFields()
        {
            // Tạo Danh sách cấu trúc các trường trong bảng
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // Mã
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, true));
            // ID is the only column passed true as the last argument; every other column,
            // including the name columns USER_GROUP_NAME, GROUP_NAME and PROJECT_NAME, passes
            // false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_GROUP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_GROUP_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROJECT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROJECT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODULE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FUNC_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_COPY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSERT_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSERT_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_ACTIVE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSERT_MAC", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_MAC", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSERT_TERMINAL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_TERMINAL", DbType.String, false));

            // ID, the one column flagged true above, is also the one listed in ExcludedFieldList.
            ExcludedFieldList = "ID";
        }

        /// <summary>
        /// Builds a row from a combobox item: NAME takes item.Id, PROJECT_ID takes item.Tag, and
        /// USER_GROUP_ID takes the current UserGroupID. TYPE is left for the caller to set.
        /// item.Tag must be non-null, because ToString is called on it.
        /// </summary>
        public DataRow AddNew(GARRERIA.Base.Classes.ItemCombobox item, string moduleid)
        {
            DataRow dr = AddNew();
            dr["NAME"] = item.Id;
            dr["USER_GROUP_ID"] = UserGroupID;
            // GROUP_ID is looked up as localized text with the key "MENU." plus the tag, and that
            // same key is passed as the second argument; a tag of X gives "MENU.X" for both.
            dr["GROUP_ID"] = GARRERIAMain.ResourceManager.GetLocalizedText("MENU." + item.Tag.ToString(), "MENU." + item.Tag.ToString());
            dr["MODULE_ID"] = moduleid;
            dr["PROJECT_ID"] = item.Tag;

            return dr;
        }

        /// <summary>
        /// Forwards the four filter properties, so the result depends on what was assigned to them
        /// before this call.
        /// </summary>
        public override void LoadData()
        {
            LoadData(IsActive, this.UserGroupID, this.PermissionType, this.ListModule);
        }

        /// <summary>
        /// Loads the active rows whose NAME matches one of the given functions and then overlays
        /// function data, much as LoadData does. An unmatched row gets a function type only when
        /// its name carries the REPORT prefix; this method has no WEB case.
        /// </summary>
        public void LoadDataByFunctionID(List<MIRORIAFunction> listfunctionID)
        {
            string getname = "NULL";
            if (listfunctionID != null && listfunctionID.Count > 0)
            {
                getname = string.Join(", ", listfunctionID.Select(x => Utilities.Functions.PopulateString("'{0}'", x.Name)).ToArray());
            }
            // Names are quoted and joined into the IN list; for functions A and B the list is 'A',
            // 'B'. A null or empty list gives IN (NULL), which matches no row.
            string sql = "SELECT * FROM " + Table_View_Monitor_01.TABLE_NAME_ORIG + " WHERE IS_ACTIVE = 1 AND NAME IN (" + getname + ") ORDER BY USER_GROUP_ID, NAME, TYPE";

            // The current rows are cleared before the fill, so rows from an earlier load are not
            // kept alongside this result.
            if (this.DataTable != null)
                this.DataTable.Clear();

            DbCommand sql_command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(sql_command, this.DataSet, this.TableName);
            // The table is read back from the DataSet by name, so DataTable refers to the filled
            // table even if it did not exist before.
            DataTable = this.DataSet.Tables[this.TableName];

            if (DataTable.Rows.Count > 0)
            {
                // The function list is fetched once and reused for every row. Rows are matched to
                // functions by exact string equality on NAME.
                List<MIRORIAFunction> functionList = MIRORIAFunctionCollection.GetFunctionList(this.GARRERIAMain);
                MIRORIAFunction function = null;
                foreach (DataRow row in DataTable.Rows)
                {
                    string fname = row[Sec_Permission_New_Fname.NAME].ToString();
                    function = functionList.Find(x => x.Name == fname);
                    // A matching function overwrites GROUP_ID, FUNC_TYPE, PROJECT_ID, MODULE_ID
                    // and COMMENTS, replacing whatever the query returned for those columns.
                    if (function != null)
                    {
                        row[Sec_Permission_New_Fname.GROUP_ID] = function.FunctionGroupId;
                        row[Sec_Permission_New_Fname.FUNC_TYPE] = function.FuncType;
                        row[Sec_Permission_New_Fname.PROJECT_ID] = function.ProjectId;
                        row[Sec_Permission_New_Fname.MODULE_ID] = function.ModuleId;
                        row[Sec_Permission_New_Fname.COMMENTS] = function.Comments;
                        row.EndEdit();
                    }
                    else
                    {
                        // A row with no matching function whose name starts with the REPORT prefix
                        // is marked executable. Any other unmatched row keeps its stored values.
                        if (row[Sec_Permission_New_Fname.NAME].ToString().StartsWith(Sec_Permission_New_Id.REPORT))
                        {
                            row[Sec_Permission_New_Fname.FUNC_TYPE] = MIRORIAFunctionType.TYPE_EXECU;
                            row.EndEdit();
                        }
                    }
                }
            }
            // Accepting changes turns the overlay edits back into Unchanged rows. Without this,
            // HasChanged would report them and UpdateData would send them to the server.
            this.DataSet.AcceptChanges();
        }

        /// <summary>
        /// "WHERE 1 = 1" lets each optional filter be appended with AND. An empty string skips its
        /// filter. The group and type values are each bound as a single string parameter, so the
        /// whole argument is compared as one value.
        /// </summary>
        public void LoadData(bool isActive, string userGroupId = "", string permissionType = "", string listModule = "")
        {
            string sql = "SELECT * FROM " + Table_View_Monitor_01.TABLE_NAME_ORIG + " WHERE 1 = 1";

            if (userGroupId != string.Empty)
                sql = sql + " AND USER_GROUP_ID IN " + GARRERIAMain.BuildParameterName(Sec_Permission_New_Fname.USER_GROUP_ID);
            if (permissionType != string.Empty)
                sql = sql + " AND TYPE IN " + GARRERIAMain.BuildParameterName(Sec_Permission_New_Fname.TYPE);

            // The module filter is nested inside the active filter, so a listModule passed with
            // isActive false has no effect.
            if (isActive)
            {
                sql = sql + " AND IS_ACTIVE = 1";
                if (listModule != string.Empty)
                {
                    sql = sql + " AND MODULE_ID IN " + Utilities.Functions.PopulateString(listModule);
                }
            }

            sql = sql + " ORDER BY USER_GROUP_ID, NAME, TYPE";

            DbCommand sql_command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Parameters are added under exactly the conditions that added their placeholders.
            // Keep the two sets of conditions in step, or a placeholder will be left without a
            // value.
            if (userGroupId != string.Empty)
                GARRERIAMain.DbMain.AddInParameter(sql_command, Sec_Permission_New_Fname.USER_GROUP_ID, DbType.String, userGroupId);
            if (permissionType != string.Empty)
                GARRERIAMain.DbMain.AddInParameter(sql_command, Sec_Permission_New_Fname.TYPE, DbType.String, permissionType);

            LoadDataByCommand(sql_command);

            // Same overlay as LoadDataByFunctionID. For fname "X", Find returns the function whose
            // Name is exactly "X", or null.
            if (DataTable.Rows.Count > 0)
            {
                List<MIRORIAFunction> functionList = MIRORIAFunctionCollection.GetFunctionList(this.GARRERIAMain);
                MIRORIAFunction function = null;
                foreach (DataRow row in DataTable.Rows)
                {
                    string fname = row[Sec_Permission_New_Fname.NAME].ToString();
                    function = functionList.Find(x => x.Name == fname);
                    if (function != null)
                    {
                        row[Sec_Permission_New_Fname.GROUP_ID] = function.FunctionGroupId;
                        row[Sec_Permission_New_Fname.FUNC_TYPE] = function.FuncType;
                        row[Sec_Permission_New_Fname.PROJECT_ID] = function.ProjectId;
                        row[Sec_Permission_New_Fname.MODULE_ID] = function.ModuleId;
                        row[Sec_Permission_New_Fname.COMMENTS] = function.Comments;
                        row.EndEdit();
                    }
                    else
                    {
                        if (row[Sec_Permission_New_Fname.NAME].ToString().StartsWith(Sec_Permission_New_Id.REPORT))
                        {
                            row[Sec_Permission_New_Fname.FUNC_TYPE] = MIRORIAFunctionType.TYPE_EXECU;
                            row.EndEdit();
                        }
                        else if (permissionType == Sec_Permission_New_Type.WEB)
                        {
                            row[Sec_Permission_New_Fname.FUNC_TYPE] = MIRORIAFunctionType.TYPE_VIEWEXECU;
                            row.EndEdit();
                        }
                    }
                }
            }
            // Clears the row states left by the overlay, as in LoadDataByFunctionID.
            this.DataSet.AcceptChanges();
        }

        /// <summary>
        /// Adds the missing permission rows for one user group, or for every group when userGroupId
        /// is empty. It runs three passes: each known function as WIN, each stored procedure of the
        /// ProjectList.HRM database as WIN, and each row of its module-function view as WEB. It
        /// saves once if anything was added, and, when asked, deletes WIN rows that no longer match
        /// a function before saving again.
        /// </summary>
        public void CreateDataPermission(string userGroupId = "", bool IsCleanPermissionExpired = false)
        {
            try
            {
                // Passing false loads inactive rows too, so an existing but inactive permission
                // counts as present and is not added a second time.
                LoadData(false, userGroupId, "", "");

                List<MIRORIAFunction> functionList = MIRORIAFunctionCollection.GetFunctionList(this.GARRERIAMain);

                string sql = "SELECT USER_GROUP_ID FROM " + TableName_Dic.SEC_USER_GROUP;
                if (userGroupId != string.Empty)
                    sql = sql + " WHERE USER_GROUP_ID = " + GARRERIAMain.BuildParameterName(Sec_Permission_New_Fname.USER_GROUP_ID);
                DbCommand group_command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (userGroupId != string.Empty)
                    GARRERIAMain.DbMain.AddInParameter(group_command, Sec_Permission_New_Fname.USER_GROUP_ID, DbType.String, userGroupId);
                // Supplies the groups that every pass iterates. If userGroupId names no group, the
                // table is empty and nothing is added.
                DataTable table = GARRERIAMain.DbMain.LoadDataTable(group_command, TableName_Dic.SEC_USER_GROUP);
                bool hasChanges = false;
                foreach (DataRow group in table.Rows)
                {
                    string usergroup = group[Sec_Permission_New_Fname.USER_GROUP_ID].ToString();
                    foreach (MIRORIAFunction function in functionList)
                    {
                        // Rows.Find needs the key columns in the order USER_GROUP_ID, NAME, TYPE;
                        // group G1 and function F are looked up as (G1, F, WIN).
                        DataRow row_f = this.DataTable.Rows.Find(new object[]
                        {
                            usergroup,
                            function.Name,
                            Sec_Permission_New_Type.WIN
                        });

                        if (row_f == null)
                        {
                            DataRow row = this.AddNew();
                            row[Sec_Permission_New_Fname.NAME] = function.Name;
                            row[Sec_Permission_New_Fname.USER_GROUP_ID] = usergroup;
                            row[Sec_Permission_New_Fname.MODULE_ID] = function.ModuleId;
                            // Comments longer than Constant.CommentLength are cut to their first
                            // CommentLength characters; shorter ones are copied whole.
                            row[Sec_Permission_New_Fname.COMMENTS] = (function.Comments.Length > Constant.CommentLength) ? function.Comments.Substring(Constant.ZeroInt, Constant.CommentLength) : function.Comments;
                            row[Sec_Permission_New_Fname.TYPE] = Sec_Permission_New_Type.WIN;
                            // Seeded rows are stamped with the system user id and the
                            // not-accessible marker in place of a machine and terminal, and are
                            // created active.
                            row[Sec_Permission_New_Fname.INSERT_BY] = Constant.SystemUserIdString;
                            row[Sec_Permission_New_Fname.INSERT_MAC] = Constant.NotAccessibleString;
                            row[Sec_Permission_New_Fname.INSERT_TERMINAL] = Constant.NotAccessibleString;
                            row[Sec_Permission_New_Fname.IS_ACTIVE] = Constant.One;
                            hasChanges = true;
                        }

                    }
                }

                // Lists stored procedures (type 'P'). In LIKE, "[_]" matches a literal underscore
                // rather than any single character, so names starting with an underscore are
                // skipped, except GARRERIA_CLEAN_VERSION.
                sql = Utilities.Functions.PopulateString("SELECT Name, 'WIN' as TYPE FROM {0}.sys.objects WHERE Type = 'P' and (Name not like '[_]%' or Name = 'GARRERIA_CLEAN_VERSION')", ProjectList.HRM);

                DataTable _loadDataTable_SecModuleFunction = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "REPORT");

                foreach (DataRow group in table.Rows)
                {
                    string usergroup = group[Sec_Permission_New_Fname.USER_GROUP_ID].ToString();
                    foreach (DataRow function in _loadDataTable_SecModuleFunction.Rows)
                    {
                        DataRow row_f = this.DataTable.Rows.Find(new object[]
                        {
                            usergroup,
                            function[Sec_Permission_NEW_Web_Procname.NAME],
                            Sec_Permission_New_Type.WIN
                        });

                        if (row_f == null)
                        {
                            // Rows from this pass get only a name, group, type and audit fields;
                            // MODULE_ID, COMMENTS and FUNC_TYPE stay unset.
                            DataRow row = this.AddNew();
                            row[Sec_Permission_New_Fname.NAME] = function[Sec_Permission_NEW_Web_Procname.NAME];
                            row[Sec_Permission_New_Fname.USER_GROUP_ID] = usergroup;
                            row[Sec_Permission_New_Fname.TYPE] = Sec_Permission_New_Type.WIN;
                            row[Sec_Permission_New_Fname.INSERT_BY] = Constant.SystemUserIdString;
                            row[Sec_Permission_New_Fname.INSERT_MAC] = Constant.NotAccessibleString;
                            row[Sec_Permission_New_Fname.INSERT_TERMINAL] = Constant.NotAccessibleString;
                            row[Sec_Permission_New_Fname.IS_ACTIVE] = Constant.One;
                            hasChanges = true;
                        }
                    }
                }

                // Same name filter as the procedure query, but this view also supplies ModuleId, a
                // comment and a function type for each WEB row.
                sql = Utilities.Functions.PopulateString("SELECT Name, 'WEB' as TYPE, ModuleId FROM {0}.dbo.vw_DM_Sec_ModuleFunction WHERE Type = 'P' and (Name not like '[_]%' or Name = 'GARRERIA_CLEAN_VERSION')", ProjectList.HRM);
                DataTable _loadDataTable_SecModuleFunctionWeb = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "Front");
                foreach (DataRow group in table.Rows)
                {
                    string usergroup = group[Sec_Permission_New_Fname.USER_GROUP_ID].ToString();
                    foreach (DataRow function in _loadDataTable_SecModuleFunctionWeb.Rows)
                    {
                        DataRow row_f = this.DataTable.Rows.Find(new object[]
                        {
                            usergroup,
                            function[Sec_Permission_NEW_Web_Procname.NAME],
                            Sec_Permission_New_Type.WEB
                        });

                        if (row_f == null)
                        {
                            DataRow row = this.AddNew();
                            row[Sec_Permission_New_Fname.NAME] = function[Sec_Permission_NEW_Web_Procname.NAME];
                            row[Sec_Permission_New_Fname.USER_GROUP_ID] = usergroup;
                            row[Sec_Permission_New_Fname.MODULE_ID] = function[Sec_Permission_NEW_Web_Procname.MODULE_ID];
                            // Same truncation rule as the function pass, applied to the view's
                            // comment text.
                            if (function[Sec_Permission_NEW_Web_Procname.COMMENT].ToString().Length > Constant.CommentLength)
                            {
                                row[Sec_Permission_New_Fname.COMMENTS] = function[Sec_Permission_NEW_Web_Procname.COMMENT].ToString().Substring(Constant.ZeroInt, Constant.CommentLength);
                            }
                            else
                            {
                                row[Sec_Permission_New_Fname.COMMENTS] = function[Sec_Permission_NEW_Web_Procname.COMMENT].ToString();
                            }
                            row[Sec_Permission_New_Fname.FUNC_TYPE] = function[Sec_Permission_NEW_Web_Procname.FUNC_TYPE];
                            row[Sec_Permission_New_Fname.TYPE] = Sec_Permission_New_Type.WEB;
                            row[Sec_Permission_New_Fname.INSERT_BY] = Constant.SystemUserIdString;
                            row[Sec_Permission_New_Fname.INSERT_MAC] = Constant.NotAccessibleString;
                            row[Sec_Permission_New_Fname.INSERT_TERMINAL] = Constant.NotAccessibleString;
                            row[Sec_Permission_New_Fname.IS_ACTIVE] = Constant.One;
                            hasChanges = true;
                        }
                    }
                }
                // All three passes are saved in a single UpdateData call, which also accepts the
                // added rows.
                if (hasChanges)
                {
                    UpdateData();
                    // Reset so the second save below runs only if the cleanup actually deletes
                    // something.
                    hasChanges = false;
                }

                // Deletes only rows whose name matches no function, lacks the REPORT prefix and
                // has TYPE WIN; WEB rows are never removed here. Rows seeded by the procedure pass
                // are also WIN, so they are deleted unless their name matches a function.
                if (IsCleanPermissionExpired)
                {
                    foreach (DataRow current6 in this.DataTable.Rows)
                    {
                        DataRow permissionRow = current6;

                        MIRORIAFunction f = functionList.Find(x => Utilities.Functions.IsEquals(x.Name, permissionRow[Sec_Permission_New_Fname.NAME].ToString()));

                        if (f == null)
                        {
                            if (!permissionRow[Sec_Permission_New_Fname.NAME].ToString().StartsWith(Sec_Permission_New_Id.REPORT))
                            {
                                if (permissionRow[Sec_Permission_New_Fname.TYPE].ToString() == Sec_Permission_New_Type.WIN)
                                {
                                    // At this point the rows are Unchanged, so Delete marks them
                                    // Deleted instead of removing them, and the foreach keeps
                                    // enumerating the same collection.
                                    permissionRow.Delete();
                                    hasChanges = true;
                                }
                            }
                        }
                    }
                }
                // Sends the deletions; UpdateData passes deleted rows using their original values.
                if (hasChanges)
                {
                    UpdateData();
                }

                sql = "SELECT COUNT(*) FROM {0}";
                object rowCount = this.GARRERIAMain.DbMain.ExecuteScalar(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            }
            catch (GARRERIAException f)
            {
                throw f;
            }
            catch (Exception f)
            {

                throw f;
            }
        }

        /// <summary>
        /// Copies every row of TABLE_NAME, from all groups, into the given group. It clears the
        /// object first, rewrites USER_GROUP_ID on each loaded row and adds it through AddNew
        /// before one save. Only the in-memory source rows are rewritten.
        /// </summary>
        public void CopyPermission(string user_group_id)
        {
            Clear();
            string sql = "SELECT * FROM " + TABLE_NAME;
            DataTable _loadDataTable_Permission = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), TABLE_NAME);
            foreach (DataRow sourceRow in _loadDataTable_Permission.Rows)
            {
                sourceRow[Sec_Permission_New_Fname.USER_GROUP_ID] = user_group_id;
                DataRow row = this.AddNew(sourceRow);
            }
            UpdateData();
        }
        /// <summary>
        /// Copies the active rows of user_group_id_copy into user_group_id; the first argument is
        /// the target. CopyPermission("B", "A") gives group B copies of A's active rows.
        /// </summary>
        public void CopyPermission(string user_group_id, string user_group_id_copy)
        {
            try
            {
                Clear();
                string sql = "SELECT * FROM " + Table_View_Monitor_01.TABLE_NAME_ORIG + " WHERE IS_ACTIVE = 1 AND USER_GROUP_ID IN " + GARRERIAMain.BuildParameterName(Sec_Permission_New_Fname.USER_GROUP_ID);
                DbCommand sql_command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(sql_command, Sec_Permission_New_Fname.USER_GROUP_ID, DbType.String, user_group_id_copy);
                DataTable _loadDataTable_Permission = GARRERIAMain.DbMain.LoadDataTable(sql_command, TABLE_NAME);
                foreach (DataRow sourceRow in _loadDataTable_Permission.Rows)
                {
                    sourceRow[Sec_Permission_New_Fname.USER_GROUP_ID] = user_group_id;
                    DataRow row = this.AddNew(sourceRow);
                }
                UpdateData();

            }
            catch (Exception f)
            {
                throw f;
            }
        }
        /// <summary>
        /// "WHERE 1 &lt;&gt; 1" returns the column schema with no rows. The three-column key set
        /// here is the one every Rows.Find in this class relies on, and the lookup tables are
        /// loaded after it.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "SELECT * FROM SEC_AUTHOR WHERE 1 <> 1";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, TableName);
            DataTable = this.DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[]
                           {
                                DataTable.Columns["USER_GROUP_ID"],
                                DataTable.Columns["NAME"],
                                DataTable.Columns["TYPE"]
                            };

            this.LoadOtherDm();

        }

        /// <summary>
        /// Saves pending edits through a stored procedure. Each non-Unchanged row is copied into a
        /// table with the SEC_AUTHOR schema, its state goes into the Constant.Temp_Stat_Col column,
        /// and the whole table is sent as one table-valued parameter. Changes are accepted only if
        /// the procedure returns an empty error text.
        /// </summary>
        public override void UpdateData()
        {
            EndEdit();
            this.CheckBusinessRules();
            string query = "SELECT * FROM SEC_AUTHOR WHERE 1 <> 1";
            DbCommand sql_coammnd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            DataTable changesTable = GARRERIAMain.DbMain.LoadDataTable(sql_coammnd, TableName);
            // The target columns drive the copy, so DataTable must have every SEC_AUTHOR column
            // other than Temp_Stat_Col, or the row indexer throws for the missing name.
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Unchanged)
                {
                    DataRow v_row = changesTable.NewRow();
                    foreach (DataColumn col in changesTable.Columns)
                    {
                        if (row.RowState == DataRowState.Deleted)
                        {
                            if (Utilities.Functions.IsEquals(col.ColumnName, Constant.Temp_Stat_Col))
                            {
                                v_row[col.ColumnName] = DataRowState.Deleted;
                            }
                            else
                            {
                                // A deleted row cannot be read in its Current version, so its
                                // values come from the Original version.
                                v_row[col.ColumnName] = row[col.ColumnName, DataRowVersion.Original];
                            }
                        }
                        else
                        {
                            if (Utilities.Functions.IsEquals(col.ColumnName, Constant.Temp_Stat_Col))
                            {
                                // The enum is stored as its number: Added is 4, Deleted 8 and
                                // Modified 16. The same codes are passed below, so the procedure
                                // can tell inserts, updates and deletes apart.
                                v_row[col.ColumnName] = row.RowState;
                            }
                            else
                            {
                                v_row[col.ColumnName] = row[col.ColumnName];
                            }
                        }
                    }
                    v_row.EndEdit();
                    changesTable.Rows.Add(v_row);
                }
            }
            try
            {
                // When nothing changed, no call is made and AcceptChanges is skipped.
                if (changesTable.Rows.Count > 0)
                {
                    // Connection encryption is switched on only around this call; the finally
                    // block switches it off again, whether the call succeeds or fails.
                    GARRERIAMain.SetConnectionEncryption(true);
                    query = "[APP_HRM].[SP_CLOUD_UPDATE]";
                    sql_coammnd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    sql_coammnd.CommandType = CommandType.StoredProcedure;
                    // Structured marks the parameter as table-valued, so the whole change table is
                    // sent in one call.
                    sql_coammnd.Parameters.Add(new SqlParameter(Constant.PKeyTable, changesTable)
                    {
                        SqlDbType = SqlDbType.Structured
                    });

                    GARRERIAMain.DbMain.AddInParameter(sql_coammnd, Constant.Ins_Stat_Col, DbType.Decimal, DataRowState.Added);
                    GARRERIAMain.DbMain.AddInParameter(sql_coammnd, Constant.Upd_Stat_Col, DbType.Decimal, DataRowState.Modified);
                    GARRERIAMain.DbMain.AddInParameter(sql_coammnd, Constant.Del_Stat_Col, DbType.Decimal, DataRowState.Deleted);
                    GARRERIAMain.DbMain.AddInParameter(sql_coammnd, Constant.LocalUserName, DbType.String, GARRERIAMain.UserInfo.UserID);
                    GARRERIAMain.DbMain.AddInParameter(sql_coammnd, Constant.LocalMACAddress, DbType.String, GARRERIAMain.UserInfo.Local_network);

                    // The output parameter is sized to Constant.CommentLength; any error text the
                    // procedure returns is read from it after execution.
                    GARRERIAMain.DbMain.AddOutParameter(sql_coammnd, Constant.ErrResult, DbType.String, Constant.CommentLength);
                    int _ret = GARRERIAMain.DbMain.ExecuteNonQuery(sql_coammnd);
                    string mgs = sql_coammnd.Parameters[Constant.ErrResult].Value.ToString();
                    // A non-empty error text aborts the save before AcceptChanges, so the rows
                    // stay pending and can be sent again.
                    if (!Utilities.Functions.IsEquals(mgs, string.Empty))
                    {
                        throw new Exception(Utilities.Functions.PopulateString("{0}{1}", Constant.ErrUpdateFromServerString2, mgs));
                    }
                    this.DataSet.AcceptChanges();
                }
            }
            catch (Exception f)
            {
                // Logs the failure and rethrows it to the caller.
                ExceptionManager.SaveLogError("Error on update data direct to the database", f);
                throw f;
            }
            finally
            {
                GARRERIAMain.SetConnectionEncryption(false);
            }
        }

        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not already hold it, so repeated
        /// calls do not reload. Use the ReLoad methods to refresh a table.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("SEC_USER_GROUP")< 0)
            {
                if (!Utilities.Functions.IsAdmin(GARRERIAMain))
                {
                    // A non-admin sees only the groups tied to their own user id. Single quotes
                    // are doubled before the id is inlined, so O'B becomes 'O''B'.
                    string sqlCriteria = Utilities.Functions.PopulateString("USER_GROUP_ID = B.USER_GROUP_ID AND A.USER_ID = '{0}'", (GARRERIAMain.UserInfo.UserID ?? string.Empty).Replace("'", "''"));
                    this.GARRERIAMain.TableManager.LoadTable(DataSet, TableName_Dic.SEC_USER_GROUP, "USER_GROUP_ID,USER_GROUP_NAME", this.GARRERIAMain.FieldManager.SetColumnPrimaryKey, sqlCriteria);
                }
                else
                {
                    this.GARRERIAMain.TableManager.LoadTable(DataSet, TableName_Dic.SEC_USER_GROUP, "USER_GROUP_ID,USER_GROUP_NAME", this.GARRERIAMain.FieldManager.SetColumnPrimaryKey);
                }
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                if (GARRERIAMain.TableDm_Organization != null && !Utilities.Functions.IsAdmin(GARRERIAMain))
                {
                    // A DataTable can belong to only one DataSet, so the cached organization table
                    // is copied rather than added directly. Admins, or sessions with no cached
                    // table, load it from the database.
                    DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
                }
                else
                {
                    this.GARRERIAMain.TableManager.LoadTable(DataSet, TableName_Dic.DM_ORGANIZATION, "ORG_CODE,NAME,PARENT_ID", this.GARRERIAMain.FieldManager.SetColumnPrimaryKey);
                }
            }
            if (DataSet.Tables.IndexOf("SEC_USER") < 0)
            {
                this.ReLoadSecUser();
            }
            if (DataSet.Tables.IndexOf(TableName_Dic.DM_ORGANIZATION_PROPERTY) < 0)
            {
                this.GARRERIAMain.TableManager.LoadTable(DataSet, TableName_Dic.DM_ORGANIZATION_PROPERTY, "ID,PROPERTY_CODE,NAME,TYPE", this.GARRERIAMain.FieldManager.SetColumnPrimaryKey);
            }
        }

        /// <summary>
        /// Reloads HR_ORGANIZATION, optionally limited to the property codes in listPrOrg. isEmtry
        /// adds "1 &lt;&gt; 1", which keeps only the schema. Non-admins get the organization filter
        /// appended.
        /// </summary>
        public void LoadDm_Pr_Hr_Organization(string listPrOrg, bool isEmtry= false)
        {
            if (DataSet.Tables[TableName_Dic.HR_ORGANIZATION] != null)
            {
                DataSet.Tables[TableName_Dic.HR_ORGANIZATION].Clear();
            }

            string sql = "SELECT " + TableName_Dic.HR_ORGANIZATION_FIELDLIST + " FROM " + TableName_Dic.HR_ORGANIZATION + " WHERE 1 = 1";
            // A null list also enters this branch, where it is treated as an empty string; quotes
            // are doubled before it is inlined into FN_SPLIT.
            if (listPrOrg != string.Empty)
            {
                sql = Utilities.Functions.PopulateString("{0} AND PROPERTY_CODE IN (SELECT CODE FROM FN_SPLIT('{1}')) ", sql, (listPrOrg ?? string.Empty).Replace("'", "''"));
            }
            if (isEmtry)
            {
                sql = Utilities.Functions.PopulateString("{0} AND 1 <> 1", sql);
            }
            else
            {
                sql = Utilities.Functions.PopulateString("{0} AND 1 = 1", sql);
            }

            if (!Utilities.Functions.IsAdmin(GARRERIAMain))
            {
                sql = Utilities.Functions.PopulateString("{0} {1}", sql, GetPrOrganizationFilter());
            }
            sql = Utilities.Functions.PopulateString("{0} {1}", sql, "");

            this.GARRERIAMain.TableManager.LoadTable(DataSet, TableName_Dic.HR_ORGANIZATION, "ORG_CODE,NAME,PARENT_ID", this.GARRERIAMain.FieldManager.SetColumnPrimaryKey, sql);
        }

        public void ReLoadSecUser()
        {
            if (DataSet.Tables[TableName_Dic.SEC_USER] != null)
            {
                DataSet.Tables[TableName_Dic.SEC_USER].Clear();
            }

            string sql = "";
            if (!Utilities.Functions.IsAdmin(GARRERIAMain))
            {
                // The organization filter is written against HR_ORGANIZATION columns; Replace
                // retargets it to HR_USER for this query. Non-admins see only users that pass the
                // group EXISTS check against their own user id.
                sql = Utilities.Functions.PopulateString(TableName_Dic.SEC_USER_FIELDLIST + @"FROM {0} A 
WHERE 
EXISTS (SELECT 'X' FROM {1} B 
WHERE USER_GROUP_ID = B.USER_GROUP_ID AND A.USER_ID = '{2}'{3}
)", TableName_Dic.SEC_USER, TableName_Dic.SEC_USER_GROUP, (GARRERIAMain.UserInfo.UserID ?? string.Empty).Replace("'", "''"), GetPrOrganizationFilter().Replace("HR_ORGANIZATION.", "HR_USER."));
            }
            else
            {
                // Admins load every user with the same field list.
                sql = TableName_Dic.SEC_USER_FIELDLIST + "FROM " + TableName_Dic.SEC_USER; 
            }

            this.GARRERIAMain.TableManager.LoadTable(DataSet, TableName_Dic.SEC_USER, "USER_ID", this.GARRERIAMain.FieldManager.SetColumnPrimaryKey, sql);
        }


        /// <summary>
        /// Always clears and reloads the group table, using the same admin and non-admin split as
        /// LoadOtherDm.
        /// </summary>
        public void ReLoadSecUserGroup()
        {
            if (DataSet.Tables[TableName_Dic.SEC_USER_GROUP] != null)
            {
                DataSet.Tables[TableName_Dic.SEC_USER_GROUP].Clear();
            }
            if (!Utilities.Functions.IsAdmin(GARRERIAMain))
            {
                string sqlCriteria = Utilities.Functions.PopulateString("USER_GROUP_ID = B.USER_GROUP_ID AND A.USER_ID = '{0}'", (GARRERIAMain.UserInfo.UserID ?? string.Empty).Replace("'", "''"));
                this.GARRERIAMain.TableManager.LoadTable(DataSet, TableName_Dic.SEC_USER_GROUP, "USER_GROUP_ID,USER_GROUP_NAME", this.GARRERIAMain.FieldManager.SetColumnPrimaryKey, sqlCriteria);
            }
            else
            {
                this.GARRERIAMain.TableManager.LoadTable(DataSet, TableName_Dic.SEC_USER_GROUP, "USER_GROUP_ID,USER_GROUP_NAME", this.GARRERIAMain.FieldManager.SetColumnPrimaryKey);
            }
        }

        /// <summary>
        /// Deletes a user group through GARRERIA_DEL_USER_GROUP. An empty id returns false without
        /// calling the server. A true result means only that the call ran: error text from the
        /// procedure is returned in msg, so callers must check it. An exception returns false, with
        /// its message in msg.
        /// </summary>
        public bool DeleteData(string userGroupId, ref string msg)
        {
            try
            {
                if (Utilities.Functions.IsEquals(userGroupId, String.Empty))
                {
                    return false;
                }

                string sql = "[GARRERIA_DEL_USER_GROUP]";
                DbCommand sql_command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                sql_command.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(sql_command, Sec_PermissionFname.UserGroupId, DbType.String, userGroupId);
                GARRERIAMain.DbMain.AddInParameter(sql_command, Constant.LocalUserName, DbType.String, GARRERIAMain.UserInfo.UserID);
                GARRERIAMain.DbMain.AddInParameter(sql_command, Constant.LocalMACAddress, DbType.String, GARRERIAMain.UserInfo.Local_network);
                GARRERIAMain.DbMain.AddInParameter(sql_command, Constant.Del_Stat_Col, DbType.Decimal, DataRowState.Deleted);
                GARRERIAMain.DbMain.AddOutParameter(sql_command, Constant.ErrResult, DbType.String, Constant.CommentLength);
                int _ret = GARRERIAMain.DbMain.ExecuteNonQuery(sql_command);
                // msg is empty when the procedure reports no error, and otherwise holds its text.
                msg = Utilities.Functions.IsEquals(sql_command.Parameters[Constant.ErrResult].Value.ToString(), "") ? string.Empty : sql_command.Parameters[Constant.ErrResult].Value.ToString();
                return true;
            }
            catch (Exception e)
            {
                msg = e.Message;
            }

            return false;

        }
        /// <summary>
        /// GetChanges returns null when no row is added, modified or deleted; both that case and an
        /// empty change table count as unchanged.
        /// </summary>
        public override bool HasChanged()
        {
            DataTable _tempTbl = this.DataTable.GetChanges();
            if (_tempTbl == null)
            {
                return false;
            }
            if (_tempTbl.Rows.Count <= 0)
            {
                return false;
            }
            return true;
        }

        public override void SetRole()
        {
            // Ties this object to the CRUD_SEC_PERMISSION_NEW function for role handling.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SEC_PERMISSION_NEW;
        }

        /// <summary>
        /// Adds the missing WEB permission rows for the comma-separated menu ids, for every group
        /// returned by SP_GET_SEC_AUTHOR, then saves. Ids are not trimmed, so "A,B" yields A and B,
        /// but "A, B" yields A and " B".
        /// </summary>
        public void LoadDataByWeb(string listMenuId)
        {
            DbCommand _dbserialRep = null;
            string sql = string.Empty;

            string s = listMenuId;
            char[] delimiter = new char[]
            {
                ','
            };
            string[] ids = s.Split(delimiter);

            sql = "SP_GET_SEC_SEC_MODULE_FUNCTION";
            _dbserialRep = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(_dbserialRep, Sec_Permission_NEW_Web_Procname.T1, DbType.String, listMenuId);

            DataTable _loadDataTable_ModuleFunction = GARRERIAMain.DbMain.LoadDataTable(_dbserialRep, "Front");

            // Keyed by NAME, so each menu id can be found directly among the module functions.
            _loadDataTable_ModuleFunction.PrimaryKey = new DataColumn[]
            {
                _loadDataTable_ModuleFunction.Columns[Sec_Permission_NEW_Web_Procname.NAME],
            };


            sql = "[SP_GET_SEC_AUTHOR]";
            _dbserialRep = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable _loadDataTable_Permission = GARRERIAMain.DbMain.LoadDataTable(_dbserialRep, TableName_Dic.SEC_USER_GROUP);

            sql = "SELECT * FROM SEC_AUTHOR WHERE TYPE = '" + Sec_Permission_New_Type.WEB + "' ORDER BY USER_GROUP_ID, NAME, TYPE";
            _dbserialRep = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(_dbserialRep, Sec_Permission_NEW_Web_Procname.T1, DbType.String, listMenuId);
            GARRERIAMain.DbMain.LoadDataSet(_dbserialRep, DataSet, TableName);
            // The existing WEB rows are loaded into DataTable, so the Find below skips permissions
            // that already exist.
            DataTable = DataSet.Tables[TableName];

            // The key is set again after the fill, because Rows.Find on this table depends on it.
            DataTable.PrimaryKey = new DataColumn[]
            {
                DataTable.Columns[Sec_Permission_New_Fname.USER_GROUP_ID],
                DataTable.Columns[Sec_Permission_New_Fname.NAME],
                DataTable.Columns[Sec_Permission_New_Fname.TYPE]
            };

            foreach (string id in ids)
            {
                // A menu id with no matching module function adds nothing.
                DataRow row_0 = _loadDataTable_ModuleFunction.Rows.Find(id);
                if (row_0 != null)
                {
                    foreach (DataRow row_1 in _loadDataTable_Permission.Rows)
                    {

                        // The lookup key uses the menu id itself; because Find matched it against
                        // NAME, it equals the NAME written into a new row.
                        DataRow row_f = this.DataTable.Rows.Find(new object[]
                        {
                            row_1[Sec_Permission_New_Fname.USER_GROUP_ID],
                            id,
                            Sec_Permission_New_Type.WEB
                        });

                        if (row_f == null)
                        {
                            DataRow row = this.AddNew();
                            row[Sec_Permission_New_Fname.NAME] = row_0[Sec_Permission_NEW_Web_Procname.NAME];
                            row[Sec_Permission_New_Fname.USER_GROUP_ID] = row_1[Sec_Permission_New_Fname.USER_GROUP_ID];
                            row[Sec_Permission_New_Fname.MODULE_ID] = row_0[Sec_Permission_NEW_Web_Procname.MODULE_ID];
                            if (row_0[Sec_Permission_NEW_Web_Procname.COMMENT].ToString().Length > Constant.CommentLength)
                            {
                                row[Sec_Permission_New_Fname.COMMENTS] = row_0[Sec_Permission_NEW_Web_Procname.COMMENT].ToString().Substring(Constant.ZeroInt, Constant.CommentLength);
                            }
                            else
                            {
                                row[Sec_Permission_New_Fname.COMMENTS] = row_0[Sec_Permission_NEW_Web_Procname.COMMENT].ToString();
                            }
                            // Function type, module and truncated comment come from the
                            // module-function row; audit fields and the active flag follow the
                            // seeding pattern.
                            row[Sec_Permission_New_Fname.FUNC_TYPE] = row_0[Sec_Permission_NEW_Web_Procname.FUNC_TYPE];
                            row[Sec_Permission_New_Fname.TYPE] = Sec_Permission_New_Type.WEB;
                            row[Sec_Permission_New_Fname.INSERT_BY] = Constant.SystemUserIdString;
                            row[Sec_Permission_New_Fname.INSERT_MAC] = Constant.NotAccessibleString;
                            row[Sec_Permission_New_Fname.INSERT_TERMINAL] = Constant.NotAccessibleString;
                            row[Sec_Permission_New_Fname.IS_ACTIVE] = Constant.One;
                        }
                    }
                }
            }
            // Saves the added rows, together with any other pending edits in DataTable.
            UpdateData();
        }

        /// <summary>
        /// Adds one report permission per selected module for each group, named with the REPORT
        /// prefix plus the module id and typed WIN. Module M becomes a row named REPORT followed by
        /// M, with the module's localized name as its comment.
        /// </summary>
        public void LoadReportWeb(string listMenuId)
        {
            DbCommand _dbserialRep = null;
            string sql = string.Empty;

            string s = listMenuId;
            char[] delimiter = new char[]
            {
                ','
            };
            string[] ids = s.Split(delimiter);
            
            sql = "SP_GET_SEC_SEC_MODULE";
            _dbserialRep = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(_dbserialRep, Sec_Permission_NEW_Web_Procname.T1, DbType.String, listMenuId);

            DataTable _loadDataTable_ModuleFunction = GARRERIAMain.DbMain.LoadDataTable(_dbserialRep, "REPORT");

            // Keyed by MODULE_ID, so each id from the list is matched against modules rather than
            // functions.
            _loadDataTable_ModuleFunction.PrimaryKey = new DataColumn[]
            {
                _loadDataTable_ModuleFunction.Columns[Sec_Permission_NEW_Web_Procname.MODULE_ID],
            };

            foreach(DataRow row in _loadDataTable_ModuleFunction.Rows)
            {
                // The result from SP_GET_SEC_MODULE must include a MODULE_NAME column; it is
                // filled with the resource text for each module id.
                row[Sec_Permission_New_Fname.MODULE_NAME] = GARRERIAMain.ResourceManager.GetString(row[Sec_Permission_NEW_Web_Procname.MODULE_ID].ToString());
                row.EndEdit();
            }

            sql = "[SP_GET_SEC_AUTHOR]";
            _dbserialRep = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable _loadDataTable_Permission = GARRERIAMain.DbMain.LoadDataTable(_dbserialRep, TableName_Dic.SEC_USER_GROUP);

            sql = "SP_GET_SEC_REPORT";
            _dbserialRep = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            
            GARRERIAMain.DbMain.AddInParameter(_dbserialRep, Sec_Permission_NEW_Web_Procname.T1, DbType.String, listMenuId);
            // The existing rows come from SP_GET_SEC_REPORT, and the key is set again afterwards
            // so Find can check them.
            GARRERIAMain.DbMain.LoadDataSet(_dbserialRep, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            DataTable.PrimaryKey = new DataColumn[]
            {
                DataTable.Columns[Sec_Permission_New_Fname.USER_GROUP_ID],
                DataTable.Columns[Sec_Permission_New_Fname.NAME],
                DataTable.Columns[Sec_Permission_New_Fname.TYPE]
            };

            foreach (string id in ids)
            {
                DataRow row_0 = _loadDataTable_ModuleFunction.Rows.Find(id);
                if (row_0 != null)
                {
                    foreach (DataRow row_1 in _loadDataTable_Permission.Rows)
                    {

                        // The lookup uses the prefixed name with WIN, the same key new rows get,
                        // so existing report rows are not added again.
                        DataRow row_f = this.DataTable.Rows.Find(new object[]
                        {
                            row_1[Sec_Permission_New_Fname.USER_GROUP_ID],
                            Sec_Permission_New_Id.REPORT + row_0[Sec_Permission_NEW_Web_Procname.MODULE_ID].ToString(),
                            Sec_Permission_New_Type.WIN
                        });

                        if (row_f == null)
                        {
                            DataRow row = this.AddNew();
                            row[Sec_Permission_New_Fname.NAME] = Sec_Permission_New_Id.REPORT + row_0[Sec_Permission_NEW_Web_Procname.MODULE_ID].ToString();
                            row[Sec_Permission_New_Fname.USER_GROUP_ID] = row_1[Sec_Permission_New_Fname.USER_GROUP_ID];
                            row[Sec_Permission_New_Fname.MODULE_ID] = row_0[Sec_Permission_NEW_Web_Procname.MODULE_ID];
                            // The comment is the localized module name, cut to
                            // Constant.CommentLength when longer.
                            if (row_0[Sec_Permission_New_Fname.MODULE_NAME].ToString().Length > Constant.CommentLength)
                            {
                                row[Sec_Permission_New_Fname.COMMENTS] = row_0[Sec_Permission_New_Fname.MODULE_NAME].ToString().Substring(Constant.ZeroInt, Constant.CommentLength);
                            }
                            else
                            {
                                row[Sec_Permission_New_Fname.COMMENTS] = row_0[Sec_Permission_New_Fname.MODULE_NAME].ToString();
                            }
                            row[Sec_Permission_New_Fname.TYPE] = Sec_Permission_New_Type.WIN;
                            row[Sec_Permission_New_Fname.INSERT_BY] = Constant.SystemUserIdString;
                            row[Sec_Permission_New_Fname.INSERT_MAC] = Constant.NotAccessibleString;
                            row[Sec_Permission_New_Fname.INSERT_TERMINAL] = Constant.NotAccessibleString;
                            row[Sec_Permission_New_Fname.IS_ACTIVE] = Constant.One;
                        }
                    }
                }
            }
            // Saves the added report rows through the stored-procedure path.
            UpdateData();
        }

        /// <summary>
        /// Skips this class's stored-procedure save and uses the base class UpdateData instead.
        /// </summary>
        public void UpdateDataWeb()
        {
            base.UpdateData();
        }
    }
}
