/*
 * Reads and writes asset rotation rows through the ObjectBase data layer, and fills the lookup
 * tables and approval routing those rows need. The constructors decide whether rows load at once,
 * and LoadFields registers the column metadata the base class works with. LoadOtherDm adds lookup
 * tables to the shared DataSet, and LoadEmptyData calls it after loading. LoadDataByOrg builds a
 * filtered query from public filter fields, which the caller must set before calling it.
 * SetManager fills a row's status, notification recipients and next-step employees from the
 * approval configuration, and SendEmailStep and SendMailSync mail a step using a rotation email
 * template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Rotation : ObjectBase
    {
        /// <summary>
        /// Job transaction id written into every row created by AddNew. It is set by the
        /// constructors given a tran id or by SetTranId.
        /// </summary>
        private string TranIdPrivate = string.Empty;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// When non-empty, LoadDataByOrg adds an equality filter on rotation_type_id, and this
        /// value is bound to that parameter.
        /// </summary>
        public string Rotation_Type = string.Empty;
        public bool isManager = false;
        /// <summary>
        /// Only the length is checked: any non-empty value makes LoadDataByOrg wrap the query in
        /// the approval clauses for the current user, and the text itself is never read.
        /// </summary>
        public string IsApprove = string.Empty;
        /// <summary>
        /// The default DateTime(1,1,1) means unset. LoadDataByOrg adds the date range only when
        /// both Day_Start and Day_End differ from that default.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        /// <summary>
        /// Bound to the step_employee_id parameter in LoadDataByOrg. When it is empty,
        /// GetStepEmployee returns no clause.
        /// </summary>
        public string Step_Employee_Id = string.Empty;
        /// <summary>
        /// When non-empty, LoadDataByOrg replaces the whole query built so far (creator, step, pr
        /// key and approval parts) with the by-assets-number query. Filters appended after that
        /// point still apply.
        /// </summary>
        public string Assets_No = string.Empty;
        public string Job_Tran_Id = string.Empty;
        /// <summary>
        /// When non-empty, appended after the base query through PopulateString rather than as a
        /// parameter.
        /// </summary>
        public string Pr_Key = string.Empty;
        /// <summary>
        /// Bound as one parameter inside IN ( ), so the filter compares against this single value.
        /// </summary>
        public string Status = string.Empty;
        /// <summary>
        /// Works as a switch: any non-empty value limits rows to those created by the logged-in
        /// user's EmployeeId, not to the value stored here.
        /// </summary>
        public string employee_create = string.Empty;
        public string listPrKey = string.Empty;
        public string rotation_type_id = string.Empty;

        #region Constructor
        /// <summary>
        /// Loads the field list first and then every row of the table.
        /// </summary>
        public Asm_Rotation(GARRERIAMain ftsmain) : base(ftsmain, Constants.TableView.Asm_Rotation)
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isempty true no rows are read. The field list is loaded in both cases, after the
        /// data.
        /// </summary>
        public Asm_Rotation(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, Constants.TableView.Asm_Rotation)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds instead of querying, and keeps tranId for rows
        /// added later. Only the field list is loaded here.
        /// </summary>
        public Asm_Rotation(GARRERIAMain ftsmain, DataSet ds, string tranId) : base(ftsmain, ds, Constants.TableView.Asm_Rotation, true)
        {
            TranIdPrivate = tranId;
            LoadFields();
        }

        /// <summary>
        /// The tran id is kept so that new rows belong to that transaction.
        /// </summary>
        public Asm_Rotation(GARRERIAMain ftsmain, bool isEmpty, string tranID) : base(ftsmain, Constants.TableView.Asm_Rotation)
        {
            TranIdPrivate = tranID;
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, except that NoDanhMuc is also passed to the base
        /// constructor.
        /// </summary>
        public Asm_Rotation(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, Constants.TableView.Asm_Rotation, NoDanhMuc)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        #endregion

        #region Public Function
        /// <summary>
        /// Affects only rows added after the call, because AddNew reads the value at the moment a
        /// row is created.
        /// </summary>
        public void SetTranId(string tranid)
        {
            TranIdPrivate = tranid;
        }

        #endregion

        #region Overwrite Function
        /// <summary>
        /// Rebuilds FieldCollection from an empty list, so calling it again replaces the entries
        /// instead of duplicating them. Each column is fetched from FieldManager with its DbType.
        /// Serial is the only Int32 column, the two day columns are DateTime, and the rest are
        /// strings. ExcludedFieldList is left empty, so no registered column is excluded.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Semployee_id, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Sfrom_employee_id, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Srotation_type, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Srotation_type_id, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Serial, DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Sassets_No, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Drday_start, DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Drday_end, DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Sref_no, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Snote, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Smanager_check, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Scost_id, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Sproject_id, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Svhc_id, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Svat_tu, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Todep_id, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Sjob_tran_id, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Sjob_tran_status, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Sto_employee_id, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Slist_last_employee_id, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Slist_pr_key, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Store_Id, DbType.String, true));            
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Smanager, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Sstep_employee_id, DbType.String, true));            
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Litem_id, DbType.String, true));            
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Sreceiver_id, DbType.String, true));            
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Sreason, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Ssend_by, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Ssend_to, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Scontact_id, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Sdescription, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Columns.Sattach_file, DbType.String, true));
            base.ExcludedFieldList = "";
        }

        /// <summary>
        /// Selects all rows, sorted by the ASM_ROTATION_ORDER fragment, into the shared DataSet.
        /// DataTable is then pointed at the table named TableName, so later AddNew and
        /// CheckBusinessRules calls act on these rows.
        /// </summary>
        public override void LoadData()
        {
            string sSql = Constants.Sql.SELECT_ALL_FROM + TableName + Constants.Sql.ASM_ROTATION_ORDER;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // Selects list_tran_inner_id and ref_no, each prefixed with RUNNING_KEY and PARAM,
            // plus currency_id from View_Fn_Assets. The condition is the Constants.Sql.FALSE
            // fragment.
            string sSql = Constants.Sql.SELECT + Constants.Strings.RUNNING_KEY + Constants.Sql.PARAM + Constants.Columns.Slist_tran_inner_id + " , "
                           + Constants.Strings.RUNNING_KEY + Constants.Sql.PARAM + Constants.Columns.Sref_no + " , " + Constants.Columns.Scurrency_id + Constants.Sql.FROM + Constants.TableView.View_Fn_Assets + Constants.Sql.WHERE + Constants.Sql.FALSE;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // Clearing first keeps the rows of any earlier load from staying alongside the result
            // loaded into the same table.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Lookup tables are added after the main table has loaded, so they share its DataSet.
            LoadOtherDm();
        }

        /// <summary>
        /// Each lookup table is added only when the DataSet has no table of that name yet. Repeated
        /// calls, or a DataSet shared with other objects, therefore never add a second copy.
        /// Nothing is added when NoDanhmuc is set.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // The status table is built in memory from three fixed keys (APPROVED, REJECT,
                // CONFIRM), each paired with a display name.
                if (DataSet.Tables.IndexOf("v_request_status_ess") < 0)
                {
                    DataTable dt = new DataTable();
                    dt.TableName = "v_request_status_ess";
                    DataColumn column = dt.Columns.Add("Pr_key", typeof(System.String));
                    DataColumn column1 = dt.Columns.Add("s_name", typeof(System.String));
                    dt.Rows.Add("APPROVED", "Đã nhận");
                    dt.Rows.Add("REJECT", "Từ chối");
                    dt.Rows.Add("CONFIRM", "Chờ xác nhận");
                    // AcceptChanges marks the rows as Unchanged, so they are not treated as
                    // pending inserts. The primary key on Pr_key allows lookup by key and rejects
                    // duplicate keys.
                    dt.AcceptChanges();
                    dt.PrimaryKey = new DataColumn[] { dt.Columns["Pr_key"] };
                    DataSet.Tables.Add(dt);
                }

                if (DataSet.Tables.IndexOf(Constants.TableView.Asm_Assets_Info) < 0)
                {
                    // Each LoadLocalizedTable call receives the DataSet, the view and two column
                    // names. For departments the name column is passed before the id, the reverse
                    // of the other views.
                    DataTable c = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TableView.Asm_Assets_Info, Constants.Columns.Sassets_patten, Constants.Columns.Sname);

                }

                if (DataSet.Tables.IndexOf(Constants.TableView.Fn_Department_View) < 0)
                {
                    DataTable c = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TableView.Fn_Department_View, Constants.Columns.Sdep_name, Constants.Columns.Sdep_id);

                }
                if (DataSet.Tables.IndexOf(Constants.TableView.Fn_Store_View) < 0)
                {
                    DataTable c = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TableView.Fn_Store_View, Constants.Columns.Sid, Constants.Columns.Sname);
                }
                if (DataSet.Tables.IndexOf(Constants.TableView.Asm_Head_View) < 0)
                {
                    DataTable c = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TableView.Asm_Head_View, Constants.Columns.Sid, Constants.Columns.Sname);

                }
                if (DataSet.Tables.IndexOf(Constants.TableView.Asm_Vat_Tu_View) < 0)
                {
                    DataTable c = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TableView.Asm_Vat_Tu_View, Constants.Columns.Sid, Constants.Columns.Sname);

                }
                if (DataSet.Tables.IndexOf(Constants.TableView.Asm_Cost_View) < 0)
                {
                    DataTable c = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TableView.Asm_Cost_View, Constants.Columns.Sid, Constants.Columns.Sfull_name);

                }
                if (DataSet.Tables.IndexOf(Constants.TableView.Asm_Employee_Info_View) < 0)
                {
                    DataTable c = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TableView.Asm_Employee_Info_View, Constants.Columns.Sid, Constants.Columns.Sfull_name);

                }
                if (DataSet.Tables.IndexOf(Constants.TableView.Asm_Project_View) < 0)
                {
                    DataTable c = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TableView.Asm_Project_View, Constants.Columns.Sid, Constants.Columns.Sfull_name);

                }
                if (DataSet.Tables.IndexOf(Constants.TableView.Asm_Vhc_View) < 0)
                {
                    DataTable c = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TableView.Asm_Vhc_View, Constants.Columns.Sid, Constants.Columns.Sfull_name);
                }
                if (DataSet.Tables.IndexOf(Constants.TableView.Asm_Item_View) < 0)
                {
                    // The item view and the receiver view both pass project_code as their second
                    // column.
                    DataTable c = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TableView.Asm_Item_View, Constants.Columns.Sid, Constants.Columns.Sproject_code);
                }
                if (DataSet.Tables.IndexOf(Constants.TableView.Asm_Receiver_View) < 0)
                {
                    DataTable c = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TableView.Asm_Receiver_View, Constants.Columns.Sid, Constants.Columns.Sproject_code);
                }

                // Built from Asm_Rotation_Manager.Get_Request_Type_Assets: each item's Id goes
                // into rotation_type and its Name into category_name. No primary key is set and
                // AcceptChanges is not called, so the rows stay in the Added state.
                if (DataSet.Tables.IndexOf(Constants.TableView.Asm_Rotation_Type_Assets) < 0)
                {
                    List<ItemCombobox> dtc = Asm_Rotation_Manager.Get_Request_Type_Assets(GARRERIAMain);
                    DataTable d = new DataTable();
                    d.TableName = Constants.TableView.Asm_Rotation_Type_Assets;
                    d.Clear();
                    DataColumn column = d.Columns.Add(Constants.Columns.Srotation_type);
                    DataColumn column1 = d.Columns.Add(Constants.Columns.Scategory_name);
                    foreach (ItemCombobox item in dtc)
                    {
                        DataRow rowc = d.NewRow();
                        rowc[Constants.Columns.Srotation_type] = item.Id;
                        rowc[Constants.Columns.Scategory_name] = item.Name;
                        d.Rows.Add(rowc);
                    }
                    DataSet.Tables.Add(d);
                }

                if (DataSet.Tables.IndexOf(Constants.TableView.Rotation_Type_List) < 0)
                {
                    // Maps each rotation type Id to rotation_type_id and its display text to
                    // sName_not_full.
                    List<ItemCombobox> lstType = Asm_Rotation_Type_List.Get_Rotation_Type_Assets(GARRERIAMain);
                    DataTable d = new DataTable();
                    d.TableName = Constants.TableView.Rotation_Type_List;
                    d.Clear();
                    DataColumn column = d.Columns.Add(Constants.Columns.Srotation_type_id);
                    DataColumn column1 = d.Columns.Add(Constants.Columns.sName_not_full);
                    foreach (ItemCombobox item in lstType)
                    {
                        DataRow rowc = d.NewRow();
                        rowc[Constants.Columns.Srotation_type_id] = item.Id;
                        // An item whose Id is "BK" shows Asm_Rotation_Type_List.BK instead of its
                        // own Name. For example, Id "BK" with Name "X" shows the BK constant, and
                        // any other Id keeps its Name.
                        rowc[Constants.Columns.sName_not_full] = item.Id == "BK" ? Asm_Rotation_Type_List.BK : item.Name;
                        d.Rows.Add(rowc);
                    }
                    DataSet.Tables.Add(d);
                }
            }
        }

        /// <summary>
        /// Assembles SQL in stages from the public filter fields and loads the result into
        /// DataTable. The base query covers the REJECT status, rows the current user created and
        /// the step clause. Pr_Key, approval, assets number, creator, type, status and date filters
        /// then add to or replace it, in that order, and the ordering by Islast comes last.
        /// </summary>
        public void LoadDataByOrg()
        {
            // The unit id from SystemVars is compared later with DV_ID_APPROVE_ALL to decide
            // whether the approve-all clause is added.
            string DvID = GARRERIAMain.SystemVars[Constants.FunctionString.Strings.DV_ID].ToString();
            string[] list = new string[7];

            list[0] = Constants.Sql.ASM_ROTATION_BY_ORG_SELECT;
            list[1] = Job_Tran_Status.REJECT;
            list[2] = Constants.Sql.ASM_ROTATION_BY_ORG_CREATOR;
            list[3] = GARRERIAMain.UserInfo.EmployeeId;
            list[4] = Constants.Sql.ASM_ROTATION_BY_ORG_STEP;
            // GetStepEmployee receives employee_contact as the column name. It returns an empty
            // string when Step_Employee_Id is empty, so the step fragment is then followed
            // directly by the end fragment.
            list[5] = GetStepEmployee(Constants.Columns.Semployee_contact);
            list[6] = Constants.Sql.ASM_ROTATION_BY_ORG_END;

            string sqlTemp = string.Join(string.Empty, list);

            if (Pr_Key != string.Empty)
            {
                sqlTemp = sqlTemp + Constants.Sql.ASM_ROTATION_PR_KEY + GARRERIA.Base.Utilities.Functions.PopulateString(Pr_Key);
            }

            // The query built so far becomes the first piece, followed by the approval select, the
            // current user id and three step fragments. Each step fragment carries the
            // step_employee_id placeholder, and all three take the single value bound further
            // down.
            if (IsApprove.Length > 0)
            {
                string[] stringJoin = new string[10];
                stringJoin[0] = sqlTemp;
                stringJoin[1] = Constants.Sql.ASM_ROTATION_APPROVE_SELECT;
                stringJoin[2] = GARRERIAMain.UserInfo.EmployeeId;
                stringJoin[3] = Constants.Sql.ASM_ROTATION_APPROVE_STEP_1;
                stringJoin[4] = GARRERIAMain.BuildParameterName(Constants.Columns.Sstep_employee_id);
                stringJoin[5] = Constants.Sql.ASM_ROTATION_APPROVE_STEP_2;
                stringJoin[6] = GARRERIAMain.BuildParameterName(Constants.Columns.Sstep_employee_id);
                stringJoin[7] = Constants.Sql.ASM_ROTATION_APPROVE_STEP_3;
                stringJoin[8] = GARRERIAMain.BuildParameterName(Constants.Columns.Sstep_employee_id);
                stringJoin[9] = Constants.Sql.ASM_ROTATION_APPROVE_END;

                sqlTemp = string.Join(string.Empty, stringJoin);
                // The approve-all clause is appended only when the unit id equals
                // DV_ID_APPROVE_ALL, and only inside the approval branch.
                if (DvID == Constants.Strings.DV_ID_APPROVE_ALL)
                {
                    sqlTemp = sqlTemp + Constants.Sql.ASM_ROTATION_APPROVE_ALL;
                }
            }

            if (Assets_No != string.Empty)
            {
                // Replaces rather than appends, so every clause built above is dropped when an
                // assets number is given.
                sqlTemp = Constants.Sql.ASM_ROTATION_BY_ASSETS_NO;
            }

            if (employee_create != string.Empty)
            {
                // The current user's EmployeeId is enclosed between the
                // ASM_ROTATION_EMPLOYEE_CREATE fragment and the SINGLE_QUOTES fragment.
                sqlTemp = sqlTemp + Constants.Sql.ASM_ROTATION_EMPLOYEE_CREATE + GARRERIAMain.UserInfo.EmployeeId + Constants.Sql.SINGLE_QUOTES;
            }

            if (Rotation_Type != string.Empty)
            {
                sqlTemp = sqlTemp + Constants.Sql.AND + Constants.Columns.Srotation_type_id + Constants.Sql.EQUALS + GARRERIAMain.BuildParameterName(Constants.Columns.Srotation_type_id);
            }

            if (Status != string.Empty)
            {
                sqlTemp = sqlTemp + Constants.Sql.AND + Constants.Columns.Sjob_tran_status + Constants.Sql.IN + Constants.Sql.OPEN_BRACKET + GARRERIAMain.BuildParameterName(Constants.Columns.Sjob_tran_status) + Constants.Sql.CLOSE_BRACKET;
            }

            // Both dates must be set. With Day_Start set and Day_End at the default, no date
            // clause is added. Both dates pass through ParseDate and filter the begin_date column.
            if (Day_Start != new DateTime(1, 1, 1))
            {
                if (Day_End != new DateTime(1, 1, 1))
                {
                    string[] stringJoin = new string[5];
                    stringJoin[0] = sqlTemp;
                    stringJoin[1] = Constants.Sql.AND + Constants.Columns.Sbegin_date + Constants.Sql.BETWEEN;
                    stringJoin[2] = GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start);
                    stringJoin[3] = Constants.Sql.AND;
                    stringJoin[4] = GARRERIA.Base.Utilities.Functions.ParseDate(Day_End);
                    sqlTemp = string.Join("", stringJoin);
                }
            }

            sqlTemp = sqlTemp + Constants.Sql.ORDER_BY + "Islast";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlTemp);
            // All four parameters are added every time, whether or not their placeholder appears
            // in the query text. For example, with Rotation_Type empty the rotation_type_id
            // placeholder is absent, but the parameter is still bound.
            GARRERIAMain.DbMain.AddInParameter(cmd, Constants.Columns.Sassets_no, DbType.String, Assets_No);
            GARRERIAMain.DbMain.AddInParameter(cmd, Constants.Columns.Srotation_type_id, DbType.String, Rotation_Type);
            GARRERIAMain.DbMain.AddInParameter(cmd, Constants.Columns.Sjob_tran_status, DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, Constants.Columns.Sstep_employee_id, DbType.String, Step_Employee_Id);
            // The command first loads into the table named Constants.TableView.Asm_Rotation.
            // DataTable is then cleared and the same command loads into TableName, so the rows
            // DataTable ends with come from this command and not from earlier loads.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Constants.TableView.Asm_Rotation);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }

        /// <summary>
        /// Every new row is stamped with the stored transaction id. It is empty unless it was set
        /// through a constructor given a tran id or SetTranId.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row[Constants.Columns.Sjob_tran_id] = this.TranIdPrivate;
            return row;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int i = 0;
            foreach (DataRow row in this.DataTable.Rows)
            {
                DataRowState rowState = row.RowState;
                i += 1;
            }
        }

        /// <summary>
        /// Sets the manager flag, applies the optional tran id, employee and status, and fills the
        /// status display name. It then gathers notification recipients and asks
        /// Job_Tran_Config_Employee_Step.GetManager for the routing. If a default step row comes
        /// back, its employee ids are copied onto the row and the manager flag goes back to NO.
        /// Otherwise the flag stays YES.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            // Empty optional arguments leave the existing job_tran_id and employee_id values
            // unchanged.
            row[Constants.Columns.Smanager] = Yes_No.YES;
            if (!string.IsNullOrEmpty(job_tran_id))
                row[Constants.Columns.Sjob_tran_id] = job_tran_id;
            if (!string.IsNullOrEmpty(employee_id))
                row[Constants.Columns.Employee_Id] = employee_id;
            //set row step
            row[Constants.Columns.Sjob_tran_status] = Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
                row[Constants.Columns.Sjob_tran_status] = status_id;

            // The display name is filled only when the row's table has a category_name column.
            // GetName receives the status joined to JOB_TRAN_STATUS_PREFIX, along with the raw
            // status.
            if (row.Table.Columns.Contains(Constants.Columns.scategory_name))
                row[Constants.Columns.scategory_name] = Job_Tran_Status.GetName(
                    GARRERIAMain, Constants.Strings.JOB_TRAN_STATUS_PREFIX + row[Constants.Columns.Sjob_tran_status].ToString(),
                    row[Constants.Columns.Sjob_tran_status].ToString());

            // Each recipient has a fixed key: 0 for send_by, 1 for send_to, 2 for contact_id. Each
            // role therefore appears at most once, and an empty role leaves its key out. For
            // example, if only contact_id is set, the dictionary holds just key 2.
            Dictionary<int, eStep> dicEmailNotify = new Dictionary<int, eStep>();
            if (row.Table.Columns.Contains(Constants.Columns.Ssend_by))
            { 
                string emp_send_to = row[Constants.Columns.Ssend_by].ToString();
                if (!String.IsNullOrEmpty(emp_send_to))
                {
                    int k = 0;
                    string employee = String.Empty, email2 = String.Empty;
                    // GetWork_Mail returns the work email and employee value through out
                    // parameters, and these go into eStep together with the id read from the row.
                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, emp_send_to, out email2, out employee);

                    dicEmailNotify.Add(k, new eStep(
                            emp_send_to,
                            employee,
                            email2
                    ));
                }
            }
            if (row.Table.Columns.Contains(Constants.Columns.Ssend_to))
            {
                string emp_send_to = row[Constants.Columns.Ssend_to].ToString();
                if (!String.IsNullOrEmpty(emp_send_to))
                {
                    int k = 1;
                    string employee = String.Empty, email2 = String.Empty;
                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, emp_send_to, out email2, out employee);

                    dicEmailNotify.Add(k, new eStep(
                            emp_send_to,
                            employee,
                            email2
                    ));
                }
            }
            if (row.Table.Columns.Contains(Constants.Columns.Scontact_id))
            {
                string emp_contact = row[Constants.Columns.Scontact_id].ToString();
                if (!String.IsNullOrEmpty(emp_contact))
                {
                    int k = 2;
                    string employee = string.Empty, email2 = string.Empty;
                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, emp_contact, out email2, out employee);

                    dicEmailNotify.Add(k, new eStep(
                            emp_contact,
                            employee,
                            email2
                    ));
                }
            }

            // job_tran_id is read here, after the optional job_tran_id argument has been written,
            // so the routing uses the new id. list_pr_key comes from the row, and the caller's
            // Pr_Org_Contly and the recipient dictionary are passed through with the Asm_Rotation
            // screen.
            DataSet managerDataset = Job_Tran_Config_Employee_Step.GetManager
                (GARRERIAMain, row[Constants.Columns.Sjob_tran_id].ToString(),
                 row[Constants.Columns.Slist_pr_key].ToString(),
                 Pr_Org_Contly, dicEmailNotify, eScreen.Asm_Rotation);

            // Only the first default step row is used. to_employee_id, list_last_employee_id and
            // from_employee_id are copied from it.
            if (managerDataset.Tables[Constants.TableView.Employee_Step_Default].Rows.Count > 0)
            {
                DataRow rowManager = managerDataset.Tables[Constants.TableView.Employee_Step_Default].Rows[0];
                row[Constants.Columns.Sto_employee_id] = rowManager[Constants.Columns.Sto_employee_id];
                row[Constants.Columns.Slist_last_employee_id] = rowManager[Constants.Columns.Slist_last_employee_id];
                row[Constants.Columns.Sfrom_employee_id] = rowManager[Constants.Columns.Sfrom_employee_id];
                row[Constants.Columns.Smanager] = Yes_No.NO;
            }
        }

        /// <summary>
        /// Builds the rotation email template for the row's employee_id, with an empty third
        /// argument. The template, the job row and TemplateId are handed to the shared step mailer.
        /// </summary>
        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId)
        {
            TemplateHtm htm = new Rpt_Email_Assets_Rotation(GARRERIAMain, Row[Constants.Columns.Semployee_id].ToString(), "");

            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowJob, Row, htm, TemplateId);
        }

        /// <summary>
        /// Same template as SendEmailStep, but the shared mailer is called with isEmailSync set to
        /// true.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm htm = new Rpt_Email_Assets_Rotation(GARRERIAMain, Row[Constants.Columns.Semployee_id].ToString(), "");

            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, htm, TemplateId, isEmailSync: true);
        }
        /// <summary>
        /// Returns an empty string when Step_Employee_Id is empty. With an empty contact, it
        /// returns the vStep_Employee_Assets fragment followed by the step_employee_id placeholder
        /// and a closing bracket. Otherwise it returns " AND &lt;contact&gt; IN (SELECT
        /// to_employee_id FROM View_Manager_Tran_Next_Step WHERE employee_id =
        /// &lt;placeholder&gt;)". The placeholder's value is bound in LoadDataByOrg, so this text
        /// only works inside that command.
        /// </summary>
        private string GetStepEmployee(string contact = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                //if nguoi lien he trong
                if (string.IsNullOrEmpty(contact))
                {
                    return Constants.Columns.vStep_Employee_Assets + GARRERIAMain.BuildParameterName(Constants.Columns.Sstep_employee_id) + Constants.Sql.CLOSE_BRACKET;
                }
                else
                {
                    string[] stringJoin = new string[5];
                    stringJoin[0] = Constants.Sql.AND;
                    stringJoin[1] = contact;
                    stringJoin[2] = Constants.Sql.IN + Constants.Sql.OPEN_BRACKET + Constants.Sql.SELECT + Constants.Columns.Sto_employee_id
                                    + Constants.Sql.FROM + Constants.TableView.View_Manager_Tran_Next_Step
                                    + Constants.Sql.WHERE + Constants.Columns.Semployee_id + Constants.Sql.EQUALS;
                    stringJoin[3] = GARRERIAMain.BuildParameterName(Constants.Columns.Sstep_employee_id);
                    stringJoin[4] = Constants.Sql.CLOSE_BRACKET;
                    return string.Join("", stringJoin);
                }
            }
            return string.Empty;
        }
        #endregion
    }
}
