/*
 * Builds a list of employee rows from identity-card scans, using the form's header fields as
 * defaults. The Scan button starts a background listener and launches Scan.exe. The listener waits
 * on a named event and reads JSON from a named shared-memory block. It then marshals onto the UI
 * thread, where AddNewRowToGrid2ID parses the scan and appends a row that also takes the work
 * position, position name, contract type and work date from the header controls. LoadData must run
 * before SetControls and BindGrid, because it creates Hr_Info, loads the lookup tables and adds
 * the display-only columns that the grid and combos bind to.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using System.IO.MemoryMappedFiles;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using GARRERIA.Base.Utilities;
using System.Net.Sockets;

using Newtonsoft.Json.Linq;
using System.Diagnostics;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using System.Threading;
using System.Data;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Scan_Identity_No_EditList : FrmDataEditList
    {
        /// <summary>
        /// Top-level JSON property whose object holds the scanned card fields; both AddToText and
        /// AddNewRowToGrid2ID index into it before reading any field.
        /// </summary>
        private const string ScanDataKey = "SCAN_DATA";
        /// <summary>
        /// Resolved with Type.GetType in AddExcludedField, so every display-only column it adds is
        /// typed as string.
        /// </summary>
        private const string DisplayColumnTypeName = "System.String";

        private TcpClient client = new TcpClient();
        /// <summary>
        /// Typed view of DataObject, assigned in LoadData; every other member here dereferences it,
        /// so it must be set before they run.
        /// </summary>
        public Hr_Employee_Infor Hr_Info;
        public string Key_position = string.Empty;
        private string _Employee = string.Empty;
        private string _Employee_code = string.Empty;
        private string _Employee_name = string.Empty;
        private string _Pr_org_name = string.Empty;
        private string _Old_position = string.Empty;
        private bool isScanOk = false;
        private MemoryMappedFile Mapfile;
        private EventWaitHandle waithandle;
        private string key_br = string.Empty;

        public string TranId = string.Empty;
        /// <summary>
        /// Returns the backing field _Employee, which this class only ever sets to string.Empty.
        /// </summary>
        public string Employee_id { get { return _Employee; } }
        public string Employee_name { get { return _Employee_name; } }
        public string Pr_org_name { get { return _Pr_org_name; } }
        private bool _isUpdateSuccess = false;
        /// <summary>
        /// Plain flag with no logic in the accessors; nothing in this class sets it, so it keeps
        /// its value of false unless a caller assigns it.
        /// </summary>
        public bool IsUpdateSuccess
        {
            get
            {
                return _isUpdateSuccess;
            }

            set
            {
                _isUpdateSuccess = value;
            }
        }

        private bool _is_open_detail = false;
        public bool Is_open_detail { get { return _is_open_detail; } }
        /// <summary>
        /// Designer-only constructor: it builds the controls but skips grid configuration, layout
        /// loading and SetControls.
        /// </summary>
        public FrmHr_Employee_Scan_Identity_No_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets all per-form state, builds the controls, then configures the grid and layout;
        /// SetControls runs last because it binds the header combos to tables in Hr_Info.DataSet.
        /// </summary>
        public FrmHr_Employee_Scan_Identity_No_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            client = new TcpClient();
            _Employee = string.Empty;
            _Employee_code = string.Empty;
            _Employee_name = string.Empty;
            _Pr_org_name = string.Empty;
            Key_position = string.Empty;
            _Old_position = string.Empty;
            key_br = string.Empty;
            TranId = string.Empty;
            InitializeComponent();
            // Set before ConfigGrid so the grid is configured with its footer text shown.
            base.ShowTextFooter = true;

            base.ConfigGrid();
            base.LoadLayout();
            LayoutItems();
            SetControls();
        }

        /// <summary>
        /// Initialises the data object only the first time, so later calls keep the rows already
        /// scanned; the branch id is read again on every call.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Infor(GARRERIAMain, false);
                // Each lookup table is loaded only if the DataSet lacks it, which keeps repeated
                // LoadData calls from loading a table twice.
                if (DataObject.DataSet.Tables.IndexOf(fld_hr_work_pos.TableName) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, fld_hr_work_pos.TableName, fld_hr_emp.NameID, fld_hr_emp.Name);
                if (DataObject.DataSet.Tables.IndexOf(fld_hr_emp.TableName) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, fld_hr_emp.TableName, fld_hr_emp.NameID, fld_hr_emp.Name);
                if (DataObject.DataSet.Tables.IndexOf(fld_hr_stru.TableName) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, fld_hr_stru.TableName, fld_hr_emp.NameID, fld_hr_emp.Name);
                if (DataObject.DataSet.Tables.IndexOf(fld_hr_emp_type.TableName) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, fld_hr_emp_type.TableName, fld_hr_emp.NameID, fld_hr_emp.Name);
                if (DataObject.DataSet.Tables.IndexOf(fld_hr_work_status.TableName) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, fld_hr_work_status.TableName, fld_hr_emp.NameID, fld_hr_emp.Name);

                // Hr_Info and DataObject point to the same object from here on, so edits through
                // either are seen by the other.
                Hr_Info = (Hr_Employee_Infor)DataObject;
                // Runs right after the data object is created, so the grid columns that BindGrid
                // sets up for the display-only fields already exist.
                AddExcludedField();
            }
            // Refreshed on every call, even when the data object already exists, so a branch
            // change in SystemVars is picked up.
            key_br = GARRERIAMain.SystemVars[Consts.VAR_BRANCH_ID].ToString();
        }

        /// <summary>
        /// Creates the grid from Hr_Info's table, declares each column's editor, and binds the data
        /// last so the column setup is in place when data is attached.
        /// </summary>
        public override void BindGrid()
        {
            // Card fields from the scan use Hr_Info.GetFieldInfo; the display-only columns further
            // down use FieldManager.GetFieldInfo with explicit DbTypes instead.
            grid.CreateGrid(Hr_Info.DataSet, Hr_Info.DataTable, Hr_Info.TableName);
            grid.SetTextColumn(Hr_Info.GetFieldInfo(fld_hr_emp_id.Name), true, true);
            grid.SetTextColumn(Hr_Info.GetFieldInfo(fld_hr_emp_name.Name), true, true);
            grid.SetTextColumn(Hr_Info.GetFieldInfo(fld_hr_cccd.Name), true, true);
            grid.SetDateColumn(Hr_Info.GetFieldInfo(fld_hr_date_of_birth.Name), "", "");
            grid.SetComboMultiColumn(Hr_Info.GetFieldInfo(fld_hr_sex.Name), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetDateColumn(Hr_Info.GetFieldInfo(fld_hr_cccd_eng_date.Name), "", "");
            grid.SetDateColumn(Hr_Info.GetFieldInfo(fld_hr_start_date.Name), "", "");
            grid.SetDateColumn(Hr_Info.GetFieldInfo(fld_hr_end_date.Name), "", "");
            grid.SetLookupTextColumn(GARRERIAMain.FieldManager.GetFieldInfo(Hr_Info.TableName, fld_hr_work_pos.NameID, DbType.String, false));
            // Each combo column takes its lookup table from Hr_Info.DataSet with a NameID/Name
            // pair and shows names only, so the lookup table has to be in the DataSet when this
            // line runs.
            grid.SetComboMultiColumn(GARRERIAMain.FieldManager.GetFieldInfo(Hr_Info.TableName, fld_hr_work_pos_name.Name, DbType.String, false)
                , Hr_Info.DataSet.Tables[fld_hr_work_pos.TableName], fld_hr_work_pos_name.NameID, fld_hr_work_pos_name.Name
                , GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(GARRERIAMain.FieldManager.GetFieldInfo(Hr_Info.TableName, fld_hr_dept_name.Name, DbType.String, false)
                , Hr_Info.DataSet.Tables[fld_hr_dept.TableName], fld_hr_dept_name.NameID, fld_hr_dept_name.Name
                , GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(GARRERIAMain.FieldManager.GetFieldInfo(Hr_Info.TableName, fld_hr_stru_name.Name, DbType.String, false)
                , Hr_Info.DataSet.Tables[fld_hr_stru.TableName], fld_hr_stru_name.NameID, fld_hr_stru_name.Name
                , GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(GARRERIAMain.FieldManager.GetFieldInfo(Hr_Info.TableName, fld_hr_emp_type_name.Name, DbType.String, false)
                , Hr_Info.DataSet.Tables[fld_hr_emp_type.TableName], fld_hr_emp_type_name.NameID, fld_hr_emp_type_name.Name
                , GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(GARRERIAMain.FieldManager.GetFieldInfo(Hr_Info.TableName, fld_hr_work_status_name.Name, DbType.String, false)
                , Hr_Info.DataSet.Tables[fld_hr_work_status.TableName], fld_hr_work_status_name.NameID, fld_hr_work_status_name.Name
                , GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetDateColumn(GARRERIAMain.FieldManager.GetFieldInfo(Hr_Info.TableName, fld_hr_contract_effective_date.Name, DbType.Date, false), "", "");
            grid.SetComboMultiColumn(GARRERIAMain.FieldManager.GetFieldInfo(Hr_Info.TableName, fld_hr_contract_type_name.Name, DbType.String, false)
               , Hr_Info.DataSet.Tables[fld_hr_contract_type.TableName], fld_hr_contract_type_name.NameID, fld_hr_contract_type_name.Name
               , GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            // The two remark columns are plain text columns registered with both flags false,
            // unlike the card-field columns above, which are registered with both true.
            grid.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo(Hr_Info.TableName, fld_hr_remark.Name, DbType.String, false), false, false);
            grid.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo(Hr_Info.TableName, fld_hr_remark_pfm.Name, DbType.String, false), false, false);
            // Binding comes after every column is declared, so the column setup above takes effect
            // when the data is attached.
            grid.BindData();
        }

        /// <summary>
        /// Binds the header controls to the lookup tables, defaults the work date, hides the
        /// toolbar commands this form does not use, and sets the read-mode box from system
        /// settings.
        /// </summary>
        public override void SetControls()
        {
            // The combo named cboPosition lists contract types and cboOrganization lists work
            // positions; AddNewRowToGrid2ID reads them into those fields.
            cboPosition.Set(GARRERIAMain, fld_hr_contract_type.TableName, Hr_Info.DataSet, fld_hr_contract_type_name.Name, fld_hr_contract_type_name.NameID, GARRERIA.Base.Controls.ComboComType.NameOnly, false, GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.Normal);
            cboOrganization.Set(GARRERIAMain, fld_hr_work_pos.TableName, Hr_Info.DataSet, fld_hr_work_pos_name.Name, fld_hr_work_pos_name.NameID, GARRERIA.Base.Controls.ComboComType.NameOnly, false, GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.Normal);
            txtID.Set(GARRERIAMain, Hr_Info.DataSet, fld_hr_emp.TableName, GARRERIA.Base.Controls.ListType.GRID, false);
            // Defaults the work date to today with no time part; AddNewRowToGrid2ID copies it into
            // each new row.
            dteWorkDate.DateTime.EditValue = DateTime.Today;

            // Only commands not listed here stay visible; DeleteRecord is the row operation this
            // class overrides.
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.SaveCloseVisible = BarItemVisibility.Never;
            ToolBar.SaveVisible = BarItemVisibility.Never;
            ToolBar.SaveNewVisible = BarItemVisibility.Never;
            ToolBar.PreviousVisible = BarItemVisibility.Never;
            ToolBar.NextVisible = BarItemVisibility.Never;
            ToolBar.PrintVisible = BarItemVisibility.Never;
            ToolBar.RefreshVisible = BarItemVisibility.Never;

            ToolBar.EditVisible = BarItemVisibility.Never;
            ToolBar.FilterVisible = BarItemVisibility.Never;
            ToolBar.GoItemVisible = BarItemVisibility.Never;
            ToolBar.UndoVisible = BarItemVisibility.Never;

            // Falls back to false: if the setting cannot be read or converted, the empty catch
            // leaves read mode unchecked instead of failing form start-up.
            bool read_mode_only = false;
            try
            {
                // Convert.ToBoolean accepts true, false or the strings "True"/"False" in any case;
                // a null value gives false and any other string throws and falls back.
                read_mode_only = Convert.ToBoolean(GARRERIAMain.SystemVars["CheckReadOnly"]);
            }
            catch
            {

            }

            chkReadMode.CheckBox.Checked = read_mode_only;
        }

        /// <summary>
        /// Handles the lookup on the position field: it runs the control's lookup and, on a change,
        /// commits the bound edit and reloads the work-position table.
        /// </summary>
        private void txtID_Lookup(object sender, EventArgs e)
        {
            try
            {
                (sender as GARRERIANameIDCom).ProcessLookup();
                // Nothing reloads unless the lookup changed the value, so a lookup that keeps the
                // old value costs no query.
                if ((sender as GARRERIANameIDCom).IsChanged)
                {

                    // Commits the pending binding edit before reloading, so the new value is in
                    // the DataSet first.
                    BindingContext[Hr_Info.DataSet].EndCurrentEdit();
                    // Compared upper-cased, so a control whose Name differs only in case still
                    // counts as txtID.
                    if ((sender as GARRERIANameIDCom).Name.ToUpper() == "txtID".ToUpper())
                    {
                        // With per-organization selection on, a non-empty value gets a filter
                        // built from it; otherwise the default period filter is used.
                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            // _Old_position is only ever assigned string.Empty in this class, so
                            // in practice this test passes for any non-empty value.
                            if ((txtID.txtID.EditValue.ToString().Length != 0) && (txtID.txtID.EditValue.ToString() != _Old_position))
                            {
                                // Single quotes in the value are doubled before it goes between
                                // the two filter fragments; for example O'Neil becomes O''Neil.
                                DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(Hr_Info.DataSet, fld_hr_work_pos.TableName,
                                    Consts.sql_alias_trust + txtID.txtID.EditValue?.ToString().Replace("'", "''") + Consts.sql_alias_order);
                            }
                            else
                            {
                                // An empty value falls back to the same default filter used when
                                // per-organization selection is off.
                                DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(Hr_Info.DataSet, fld_hr_work_pos.TableName,
                                    Hr_Employee_Infor.CONST_PERIOD_DATE_STRING);
                            }
                        }
                        else
                        {
                            DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(Hr_Info.DataSet, fld_hr_work_pos.TableName,
                                Hr_Employee_Infor.CONST_PERIOD_DATE_STRING);
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Does the same as txtID_Lookup when focus leaves the field, but first runs the control's
        /// own code processing and clears the position-name combo.
        /// </summary>
        private void txtID_Leave(object sender, EventArgs e)
        {
            try
            {
                (sender as GARRERIANameIDCom).ProcessMa();
                if ((sender as GARRERIANameIDCom).IsChanged)
                {
                    BindingContext[Hr_Info.DataSet].EndCurrentEdit();
                    if ((sender as GARRERIANameIDCom).Name.ToUpper() == "txtID".ToUpper())
                    {
                        // Cleared before the reload, so a name chosen under the previous position
                        // does not stay selected against the new one.
                        cboOrganization.ComboBox.EditValue = string.Empty;
                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            // Same filter choice as in txtID_Lookup: a non-empty value gets its
                            // own filter, an empty one gets the default period filter.
                            if ((txtID.txtID.EditValue.ToString().Length != 0) && (txtID.txtID.EditValue.ToString() != _Old_position))
                            {
                                DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(Hr_Info.DataSet, fld_hr_work_pos.TableName,
                                    Consts.sql_alias_trust + txtID.txtID.EditValue?.ToString().Replace("'", "''") + Consts.sql_alias_order);
                            }
                            else
                            {
                                DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(Hr_Info.DataSet, fld_hr_work_pos.TableName,
                                    Hr_Employee_Infor.CONST_PERIOD_DATE_STRING);
                            }
                        }
                        else
                        {
                            DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(Hr_Info.DataSet, fld_hr_work_pos.TableName,
                                Hr_Employee_Infor.CONST_PERIOD_DATE_STRING);
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Commits pending edits in order, grid first and then the data object, so values typed
        /// into grid cells reach Hr_Info before empty rows are removed.
        /// </summary>
        public virtual void EndEdit()
        {
            grid.EndEdit();
            Hr_Info.EndEdit();
            // Runs last, so rows left empty by the commits above are dropped too.
            Hr_Info.RemoveEmptyRows();
        }

        /// <summary>
        /// Commits pending edits, then always reports no change, whatever the rows hold.
        /// </summary>
        protected override GARRERIA.Base.Forms.ChangedStatus CheckChanged()
        {
            EndEdit();
            return GARRERIA.Base.Forms.ChangedStatus.IsNotChange;
        }

        /// <summary>
        /// Shows one scan in the text box as a comma-separated line: id, name, birth date, sex, the
        /// field read from maXacNhan, and issue date.
        /// </summary>
        public void AddToText(String data)
        {
            JObject o = (JObject)JObject.Parse(data)[ScanDataKey];
            string hr_emp_id = o["maDinhDanh"].ToString().Trim();
            string full_name = o["hoTen"].ToString().Trim();
            string ma_vach = o["maXacNhan"].ToString().Trim();
            // Card dates arrive as yyyy/MM/dd and are shown as dd/MM/yyyy; for example 1990/05/21
            // becomes 21/05/1990, and any other shape throws FormatException.
            string date_of_birth = DateTime.ParseExact(o["ngaySinh"].ToString(), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture).ToString("dd/MM/yyyy");
            string sex = o["gioiTinh"].ToString().Trim();
            string cccd_eng_date = DateTime.ParseExact(o["ngayCap"].ToString(), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture).ToString("dd/MM/yyyy");
            // Wrapped in a delegate so the same assignment can run directly or be marshalled onto
            // the text box's thread.
            Action showText = () =>
            {
                richTextBox1.Text = String.Concat(new string[]
                {
                    hr_emp_id,
                    ",",
                    full_name,
                    ",",
                    date_of_birth,
                    ",",
                    sex,
                    ",",
                    ma_vach,
                    ",",
                    cccd_eng_date
                });
            };
            // When called from a non-UI thread the update is posted through Invoke and the method
            // returns, so the text is set only once.
            if (richTextBox1.InvokeRequired)
            {
                richTextBox1.Invoke(showText);
                return;
            }
            showText();
        }

        /// <summary>
        /// Turns one scan's JSON into a new grid row and returns true; any parse or conversion
        /// failure shows an error message and returns false instead of throwing.
        /// </summary>
        public bool AddNewRowToGrid2ID(string data)
        {
            try
            {
                // The header values are read before the data check; a null EditValue throws here
                // and ends in the general catch, even for empty data.
                string hr_work_pos = txtID.txtID.EditValue.ToString();
                string hr_contract_type = cboPosition.ComboBox.EditValue.ToString();
                string hr_work_pos_name = cboOrganization.ComboBox.EditValue.ToString();
                // Blank or whitespace-only data adds no row and shows no message.
                if (string.IsNullOrEmpty(data.Trim()))
                    return false;
                // A missing card field makes the indexer return null, and ToString on it then
                // throws into the general catch.
                JObject jsonObj = (JObject)JObject.Parse(data)[ScanDataKey];
                string hr_emp = jsonObj["maDinhDanh"].ToString().Trim();
                string hr_emp_name = jsonObj["hoTen"].ToString().Trim();
                string hr_emp_cccd = jsonObj["maXacNhan"].ToString().Trim();
                DateTime date_of_birth = DateTime.ParseExact(jsonObj["ngaySinh"].ToString().Trim(), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                string hr_sex = jsonObj["gioiTinh"].ToString().Trim();
                // "Nam" maps to TWO_ID and "Nữ" to ONE_ID; any other value is stored as read.
                string sex_txt = (hr_sex == "Nam") ? TWO_ID : (hr_sex == "Nữ") ? ONE_ID : hr_sex;
                DateTime cccd_eng_date = DateTime.ParseExact(jsonObj["ngayCap"].ToString().Trim(), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                DateTime end_date = DateTime.ParseExact(jsonObj["ngayHetHan"].ToString().Trim(), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

                // The row is created only after every JSON field has parsed, so a bad date or
                // missing field adds no row.
                DataRow dr = Hr_Info.AddNew();
                // The id comes from the memory manager's "dataID" value; a value that is not an
                // integer throws FormatException here.
                int data_id = Convert.ToInt32(GARRERIA.Base.Utilities.MemoryMangerSys.GetString("dataID", this.GARRERIAMain));
                dr[fld_id.Name] = data_id.ToString();
                dr[fld_hr_emp_id.Name] = hr_emp;
                dr[fld_hr_emp_name.Name] = hr_emp_name;
                dr[fld_hr_date_of_birth.Name] = date_of_birth;
                dr[fld_hr_sex.Name] = sex_txt;
                dr[fld_hr_cccd.Name] = hr_emp_cccd;
                dr[fld_hr_cccd_eng_date.Name] = cccd_eng_date;
                dr[fld_hr_start_date.Name] = end_date;
                // The header date is converted through its string form and .Date drops any time
                // part, so every scan added in a session gets the same day.
                dr[fld_hr_end_date.Name] = Convert.ToDateTime(dteWorkDate.DateTime.EditValue.ToString()).Date;
                dr[fld_hr_work_pos.NameID] = hr_work_pos;
                dr[fld_hr_work_pos_name.Name] = hr_work_pos_name;
                dr[fld_hr_contract_type_name.Name] = hr_contract_type;

                return true;
            }
            catch (FormatException ex)
            {
                System.Console.WriteLine(ex.ToString());
                // Reached when a card date is not in yyyy/MM/dd, when dataID is not an integer, or
                // when the work date string cannot be converted.
                GARRERIAMessageBox.ShowErrorMessage("Lỗi định dạng");
                return false;
            }
            catch (Exception ex)
            {
                // Catches everything else, such as null header values, malformed JSON or missing
                // card fields, and reports the exception message.
                System.Console.WriteLine(ex.ToString());
                GARRERIAMessageBox.ShowErrorMessage("Lỗi mã định danh -> :" + ex.Message);
                return false;
            }

        }
        /// <summary>
        /// Adds each display-only string column the table lacks and appends its name to
        /// ExcludedFieldList; the Contains guards keep repeated calls from adding a column or name
        /// twice.
        /// </summary>
        private void AddExcludedField()
        {
            if (!Hr_Info.DataTable.Columns.Contains(fld_hr_work_pos_name.Name))
            {
                // Every added column defaults to an empty string, so new rows start with ""
                // instead of DBNull.
                Hr_Info.DataTable.Columns.Add(new DataColumn(fld_hr_work_pos_name.Name, System.Type.GetType(DisplayColumnTypeName)));
                Hr_Info.DataTable.Columns[fld_hr_work_pos_name.Name].DefaultValue = "";
                GARRERIA.Base.Classes.ObjectBase obj = this.DataObject;
                // Appended with a leading comma, so an empty list "" becomes ",name"; the data
                // object is expected to leave these names out when it saves.
                obj.ExcludedFieldList = obj.ExcludedFieldList + "," + fld_hr_work_pos_name.Name;
            }
            if (!Hr_Info.DataTable.Columns.Contains(fld_hr_dept_name.Name))
            {
                Hr_Info.DataTable.Columns.Add(new DataColumn(fld_hr_dept_name.Name, System.Type.GetType(DisplayColumnTypeName)));
                Hr_Info.DataTable.Columns[fld_hr_dept_name.Name].DefaultValue = "";
                GARRERIA.Base.Classes.ObjectBase obj = this.DataObject;
                obj.ExcludedFieldList = obj.ExcludedFieldList + "," + fld_hr_dept_name.Name;
            }
            if (!Hr_Info.DataTable.Columns.Contains(fld_hr_work_pos.NameID))
            {
                Hr_Info.DataTable.Columns.Add(new DataColumn(fld_hr_work_pos.NameID, System.Type.GetType(DisplayColumnTypeName)));
                Hr_Info.DataTable.Columns[fld_hr_work_pos.NameID].DefaultValue = "";
                GARRERIA.Base.Classes.ObjectBase obj = this.DataObject;
                obj.ExcludedFieldList = obj.ExcludedFieldList + "," + fld_hr_work_pos.NameID;
            }
            if (!Hr_Info.DataTable.Columns.Contains(fld_hr_stru_name.Name))
            {
                Hr_Info.DataTable.Columns.Add(new DataColumn(fld_hr_stru_name.Name, System.Type.GetType(DisplayColumnTypeName)));
                Hr_Info.DataTable.Columns[fld_hr_stru_name.Name].DefaultValue = "";
                GARRERIA.Base.Classes.ObjectBase obj = this.DataObject;
                obj.ExcludedFieldList = obj.ExcludedFieldList + "," + fld_hr_stru_name.Name;
            }
            if (!Hr_Info.DataTable.Columns.Contains(fld_hr_emp_type_name.Name))
            {
                Hr_Info.DataTable.Columns.Add(new DataColumn(fld_hr_emp_type_name.Name, System.Type.GetType(DisplayColumnTypeName)));
                Hr_Info.DataTable.Columns[fld_hr_emp_type_name.Name].DefaultValue = "";
                GARRERIA.Base.Classes.ObjectBase obj = this.DataObject;
                obj.ExcludedFieldList = obj.ExcludedFieldList + "," + fld_hr_emp_type_name.Name;
            }
            if (!Hr_Info.DataTable.Columns.Contains(fld_hr_work_status_name.Name))
            {
                Hr_Info.DataTable.Columns.Add(new DataColumn(fld_hr_work_status_name.Name, System.Type.GetType(DisplayColumnTypeName)));
                Hr_Info.DataTable.Columns[fld_hr_work_status_name.Name].DefaultValue = "";
                GARRERIA.Base.Classes.ObjectBase obj = this.DataObject;
                obj.ExcludedFieldList = obj.ExcludedFieldList + "," + fld_hr_work_status_name.Name;
            }
            if (!Hr_Info.DataTable.Columns.Contains(fld_hr_contract_type_name.Name))
            {
                Hr_Info.DataTable.Columns.Add(new DataColumn(fld_hr_contract_type_name.Name, System.Type.GetType(DisplayColumnTypeName)));
                Hr_Info.DataTable.Columns[fld_hr_contract_type_name.Name].DefaultValue = "";
                GARRERIA.Base.Classes.ObjectBase obj = this.DataObject;
                obj.ExcludedFieldList = obj.ExcludedFieldList + "," + fld_hr_contract_type_name.Name;
            }
            if (!Hr_Info.DataTable.Columns.Contains(fld_hr_remark.Name))
            {
                Hr_Info.DataTable.Columns.Add(new DataColumn(fld_hr_remark.Name, System.Type.GetType(DisplayColumnTypeName)));
                Hr_Info.DataTable.Columns[fld_hr_remark.Name].DefaultValue = "";
                GARRERIA.Base.Classes.ObjectBase obj = this.DataObject;
                obj.ExcludedFieldList = obj.ExcludedFieldList + "," + fld_hr_remark.Name;
            }
            if (!Hr_Info.DataTable.Columns.Contains(fld_hr_remark_pfm.Name))
            {
                Hr_Info.DataTable.Columns.Add(new DataColumn(fld_hr_remark_pfm.Name, System.Type.GetType(DisplayColumnTypeName)));
                Hr_Info.DataTable.Columns[fld_hr_remark_pfm.Name].DefaultValue = "";
                GARRERIA.Base.Classes.ObjectBase obj = this.DataObject;
                obj.ExcludedFieldList = obj.ExcludedFieldList + "," + fld_hr_remark_pfm.Name;
            }
        }

        private void cboPosition_ComboChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs only when at least one grid row is selected. It then collects the selected rows
        /// first because deleting rows shifts the grid's row handles, and looks
        /// each row up again by fld_id, which needs a primary key on that column for Rows.Find.
        /// </summary>
        public override void DeleteRecord()
        {
            if (grid.ViewGrid.GetSelectedRows().Length > 0)
            {
                foreach (DataRow dr in Array.ConvertAll(grid.ViewGrid.GetSelectedRows(), h => grid.ViewGrid.GetDataRow(h)))
                {
                    DataRow drCorrect = DataObject.DataTable.Rows.Find(dr[fld_id.Name]);
                    if (drCorrect != null)
                    {
                        drCorrect.Delete();
                    }
                }
                // Rebinds and refreshes once after all deletions, not once per row.
                grid.BindData();
                grid.RefreshDataSource();
            }
            else
            {
                // With nothing selected, only a localized message is shown and nothing is deleted.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("infoSelectRowEmpy", Resource_String.ResourceName));
            }

        }

        /// <summary>
        /// Passes the table name to the shared GetTypeDic.GetTypeList and returns its result.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Enter on a non-empty text box calls AddNewRowToGrid; any exception is shown as a message
        /// box instead of propagating.
        /// </summary>
        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (!string.IsNullOrEmpty(richTextBox1.Text))
                        AddNewRowToGrid();
                }
            }
            catch (Exception ex) { GARRERIAMessageBox.ShowErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Opens a tree lookup for the work-position id cell only; the lookup for every other
        /// column does nothing here.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow dr = gr.ViewGrid.GetDataRow(nrow);
                // The field name is upper-cased before the comparison, so this matches only when
                // fld_hr_work_pos.NameID is itself upper case.
                if (ncol.FieldName.ToUpper() == fld_hr_work_pos.NameID)
                {
                    // The lookup reads from the employee table and copies its Name and NameID
                    // columns into the grid columns of the same names.
                    base.ProcessLookupColumnTree(gr, textbox, fld_hr_emp.TableName, EmptyString, nrow, ncol,
                        new string[] { fld_hr_work_pos.Name, fld_hr_work_pos.NameID },
                                      new string[] { fld_hr_work_pos.Name, fld_hr_work_pos.NameID });

                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs on a background thread, handling one scan per signal until a CLOSEQR message ends
        /// the loop.
        /// </summary>
        public void ListenForData()
        {
            try
            {
                // CreateOrOpen lets either side start first; the scanner and this loop share the
                // block by its name and a fixed size of 4096 bytes.
                using (MemoryMappedFile mapFile = MemoryMappedFile.CreateOrOpen("SharedMemory", 4096))
                {
                    // The event is auto-reset, so each WaitOne consumes one signal and the loop
                    // blocks again until the next write.
                    using (EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, "SEventWaitHandle"))
                    {
                        bool isListening = true;
                        string lastMessage = string.Empty;
                        while (isListening)
                        {
                            // Blocks the thread until another process signals the named event.
                            waitHandle.WaitOne();
                            using (var map = mapFile.CreateViewAccessor())
                            {
                                // The whole 4096-byte block is read each time; a message of that
                                // length or more is cut off at the end.
                                byte[] arrayBuffer = new byte[4096];
                                int nBytes = map.ReadArray(0, arrayBuffer, 0, arrayBuffer.Length);
                                // Unused space is zero, so trailing NULs are trimmed before the
                                // text is parsed.
                                string requestData = System.Text.Encoding.UTF8.GetString(arrayBuffer).TrimEnd('\0');
                                try
                                {
                                    // Invoke is synchronous, so the accessor is still open when
                                    // the delegate writes to it and isListening is updated before
                                    // the while test runs again.
                                    this.Invoke((MethodInvoker)(() =>
                                    {
                                        lastMessage = requestData;
                                        try
                                        {
                                            // Compared upper-cased, so closeqr in any case ends
                                            // the loop once Invoke returns.
                                            if (lastMessage.ToUpper() == "CLOSEQR")
                                            {
                                                isListening = false;
                                                return;
                                            }
                                            if (!string.IsNullOrEmpty(lastMessage))
                                            {
                                                // Parsing first makes non-JSON text throw into the
                                                // empty catch, so no row is added and the buffer is
                                                // left as it was.
                                                JObject.Parse(lastMessage);
                                                AddNewRowToGrid2ID(lastMessage);
                                                // Zeroing the block after a scan keeps a repeated
                                                // signal from reading the same data again and adding
                                                // it twice.
                                                byte[] emptyBuffer = new byte[4096];
                                                map.WriteArray(0, emptyBuffer, 0, emptyBuffer.Length);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }));
                                }
                                catch (Exception e)
                                {
                                    // Reports a failure of the Invoke call itself, then goes back
                                    // to waiting for the next signal.
                                    GARRERIAMessageBox.ShowErrorMessage(String.Concat(new string[4] { "Có lỗi sảy ra", e.Message, "\nVui lòng gửi cho nhà phát triển để kiểm tra lỗi\n", e.StackTrace }));
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                GARRERIAMessageBox.ShowErrorMessage(String.Concat(new string[4] { "Có lỗi sảy ra", e.Message, "\nVui lòng gửi cho nhà phát triển để kiểm tra lỗi\n", e.StackTrace }));
            }

        }


        /// <summary>
        /// Starts the shared-memory listener and then launches the scanner program, so the listener
        /// is already waiting when the scanner first writes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // The button is disabled only while the thread and process start; the finally block
            // re-enables it at once, so each click starts another listener and another scanner
            // process.
            btnScan.Enabled = false;

            try
            {
                ThreadStart ts = new ThreadStart(ListenForData);
                Thread thread = new Thread(ts);
                // A background thread does not keep the application running after the forms close,
                // even while it is blocked in WaitOne.
                thread.IsBackground = true;
                thread.Start();

                // Launched by file name alone with UseShellExecute off; if it cannot be started,
                // the catch shows the message below, while the listener thread started above keeps
                // running.
                string exeName = "Scan.exe";
                var processInfo = new ProcessStartInfo
                {
                    FileName = exeName,
                    UseShellExecute = false
                };
                var process = Process.Start(processInfo);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowInfoMessage("Không nhận diện được thiết bị quét, vui lòng kiểm tra lại kết nối -> : " + ex.Message);
            }
            finally
            {
                btnScan.Enabled = true;
            }
        }


    }
}
