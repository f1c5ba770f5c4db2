/*
 * Holds the HR organization tree for one screen and keeps each row's derived hierarchy columns in
 * step with its parent links. Rows are loaded with a filter built from the current user's
 * organization, and related lookup tables are added to the same DataSet. Before a save,
 * CheckBusinessRules logs each pending change and then rewrites the parent-list, child-list and
 * report-order columns of every row that is not deleted. A delete is refused while the child-check
 * query finds a match, and UpdateData(int) sends the saved row to an external month-attendance
 * endpoint. The static helpers walk the tree either over an in-memory DataTable or with one query
 * per node, following PARENT_ORGANIZATION_ID or PR_ORGANIZATION_ID.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Net.Http;

namespace GARRERIA.Base.Business
{
    public partial class Dm_HR_Organization : GARRERIA.Base.Classes.ObjectBase
    {
        string Root_OrganizationID = string.Empty;
        /// <summary>
        /// Backing field for Edit_Organization. SetNewParentOrganizationID declares a local with
        /// the same name, so that method reads the property and never writes this field.
        /// </summary>
        string mEdit_Organization = string.Empty;

        /// <summary>
        /// Loads the organization rows and the lookup tables first, then registers the field list.
        /// </summary>
        public Dm_HR_Organization(GARRERIAMain ftsmain)
            : base(ftsmain, cls_Dm_HR_Organization.TableName)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true for isempty skips LoadData, so only the field list is registered and
        /// DataTable stays as the base constructor left it.
        /// </summary>
        public Dm_HR_Organization(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, cls_Dm_HR_Organization.TableName)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already filled and runs no query, so the rows and lookup
        /// tables must already be in ds.
        /// </summary>
        public Dm_HR_Organization(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, cls_Dm_HR_Organization.TableName)
        {
            LoadFields();
        }

        #region Properties Thuộc Tính
        public string Edit_Organization
        {
            get { return mEdit_Organization; }
            set { mEdit_Organization = value; }
        }
        #endregion

        /// <summary>
        /// Registers 23 columns, each as DbType.String with the same flag set to true. The list is
        /// rebuilt on every call, so calling this again does not add duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._ORGANIZATION_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._ORGANIZATION_NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._ORGANIZATION_NAME_EN, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._ORGANIZATION_NAME_OTHER, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._ORGANIZATION_CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._LIST_PARENT_ORGANIZATION, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._LIST_CHILD_ORGANIZATION, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._PR_ORGANIZATION_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._LIST_PARENT_PR_ORGANIZATION, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._CHILD_ORGANIZATION, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._PR_ORGANIZATION_ID_OLD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._NOTE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID_OLD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._ORGANIZATION_TYPE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._INDEX_VIEW_RPT, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._LIST_INDEX_VIEW_RPT, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._STATUS, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._CREATED_DATE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._UPDATED_DATE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._CREATED_USER_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._UPDATED_USER_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Dm_HR_Organization._ID, DbType.String, true));
            // The _ID column is assigned to ExcludedFieldList. That property is defined in
            // ObjectBase, and this class does not read it.
            ExcludedFieldList = cls_Dm_HR_Organization._ID;
        }

        /// <summary>
        /// Builds the select statement from SQL fragments, fills DataSet[TableName], keys it on
        /// ORGANIZATION_ID and then adds the lookup tables. Any failure is logged and rethrown to
        /// the caller.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // The statement is a query prefix followed by the table name. Every fragment after
                // that comes from SqlCollection constants or from manager lookups on the current
                // user.
                string mSqlString = Dm_HR_Organization_SqlInfo.GET_HR_ORGANIZATIONS_INFO + TableName;
                // With a Condittion value, that value comes first and the organization filter
                // follows a _2 separator. Without it, the filter follows WITH_CONDITION directly
                // and the ID value follows a _3 separator instead of _2. Either way the OrgManager
                // code value comes last.
                if (Condittion.Length > 0)
                    mSqlString = mSqlString + Security.SqlCollection.HR_GET_INFO_WITH_CONDITION + Condittion
                        + Security.SqlCollection.HR_GET_INFO_WITH_CONDITION_2 + this.GetOrganizationFilter()
                        + Security.SqlCollection.HR_GET_INFO_WITH_CONDITION_2 + GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID)
                        + Security.SqlCollection.HR_GET_INFO_WITH_CONDITION_2 + GARRERIAMain.OrgManager.GetCodeValue(TableName, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
                else
                    mSqlString = mSqlString + Security.SqlCollection.HR_GET_INFO_WITH_CONDITION + this.GetOrganizationFilter()
                        + Security.SqlCollection.HR_GET_INFO_WITH_CONDITION_3 + GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID)
                        + Security.SqlCollection.HR_GET_INFO_WITH_CONDITION_2 + GARRERIAMain.OrgManager.GetCodeValue(TableName, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
                // The shared filtering and sorting clause is appended after the user-based parts,
                // whichever branch ran.
                mSqlString = mSqlString + Security.SqlCollection.FILTERING_SORTING_CLAUSE;

                // Clears the rows from an earlier load so the refill does not add to them. The
                // table object and its columns stay in place.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSqlString);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // The key on ORGANIZATION_ID lets Rows.Find look up rows by ID. The tree helpers
                // and SetOtherInformation depend on that lookup when they walk parent links.
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };
                // Runs after the main table is filled, so the lookup tables land in the same
                // DataSet.
                LoadOtherDm();
            }
            catch (Exception exp)
            {
                // Logs the error and rethrows it, so callers of LoadData still see the failure.
                ExceptionManager.SaveLogError("Dm_Organization LoadData", exp);
                throw exp;
            }
        }

        /// <summary>
        /// The WHERE ROWNUM &lt; 1 clause matches no row, so only the column schema is loaded. This
        /// gives an empty table with the right columns for new entries.
        /// </summary>
        public override void LoadEmptyData()
        {
            string mSqlString = Dm_HR_Organization_SqlInfo.GET_HR_ORGANIZATIONS_INFO + TableName + " WHERE ROWNUM < 1";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(mSqlString), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Chooses the permission key for this screen. When IsCheckSecurityNew is set, only
        /// mMIRORIAFunction is assigned and GARRERIAFunction keeps its current value.
        /// </summary>
        public override void SetRole()
        {
            // Returns early so that only one of the two security models gets a function key.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_ORGANIZATION;
                return;
            }

            GARRERIAFunction = GARRERIAFunctionCollection.DM_HR_ORGANIZATION;
        }

        /// <summary>
        /// Adds each lookup table only when the DataSet does not already hold a table with that
        /// name. Repeated calls therefore do not query again for tables that are already present.
        /// </summary>
        public override void LoadOtherDm()
        {
            // Both organization lookups use the same user-based filter from
            // Dm_Organization.GetOrganizationFilter. They differ in query text, sort clause and
            // display column.
            if (DataSet.Tables.IndexOf(cls_Dm_HR_Organization.TableName) < 0)
            {
                string mFilter = Dm_Organization.GetOrganizationFilter(GARRERIAMain, null, Functions.GetOrganizationIdUser(GARRERIAMain));
                string mSqlString = SqlCollection.HR_ORGANIZATION_SELECT_INFO + mFilter + Security.SqlCollection.FILTERING_SORTING_CLAUSE;
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, cls_Dm_HR_Organization.TableName, cls_Dm_HR_Organization._RETRIEVE_CODE, cls_Dm_HR_Organization._RETRIEVE_NAME, mSqlString);
            }
            if (DataSet.Tables.IndexOf(cls_Dm_Organization.TableName) < 0)
            {
                string mFilter = Dm_Organization.GetOrganizationFilter(GARRERIAMain, null, Functions.GetOrganizationIdUser(GARRERIAMain));
                string mSqlString = SqlCollection.ORGANIZATION_SELECT_INFO + mFilter + SqlCollection.ORGANIZATION_SORTING_CLAUSE;
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, cls_Dm_Organization.TableName, cls_Dm_Organization._RETRIEVE_CODE, cls_Dm_Organization._ORGANIZATION_NAME, mSqlString);
            }

            // Job titles and regions are loaded as localized tables keyed on their ID and name
            // columns, with no user filter.
            if (DataSet.Tables.IndexOf(cls_Dm_HR_JobTitles.TableName) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, cls_Dm_HR_JobTitles.TableName, cls_Dm_HR_JobTitles._JOB_TITLE_ID, cls_Dm_HR_JobTitles._JOB_TITLE_NAME);
            }

            if (DataSet.Tables.IndexOf(cls_Dm_Prs_Region.TableName) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, cls_Dm_Prs_Region.TableName, cls_Dm_Prs_Region._REGION_ID, cls_Dm_Prs_Region._REGION_NAME);
            }
        }

        /// <summary>
        /// Reloads all four lookup tables without the presence checks that LoadOtherDm uses. The
        /// returned tables are not used here; the reload acts on DataSet.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, cls_Dm_HR_Organization.TableName, cls_Dm_HR_Organization.TableNameOfRetrieveCode, cls_Dm_HR_Organization.TableNameOfCode);
            DataTable tmp1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, cls_Dm_Organization.TableName, cls_Dm_Organization.TableNameOfCode, cls_Dm_Organization.TableNameOfRetrieveCode);
            DataTable tmp3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, cls_Dm_HR_JobTitles.TableName, cls_Dm_HR_JobTitles._JOB_TITLE_ID, cls_Dm_HR_JobTitles._JOB_TITLE_NAME);
            DataTable tmp5 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, cls_Dm_Prs_Region.TableName, cls_Dm_Prs_Region._REGION_ID, cls_Dm_Prs_Region._REGION_NAME);
        }

        /// <summary>
        /// Wraps the base save so that any failure is logged and not rethrown. Callers of this
        /// overload see no exception when the save fails.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                base.UpdateData();
            }
            catch (Exception exp)
            {
                ExceptionManager.SaveLogError("Dm_Organization.UpdateData()", exp);
            }
        }

        /// <summary>
        /// Runs the base checks first and then makes one pass over every row, including deleted
        /// ones, which the helpers handle by RowState.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow dr in DataTable.Rows)
            {
                // Logging comes first, so the audit text shows the row as the user left it, before
                // the derived list columns below are rewritten.
                SaveLog(dr);
                // Syncs the parent link from PR_ORGANIZATION_ID and recomputes the parent and
                // child lists before SetIndexViewHR walks parents. As a result, a row's own parent
                // link is already current when its report path is built.
                SetOtherInformation(dr);
                SetIndexViewHR(dr);
            }
        }

        /// <summary>
        /// Blocks the delete when CheckExistOrg finds a match. Otherwise the full row is written to
        /// the audit log before the base class removes it.
        /// </summary>
        public override void DeleteInData(object id)
        {
            if (!CheckExistOrg(id.ToString()))
            {
                // The row is read before base.DeleteInData runs, so the log can still use Current
                // values.
                DataRow dr = GetRowWithID(id);

                Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.DELETE,
                    this.TableName + GARRERIA.Base.Security.Logging.LOAI_DANH_MUC + GARRERIA.Base.Security.Logging.MA_DANH_MUC
                    + dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString()
                    + GARRERIA.Base.Security.Logging.TEN_DANH_MUC
                    + dr[cls_Dm_HR_Organization._ORGANIZATION_NAME].ToString()
                    + GARRERIA.Base.Security.Logging.TEN_TIENG_ANH_DANH_MUC
                    + dr[cls_Dm_HR_Organization._ORGANIZATION_NAME_EN].ToString()
                    + GARRERIA.Base.Security.Logging.TEN_KHAC_DANH_MUC
                    + dr[cls_Dm_HR_Organization._ORGANIZATION_NAME_OTHER].ToString()
                    + GARRERIA.Base.Security.Logging.MA_DANH_MUC_CAP_TREN
                    + dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID].ToString()
                    + GARRERIA.Base.Security.Logging.MA_DANH_MUC_PRS_CAP_TREN
                    + dr[cls_Dm_HR_Organization._LIST_PARENT_ORGANIZATION].ToString()
                    + GARRERIA.Base.Security.Logging.MA_DANH_MUC_CAP_DUOI
                    + dr[cls_Dm_HR_Organization._LIST_CHILD_ORGANIZATION].ToString()
                    + GARRERIA.Base.Security.Logging.MA_DANH_MUC_CAP_TREN_CU
                    + dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID_OLD].ToString()
                    + GARRERIA.Base.Security.Logging.LOAI_CO_CAU_TO_CHUC
                    + dr[cls_Dm_HR_Organization._ORGANIZATION_TYPE].ToString()
                    + GARRERIA.Base.Security.Logging.ORDER_DANH_MUC
                    + dr[cls_Dm_HR_Organization._INDEX_VIEW_RPT].ToString()
                    + GARRERIA.Base.Security.Logging.GHI_CHU_DANH_MUC
                    + dr[cls_Dm_HR_Organization._NOTE].ToString()
                    + GARRERIA.Base.Security.Logging.TRANG_THAI_DANH_MUC
                    + dr[cls_Dm_HR_Organization._STATUS].ToString(), false);
                // Base deletion runs only after the log call, so the row's values are still
                // readable while the message is built.
                base.DeleteInData(id);
            }
            else
            {
                // Raised only when CheckExistOrg returns true. No log entry is written for a
                // refused delete.
                throw new GARRERIAException("NotDeletePosition");
            }
        }

        /// <summary>
        /// Saves all pending changes, then sends the row at index pos to the month-attendance API
        /// as a one-row table. Any exception, including a pos out of range, goes to
        /// ExceptionManager.ProcessException and is not rethrown.
        /// </summary>
        public void UpdateData(int pos)
        {
            try
            {
                // The row reference is taken before base.UpdateData runs, so the copy below
                // reflects the row after the save.
                DataRow drOrg = DataTable.Rows[pos];

                base.UpdateData();
                if (drOrg != null)
                {
                    // Clone copies only the schema. Copying ItemArray into a new row then gives a
                    // detached one-row table that serializes without the other rows.
                    DataTable tbl = new DataTable("");
                    tbl = DataTable.Clone();
                    DataRow nRow = tbl.NewRow();
                    nRow.ItemArray = drOrg.ItemArray;
                    tbl.Rows.Add(nRow);
                    // The return code is not checked here, so a failed API call does not undo or
                    // report the database save.
                    int updateStatus = UpdateApiMonthAttend(tbl);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Return codes: 404 when no API URL is configured and also after the request completes,
        /// 102 when a GARRERIAException was handled in the background, and 101 for any other
        /// exception. Only 102 and 101 show that the call failed.
        /// </summary>
        private int UpdateApiMonthAttend(DataTable TblChange)
        {
            try
            {
                // The endpoint comes from system variables. The path constant
                // API_MONTH_ATTEND_ORGANIZATION_METHOD is appended to it when the request is sent.
                string url = GARRERIAMain.SystemVars.GetSystemVar(GARRERIA.Base.Security.SystemVars.APIMONTHATTENDURL).ToString();

                // With no configured URL, no request is sent.
                if (url.Length == 0)
                {
                    return 404;
                }

                string ApiMethod = GARRERIAMain.SystemVars.GetSystemVar(GARRERIA.Base.Security.SystemVars.APIMONTHATTENDPUTMETHOD).ToString();
                string username = GARRERIAMain.SystemVars.GetSystemVar(GARRERIA.Base.Security.SystemVars.APIMONTHATTENDUSERNAME).ToString();

                #region JSon
                // The body is form-encoded: a method name, a user name, two empty fields and the
                // changed rows as JSON. Json.NET writes a DataTable as an array of objects, one
                // per row, keyed by column name.
                Dictionary<string, string> datapost = new Dictionary<string, string>
                {
                    { "apimethod", ApiMethod },
                    { "username" , username },
                    { "password", string.Empty },
                    { "tablename", string.Empty },
                    { "tblchange" , JsonConvert.SerializeObject(TblChange) }
                };
                var request = new FormUrlEncodedContent(datapost);
                HttpClient client = new HttpClient();
                // PutAsync(...).Result waits for the response on the calling thread, so the save
                // path blocks until the server answers or the request fails.
                HttpResponseMessage response = client.PutAsync(String.Concat(url, GARRERIA.Base.Security.SystemVars.API_MONTH_ATTEND_ORGANIZATION_METHOD), request).Result;
                // The body is parsed as a JSON object but the result is not used. A body that is
                // not a JSON object throws, and the general catch turns that into 101.
                var data = JsonConvert.DeserializeObject<Dictionary<string, object>>(response.Content.ReadAsStringAsync().Result.ToString());
                #endregion

                return 404;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return 102;
            }
            catch
            {
                return 101;
            }
        }

        /// <summary>
        /// Writes one audit entry per pending change. Added rows log only the ID and name, while
        /// edits and deletes log the full set of hierarchy, note, type and status fields. Unchanged
        /// rows, and rows that IsValidRow rejects, are not logged.
        /// </summary>
        private void SaveLog(DataRow dr)
        {
            if (IsValidRow(dr))
            {
                #region Add
                // Trường hợp là thêm mới
                if (dr.RowState == DataRowState.Added)
                {
                    // New rows have no Original version, so only the current ID and name are
                    // logged.
                    Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.ADD,
                        this.TableName + GARRERIA.Base.Security.Logging.LOAI_DANH_MUC + GARRERIA.Base.Security.Logging.MA_DANH_MUC
                        + dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString()
                        + GARRERIA.Base.Security.Logging.TEN_DANH_MUC
                        + dr[cls_Dm_HR_Organization._ORGANIZATION_NAME].ToString(), false);
                }
                #endregion

                #region Update
                // Trường hợp update
                else if (dr.RowState == DataRowState.Modified)
                {
                    // Reads the Current version, so the log shows the edited values rather than
                    // the values loaded from the database.
                    Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.EDIT,
                        this.TableName + GARRERIA.Base.Security.Logging.LOAI_DANH_MUC + GARRERIA.Base.Security.Logging.MA_DANH_MUC
                        + dr[cls_Dm_HR_Organization._ORGANIZATION_ID, DataRowVersion.Current].ToString()
                        + GARRERIA.Base.Security.Logging.TEN_DANH_MUC
                        + dr[cls_Dm_HR_Organization._ORGANIZATION_NAME, DataRowVersion.Current].ToString()
                        + GARRERIA.Base.Security.Logging.MA_DANH_MUC_CAP_TREN
                        + dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID, DataRowVersion.Current].ToString()
                        + GARRERIA.Base.Security.Logging.MA_DANH_MUC_PRS_CAP_TREN
                        + dr[cls_Dm_HR_Organization._LIST_PARENT_ORGANIZATION, DataRowVersion.Current].ToString()
                        + GARRERIA.Base.Security.Logging.MA_DANH_MUC_CAP_DUOI
                        + dr[cls_Dm_HR_Organization._LIST_CHILD_ORGANIZATION, DataRowVersion.Current].ToString()
                        + GARRERIA.Base.Security.Logging.GHI_CHU_DANH_MUC
                        + dr[cls_Dm_HR_Organization._NOTE, DataRowVersion.Current].ToString()
                        + GARRERIA.Base.Security.Logging.MA_DANH_MUC_CAP_TREN_CU
                        + dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID_OLD, DataRowVersion.Current].ToString()
                        + GARRERIA.Base.Security.Logging.LOAI_CO_CAU_TO_CHUC
                        + dr[cls_Dm_HR_Organization._ORGANIZATION_TYPE, DataRowVersion.Current].ToString()
                        + GARRERIA.Base.Security.Logging.TRANG_THAI_DANH_MUC
                        + dr[cls_Dm_HR_Organization._STATUS, DataRowVersion.Current].ToString(), false);
                }
                #endregion

                #region Delete
                // Trường hợp delete
                else if (dr.RowState == DataRowState.Deleted)
                {
                    // A deleted row's Current version cannot be read in ADO.NET, so every field
                    // here is read from DataRowVersion.Original.
                    Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.DELETE,
                        this.TableName + GARRERIA.Base.Security.Logging.LOAI_DANH_MUC + GARRERIA.Base.Security.Logging.MA_DANH_MUC
                        + dr[cls_Dm_HR_Organization._ORGANIZATION_ID, DataRowVersion.Original].ToString()
                        + GARRERIA.Base.Security.Logging.TEN_DANH_MUC
                        + dr[cls_Dm_HR_Organization._ORGANIZATION_NAME, DataRowVersion.Original].ToString()
                        + GARRERIA.Base.Security.Logging.MA_DANH_MUC_CAP_TREN
                        + dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID, DataRowVersion.Original].ToString()
                        + GARRERIA.Base.Security.Logging.MA_DANH_MUC_PRS_CAP_TREN
                        + dr[cls_Dm_HR_Organization._LIST_PARENT_ORGANIZATION, DataRowVersion.Original].ToString()
                        + GARRERIA.Base.Security.Logging.MA_DANH_MUC_CAP_DUOI
                        + dr[cls_Dm_HR_Organization._LIST_CHILD_ORGANIZATION, DataRowVersion.Original].ToString()
                        + GARRERIA.Base.Security.Logging.GHI_CHU_DANH_MUC
                        + dr[cls_Dm_HR_Organization._NOTE, DataRowVersion.Original].ToString()
                        + GARRERIA.Base.Security.Logging.MA_DANH_MUC_CAP_TREN_CU
                        + dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID_OLD, DataRowVersion.Original].ToString()
                        + GARRERIA.Base.Security.Logging.LOAI_CO_CAU_TO_CHUC
                        + dr[cls_Dm_HR_Organization._ORGANIZATION_TYPE, DataRowVersion.Original].ToString()
                        + GARRERIA.Base.Security.Logging.TRANG_THAI_DANH_MUC
                        + dr[cls_Dm_HR_Organization._STATUS, DataRowVersion.Original].ToString(), false);
                }
                #endregion
            }
        }

        /// <summary>
        /// Rewrites the derived hierarchy columns of one row that is not deleted. The steps are:
        /// copy PR_ORGANIZATION_ID into PARENT_ORGANIZATION_ID, rebuild the ancestor list over PR
        /// links, rebuild the descendant list, then mirror both lists into the LIST_ columns. Each
        /// column is written only when its new value differs.
        /// </summary>
        private void SetOtherInformation(DataRow dr)
        {
            // Deleted rows are skipped because their Current values cannot be read.
            if (dr.RowState != DataRowState.Deleted)
            {
                // The DataRow indexer yields DBNull rather than null for an empty cell.
                // DBNull.ToString() gives an empty string, so the next test is what skips rows
                // without an ID.
                if (dr[cls_Dm_HR_Organization._ORGANIZATION_ID] != null)
                {
                    if (dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString() != string.Empty)
                    {
                        object id = dr[cls_Dm_HR_Organization._ORGANIZATION_ID];
                        // Makes PR_ORGANIZATION_ID the source of truth for the parent link. A row
                        // whose PR value is blank gets an empty PARENT_ORGANIZATION_ID.
                        if (dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID].ToString() != dr[cls_Dm_HR_Organization._PR_ORGANIZATION_ID].ToString())
                        {
                            dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID] = dr[cls_Dm_HR_Organization._PR_ORGANIZATION_ID].ToString();
                        }
                        // Walks PR_ORGANIZATION_ID upward through this same DataTable, including
                        // rows added in this edit session. It also resets DataTable.PrimaryKey to
                        // ORGANIZATION_ID.
                        string parentid = GetIdNodeParents_HR(DataTable, id);
                        if (parentid != dr[cls_Dm_HR_Organization._LIST_PARENT_PR_ORGANIZATION].ToString())
                        {
                            dr[cls_Dm_HR_Organization._LIST_PARENT_PR_ORGANIZATION] = parentid;
                        }

                        // The variable is reused to hold the descendant list, which is built from
                        // PR_ORGANIZATION_ID over rows that are not deleted.
                        parentid = GetChildOrganization_HR(DataTable, id.ToString());
                        if (parentid != dr[cls_Dm_HR_Organization._CHILD_ORGANIZATION].ToString())
                        {
                            dr[cls_Dm_HR_Organization._CHILD_ORGANIZATION] = parentid;
                        }
                        //Cập nhật giá trị cũ
                        if (dr[cls_Dm_HR_Organization._LIST_PARENT_ORGANIZATION].ToString() != dr[cls_Dm_HR_Organization._LIST_PARENT_PR_ORGANIZATION].ToString())
                        {
                            // The LIST_ columns mirror the values computed just above, so the two
                            // pairs of columns stay equal after every save.
                            dr[cls_Dm_HR_Organization._LIST_PARENT_ORGANIZATION] = dr[cls_Dm_HR_Organization._LIST_PARENT_PR_ORGANIZATION];
                        }
                        if (dr[cls_Dm_HR_Organization._LIST_CHILD_ORGANIZATION].ToString() != dr[cls_Dm_HR_Organization._CHILD_ORGANIZATION].ToString())
                        {
                            dr[cls_Dm_HR_Organization._LIST_CHILD_ORGANIZATION] = dr[cls_Dm_HR_Organization._CHILD_ORGANIZATION];
                        }
                        // Ends any edit opened by the assignments above, so the row's proposed
                        // values become current before the next row is processed.
                        dr.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Stores in LIST_INDEX_VIEW_RPT the colon-joined report-order path from the root down to
        /// this row. Deleted rows are skipped.
        /// </summary>
        private void SetIndexViewHR(DataRow dr)
        {
            if (dr.RowState != DataRowState.Deleted)
            {
                object id = dr[cls_Dm_HR_Organization._ORGANIZATION_ID];
                // The path follows PARENT_ORGANIZATION_ID. SetOtherInformation has already synced
                // that column for this row, but parents later in the loop may not be synced yet.
                string parentid2 = GetIndex_View_Rpt(DataTable, id);
                if (parentid2 != dr[cls_Dm_HR_Organization._LIST_INDEX_VIEW_RPT].ToString())
                {
                    dr[cls_Dm_HR_Organization._LIST_INDEX_VIEW_RPT] = parentid2;
                }
                dr.EndEdit();
            }
        }

        /// <summary>
        /// Sets PARENT_ORGANIZATION_ID_OLD on every row that lies under Edit_Organization. The
        /// value comes from GetIdOrganizationParent for Edit_Organization, and each matching row's
        /// edit is ended. The mRow argument is not read.
        /// </summary>
        private void SetNewParentOrganizationID(DataRow mRow)
        {
            // Runs one query per node under Edit_Organization and returns the descendant IDs, each
            // followed by DiviceString, without the node itself.
            string mEdit_Organization = GetIdNodeChild_Hr2(GARRERIAMain, Edit_Organization);//Tìm được show hết các Org con
            foreach (DataRow dr in DataTable.Rows)
            {
                object id = dr[cls_Dm_HR_Organization._ORGANIZATION_ID];
                // InList tests whether the row's ID occurs in the separated descendant list.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(id.ToString(), mEdit_Organization))
                {
                    // GetIdOrganizationParent queries the database again for every matching row,
                    // and the value is the same each time.
                    dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID_OLD] = GetIdOrganizationParent(GARRERIAMain, Edit_Organization);
                    dr.EndEdit();
                }
            }
        }

        /// <summary>
        /// Runs the CHECK_EXIST_CHILD_ORGANIZATION query with the ID as a bound parameter. Any
        /// non-null, non-DBNull scalar counts as a match.
        /// </summary>
        private bool CheckExistOrg(string organizationId)
        {
            string decim = Dm_HR_Organization_SqlInfo.CHECK_EXIST_CHILD_ORGANIZATION + GARRERIAMain.BuildParameterName(cls_Dm_HR_Organization._ORGANIZATION_ID);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(decim);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, cls_Dm_HR_Organization._ORGANIZATION_ID, DbType.String, organizationId);
            object existingChild = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (existingChild != null && existingChild != DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies the root row's PARENT_ORGANIZATION_ID_OLD onto selected rows named in that row's
        /// LIST_CHILD_ORGANIZATION. The passed table gets ORGANIZATION_ID as its primary key. An ID
        /// that is not found leaves the table unchanged.
        /// </summary>
        public void GetOrganizationWithParent(DataTable tblOrganization, object organization_id)
        {
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };
            DataRow drOrganizationParent = tblOrganization.Rows.Find(organization_id);
            // The value to copy is read before the list is walked, so every updated row receives
            // the same value.
            string strOrganizationParentId = drOrganizationParent != null ? drOrganizationParent[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID_OLD].ToString() : string.Empty;
            if (drOrganizationParent != null)
            {
                try
                {
                    // The list is split on cls_Dm_Organization._SPLIT_CHAR. Piece 0 is skipped,
                    // and the loop below also moves by two each pass.
                    string listParent = drOrganizationParent[cls_Dm_HR_Organization._LIST_CHILD_ORGANIZATION].ToString();
                    string decim = listParent;
                    char[] charsdecim = { cls_Dm_Organization._SPLIT_CHAR };
                    string[] arrParent = decim.Split(charsdecim);
                    if (arrParent.Length > 1)
                    {
                        // The extra i++ at the end of the body makes i take the values 1, 3, 5 and
                        // so on. With five pieces, only pieces 1 and 3 are processed.
                        for (int i = 1; i < arrParent.Length; i++)
                        {
                            // Drops the first character of each piece before using the rest as the
                            // lookup key.
                            object obj_ParentRegion_ID = arrParent[i].Substring(1, arrParent[i].Length - 1);
                            DataRow dr = tblOrganization.Rows.Find(obj_ParentRegion_ID);
                            // If a piece matches no row, dr is null and this line throws. The
                            // catch below rethrows that exception to the caller.
                            dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID_OLD] = strOrganizationParentId;
                            dr.EndEdit();
                            i++;
                        }
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        #region Static Function

        #region Dm_Organization
        /// <summary>
        /// Returns the first column of a single row from DM_HR_ORGANIZATION, as a string. It
        /// returns an empty string when the table has no rows or that value is DBNull.
        /// </summary>
        public static string GetIdOrganization_Boot(GARRERIAMain ftsmain)
        {
            string Organization_id = string.Empty;
            // With SELECT *, ExecuteScalar returns whichever column comes first in the table
            // definition, from a row that ROWNUM = 1 does not order.
            string mSql = "SELECT * FROM DM_HR_ORGANIZATION WHERE ROWNUM = 1";
            DbCommand mDbCommand = ftsmain.DbMain.GetSqlStringCommand(mSql);
            object mObj = ftsmain.DbMain.ExecuteScalar(mDbCommand);
            if (mObj != null && mObj != DBNull.Value)
            {
                Organization_id = mObj.ToString();
            }
            return Organization_id;
        }

        /// <summary>
        /// Runs GET_ORGANIZATION_ID_PARENT with the given value bound as the ORGANIZATION_ID
        /// parameter. It returns an empty string for a null or DBNull result.
        /// </summary>
        public static string GetIdOrganizationParent(GARRERIAMain ftsmain, object parent_organization_id)
        {
            string Organization_id = string.Empty;
            string mSql = Dm_HR_Organization_SqlInfo.GET_ORGANIZATION_ID_PARENT + ftsmain.BuildParameterName(cls_Dm_HR_Organization._ORGANIZATION_ID);
            DbCommand mDbCommand = ftsmain.DbMain.GetSqlStringCommand(mSql);
            ftsmain.DbMain.AddInParameter(mDbCommand, cls_Dm_HR_Organization._ORGANIZATION_ID, DbType.String, parent_organization_id);
            object mObj = ftsmain.DbMain.ExecuteScalar(mDbCommand);
            if (mObj != null && mObj != DBNull.Value)
            {
                Organization_id = mObj.ToString();
            }
            return Organization_id;
        }

        /// <summary>
        /// Builds the ancestor chain over PARENT_ORGANIZATION_ID from a fresh full-table query, so
        /// unsaved edits are not seen. It returns an empty string when the ID is not found.
        /// </summary>
        public static string GetIdNodeParents(GARRERIAMain ftsmain, object organization_id)
        {
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(
                ftsmain.DbMain.GetSqlStringCommand(Dm_HR_Organization_SqlInfo.SELECT_ALL_ID_INFO_NODE_PARENT),
                    cls_Dm_HR_Organization._TABLE_NAME);
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };
            DataRow drOrganization = tblOrganization.Rows.Find(organization_id);
            if (drOrganization != null)
            {
                // The chain starts with the node's own ID wrapped in DiviceString on both sides.
                // Each loop pass then appends one parent ID followed by one more separator.
                string result = String.Format("{0}{1}{2}", Cls_SystemUtil.DiviceString, drOrganization[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString(), Cls_SystemUtil.DiviceString);

                // The loop stops when the parent value matches no row. So the chain ends with the
                // root's parent value, which is an empty segment when that value is blank.
                do
                {
                    result = String.Format("{0}{1}{2}", result, drOrganization[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID].ToString(), Cls_SystemUtil.DiviceString);
                    drOrganization = tblOrganization.Rows.Find(drOrganization[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID]);
                } while (drOrganization != null);
                return result;
            }
            return string.Empty;
        }

        /// <summary>
        /// Same as GetIdNodeParents but follows PR_ORGANIZATION_ID. Writing the separator as s, A
        /// with PR value B, B with PR value C and C with a blank PR give sAsBsCss.
        /// </summary>
        public static string GetIdNodeParents_HR(GARRERIAMain ftsmain, object organization_id)
        {
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(
                ftsmain.DbMain.GetSqlStringCommand(Dm_HR_Organization_SqlInfo.SELECT_ALL_ID_INFO_NODE_PARENT),
                    cls_Dm_HR_Organization._TABLE_NAME);
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };
            DataRow drOrganization = tblOrganization.Rows.Find(organization_id);
            if (drOrganization != null)
            {
                string result = String.Format("{0}{1}{2}", Cls_SystemUtil.DiviceString, drOrganization[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString(), Cls_SystemUtil.DiviceString);

                do
                {
                    result = String.Format("{0}{1}{2}", result, drOrganization[cls_Dm_HR_Organization._PR_ORGANIZATION_ID].ToString(), Cls_SystemUtil.DiviceString);
                    drOrganization = tblOrganization.Rows.Find(drOrganization[cls_Dm_HR_Organization._PR_ORGANIZATION_ID]);
                } while (drOrganization != null);
                return result;
            }
            return string.Empty;
        }

        /// <summary>
        /// In-memory form of the PARENT_ORGANIZATION_ID walk over the caller's table, so added and
        /// edited rows are included.
        /// </summary>
        public static string GetIdNodeParents(DataTable tblOrganization, object organization_id)
        {
            // Setting the key replaces any primary key on the caller's table. It throws if
            // ORGANIZATION_ID holds duplicate values.
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };
            DataRow drOrganization = tblOrganization.Rows.Find(organization_id);
            if (drOrganization != null)
            {
                string result = String.Format("{0}{1}{2}", Cls_SystemUtil.DiviceString, drOrganization[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString(), Cls_SystemUtil.DiviceString);

                do
                {
                    result = String.Format("{0}{1}{2}", result, drOrganization[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID].ToString(), Cls_SystemUtil.DiviceString);
                    drOrganization = tblOrganization.Rows.Find(drOrganization[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID]);
                } while (drOrganization != null);
                return result;
            }
            return string.Empty;
        }
        /// <summary>
        /// In-memory walk over PR_ORGANIZATION_ID. SetOtherInformation uses it to build
        /// LIST_PARENT_PR_ORGANIZATION from the rows being edited.
        /// </summary>
        public static string GetIdNodeParents_HR(DataTable tblOrganization, object organization_id)
        {
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };
            DataRow drOrganization = tblOrganization.Rows.Find(organization_id);
            if (drOrganization != null)
            {
                string result = String.Format("{0}{1}{2}", Cls_SystemUtil.DiviceString, drOrganization[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString(), Cls_SystemUtil.DiviceString);

                do
                {
                    result = String.Format("{0}{1}{2}", result, drOrganization[cls_Dm_HR_Organization._PR_ORGANIZATION_ID].ToString(), Cls_SystemUtil.DiviceString);
                    drOrganization = tblOrganization.Rows.Find(drOrganization[cls_Dm_HR_Organization._PR_ORGANIZATION_ID]);
                } while (drOrganization != null);
                return result;
            }
            return string.Empty;
        }

        /// <summary>
        /// Collects all descendants under PARENT_ORGANIZATION_ID, depth-first, with one
        /// GET_ID_INFO_NODE_CHILD query per node. The start node itself is not included, and a leaf
        /// gives an empty string.
        /// </summary>
        public static string GetIdNodeChild(GARRERIAMain ftsmain, object parent_organization_id)
        {
            string decim = Dm_HR_Organization_SqlInfo.GET_ID_INFO_NODE_CHILD + ftsmain.BuildParameterName(cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(decim);
            ftsmain.DbMain.AddInParameter(cmd, cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID, DbType.String, parent_organization_id);
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(cmd, cls_Dm_HR_Organization._TABLE_NAME);
            string result = "";
            // Each child is written as INDEX_CHAR + ID + INDEX_CHAR_END, followed at once by its
            // own subtree. For A with children B and C, and E under B, the order is B, E, C.
            foreach (DataRow dr in tblOrganization.Rows)
            {
                result = String.Format("{0}{1}{2}{3}",
                    result, INDEX_CHAR,
                    dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString(),
                    INDEX_CHAR_END
                 );

                result = String.Format("{0}{1}",
                    result,
                    GetIdNodeChild(ftsmain, dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString())
                    );
            }
            return result;
        }
        /// <summary>
        /// Same depth-first collection as GetIdNodeChild, but it queries GET_ALL_ID_INFO_NODE_CHILD
        /// and binds the PR_ORGANIZATION_ID parameter.
        /// </summary>
        public static string GetIdNodeChild_Hr(GARRERIAMain ftsmain, object parent_organization_id)
        {
            string decim = Dm_HR_Organization_SqlInfo.GET_ALL_ID_INFO_NODE_CHILD + ftsmain.BuildParameterName(cls_Dm_HR_Organization._PR_ORGANIZATION_ID);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(decim);
            ftsmain.DbMain.AddInParameter(cmd, cls_Dm_HR_Organization._PR_ORGANIZATION_ID, DbType.String, parent_organization_id);
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(cmd, cls_Dm_HR_Organization._TABLE_NAME);
            string result = "";
            foreach (DataRow dr in tblOrganization.Rows)
            {
                result = string.Format("{0}{1}{2}{3}",
                    result, INDEX_CHAR,
                    dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString(),
                    INDEX_CHAR_END
                 );

                result = string.Format("{0}{1}",
                    result,
                    GetIdNodeChild_Hr(ftsmain, dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString())
                    );
            }
            return result;
        }

        /// <summary>
        /// Same walk as GetIdNodeChild_Hr, but each ID is followed by DiviceString instead of being
        /// wrapped. For A with children B and C, and E under B, the result is BsEsCs, where s
        /// stands for DiviceString.
        /// </summary>
        public static string GetIdNodeChild_Hr2(GARRERIAMain ftsmain, object parent_organization_id)
        {
            string decim = Dm_HR_Organization_SqlInfo.GET_ALL_ID_INFO_NODE_CHILD + ftsmain.BuildParameterName(cls_Dm_HR_Organization._PR_ORGANIZATION_ID);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(decim);
            ftsmain.DbMain.AddInParameter(cmd, cls_Dm_HR_Organization._PR_ORGANIZATION_ID, DbType.String, parent_organization_id);
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(cmd, cls_Dm_HR_Organization._TABLE_NAME);
            string result = "";
            foreach (DataRow dr in tblOrganization.Rows)
            {
                result = String.Format("{0}{1}{2}",
                    result,
                    dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString(),
                    Cls_SystemUtil.DiviceString
                 );

                result = String.Format("{0}{1}",
                    result,
                    GetIdNodeChild_Hr2(ftsmain, dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString())
                    );
            }
            return result;
        }

        /// <summary>
        /// The caller's condition text is appended to the query prefix as given and selects the
        /// top-level rows. Each of those rows is written in INDEX_CHAR form and followed by its PR
        /// descendants from GetIdNodeChild_Hr.
        /// </summary>
        public static string GetIdNodeChild_HrCondition(GARRERIAMain ftsmain, string condition)
        {
            string decim = Dm_HR_Organization_SqlInfo.GET_ALL_ID_INFO_NODE_CHILD_CONDITION + condition;
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(decim);
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(dbCommand, cls_Dm_HR_Organization._TABLE_NAME);
            string result = "";
            foreach (DataRow dr in tblOrganization.Rows)
            {
                result = String.Format("{0}{1}{2}{3}",
                    result, INDEX_CHAR,
                    dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString(),
                    INDEX_CHAR_END
                 );

                // Descends through GetIdNodeChild_Hr rather than through this method, so the
                // condition applies only at the first level.
                result = String.Format("{0}{1}",
                    result,
                    GetIdNodeChild_Hr(ftsmain, dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString())
                    );
            }
            return result;
        }

        /// <summary>
        /// Recurses into itself and passes each child ID as the next condition text after the same
        /// query prefix. Each ID is followed by DiviceString, as in GetIdNodeChild_Hr2.
        /// </summary>
        public static string GetIdNodeChild_HrCondition2(GARRERIAMain ftsmain, string condition)
        {
            string decim = Dm_HR_Organization_SqlInfo.GET_ALL_ID_INFO_NODE_CHILD_CONDITION + condition;
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(decim);
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(dbCommand, cls_Dm_HR_Organization._TABLE_NAME);
            string result = "";
            foreach (DataRow dr in tblOrganization.Rows)
            {
                result = String.Format("{0}{1}{2}",
                    result,
                    dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString(),
                    Cls_SystemUtil.DiviceString
                 );

                result = String.Format("{0}{1}",
                    result,
                    GetIdNodeChild_HrCondition2(ftsmain, dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString())
                    );
            }
            return result;
        }

        /// <summary>
        /// Looks up one name by loading the whole organization table on each call. It returns an
        /// empty string when the ID is not found. The _EN and _Other variants below differ only in
        /// the column they return.
        /// </summary>
        public static string GetOrganizationName(GARRERIAMain ftsmain, string organization_id)
        {
            string result = string.Empty;
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(
                    ftsmain.DbMain.GetSqlStringCommand(Dm_HR_Organization_SqlInfo.SELECT_ALL_ID_INFO_NODE_PARENT),
                        cls_Dm_HR_Organization._TABLE_NAME);
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };

            DataRow drOrganization = tblOrganization.Rows.Find(organization_id);
            if (drOrganization != null)
            {
                result = drOrganization[cls_Dm_HR_Organization._ORGANIZATION_NAME].ToString();
            }
            return result;
        }

        public static string GetOrganizationName_EN(GARRERIAMain ftsmain, string organization_id)
        {
            string result = string.Empty;
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(
                    ftsmain.DbMain.GetSqlStringCommand(Dm_HR_Organization_SqlInfo.SELECT_ALL_ID_INFO_NODE_PARENT),
                        cls_Dm_HR_Organization._TABLE_NAME);
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };

            DataRow drOrganization = tblOrganization.Rows.Find(organization_id);
            if (drOrganization != null)
            {
                result = drOrganization[cls_Dm_HR_Organization._ORGANIZATION_NAME_EN].ToString();
            }
            return result;
        }

        public static string GetOrganizationName_Other(GARRERIAMain ftsmain, string organization_id)
        {
            string result = string.Empty;
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(
                    ftsmain.DbMain.GetSqlStringCommand(Dm_HR_Organization_SqlInfo.SELECT_ALL_ID_INFO_NODE_PARENT),
                        cls_Dm_HR_Organization._TABLE_NAME);
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };

            DataRow drOrganization = tblOrganization.Rows.Find(organization_id);
            if (drOrganization != null)
            {
                result = drOrganization[cls_Dm_HR_Organization._ORGANIZATION_NAME_OTHER].ToString();
            }
            return result;
        }

        /// <summary>
        /// Reads the row's PARENT_ORGANIZATION_ID and then calls GetOrganizationName, so the full
        /// table is loaded twice per call.
        /// </summary>
        public static string GetParentOrganizationName(GARRERIAMain ftsmain, string organization_id)
        {
            string result = string.Empty;
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(
                    ftsmain.DbMain.GetSqlStringCommand(Dm_HR_Organization_SqlInfo.SELECT_ALL_ID_INFO_NODE_PARENT),
                        cls_Dm_HR_Organization._TABLE_NAME);
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };

            DataRow drOrganization = tblOrganization.Rows.Find(organization_id);
            if (drOrganization != null)
            {
                // An empty or unknown parent ID makes GetOrganizationName return an empty string.
                result = GetOrganizationName(ftsmain, drOrganization[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID].ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns the stored PARENT_ORGANIZATION_ID, not the PR link, from a fresh full-table
        /// load.
        /// </summary>
        public static string GetParentOrganizationID(GARRERIAMain ftsmain, string organization_id)
        {
            string result = string.Empty;
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(
                    ftsmain.DbMain.GetSqlStringCommand(Dm_HR_Organization_SqlInfo.SELECT_ALL_ID_INFO_NODE_PARENT),
                        cls_Dm_HR_Organization._TABLE_NAME);
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };

            DataRow drOrganization = tblOrganization.Rows.Find(organization_id);
            if (drOrganization != null)
            {
                result = drOrganization[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID].ToString();
            }
            return result;
        }

        /// <summary>
        /// Returns the node and all its PR descendants that are not deleted, each wrapped in
        /// INDEX_CHAR and INDEX_CHAR_END. For A with children B and C, and E under B, the order is
        /// A, B, E, C.
        /// </summary>
        public static string GetChildOrganization_HR(DataTable dmorganization, string organizationid)
        {
            string result = String.Format("{0}{1}{2}{3}", INDEX_CHAR, organizationid, INDEX_CHAR_END, GetChildOrganizationRecursive_HR(dmorganization, organizationid));

            // Drops one trailing DiviceString character if the string ends with one. A string of
            // length one or less is left unchanged.
            if (result.Length > 1 && result.Substring(result.Length - 1, 1) == Cls_SystemUtil.DiviceString)
            {
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }

        /// <summary>
        /// Unlike the DataTable overload, this returns the CHILD_ORGANIZATION value as last saved
        /// in the database. Nothing is recomputed.
        /// </summary>
        public static string GetChildOrganization_HR(GARRERIAMain ftsmain, string organization_id)
        {
            string result = string.Empty;
            DataTable tblOrganization = ftsmain.DbMain.LoadDataTable(
                    ftsmain.DbMain.GetSqlStringCommand(Dm_HR_Organization_SqlInfo.SELECT_ALL_ID_INFO_NODE_PARENT),
                        cls_Dm_HR_Organization._TABLE_NAME);
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };

            DataRow drOrganization = tblOrganization.Rows.Find(organization_id);
            if (drOrganization != null)
            {
                result = drOrganization[cls_Dm_HR_Organization._CHILD_ORGANIZATION].ToString();
            }
            return result;
        }

        /// <summary>
        /// Linear scan that returns the stored CHILD_ORGANIZATION of the first row, not deleted,
        /// whose ID equals the argument, or an empty string.
        /// </summary>
        public static string GetChild_PR_Organization(DataTable dmorganization, string pr_organization_id)
        {
            string result = string.Empty;
            foreach (DataRow dr in dmorganization.Rows)
            {
                // Deleted rows are skipped because their Current values cannot be read.
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString() == pr_organization_id)
                    {
                        return dr[cls_Dm_HR_Organization._CHILD_ORGANIZATION].ToString();
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Depth-first over the in-memory table. For each row whose PR_ORGANIZATION_ID equals the
        /// given ID, the row's wrapped ID is appended and then its own subtree.
        /// </summary>
        private static string GetChildOrganizationRecursive_HR(DataTable dmorganization, string organizationid)
        {
            string result = string.Empty;
            foreach (DataRow dr in dmorganization.Rows)
            {
                // Skips deleted rows, so removing a node in the grid also drops its subtree from
                // the rebuilt list unless a descendant still points to a remaining node.
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr[cls_Dm_HR_Organization._PR_ORGANIZATION_ID].ToString() == organizationid)
                    {
                        result = String.Format("{0}{1}{2}{3}",
                            result, INDEX_CHAR,
                            dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString(),
                            INDEX_CHAR_END
                         );

                        result = String.Format("{0}{1}",
                            result,
                            GetChildOrganizationRecursive_HR(dmorganization, dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString())
                            );
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// DiviceString-separated form of the PR descendant walk. Unlike the _HR version, it has no
        /// RowState test.
        /// </summary>
        public static string GetChildOrganizationRecursive_HR2(DataTable dmorganization, string organizationid)
        {
            string result = string.Empty;
            foreach (DataRow dr in dmorganization.Rows)
            {
                if (dr[cls_Dm_HR_Organization._PR_ORGANIZATION_ID].ToString() == organizationid)
                {
                    result = String.Format("{0}{1}{2}",
                        result,
                        dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString(),
                        Cls_SystemUtil.DiviceString
                     );

                    result = String.Format("{0}{1}",
                        result,
                        GetChildOrganizationRecursive_HR2(dmorganization, dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString())
                        );
                }
            }
            return result;
        }

        /// <summary>
        /// Same shape as GetChildOrganization_HR, but descendants follow PARENT_ORGANIZATION_ID
        /// through GetChildOrganizationRecursive.
        /// </summary>
        public static string GetChildOrganization(DataTable dmorganization, string organizationid)
        {
            string result = String.Format("{0}{1}{2}{3}", INDEX_CHAR, organizationid, INDEX_CHAR_END, GetChildOrganizationRecursive(dmorganization, organizationid));

            if (result.Length > 1 && result.Substring(result.Length - 1, 1) == Cls_SystemUtil.DiviceString)
            {
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }

        /// <summary>
        /// Depth-first walk over PARENT_ORGANIZATION_ID that reads every row and does not test
        /// RowState.
        /// </summary>
        private static string GetChildOrganizationRecursive(DataTable dmorganization, string organizationid)
        {
            string result = string.Empty;
            foreach (DataRow dr in dmorganization.Rows)
            {
                if (dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID].ToString() == organizationid)
                {
                    result = String.Format("{0}{1}{2}{3}",
                        result, INDEX_CHAR,
                        dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString(),
                        INDEX_CHAR_END
                     );

                    result = String.Format("{0}{1}",
                        result,
                        GetChildOrganizationRecursive(dmorganization, dr[cls_Dm_HR_Organization._ORGANIZATION_ID].ToString())
                        );
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the PARENT_ORGANIZATION_ID_OLD value of the row, read from the process-layout
        /// query. The local table starts as null, so the query runs on every call.
        /// </summary>
        public static string GetRootOrganizationID(GARRERIAMain ftsmain, string organization_id)
        {
            string result = string.Empty;
            DataTable tblOrganization = null;
            if (tblOrganization == null)
            {
                tblOrganization = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(
                    Dm_HR_Organization_SqlInfo.SELECT_ALL_ID_INFO_FROM_PROCESS_LAYOUT_TABLE
                    ), cls_Dm_HR_Organization._TABLE_NAME);
            }
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };
            DataRow drOrganization = tblOrganization.Rows.Find(organization_id);
            if (drOrganization != null)
            {
                // Returns an empty string when the ID is not in the loaded table.
                result = drOrganization[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID_OLD].ToString();
            }
            return result;
        }

        /// <summary>
        /// Uses the caller's table when one is given, which saves the query across repeated calls.
        /// That table gets ORGANIZATION_ID set as its primary key.
        /// </summary>
        public static string GetRootOrganizationID(GARRERIAMain ftsmain, string organization_id, DataTable tbldm_organization)
        {
            string result = string.Empty;
            if (tbldm_organization == null)
            {
                tbldm_organization = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(
                    Dm_HR_Organization_SqlInfo.SELECT_ALL_ID_INFO_FROM_PROCESS_LAYOUT_TABLE
                    ), cls_Dm_HR_Organization._TABLE_NAME);
            }
            // Needed for Rows.Find. It throws if the caller's table has duplicate IDs.
            tbldm_organization.PrimaryKey = new DataColumn[] { tbldm_organization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };
            DataRow drOrganization = tbldm_organization.Rows.Find(organization_id);
            if (drOrganization != null)
            {
                result = drOrganization[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID_OLD].ToString();
            }
            return result;
        }

        /// <summary>
        /// Returns ORGANIZATION_TYPE from the process-layout query, or an empty string when the ID
        /// is not found.
        /// </summary>
        public static string GetHrOrganizationType(GARRERIAMain ftsmain, string organization_id)
        {
            string result = string.Empty;
            DataTable tblOrganization = null;
            if (tblOrganization == null)
            {
                tblOrganization = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(
                    Dm_HR_Organization_SqlInfo.SELECT_ALL_ID_INFO_FROM_PROCESS_LAYOUT_TABLE
                    ), cls_Dm_HR_Organization._TABLE_NAME);
            }
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };
            DataRow row = tblOrganization.Rows.Find(organization_id);
            if (row != null)
            {
                result = row[cls_Dm_HR_Organization._ORGANIZATION_TYPE].ToString();
            }
            return result;
        }

        #endregion

        #region GetIndexViewRpt
        /// <summary>
        /// Builds the report-order path by walking PARENT_ORGANIZATION_ID upward and putting each
        /// ancestor's INDEX_VIEW_RPT in front. For a row with 3, its parent with 1 and the root
        /// with 2, the result is 3, then 1:3, then 2:1:3.
        /// </summary>
        public static string GetIndex_View_Rpt(DataTable tblOrganization, object pr_organization_id)
        {
            // Replaces the caller's primary key with ORGANIZATION_ID so that the parent lookup can
            // use Rows.Find.
            tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };
            DataRow dr = tblOrganization.Rows.Find(pr_organization_id);
            string result = string.Empty;
            if (dr != null)
            {
                // The walk stops when a parent value matches no row, which happens at the root.
                do
                {
                    if (result != string.Empty)
                    {
                        // Convert.ToInt32 normalizes each value, so a stored "05" appears as 5 in
                        // the path.
                        result = String.Format("{0}:{1}", Convert.ToInt32(dr[cls_Dm_HR_Organization._INDEX_VIEW_RPT]).ToString(), result);
                        dr = tblOrganization.Rows.Find(dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID]);
                    }
                    else
                    {
                        // The first pass stores the starting row's own value with no colon.
                        result = Convert.ToInt32(dr[cls_Dm_HR_Organization._INDEX_VIEW_RPT]).ToString();
                        dr = tblOrganization.Rows.Find(dr[cls_Dm_HR_Organization._PARENT_ORGANIZATION_ID]);
                    }
                } while (dr != null);

                return result;
            }
            return string.Empty;
        }
        #endregion

        #region GetAccessOrganization
        /// <summary>
        /// Finds the ancestor at a given position in the organization's LIST_PARENT_ORGANIZATION
        /// and returns its ID. The ancestor's name is returned through parentOrgName in the column
        /// chosen by language.
        /// </summary>
        public static string GetPrOrgLevel(GARRERIAMain ftsmain, int level, string organization_id, out string parentOrgName, string language = "VN")
        {
            parentOrgName = string.Empty;
            string parentId = string.Empty;
            string lisParent = string.Empty;
            // Tries the cached ftsmain.TablePr_Hr_Organization first and queries the
            // process-layout table only when the ID is missing there.
            DataRow drParent = ftsmain.TablePr_Hr_Organization.Rows.Find(organization_id);
            if (drParent == null)
            {
                DataTable tblOrganization = null;
                if (tblOrganization == null)
                {
                    // The fallback table is used only to read the parent list; the name lookup
                    // below still uses the cached table.
                    tblOrganization = ftsmain.DbMain.LoadDataTable(
                        ftsmain.DbMain.GetSqlStringCommand(Dm_HR_Organization_SqlInfo.SELECT_ALL_ID_INFO_FROM_PROCESS_LAYOUT_TABLE),
                        cls_Dm_HR_Organization._TABLE_NAME);
                    tblOrganization.PrimaryKey = new DataColumn[] { tblOrganization.Columns[cls_Dm_HR_Organization._ORGANIZATION_ID] };
                    drParent = tblOrganization.Rows.Find(organization_id);
                }
            }
            if (drParent != null)
            {
                // This list is the copy of LIST_PARENT_PR_ORGANIZATION that SetOtherInformation
                // writes on save.
                lisParent = drParent[cls_Dm_HR_Organization._LIST_PARENT_ORGANIZATION].ToString();
                // Position 0 is the empty piece before the leading separator, and position 1 is
                // the organization itself.
                parentId = GetPrOrgLevel(level, lisParent);
                // If the ancestor is not in the cached table, parentOrgName stays empty but its ID
                // is still returned.
                drParent = ftsmain.TablePr_Hr_Organization.Rows.Find(parentId);
                if (drParent != null)
                {
                    // VN selects ORGANIZATION_NAME and EN selects ORGANIZATION_NAME_EN. Any other
                    // value selects ORGANIZATION_NAME_OTHER.
                    if (language == Language.VN)
                    {
                        parentOrgName = drParent[cls_Dm_HR_Organization._ORGANIZATION_NAME].ToString();
                    }
                    else if (language == Language.EN)
                    {
                        parentOrgName = drParent[cls_Dm_HR_Organization._ORGANIZATION_NAME_EN].ToString();
                    }
                    else
                    {
                        parentOrgName = drParent[cls_Dm_HR_Organization._ORGANIZATION_NAME_OTHER].ToString();
                    }
                }
            }
            return parentId;
        }

        /// <summary>
        /// Splits the list on Cls_SystemUtil.DiviceChar and returns the piece at index level.
        /// </summary>
        public static string GetPrOrgLevel(int level, string listParentOrg)
        {
            try
            {
                string result = string.Empty;
                string decim = listParentOrg;
                // When this character matches the separator used to build the list, sAsBsCss
                // splits into an empty piece, A, B, C and two more empty pieces. Level 1 then
                // gives A and level 2 gives B.
                char[] charsdecim = new char[] { Cls_SystemUtil.DiviceChar };
                string[] arrParent = decim.Split(charsdecim);
                if (arrParent.Length >= level)
                {
                    result = arrParent[level];
                }

                return result;
            }
            catch (Exception exp)
            {
                // Errors are logged with the method name and message, and an empty string is
                // returned instead of an exception.
                ExceptionManager.SaveLogError(SqlString._LEVEL_0 + "GetPrOrgLevel" + exp.Message);
                return "";
            }
        }
        #endregion
        #endregion
    }
}
