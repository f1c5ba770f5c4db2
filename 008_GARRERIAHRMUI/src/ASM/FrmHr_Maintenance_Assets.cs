/*
 * Edits one asset maintenance document as a WinForms screen on DevExpress controls. The header
 * record is bound field by field to text, date, combo and lookup controls, and the asset lines are
 * shown in a detail grid. Every constructor follows the same path: it fixes the transaction id,
 * LoadData creates the manager, and the header bindings and grid columns are built from that
 * manager's DataSet. Context menu, grid configuration, control setup and saved layout follow. The
 * manager is the only shared state, and every method goes through it. When the transaction id
 * starts with "R", most columns and lookups get flags that differ from every other id. Lookup,
 * leave and grid events push edits back into the bound DataSet through EndCurrentEdit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.ASM
{
    /// <summary>
    /// Document form built on FrmBase2, which supplies the toolbar, grid, group panels and record
    /// lifecycle. This class overrides those hooks to wire in the maintenance manager and its two
    /// tables.
    /// </summary>
    public class FrmHr_Maintenance_Assets : FrmBase2
    {
        #region Public


        #endregion Public

        #region Declare
        
        /// <summary>
        /// Typed copy of base.ObjectManager, assigned in LoadData. Nearly every method below
        /// dereferences it, so LoadData must run before any binding or grid setup.
        /// </summary>
        public GARRERIA.HRMBusiness.ASM.Hr_Maintenance_Assets_Manager mHr_Maintenance_Assets_Manager;

        /// <summary>
        /// Header controls created in InitializeComponent and bound to the header table's columns
        /// in BindHeaderControls.
        /// </summary>
        private GARRERIADateCom txtOverDt;
        private GARRERIAComboCom cboOverStatus;
        private GARRERIAComboCom cboMaStatus;
        private GARRERIANameIDCom txtStaffTranId;
        private GARRERIATextCom txtComId;
        private GARRERIATextCom txtCd;
        private GARRERIADateCom txtTrnDt;
        private GARRERIAGroupBox grpEvalHeader;
        private GARRERIAGroupBox grpDocHeader;
        private GARRERIATextCom txtMaintenance;
        private GARRERIATextCom txtRemark;
        private GARRERIANameIDCom txtMfId;
        private GARRERIADateCom txtMaDt;
        private GARRERIANumericCom txtPrice;
        private GARRERIANumericCom txtNum;
        private GARRERIANameIDCom txtCustomer;
        /// <summary>
        /// Container for designer components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private string mTempText1 = "";
        private string mTempText2 = "";

        /// <summary>
        /// Transaction class passed to the transaction picker and to the listing form. It is
        /// readonly, yet the constructors may still reassign it because C# allows that inside a
        /// constructor.
        /// </summary>
        private readonly string mTranClass = GARRERIAStringDic.STR_SELECT;

        private string mEmployee_id = string.Empty;
        public string Employee_id
        {
            get
            {
                return mEmployee_id;
            }
            set
            {
                mEmployee_id = value;
            }
        }

        /// <summary>
        /// Captured when the form is created and reset in each parameterised constructor, so it
        /// keeps the date the form was opened.
        /// </summary>
        private DateTime mToday = DateTime.Today;

        #endregion Declare

        #region Constructor
        /// <summary>
        /// Builds the controls only; mHr_Maintenance_Assets_Manager stays unset, so methods that
        /// touch the manager need one of the other constructors.
        /// </summary>
        public FrmHr_Maintenance_Assets()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the user pick the transaction before anything is bound. The form's Name, the
        /// manager and every "R" check depend on the id chosen here.
        /// </summary>
        public FrmHr_Maintenance_Assets(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            mTempText1 = string.Empty;
            mTempText2 = string.Empty;
            mTranClass = GARRERIAStringDic.STR_SELECT;
            mEmployee_id = string.Empty;
            mToday = DateTime.Today;

            InitializeComponent();

            FrmSelectTransaction frmst = new FrmSelectTransaction(base.GARRERIAMain, mTranClass);
            // If the picker already reports OK right after construction, its TranId is taken
            // without showing it. Otherwise it is shown modally.
            if (frmst.OK)
            {
                base.TranId = frmst.TranId;
            }
            else
            {
                DialogResult dlgresult = frmst.ShowDialog();
                if (frmst.OK)
                {
                    base.TranId = frmst.TranId;
                }
                else
                {
                    // Cancelling the picker aborts construction with an exception carrying an
                    // empty message, so the caller must catch it and gets no form.
                    throw new GARRERIA.Base.Systems.GARRERIAException(string.Empty);

                }
            }
            frmst.Close();
            // Appends the transaction id to the designer name "MA101", so forms opened for
            // different transactions carry different names.
            base.Name = base.Name + GARRERIAStringDic.STR_FORM_NAME + base.TranId;

            // Order matters here. LoadData creates the manager that the two bind calls read, and
            // LayoutItems applies its AllowEdit settings only after LoadLayout has restored the
            // saved layout.
            LoadData();
            BindHeaderControls();

            BindGrid();
            LoadContextMenu();
            base.ConfigGrid();
            SetControls();
            base.LoadLayout();


            LayoutItems();
            base.FocusControl = txtCd;
            // The code box is editable only when ConstFrm.PK_TRAN_ID is false.
            txtCd.Enabled = !ConstFrm.PK_TRAN_ID;


            // A system variable decides whether the form opens straight into a new record.
            if ((bool)base.GARRERIAMain.SystemVars[GARRERIAStringDic.STR_SYS_ADD_ROW_BYUSER])
            {
                NewRecord();
            }
            else if ((bool)base.GARRERIAMain.SystemVars[GARRERIAStringDic.STR_SYS_ADD_ROW_BYUSER])
            {
                NextRecord();
            }
        }

        /// <summary>
        /// Takes the transaction id directly and skips the picker; the rest is the same sequence as
        /// the picker constructor.
        /// </summary>
        public FrmHr_Maintenance_Assets(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            mTempText1 = string.Empty;
            mTempText2 = string.Empty;
            mTranClass = GARRERIAStringDic.STR_SELECT;
            mEmployee_id = string.Empty;
            mToday = DateTime.Today;

            InitializeComponent();

            base.TranId = tranid;
            base.Name = base.Name + GARRERIAStringDic.STR_FORM_NAME + base.TranId;

            LoadData();
            BindHeaderControls();

            BindGrid();
            LoadContextMenu();
            base.ConfigGrid();
            SetControls();
            base.LoadLayout();


            LayoutItems();
            base.FocusControl = txtCd;
            txtCd.Enabled = !ConstFrm.PK_TRAN_ID;


            if ((bool)base.GARRERIAMain.SystemVars[GARRERIAStringDic.STR_SYS_ADD_ROW_BYUSER])
            {
                NewRecord();
            }
            else if ((bool)base.GARRERIAMain.SystemVars[GARRERIAStringDic.STR_SYS_ADD_ROW_BYUSER])
            {
                NextRecord();
            }
        }

        /// <summary>
        /// Same as the picker constructor, except that the transaction id comes from the caller.
        /// </summary>
        public FrmHr_Maintenance_Assets(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tranid)
            : base(ftsmain)
        {
            mTempText1 = string.Empty;
            mTempText2 = string.Empty;
            mTranClass = GARRERIAStringDic.STR_SELECT;
            mEmployee_id = string.Empty;
            mToday = DateTime.Today;
            InitializeComponent();

            base.TranId = tranid;
            base.Name = base.Name + GARRERIAStringDic.STR_FORM_NAME + base.TranId;

            LoadData();
            BindHeaderControls();

            BindGrid();
            LoadContextMenu();
            base.ConfigGrid();
            SetControls();
            base.LoadLayout();


            LayoutItems();
            base.FocusControl = txtCd;
            txtCd.Enabled = !ConstFrm.PK_TRAN_ID;


            if ((bool)base.GARRERIAMain.SystemVars[GARRERIAStringDic.STR_SYS_ADD_ROW_BYUSER])
            {
                NewRecord();
            }
            else if ((bool)base.GARRERIAMain.SystemVars[GARRERIAStringDic.STR_SYS_ADD_ROW_BYUSER])
            {
                NextRecord();
            }
        }

        /// <summary>
        /// Opens one existing record by primary key in READ mode. The record is loaded only after
        /// the bindings and grid exist, so the bound controls show it immediately.
        /// </summary>
        public FrmHr_Maintenance_Assets(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_id, System.Guid pr_key)
            : base(ftsmain)
        {
            mTempText1 = string.Empty;
            mTempText2 = string.Empty;
            mTranClass = GARRERIAStringDic.STR_SELECT;
            mEmployee_id = string.Empty;
            mToday = DateTime.Today;

            // Here TranId is set before InitializeComponent, and LoadLayout runs before
            // SetControls, unlike in the constructors above.
            base.TranId = tran_id;
            InitializeComponent();
            base.Name = base.Name + GARRERIAStringDic.STR_FORM_NAME + base.TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            base.ConfigGrid();
            base.LoadLayout();
            SetControls();
            mHr_Maintenance_Assets_Manager.LoadRecordWithPrkey(pr_key);
            Mode = DataMode.READ;

            LayoutItems();
            base.FocusControl = txtCd;
            // The document code cannot be changed when a record is opened by key.
            txtCd.Enabled = (false);
        }

        /// <summary>
        /// Opens an existing record by key, as above. allow_new then decides whether the toolbar's
        /// New button is shown and whether both header groups accept input.
        /// </summary>
        public FrmHr_Maintenance_Assets(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_id, System.Guid pr_key, bool allow_new)
            : base(ftsmain)
        {
            mTempText1 = string.Empty;
            mTempText2 = string.Empty;
            mTranClass = GARRERIAStringDic.STR_SELECT;
            mEmployee_id = string.Empty;
            mToday = DateTime.Today;
            base.TranId = tran_id;
            InitializeComponent();

            base.Name = base.Name + GARRERIAStringDic.STR_FORM_NAME + base.TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            base.ConfigGrid();
            base.LoadLayout();
            SetControls();
            mHr_Maintenance_Assets_Manager.LoadRecordWithPrkey(pr_key);
            Mode = DataMode.READ;

            LayoutItems();
            base.FocusControl = txtCd;
            txtCd.Enabled = (false);

            // With allow_new false, New is hidden and both header groups are disabled, so the
            // header can only be viewed.
            if (!allow_new)
            {
                toolbar.NewVisible = GARRERIA.Base.Classes.GARRERIAConstant.HidedBarItem;
                grpEvalHeader.Enabled = false;
                grpDocHeader.Enabled = false;

            }
            else
            {
                toolbar.NewVisible = GARRERIA.Base.Classes.GARRERIAConstant.ShowedBarItem;

                grpEvalHeader.Enabled = true;
                grpDocHeader.Enabled = true;
            }

        }

        #endregion Constructor

        #region Database

        /// <summary>
        /// Creates a manager for the current TranId and stores it both in the base ObjectManager
        /// and in the typed field, so both names refer to the same object.
        /// </summary>
        public override void LoadData()
        {
            base.ObjectManager = new GARRERIA.HRMBusiness.ASM.Hr_Maintenance_Assets_Manager(base.GARRERIAMain, base.TranId);
            mHr_Maintenance_Assets_Manager = (GARRERIA.HRMBusiness.ASM.Hr_Maintenance_Assets_Manager)base.ObjectManager;
        }

        #endregion Database

        #region Mehthod


        /// <summary>
        /// Does nothing when the header table is empty. Otherwise it shows the print dialog for the
        /// current manager.
        /// </summary>
        public override void PrintRecord()
        {
            if (mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataTable.Rows.Count > 0)
            {
                // The title wraps the first header row's cd between two copies of
                // TITLE_PRINT_RECORD; cd "MA0001" gives TITLE + "MA0001" + TITLE.
                string header = GARRERIAMessage.TITLE_PRINT_RECORD + mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataTable.Rows[0]["cd"].ToString() + GARRERIAMessage.TITLE_PRINT_RECORD;
                FrmHr_Maintenance_Assets_Print frm = new FrmHr_Maintenance_Assets_Print(GARRERIAMain, mHr_Maintenance_Assets_Manager, header);
                DialogResult ret = frm.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the detail grid from the manager's detail table, then configures each column.
        /// TranId must be non-empty, because Substring(0, 1) throws ArgumentOutOfRangeException on
        /// an empty string.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.DataSet, mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.DataTable, mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.TableName);

            // Each text column gets two flags from TranId's first character: the first is true
            // unless it is "R", the second only when it is "R". TranId "R01" gives (false, true);
            // "M01" gives (true, false).
            grid.SetTextColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("cd"), (base.TranId.Substring(0, 1) != "R"), (base.TranId.Substring(0, 1) == "R"));
            grid.SetTextColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("asset_tran_id"), (base.TranId.Substring(0, 1) != "R"), (base.TranId.Substring(0, 1) == "R"));

            grid.SetLookupTextColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("asset_id"), (base.TranId.Substring(0, 1) != "R"));
            grid.SetTextColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("asset_name"), (base.TranId.Substring(0, 1) != "R"), (base.TranId.Substring(0, 1) == "R"));

            // asset_status takes its choices from a companion table named TABLE_NAME + "_status",
            // which must already be in the detail DataSet.
            grid.SetComboMultiColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("asset_status"),
                mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.DataSet.Tables[Hr_Maintenance_Assets_Detail.TABLE_NAME + "_status"],
                                      Hr_Maintenance_Assets_Detail.TABLE_NAME + "_status", "asset_status",
                                      ComboComType.NameOnly, (base.TranId.Substring(0, 1) != "R"));

            // Numeric columns: both purchase columns get 2 and warranty_day gets 0.
            grid.SetNumberColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("purchase"), 2);
            grid.SetNumberColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("purchase_price"), 2);
            grid.SetNumberColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("warranty_day"), 0);
            grid.SetTextColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("supplier_tran_id"), (base.TranId.Substring(0, 1) != "R"), (base.TranId.Substring(0, 1) == "R"));
            grid.SetTextColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("forfaid_tran_id"), (base.TranId.Substring(0, 1) != "R"), (base.TranId.Substring(0, 1) == "R"));
            grid.SetTextColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("employee_tran_id"), (base.TranId.Substring(0, 1) != "R"), (base.TranId.Substring(0, 1) == "R"));
            grid.SetTextColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("status_employee"), (base.TranId.Substring(0, 1) != "R"), (base.TranId.Substring(0, 1) == "R"));
            grid.SetTextColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("note"), (base.TranId.Substring(0, 1) != "R"), (base.TranId.Substring(0, 1) == "R"));
            grid.SetTextColumn(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("remark"), (base.TranId.Substring(0, 1) != "R"), (base.TranId.Substring(0, 1) == "R"));
            // Clicks on this column reach GridButtonClick.
            grid.SetButton(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.GetFieldInfo("button"));

            // Binds data only after every column has been declared.
            grid.BindData();
        }

        /// <summary>
        /// Binds each control's Text to "table.column" on the same DataSet, so all header controls
        /// share one CurrencyManager and follow the same current row. WinForms throws
        /// ArgumentException when a property is bound twice, so this must run only once per form.
        /// </summary>
        public override void BindHeaderControls()
        {
            string table = mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.TableName;
            txtCd.Textbox.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".cd");
            txtTrnDt.DateTime.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".trn_dt");
            txtStaffTranId.txtID.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".staff_tran_id");
            // The customer lookup writes to staff_tran_id2, not to a customer-named column.
            txtCustomer.txtID.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".staff_tran_id2");
            cboMaStatus.ComboBox.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".ma_status");
            txtMaDt.DateTime.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".ma_dt");
            txtRemark.Textbox.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".remark");
            txtMaintenance.Textbox.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".maintenance");
            txtComId.Textbox.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".com_id");
            txtMfId.txtID.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".mf_id");
            cboOverStatus.ComboBox.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".over_status");
            txtOverDt.DateTime.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".over_dt");
            txtNum.NumericTextBox.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".num");
            txtPrice.NumericTextBox.DataBindings.Add("Text", mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, table + ".price");

        }

        /// <summary>
        /// Calls the base layout first, then sets AllowEdit on asset_name and asset_tran_id from
        /// the "R" check. Both columns must exist in the grid view.
        /// </summary>
        public override void LayoutItems()
        {
            base.LayoutItems();
            grid.ViewGrid.Columns["asset_name"].OptionsColumn.AllowEdit = (base.TranId.Substring(0, 1) != "R");
            grid.ViewGrid.Columns["asset_tran_id"].OptionsColumn.AllowEdit = (base.TranId.Substring(0, 1) != "R");
        }

        /// <summary>
        /// Caps text lengths from the header field info and points the two employee lookups at the
        /// "employee" list and the customer lookup at the "customer" list. Edit flags again come
        /// from the "R" check.
        /// </summary>
        public override void SetControls()
        {
            txtStaffTranId.SetTextLength(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.GetFieldInfo("staff_tran_id"));
            txtStaffTranId.Set(base.GARRERIAMain, mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, "employee", ListType.GRID, (base.TranId.Substring(0, 1) != "R"));
            txtMfId.SetTextLength(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.GetFieldInfo("mf_id"));
            txtMfId.Set(base.GARRERIAMain, mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, "employee", ListType.GRID, (base.TranId.Substring(0, 1) != "R"));
            txtComId.SetTextLength(mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.GetFieldInfo("com_id"));
            cboMaStatus.Set(base.GARRERIAMain, GARRERIADictionary.NAME, mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, "ma_status", "name", ComboComType.NameOnly, (base.TranId.Substring(0, 1) != "R"));
            txtCustomer.Set(base.GARRERIAMain, mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, "customer", ListType.GRID, (base.TranId.Substring(0, 1) != "R"));
            // The over-status combo's choices come from Hr_Maintenance_Status rather than the
            // header DataSet.
            cboOverStatus.Set(Hr_Maintenance_Status.GetMaintenanceStatus(base.GARRERIAMain));
        }

        /// <summary>
        /// Acts only when TranId equals STR_SELECT. For any other id the override does nothing, and
        /// base.NewRecord is not called.
        /// </summary>
        public override void NewRecord()
        {

            if (base.TranId == GARRERIAStringDic.STR_SELECT)
            {
                txtCd.Enabled = false;
                base.NewRecord();
                string table = mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.TableName;
                // Expects base.NewRecord to leave the new header at row 0, and presets its
                // over_status to Hr_Rotation_Asset_Status.Wait.
                mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet.Tables[table].Rows[0]["over_status"] = Hr_Rotation_Asset_Status.Wait;
                // Both header groups are disabled right after a new record is created here.
                grpEvalHeader.Enabled = false;
                grpDocHeader.Enabled = false;
            }
        }

        /// <summary>
        /// The code is locked before the base switches to edit mode, so the document code cannot
        /// change during an edit.
        /// </summary>
        public override void EditRecord()
        {
            txtCd.Enabled = (false);
            base.EditRecord();
        }

        /// <summary>
        /// After the base refresh, both employee lookups reload their displayed information.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            txtMfId.UpdateInfo();
            txtStaffTranId.UpdateInfo();
        }

        /// <summary>
        /// Lookup handler for txtMfId. It runs the control's lookup and, only if the value changed,
        /// commits the pending edit so the DataSet holds the new id. Exceptions go to the exception
        /// manager instead of escaping the event.
        /// </summary>
        private void txtMfId_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException garreriaEx)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same lookup-then-commit pattern as the other lookup handlers, with errors routed to the
        /// exception manager.
        /// </summary>
        private void OnNameIdLookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException garreriaEx)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reads the current column name and cell value, then always sets the footer to an empty
        /// string.
        /// </summary>
        public override void SetTextFooter()
        {
            string columnName = grid.CurrentColumnName.ToUpper();
            string cellValue = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }

        /// <summary>
        /// Defers entirely to the base save logic.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        /// <summary>
        /// Defers entirely to the base copy logic.
        /// </summary>
        public override void CopyRecord()
        {
            base.CopyRecord();
        }

        /// <summary>
        /// Commits pending header edits through the manager's DataSet, so values typed in controls
        /// reach the table before base code reads it.
        /// </summary>
        public override void EndScreenEdit()
        {
            this.BindingContext[mHr_Maintenance_Assets_Manager.DataSet, mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.TableName].EndCurrentEdit();
        }

        /// <summary>
        /// The listing form is created on first use and reused afterwards, so it keeps its state
        /// between searches.
        /// </summary>
        public override void LoadFormFind()
        {

            if (FormFind == null)
            {
                FormFind = new FrmHr_Maintenance_Assets_Listing(base.GARRERIAMain, mHr_Maintenance_Assets_Manager, mTranClass, mHr_Maintenance_Assets_Manager.TranId, (base.useHoldFormFindWhenOpen));
            }
            DialogResult dialogresult = FormFind.ShowDialog();
            // On OK, RetValue is cast to Guid and that record is loaded through the manager, which
            // updates the bound controls.
            if (FormFind.Ok)
            {
                this.mHr_Maintenance_Assets_Manager.LoadRecordWithPrkey((Guid)FormFind.RetValue);
            }
        }


        /// <summary>
        /// Resolves dictionary list forms through the shared lookup helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves dictionary edit-detail forms through the HRM-specific helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion Method

        #region EventProcess


        private void OnValueChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Lookup handler used by both txtStaffTranId and txtCustomer. It commits the edit when the
        /// value changed and routes exceptions to the exception manager.
        /// </summary>
        private void txtNameID_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException garreriaEx)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        /// <summary>
        /// Leave handler for the same two lookups. It calls ProcessMa, then commits the edit if the
        /// value changed.
        /// </summary>
        private void txtNameID_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets.DataSet, mHr_Maintenance_Assets_Manager.mHr_Maintenance_Assets_Detail.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException garreriaEx)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }



        /// <summary>
        /// Reacts only on a real data row (focused handle 0 or above) and only to the button
        /// column, matched by upper-cased column name against COLUMN_BUTTON.
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (ncol.Name.ToUpper() == Hr_Maintenance_Assets_Detail.COLUMN_BUTTON)
                {
                    string table_asset_id = grid.ViewGrid.GetFocusedRowCellValue(Hr_Maintenance_Assets_Detail.COLUMN_ASSET_ID).ToString();
                    string table_asset_name = grid.ViewGrid.GetFocusedRowCellValue(Hr_Maintenance_Assets_Detail.COLUMN_ASSET_NAME).ToString();
                    object val_tran_id = string.Empty;


                    val_tran_id = grid.ViewGrid.GetFocusedRowCellValue(Hr_Maintenance_Assets_Detail.COLUMN_ASSET_TRAN_ID);

                    // Requires both a non-empty asset id and a non-empty asset transaction id
                    // before opening anything.
                    if (table_asset_id != string.Empty)
                    {
                        // Query tran from val when val is not empty
                        if (val_tran_id.ToString() != string.Empty)
                        {
                            // Opens the asset form for that transaction id, cast to Guid. Its
                            // title gets " - id : name" appended, so asset "A01" named "Desk"
                            // gives "Title - A01 : Desk", and the title is restored after the
                            // dialog closes.
                            FrmHr_Assets new_form = new FrmHr_Assets(base.GARRERIAMain, GARRERIAStringDic.STR_SELECT, (Guid)(val_tran_id));
                            string new_frm_text = new_form.Text;
                            new_form.Text = new_frm_text + " - " + table_asset_id + " : " + table_asset_name;
                            DialogResult retval = new_form.ShowDialog(Resources.MainFormHolder.MainForm);
                            new_form.Text = new_frm_text;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Handles grid lookups for the asset_id column only. The two arrays line up by index, with
        /// asset_tran_id in the first standing opposite cd in the second, and exceptions go to the
        /// exception manager.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid lookupgrid,
                                                    DevExpress.XtraEditors.TextEdit textbox,
                                                    int nrow,
                                                    GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper() == Hr_Maintenance_Assets_Detail.COLUMN_ASSET_ID)
                {
                    bool b = base.ProcessLookupColumn(lookupgrid,
                                                        textbox,
                           GARRERIAStringDic.STR_SELECT,
                           string.Empty,
                           nrow,
                           ncol,
                           new string[] { Hr_Maintenance_Assets_Detail.COLUMN_ASSET_ID,
                                           Hr_Maintenance_Assets_Detail.COLUMN_ASSET_NAME,
                                           Hr_Maintenance_Assets_Detail.COLUMN_ASSET_TRAN_ID},
                          new string[] { Hr_Maintenance_Assets_Detail.COLUMN_ASSET_ID,
                                           Hr_Maintenance_Assets_Detail.COLUMN_ASSET_NAME,
                                           Hr_Maintenance_Assets_Detail.COLUMN_CD}
                                                      );
                }
            }
            catch (Exception exc)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }


        #endregion EventProcess

        #region Windows Control
        /// <summary>
        /// Releases the designer container when disposing, then lets the base release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!object.ReferenceEquals(components, null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It lays out the document header group above a short evaluation header
        /// group and names the form "MA101", which the constructors then extend. It also wires
        /// txtNameID_Lookup and txtNameID_Leave to the staff and customer lookups, and only
        /// txtMfId_Lookup to txtMfId.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCd = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOverDt = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboOverStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboMaStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtStaffTranId = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtComId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTrnDt = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.grpDocHeader = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtCustomer = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtMaDt = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtRemark = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtMaintenance = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.grpEvalHeader = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtPrice = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtNum = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtMfId = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocHeader)).BeginInit();
            this.grpDocHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpEvalHeader)).BeginInit();
            this.grpEvalHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(822, 28);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(2, 610);
            this.groupBottom.Size = new System.Drawing.Size(828, 2);
            // 
            // groupBottom0
            // 
            this.groupBottom0.Location = new System.Drawing.Point(2, 612);
            this.groupBottom0.Size = new System.Drawing.Size(826, 2);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.grpDocHeader);
            this.groupHeader.Controls.Add(this.grpEvalHeader);
            this.groupHeader.Size = new System.Drawing.Size(830, 230);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(2, 230);
            this.groupGrid.Size = new System.Drawing.Size(830, 382);
            // 
            // palExtTop
            // 
            this.palExtTop.Dock = System.Windows.Forms.DockStyle.None;
            this.palExtTop.Size = new System.Drawing.Size(188, 200);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(0, 612);
            this.palRight.Size = new System.Drawing.Size(0, 54);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(8, 600);
            // 
            // txtCd
            // 
            this.txtCd.BackColor = System.Drawing.Color.Transparent;
            this.txtCd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCd.HelpText = "";
            this.txtCd.LabelLength = 80;
            this.txtCd.LabelText = "เลขที่";
            this.txtCd.Location = new System.Drawing.Point(12, 24);
            this.txtCd.Name = "cd";
            this.txtCd.Size = new System.Drawing.Size(200, 22);
            this.txtCd.TabIndex = 0;
            this.txtCd.Text = "เลขที่";
            // 
            // txtOverDt
            // 
            this.txtOverDt.BackColor = System.Drawing.Color.Transparent;
            this.txtOverDt.HelpText = "";
            this.txtOverDt.IsChanged = false;
            this.txtOverDt.LabelLength = 120;
            this.txtOverDt.LabelText = "วันที่ประเมินผล";
            this.txtOverDt.Location = new System.Drawing.Point(412, 96);
            this.txtOverDt.Name = "dt";
            this.txtOverDt.Size = new System.Drawing.Size(180, 22);
            this.txtOverDt.TabIndex = 4;
            this.txtOverDt.Text = "วันที่ประเมินผล";
            // 
            // cboOverStatus
            // 
            this.cboOverStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboOverStatus.HelpText = "";
            this.cboOverStatus.IsChanged = false;
            this.cboOverStatus.LabelLength = 120;
            this.cboOverStatus.LabelText = "สถานะ";
            this.cboOverStatus.Location = new System.Drawing.Point(12, 120);
            this.cboOverStatus.Name = "over_status";
            this.cboOverStatus.Size = new System.Drawing.Size(580, 22);
            this.cboOverStatus.TabIndex = 8;
            this.cboOverStatus.Text = "สถานะ";
            // 
            // cboMaStatus
            // 
            this.cboMaStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboMaStatus.HelpText = "";
            this.cboMaStatus.IsChanged = false;
            this.cboMaStatus.LabelLength = 80;
            this.cboMaStatus.LabelText = "สถานะซ่อม";
            this.cboMaStatus.Location = new System.Drawing.Point(12, 154);
            this.cboMaStatus.Name = "ma_status";
            this.cboMaStatus.Size = new System.Drawing.Size(200, 22);
            this.cboMaStatus.TabIndex = 14;
            this.cboMaStatus.Text = "สถานะซ่อม";
            // 
            // txtStaffTranId
            // 
            this.txtStaffTranId.BackColor = System.Drawing.Color.Transparent;
            this.txtStaffTranId.HelpText = "";
            this.txtStaffTranId.IsChanged = false;
            this.txtStaffTranId.LabelLength = 253;
            this.txtStaffTranId.LabelText = "พนักงาน";
            this.txtStaffTranId.Location = new System.Drawing.Point(412, 24);
            this.txtStaffTranId.Name = "employee_tran_id";
            this.txtStaffTranId.Size = new System.Drawing.Size(380, 22);
            this.txtStaffTranId.TabIndex = 10;
            this.txtStaffTranId.Text = "พนักงาน";
            this.txtStaffTranId.TextIDLength = 100;
            this.txtStaffTranId.TextNameLength = 220;
            this.txtStaffTranId.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtNameID_Lookup);
            this.txtStaffTranId.Leave += new System.EventHandler(this.txtNameID_Leave);
            // 
            // txtComId
            // 
            this.txtComId.BackColor = System.Drawing.Color.Transparent;
            this.txtComId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComId.HelpText = "";
            this.txtComId.LabelLength = 100;
            this.txtComId.LabelText = "ช่างซ่อม";
            this.txtComId.Location = new System.Drawing.Point(412, 120);
            this.txtComId.Name = "com_id";
            this.txtComId.Size = new System.Drawing.Size(160, 22);
            this.txtComId.TabIndex = 12;
            this.txtComId.Text = "ช่างซ่อม";
            // 
            // txtTrnDt
            // 
            this.txtTrnDt.BackColor = System.Drawing.Color.Transparent;
            this.txtTrnDt.HelpText = "";
            this.txtTrnDt.IsChanged = false;
            this.txtTrnDt.LabelText = "วันที่";
            this.txtTrnDt.Location = new System.Drawing.Point(12, 96);
            this.txtTrnDt.Name = "trn_dt";
            this.txtTrnDt.Size = new System.Drawing.Size(100, 22);
            this.txtTrnDt.TabIndex = 2;
            this.txtTrnDt.Text = "วันที่";
            // 
            // grpDocHeader
            // 
            this.grpDocHeader.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(171)))), ((int)(((byte)(120)))));
            this.grpDocHeader.Appearance.Options.UseBackColor = true;
            this.grpDocHeader.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(171)))), ((int)(((byte)(120)))));
            this.grpDocHeader.AppearanceCaption.Options.UseBackColor = true;
            this.grpDocHeader.Controls.Add(this.txtCustomer);
            this.grpDocHeader.Controls.Add(this.txtMaDt);
            this.grpDocHeader.Controls.Add(this.txtRemark);
            this.grpDocHeader.Controls.Add(this.txtMaintenance);
            this.grpDocHeader.Controls.Add(this.txtCd);
            this.grpDocHeader.Controls.Add(this.txtComId);
            this.grpDocHeader.Controls.Add(this.txtStaffTranId);
            this.grpDocHeader.Controls.Add(this.cboMaStatus);
            this.grpDocHeader.Controls.Add(this.txtTrnDt);
            this.grpDocHeader.Location = new System.Drawing.Point(0, 0);
            this.grpDocHeader.Name = "DocHeader";
            this.grpDocHeader.Size = new System.Drawing.Size(828, 188);
            this.grpDocHeader.TabIndex = 1;
            this.grpDocHeader.Text = "DocHeader";
            // 
            // txtCustomer
            // 
            this.txtCustomer.BackColor = System.Drawing.Color.Transparent;
            this.txtCustomer.HelpText = "";
            this.txtCustomer.IsChanged = false;
            this.txtCustomer.LabelLength = 220;
            this.txtCustomer.LabelText = "ลูกค้า";
            this.txtCustomer.Location = new System.Drawing.Point(412, 48);
            this.txtCustomer.Name = "customer_tran_id";
            this.txtCustomer.Size = new System.Drawing.Size(380, 22);
            this.txtCustomer.TabIndex = 16;
            this.txtCustomer.Text = "ลูกค้า";
            this.txtCustomer.TextIDLength = 100;
            this.txtCustomer.TextNameLength = 185;
            this.txtCustomer.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtNameID_Lookup);
            this.txtCustomer.Leave += new System.EventHandler(this.txtNameID_Leave);
            // 
            // txtMaDt
            // 
            this.txtMaDt.BackColor = System.Drawing.Color.Transparent;
            this.txtMaDt.HelpText = "";
            this.txtMaDt.IsChanged = false;
            this.txtMaDt.LabelText = "วันที่ซ่อม";
            this.txtMaDt.Location = new System.Drawing.Point(235, 96);
            this.txtMaDt.Name = "ma_dt";
            this.txtMaDt.Size = new System.Drawing.Size(100, 22);
            this.txtMaDt.TabIndex = 6;
            this.txtMaDt.Text = "วันที่ซ่อม";
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = System.Drawing.Color.Transparent;
            this.txtRemark.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemark.HelpText = "";
            this.txtRemark.LabelLength = 80;
            this.txtRemark.LabelText = "หมายเหตุ";
            this.txtRemark.Location = new System.Drawing.Point(12, 72);
            this.txtRemark.Name = "remark";
            this.txtRemark.Size = new System.Drawing.Size(580, 22);
            this.txtRemark.TabIndex = 4;
            this.txtRemark.Text = "หมายเหตุ";
            // 
            // txtMaintenance
            // 
            this.txtMaintenance.BackColor = System.Drawing.Color.Transparent;
            this.txtMaintenance.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaintenance.HelpText = "";
            this.txtMaintenance.LabelLength = 80;
            this.txtMaintenance.LabelText = "รายละเอียด";
            this.txtMaintenance.Location = new System.Drawing.Point(12, 48);
            this.txtMaintenance.Name = "more";
            this.txtMaintenance.Size = new System.Drawing.Size(580, 22);
            this.txtMaintenance.TabIndex = 2;
            this.txtMaintenance.Text = "รายละเอียด";
            // 
            // grpEvalHeader
            // 
            this.grpEvalHeader.Appearance.BackColor = System.Drawing.Color.Lime;
            this.grpEvalHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.grpEvalHeader.Appearance.Options.UseBackColor = true;
            this.grpEvalHeader.Appearance.Options.UseFont = true;
            this.grpEvalHeader.AppearanceCaption.BackColor = System.Drawing.Color.Lime;
            this.grpEvalHeader.AppearanceCaption.Options.UseBackColor = true;
            this.grpEvalHeader.Controls.Add(this.txtPrice);
            this.grpEvalHeader.Controls.Add(this.txtNum);
            this.grpEvalHeader.Controls.Add(this.txtMfId);
            this.grpEvalHeader.Controls.Add(this.cboOverStatus);
            this.grpEvalHeader.Controls.Add(this.txtOverDt);
            this.grpEvalHeader.Location = new System.Drawing.Point(0, 188);
            this.grpEvalHeader.Name = "EvalHeader";
            this.grpEvalHeader.Size = new System.Drawing.Size(828, 40);
            this.grpEvalHeader.TabIndex = 18;
            this.grpEvalHeader.Text = "EvalHeader";
            // 
            // txtPrice
            // 
            this.txtPrice.BackColor = System.Drawing.Color.Transparent;
            this.txtPrice.HelpText = "";
            this.txtPrice.IsChanged = false;
            this.txtPrice.LabelLength = 70;
            this.txtPrice.LabelText = "ราคา";
            this.txtPrice.Location = new System.Drawing.Point(596, 9);
            this.txtPrice.Max = 9999999.99M;
            this.txtPrice.Min = 0M;
            this.txtPrice.Name = "price";
            this.txtPrice.Size = new System.Drawing.Size(130, 22);
            this.txtPrice.TabIndex = 14;
            this.txtPrice.Text = "ราคา";
            // 
            // txtNum
            // 
            this.txtNum.BackColor = System.Drawing.Color.Transparent;
            this.txtNum.HelpText = "";
            this.txtNum.IsChanged = false;
            this.txtNum.LabelLength = 100;
            this.txtNum.LabelText = "ระยะเวลารอซ่อม";
            this.txtNum.Location = new System.Drawing.Point(219, 9);
            this.txtNum.Max = 365M;
            this.txtNum.Min = 0M;
            this.txtNum.Name = "num";
            this.txtNum.Size = new System.Drawing.Size(180, 22);
            this.txtNum.TabIndex = 10;
            this.txtNum.Text = "ระยะเวลารอซ่อม";
            // 
            // txtMfId
            // 
            this.txtMfId.BackColor = System.Drawing.Color.Transparent;
            this.txtMfId.HelpText = "";
            this.txtMfId.IsChanged = false;
            this.txtMfId.LabelLength = 100;
            this.txtMfId.LabelText = "ผู้บันทึก";
            this.txtMfId.Location = new System.Drawing.Point(12, 9);
            this.txtMfId.Name = "mf_id";
            this.txtMfId.Size = new System.Drawing.Size(200, 22);
            this.txtMfId.TabIndex = 8;
            this.txtMfId.Text = "ผู้บันทึก";
            this.txtMfId.TextIDLength = 100;
            this.txtMfId.TextNameLength = 80;
            this.txtMfId.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtMfId_Lookup);
            // 
            // FrmHr_Maintenance_Assets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 582);
            this.Name = "MA101";
            this.Text = "MA101";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpDocHeader)).EndInit();
            this.grpDocHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpEvalHeader)).EndInit();
            this.grpEvalHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Method Inherim
    }
}
