/*
 * Runs a window for editing a rotation-asset record: a header of bound editors and a detail grid
 * of assets. Both read from one Hr_Rotation_Assets_Manager, which LoadData creates, so every
 * constructor sets TranId, then calls LoadData, and only then binds the header, builds the grid,
 * configures the lookups and applies the layout. The constructors that take a pr_key load that
 * record and switch to READ mode. The constructor that also takes allow_new first asks the
 * database whether the latest rotation is in multi-row mode. That answer changes the window name,
 * the toolbar, which header groups are enabled, and which grid columns LoadLayout leaves editable.
 * Lookup and leave handlers commit pending edits through the BindingContext. Grid buttons open an
 * asset window, or write the header's employee onto the asset record.
 */
using System;
using System.Data;
using System.Data.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.HRMUI.Systems;

// data
using System.Data.SqlClient;

namespace GARRERIA.HRMUI.ASM
{
	public class FrmHr_Rotation_Assets : FrmBase2
	{
		//declaration
        # region declaration

        string user = string.Empty;
        string SortString = string.Empty;
        private DataTable dtAbility;
        /// <summary>
        /// Typed view of ObjectManager, assigned in LoadData; it is null until LoadData runs, and
        /// every binding and grid method after that dereferences it.
        /// </summary>
        public GARRERIA.HRMBusiness.ASM.Hr_Rotation_Assets_Manager mHr_Rotation_Assets_Manager;

        /// <summary>
        /// Rights id of this screen; NewRecord acts only when TranId equals it, and the listing
        /// form receives it too.
        /// </summary>
        private readonly string FORM_ID = RightUtils.Hr_Rotation_Assets;
        /// <summary>
        /// Starts false and is read in two ways: as is, it sets the asset-id grid column and the
        /// rotation-id box in the pr_key constructors; inverted, it sets the editability flags
        /// passed to header lookups, the usage combo column and the TRANS_ID column.
        /// </summary>
        private bool ENABLE_MANAGER = false;

        // Sửa
        private bool ALLOW_EDIT = false;
        /// <summary>
        /// Backing field of Employee_id.
        /// </summary>
        private string emp_id = string.Empty;
        private DateTime EffDt_sort = DateTime.Today;

        //=============================== Multi Row ====================
        private bool ALLOW_NEW;
        /// <summary>
        /// Set only by the allow_new constructor, together with ALLOW_NEW; in every other
        /// constructor both stay false, so the multi-row branch of LoadLayout is skipped.
        /// </summary>
        private bool IS_MULTI_ROW;

        # endregion

        // constructor
        #region Constructor

        public FrmHr_Rotation_Assets()
            : base()
		{
            InitializeComponent();
		}

		/// <summary>
		/// Asks FrmSelectTransaction for the transaction id; the dialog is shown only when the
		/// selector is not already OK.
		/// </summary>
		public FrmHr_Rotation_Assets(GARRERIAMain ftsmain)
            : base(ftsmain)
		{
            InitializeComponent();

            FrmSelectTransaction frm_Select_Transaction = new FrmSelectTransaction(this.GARRERIAMain, FORM_ID);
			// If the selector already reports OK, its TranId is used without showing it.
			if (frm_Select_Transaction.OK)
			{
				this.TranId = frm_Select_Transaction.TranId;
			}
			else
			{
				// The result of ShowDialog is ignored; only the selector's OK flag after the
				// dialog decides.
				DialogResult ret = frm_Select_Transaction.ShowDialog();
				if (frm_Select_Transaction.OK)
				{
					this.TranId = frm_Select_Transaction.TranId;
				}
				else
				{
					// nothing, stop
					throw new GARRERIAException("");
				}
			}
            // The selector is closed on both success paths; the failure path leaves this
            // constructor by the throw above.
            frm_Select_Transaction.Close();
			// The designer sets Name to "FrmHr_Rotation_Assets", so a TranId of "RA01" turns it
			// into "FrmRA01".
			this.Name = this.Name.Replace("Hr_Rotation_Assets", this.TranId);

            // LoadData must come first because the binding, grid and control setup below all read
            // the manager it creates from TranId.
            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();

            // Column editability is set in the layout step, which needs the grid columns that
            // BindGrid created.
            this.LoadLayout();
            this.LayoutItems();

            this.FocusControl = txt_rotation_id;
            this.txt_rotation_id.Enabled = !ENABLE_MANAGER; // no permission to change transaction, unless it's manager

            // The two system switches are checked in order: new-record wins if both are on, and
            // with neither set the form opens empty.
            if (GARRERIABoolean.ToBool(GARRERIAMain.SystemVars[GARRERIASystemVars.ENABLE_NEW_RECORD]))
            {
                this.NewRecord();
            }
            else if (GARRERIABoolean.ToBool(GARRERIAMain.SystemVars[GARRERIASystemVars.ENABLE_EDIT_RECORD]))
            {
                this.NextRecord();
            }
		}

		public FrmHr_Rotation_Assets(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
		{
            InitializeComponent();
			// TranId must be set before LoadData, because the manager is constructed with it.
			this.TranId = tranid;
			this.Name = this.Name.Replace("Hr_Rotation_Assets", this.TranId);

            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();

            this.LoadLayout();
            this.LayoutItems();

            this.FocusControl = txt_rotation_id;
            this.txt_rotation_id.Enabled = !ENABLE_MANAGER; // no permission to change transaction, unless it's manager

            if (GARRERIABoolean.ToBool(GARRERIAMain.SystemVars[GARRERIASystemVars.ENABLE_NEW_RECORD]))
            {
                this.NewRecord();
            }
            else if (GARRERIABoolean.ToBool(GARRERIAMain.SystemVars[GARRERIASystemVars.ENABLE_EDIT_RECORD]))
            {
                this.NextRecord();
            }
		}

		public FrmHr_Rotation_Assets(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain)
        {
            InitializeComponent();
			this.TranId = tranid;
            this.Name = this.Name.Replace("Hr_Rotation_Assets", this.TranId);

            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();

            this.LoadLayout();
            this.LayoutItems();

            this.FocusControl = txt_rotation_id;
            this.txt_rotation_id.Enabled = !ENABLE_MANAGER; // no permission to change transaction, unless it's manager

            if (GARRERIABoolean.ToBool(GARRERIAMain.SystemVars[GARRERIASystemVars.ENABLE_NEW_RECORD]))
            {
                this.NewRecord();
            }
            else if (GARRERIABoolean.ToBool(GARRERIAMain.SystemVars[GARRERIASystemVars.ENABLE_EDIT_RECORD]))
            {
                this.NextRecord();
            }
		}

		/// <summary>
		/// Opens an existing record by primary key in READ mode; here LoadLayout runs before
		/// SetControls, unlike the first three constructors.
		/// </summary>
		public FrmHr_Rotation_Assets(GARRERIAMain ftsmain, string tran_id, System.Guid pr_key)
            : base(ftsmain)
		{
			// TranId is set before InitializeComponent; the Name replacement still works because
			// it runs after the designer has set Name.
			this.TranId = tran_id;
            InitializeComponent();
            this.Name = this.Name.Replace("Hr_Rotation_Assets", this.TranId);

            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();

            // The record is loaded only after the grid and bindings exist, so the bound editors
            // and the grid show it straight away.
            this.mHr_Rotation_Assets_Manager.LoadRecordWithPrkey(pr_key);
            this.Mode = DataMode.READ;

            this.LayoutItems();

            this.FocusControl = txt_rotation_id;
            // This is the reverse of the other constructors: with ENABLE_MANAGER false, the
            // rotation id box is disabled on an opened record.
            this.txt_rotation_id.Enabled = ENABLE_MANAGER; // special feature for this screen
		}

        // manager can allow new record like this
		public FrmHr_Rotation_Assets(GARRERIAMain ftsmain, string tran_id, System.Guid pr_key, bool allow_new)
            : base(ftsmain)
		{
			this.TranId = tran_id;
            InitializeComponent();
            //========================== Multi Row =============================
            this.ALLOW_NEW = allow_new;
            // Must run before LoadLayout, which reads IS_MULTI_ROW to decide column editability.
            this.IS_MULTI_ROW = IsMultiRow();
            if (!this.IS_MULTI_ROW)
            {
                // Outside multi-row mode the Name is fixed and does not include TranId, unlike the
                // other constructors.
                this.Name = "Hr_Rotation_Assets";
            }
            else
            {
                // Both multi-row branches hide New, disable the Rotation group and turn off the
                // context menu; they differ only in whether the Handover group is enabled and in
                // the window name.
                if (this.ALLOW_NEW == false)
                {
                    this.Name = "Hr Rotation:Assets - Không sửa dòng Rotation";
                    this.toolbar.NewVisible = BarItemVisibility.Never;
                    this.groupTo.Enabled = false;
                    this.groupFrom.Enabled = false;
                    this.ShowContextMenu = false;
                }
                else
                {
                    this.Name = "Hr Rotation:Assets - Có thể sửa dòng Rotation";
                    this.toolbar.NewVisible = BarItemVisibility.Never;
                    this.groupTo.Enabled = true;
                    this.groupFrom.Enabled = false;
                    this.ShowContextMenu = false;
                }
            }
            //================================================================

            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();

            this.mHr_Rotation_Assets_Manager.LoadRecordWithPrkey(pr_key);
            this.Mode = DataMode.READ;

            this.LayoutItems();

            this.FocusControl = txt_rotation_id;
            this.txt_rotation_id.Enabled = ENABLE_MANAGER; // special feature for this screen
		}

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets an employee id kept on the form; setting it touches no bound control.
        /// </summary>
        public string Employee_id
        {
            get { return emp_id; }
            set { emp_id = value; }
        }

        #endregion
        #region LoadSystemVars

        /// <summary>
        /// Takes the rotation_id of the Hr_Rotation_Assets row with the latest Eff_dt and returns
        /// the Status of that rotation from Hr_Rotation. No row (null) or a NULL status gives
        /// false. Otherwise Convert.ToBoolean decides, so a bit 1 gives true and a value it cannot
        /// convert throws. If several Hr_Rotation rows match, ExecuteScalar returns the first.
        /// </summary>
        private bool IsMultiRow()
        {
            bool ret = false;

            string sql = "select Status from Hr_Rotation where Rotation_id in (SELECT TOP 1 [rotation_id] FROM [Hr_Rotation_Assets] order by Eff_dt desc)";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            object rotationStatus = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (rotationStatus != null)
            {
                if (rotationStatus != DBNull.Value)
                {
                    ret = Convert.ToBoolean(rotationStatus);
                }
            }
            return ret;
        }

        #endregion
        // override functions
        #region Override Functions

        public override void LoadData()
        {
            // Replaces ObjectManager with a new manager for the current TranId and keeps a typed
            // reference to it; calling it again discards the previous manager and its data.
            ObjectManager = new Hr_Rotation_Assets_Manager(GARRERIAMain, TranId);
            mHr_Rotation_Assets_Manager = (GARRERIA.HRMBusiness.ASM.Hr_Rotation_Assets_Manager)ObjectManager;
        }

        public override void PrintRecord()
        {
            // Prints only when a header row is loaded.
            if (this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataTable.Rows.Count > 0)
            {
                // Pads the transaction id with a space on each side, so "RA01" becomes " RA01 "
                // for the print form.
                string SubTransLate = string.Concat(" ", mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataTable.Rows[0][HRMConst.TRAN_ID].ToString(), " ");
				FrmHr_Rotation_Assets_Print repfrm = new FrmHr_Rotation_Assets_Print(this.GARRERIAMain, this.mHr_Rotation_Assets_Manager, SubTransLate);
				DialogResult dlr = repfrm.ShowDialog();
            }
		}

        /// <summary>
        /// Builds the detail grid from the detail table and gives each field its editor: text,
        /// lookup, combo, number, date or button. BindData comes last, after every column is
        /// configured.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.DataSet, mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.DataTable, mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.TableName);
            this.grid.SetTextColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRMConst.TRAN_ID), false, false);
            this.grid.SetTextColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.TRANS_ID), false, false);

            // The asset lookup's flag is ENABLE_MANAGER itself, not its inverse as on the other
            // flag arguments in this class.
            this.grid.SetLookupTextColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.ASSET_ID), ENABLE_MANAGER);
            this.grid.SetTextColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.ASSET_DESC), false, false);

            // Options come from the HR_ASSET_USAGE table in the detail DataSet, showing
            // from_name_vn and to_name_vn and keyed by MaKhoanGiu; that table must already be in
            // the DataSet when this runs.
            this.grid.SetComboMultiColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.MaKhoanGiu), this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.DataSet.Tables["HR_ASSET_USAGE"], HRAConst.from_name_vn + ",to_name_vn", HRAConst.MaKhoanGiu, GARRERIA.Base.Controls.ComboComType.IDOnly, !ENABLE_MANAGER);

            this.grid.SetNumberColumn(this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.SoLuongGiao), 0);
            this.grid.SetNumberColumn(this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.SoLuongCap), 0);
            this.grid.SetNumberColumn(this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.SoLuongNhan), 0);
            this.grid.SetTextColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.LyDoCap), false, false);
            this.grid.SetTextColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.UserDescription), false, false);

            //Thêm trường ghi chú
            this.grid.SetTextColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.LyDoGhiChu), false, false);
            this.grid.SetTextColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.LyDoGhiPhieu), false, false);
            this.grid.SetTextColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.in_reason), false, false);

            this.grid.SetDateColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRMConst.EFF_DT), HRMConst.YYYYMMDD, HRMConst.YYYYMMDD);
            this.grid.SetDateColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(LGConst.GiaoNhanFromDate), HRMConst.YYYYMMDD, HRMConst.YYYYMMDD);
            this.grid.SetDateColumn(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(LGConst.GiaoNhanToDate), HRMConst.YYYYMMDD, HRMConst.YYYYMMDD);
            // The COL_CONTROL and AssetDetail buttons are handled in GridButtonClick.
            this.grid.SetButton(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.COL_CONTROL));
            this.grid.SetButton(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.GetFieldInfo(HRAConst.AssetDetail));
            this.grid.BindData();
        }

        /// <summary>
        /// Binds each header editor's EditValue to a header-table column through the "table.column"
        /// path on the header DataSet, so all of them share one binding manager. Running it twice
        /// on the same controls throws, because WinForms rejects a second binding to the same
        /// property.
        /// </summary>
        public override void BindHeaderControls()
        {
            // Data control
            string table_name = this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.TableName;
            this.txt_rotation_id.Textbox.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRMConst.ROTATION_ID);
            this.dt_EffDt.DateTime.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRMConst.EFF_DT);
            this.txt_dept_from.txtID.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRAConst.DEPT_ID_FROM);
            this.cbo_In_Transaction.ComboBox.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRMConst.IN_TRANSACTION);
            this.memo_Description.Memo.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRMConst.DESCRIPTION);
            this.ccbo_EmpId.txtID.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRAConst.EMP_ID_REL);
            this.dt_FromDate.DateTime.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + LGConst.GiaoNhanFromDate);
            this.text_dept_from.Textbox.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRAConst.DeptName);
            this.text_title_from.Textbox.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRAConst.TitleDesc);
            this.memo_Decision.Memo.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRMConst.decision_explan);
            this.ccbo_EmpName.txtID.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRAConst.EMP_NAME);
            // lookup_dept_from and lookup_title_from write the DEPT_ID_TO and TITLE_ID_TO columns,
            // and ccbo_EmpName writes EMP_NAME.
            this.lookup_dept_from.txtID.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRAConst.DEPT_ID_TO);
            this.lookup_title_from.txtID.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRAConst.TITLE_ID_TO);
            this.cboStatus.ComboBox.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRMConst.STATUS);
            this.DateStatusDt.DateTime.DataBindings.Add("EditValue", this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, table_name + "." + HRAConst.StatusDate);
        }

        public override void LayoutItems()
        {
            base.LayoutItems();
        }

        /// <summary>
        /// After the base layout, multi-row mode adjusts the grid. Without ALLOW_NEW it locks the
        /// delivered quantity and asset id; with ALLOW_NEW it opens the two other quantity columns.
        /// The column indexers need the columns BindGrid created, or they return null.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            if (this.IS_MULTI_ROW)
            {
                // danh sách còn dòng
                if (this.ALLOW_NEW == false)
                {
                    this.grid.ViewGrid.Columns[HRAConst.SoLuongGiao].OptionsColumn.AllowEdit = false;
                    this.grid.ViewGrid.Columns[HRAConst.ASSET_ID].OptionsColumn.AllowEdit = false;
                }
                else
                {
                    this.grid.ViewGrid.Columns[HRAConst.SoLuongCap].OptionsColumn.AllowEdit = true;
                    this.grid.ViewGrid.Columns[HRAConst.SoLuongNhan].OptionsColumn.AllowEdit = true;
                }
            }

            // ALLOW_EDIT is only ever false in this class, so the asset description column ends up
            // read-only.
            this.grid.ViewGrid.Columns[HRAConst.ASSET_DESC].OptionsColumn.AllowEdit = ALLOW_EDIT;
            this.grid.ViewGrid.Columns[HRAConst.TRANS_ID].OptionsColumn.AllowEdit = !this.ENABLE_MANAGER;
        }

        /// <summary>
        /// Sets text lengths from the header field info and gives each lookup its list source and
        /// editability flag. The three department/title lookups all use the HRAConst.TITLE list,
        /// and both employee controls use the EMP_ID list.
        /// </summary>
        public override void SetControls()
        {
            this.txt_dept_from.SetTextLength(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.GetFieldInfo(HRAConst.DEPT_ID_FROM));
            this.txt_dept_from.Set(GARRERIAMain, mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, HRAConst.TITLE, ListType.GRID, !ENABLE_MANAGER);

            this.memo_Description.SetTextLength(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.GetFieldInfo(HRMConst.DESCRIPTION));

            this.cbo_In_Transaction.Set(GARRERIAMain, "Hr_Rotation_Asset_Type", mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, HRMConst.SYS_KEY, Hr_On_Boarding.TRANS_DESC, ComboComType.NameOnly, !ENABLE_MANAGER);
            this.ccbo_EmpId.Set(GARRERIAMain, mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, HRMConst.EMP_ID, ListType.GRID, !ENABLE_MANAGER);
            this.lookup_dept_from.SetTextLength(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.GetFieldInfo(HRAConst.DEPT_ID_TO));
            this.lookup_dept_from.Set(GARRERIAMain, mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, HRAConst.TITLE, ListType.GRID, !ENABLE_MANAGER);
            this.lookup_title_from.SetTextLength(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.GetFieldInfo(HRAConst.TITLE_ID_TO));
            this.lookup_title_from.Set(GARRERIAMain, mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, HRAConst.TITLE, ListType.GRID, !ENABLE_MANAGER);
            // The status choices come from Hr_Rotation_Asset_Status for the current session.
            this.cboStatus.Set(GARRERIA.HRMBusiness.ASM.Hr_Rotation_Asset_Status.GetRotationAssetStatus(GARRERIAMain));
            this.ccbo_EmpName.Set(GARRERIAMain, mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, HRMConst.EMP_ID, ListType.GRID, !ENABLE_MANAGER);
            this.memo_Decision.SetTextLength(mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.GetFieldInfo(HRMConst.decision_explan));
        }

        public override void NewRecord()
        {
            // For any other TranId, New does nothing at all, not even the base call.
            if (FORM_ID == TranId)
            {
                this.txt_rotation_id.Enabled = !ENABLE_MANAGER; // manager can change or not

                base.NewRecord();

                string table_name = this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.TableName;
                // Writes to row 0, so after base.NewRecord the new header row must be at index 0;
                // every new record starts in the Wait status.
                this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet.Tables[table_name].Rows[0][HRAConst.STATUS] = Hr_Rotation_Asset_Status.Wait;
                // Re-enables both groups, undoing what the allow_new constructor may have
                // disabled.
                this.groupTo.Enabled = true;
                this.groupFrom.Enabled = true;
            }
        }

        public override void EditRecord()
        {
            this.txt_rotation_id.Enabled = !ENABLE_MANAGER;

            base.EditRecord();
        }

        /// <summary>
        /// After the base refresh, redraws the department and title lookups so their name parts
        /// match the loaded ids.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();

            this.lookup_dept_from.UpdateInfo();
            this.txt_dept_from.UpdateInfo();
            this.lookup_title_from.UpdateInfo();
        }

        /// <summary>
        /// Runs the lookup on the sending control. Only when the value changed does it end the
        /// current edit of the binding manager for the detail table name in the header DataSet.
        /// Errors go to the exception manager instead of escaping the event.
        /// </summary>
        private void En_txt_dept_from_Lookup(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom ccbo = (GARRERIANameIDCom)sender;
                ccbo.ProcessLookup();

                if (ccbo.IsChanged)
                {
                    // update dt
                    this.BindingContext[mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.TableName].EndCurrentEdit();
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
        /// Same pattern as the department-from handler, for the to-title lookup.
        /// </summary>
        private void En_lookup_title_from_Lookup(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom ccbo = (GARRERIANameIDCom)sender;
                ccbo.ProcessLookup();

                if (ccbo.IsChanged)
                {
                    // update dt
                    this.BindingContext[mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.TableName].EndCurrentEdit();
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
        /// Same pattern, for the to-department lookup.
        /// </summary>
        private void En_lookup_dept_from_Lookup(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom ccbo = (GARRERIANameIDCom)sender;
                ccbo.ProcessLookup();

                if (ccbo.IsChanged)
                {
                    // update dt
                    this.BindingContext[mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.TableName].EndCurrentEdit();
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
        /// Reads the current column and cell, but always sets the footer to an empty string.
        /// </summary>
        public override void SetTextFooter()
        {
            string col_current = grid.CurrentColumnName.ToUpper();
            string row_current = Convert.ToString(grid.CurrentCellValue);

            grid.SetTextFooter(string.Empty);
        }

        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        public override void CopyRecord()
        {
            base.CopyRecord();

        }

		/// <summary>
		/// Pushes pending editor values into the header table's current row, so a save sees what is
		/// typed but not yet committed.
		/// </summary>
		public override void EndScreenEdit()
		{
            this.BindingContext[mHr_Rotation_Assets_Manager.DataSet, this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.TableName].EndCurrentEdit();
		}

		/// <summary>
		/// The listing form is created on first use and reused later, so it keeps the manager and
		/// flags from that first call.
		/// </summary>
		public override void LoadFormFind()
		{
			if (this.FormFind == null)
			{
				this.FormFind = new FrmHr_Rotation_Assets_Listing(GARRERIAMain, mHr_Rotation_Assets_Manager, FORM_ID, mHr_Rotation_Assets_Manager.TranId, ENABLE_MANAGER);
			}

			DialogResult dlr = FormFind.ShowDialog();

			// Only a confirmed choice loads a record; RetValue is turned into a Guid key.
			if (this.FormFind.Ok)
			{
				this.mHr_Rotation_Assets_Manager.LoadRecordWithPrkey(GARRERIAObject.ToGuid(this.FormFind.RetValue));
			}
		}

        /// <summary>
        /// Maps a table name to its dictionary list form type, through the shared UI resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        { 
            // for user defined
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to its detail edit form type, through the HRM resolver.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        { 
            // for user defined
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        private void En_ccbo_EmpName_LookupPopupEx(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by the employee id and receiver controls: runs the popup lookup, and commits the
        /// pending edit only when the value changed.
        /// </summary>
        private void En_ccbo_Lookup(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom ccbo = (GARRERIANameIDCom)sender;
                ccbo.ProcessLookup();
                if (ccbo.IsChanged)
                {
                    // update dt
                    this.BindingContext[mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.TableName].EndCurrentEdit();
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
        /// Same commit as the lookup handler, but uses ProcessMa when the control loses focus, so a
        /// typed code is resolved without opening the popup.
        /// </summary>
        private void En_ccbo_Leave(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom ccbo = (GARRERIANameIDCom)sender;
                ccbo.ProcessMa();
                if (ccbo.IsChanged)
                {
                    // update dt
                    this.BindingContext[mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.DataSet, this.mHr_Rotation_Assets_Manager.mHr_Rotation_Assets_Detail.TableName].EndCurrentEdit();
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
        /// Acts only on a real data row (handle &gt;= 0). Column names are upper-cased before the
        /// comparison, so the HRAConst keys must match them in upper case.
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (ncol.Name.ToUpper() == HRAConst.COL_CONTROL)
                {
                    // ToString on the focused cell turns DBNull into an empty string, which is
                    // what the empty-asset check below relies on.
                    string asset_id = this.grid.ViewGrid.GetFocusedRowCellValue(HRAConst.ASSET_ID).ToString();
                    string asset_desc = this.grid.ViewGrid.GetFocusedRowCellValue(HRAConst.ASSET_DESC).ToString();
                    object trans_id = string.Empty;
                    trans_id = this.grid.ViewGrid.GetFocusedRowCellValue(HRAConst.TRANS_ID);
                    if (asset_id != string.Empty)
                    {
                        // Opens the asset window for the row's TRANS_ID as a Guid, owned by the
                        // MDI parent.
                        FrmHr_Assets frm = new FrmHr_Assets(this.GARRERIAMain, RightUtils.Hr_Assets, GARRERIAObject.ToGuid(trans_id));

                        string oldText = frm.Text;
                        string[] args = new string[5];
                        args[0] = oldText;
                        args[1] = " - ";
                        args[2] = asset_id;
                        args[3] = " [";
                        args[4] = asset_desc;
                        // For asset "A01" described as "Laptop", the title becomes "<old title> -
                        // A01 [Laptop"; it is restored after the dialog closes.
                        frm.Text = string.Concat(args);
                        frm.Owner = FrmManager.MdiParent;
                        DialogResult dlr = frm.ShowDialog();
                        frm.Text = oldText;
                    }
                }
                if (ncol.Name.ToUpper() == HRAConst.AssetDetail)
                {
                    if ((this.grid.ViewGrid.GetFocusedRowCellValue(HRAConst.ASSET_ID).ToString()) != string.Empty)
                    {
                        // Loads the asset record for this row's TRANS_ID, using the screen's
                        // manager and edit flags.
                        GARRERIA.HRMBusiness.ASM.Hr_Assets AssetObject = new GARRERIA.HRMBusiness.ASM.Hr_Assets(this.GARRERIAMain, ENABLE_MANAGER, ALLOW_EDIT);
                        object trans_Assets = string.Empty;
                        trans_Assets = this.grid.ViewGrid.GetFocusedRowCellValue(HRAConst.TRANS_ID);
                        AssetObject.LoadDataByID(GARRERIAObject.ToGuid(trans_Assets));
                        // Updates only when exactly one asset row is found; zero or several rows
                        // fall through to the error message below.
                        if (AssetObject.DataTable.Rows.Count == 1)
                        {
                            // Non-empty header employee id and receiver name overwrite the asset
                            // row; an empty editor leaves that column as it is.
                            if (Convert.ToString(ccbo_EmpId.txtID.EditValue) != string.Empty)
                            {
                                AssetObject.DataTable.Rows[0][HRAConst.EMP_ID] = ccbo_EmpId.txtID.EditValue;
                            }
                            if (Convert.ToString(ccbo_EmpName.txtID.EditValue) != string.Empty)
                            {
                                AssetObject.DataTable.Rows[0][HRAConst.EMP_NAME] = ccbo_EmpName.txtID.EditValue;
                            }
                            // EndEdit commits the row edits before UpdateData saves them; the
                            // message then shows DbGARRERIA.AffectedRecords.
                            AssetObject.DataTable.Rows[0].EndEdit();
                            AssetObject.UpdateData();
                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(HRMResourceKey.RowAffected, DbGARRERIA.AffectedRecords));
                            return;
                        }
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(HRMResourceKey.Hr_Process_Over_1_Row, HRMResourceKey.Over1RowMes));
                    }
                }
            }
        }

        /// <summary>
        /// Handles lookups only for the ASSET_ID grid column. The two arrays are paired by
        /// position: ASSET_ID with ASSET_ID, ASSET_DESC with ASSET_DESC, and TRANS_ID with TRAN_ID.
        /// Any error goes to the exception manager.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid lookupgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Code your own logic for each grid
                if (ncol.FieldName.ToUpper() == HRAConst.ASSET_ID)
                {
                    this.ProcessLookupColumn(
                        lookupgrid,
                        textbox,
                        RightUtils.Hr_Assets,
                        string.Empty,
                        nrow,
                        ncol,
                        new string[]
                            {
                                HRAConst.ASSET_ID,
                                HRAConst.ASSET_DESC,
                                HRAConst.TRANS_ID,
                            },
                        new string[]
                            {
                                HRAConst.ASSET_ID,
                                HRAConst.ASSET_DESC,
                                HRMConst.TRAN_ID,
                            });
                }
            }
            catch (Exception e2)
            {
                GARRERIAMain.ExceptionManager.ProcessException(e2);
            }
        }

        private void En_lui_Popup(object sender, EventArgs e)
        {
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIADateCom DateStatusDt;
        private GARRERIA.Base.Controls.GARRERIANameIDCom lookup_dept_from;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbo_In_Transaction;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txt_dept_from;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_rotation_id;
        private GARRERIA.Base.Controls.GARRERIADateCom dt_EffDt;
        /// <summary>
        /// groupTo (Handover) and groupFrom (Rotation) are switched on and off as wholes by the
        /// allow_new constructor and by NewRecord, which enables or disables every editor inside
        /// them.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupTo;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupFrom;
        private GARRERIA.Base.Controls.GARRERIATextCom text_title_from;
        private GARRERIA.Base.Controls.GARRERIATextCom text_dept_from;
        private GARRERIA.Base.Controls.GARRERIANameIDCom lookup_title_from;
        private GARRERIA.Base.Controls.GARRERIADateCom dt_FromDate;
        private GARRERIA.Base.Controls.GARRERIANameIDCom ccbo_EmpId;
        private GARRERIA.Base.Controls.GARRERIANameIDCom ccbo_EmpName;
        private GARRERIA.Base.Controls.GARRERIAMemoCom memo_Description;
        private GARRERIA.Base.Controls.GARRERIAMemoCom memo_Decision;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the header editors and places them in the two groups: Rotation holds the
        /// rotation id, dates, transaction, employee, department from, title and description;
        /// Handover holds the receiver, the to-department and to-title, status, status date and
        /// decision memo. It also wires the Lookup and Leave handlers. Layout of the inherited
        /// panels is suspended while sizes are set, and resumed at the end. It must run before any
        /// binding touches these controls, and it sets the Name that the constructors rewrite
        /// later.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_rotation_id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.DateStatusDt = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.lookup_dept_from = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cbo_In_Transaction = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txt_dept_from = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.dt_EffDt = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.groupFrom = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ccbo_EmpId = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.dt_FromDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.text_dept_from = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.text_title_from = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupTo = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ccbo_EmpName = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.lookup_title_from = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.memo_Description = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.memo_Decision = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupFrom)).BeginInit();
            this.groupFrom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTo)).BeginInit();
            this.groupTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(900, 31);
            // 
            // groupBottom
            // 
            this.groupBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBottom.Location = new System.Drawing.Point(0, 520);
            this.groupBottom.Size = new System.Drawing.Size(900, 30);
            // 
            // groupBottom0
            // 
            this.groupBottom0.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBottom0.Location = new System.Drawing.Point(0, 550);
            this.groupBottom0.Size = new System.Drawing.Size(900, 30);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.groupFrom);
            this.groupHeader.Controls.Add(this.groupTo);
            this.groupHeader.Size = new System.Drawing.Size(900, 260);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 291);
            this.groupGrid.Size = new System.Drawing.Size(900, 229);
            // 
            // palExtTop
            // 
            this.palExtTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.palExtTop.Location = new System.Drawing.Point(0, 31);
            this.palExtTop.Size = new System.Drawing.Size(900, 0);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(900, 31);
            this.palRight.Size = new System.Drawing.Size(0, 489);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(900, 5);
            // 
            // txt_rotation_id
            // 
            this.txt_rotation_id.BackColor = System.Drawing.Color.Transparent;
            this.txt_rotation_id.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_rotation_id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_rotation_id.HelpText = "";
            this.txt_rotation_id.LabelText = "Rotation ID";
            this.txt_rotation_id.Location = new System.Drawing.Point(5, 25);
            this.txt_rotation_id.Name = "txt_rotation_id";
            this.txt_rotation_id.Size = new System.Drawing.Size(430, 21);
            this.txt_rotation_id.TabIndex = 0;
            this.txt_rotation_id.Text = "Rotation ID";
            // 
            // DateStatusDt
            // 
            this.DateStatusDt.BackColor = System.Drawing.Color.Transparent;
            this.DateStatusDt.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DateStatusDt.HelpText = "";
            this.DateStatusDt.IsChanged = false;
            this.DateStatusDt.LabelText = "Status date";
            this.DateStatusDt.Location = new System.Drawing.Point(5, 117);
            this.DateStatusDt.Name = "DateStatusDt";
            this.DateStatusDt.Size = new System.Drawing.Size(430, 21);
            this.DateStatusDt.TabIndex = 4;
            this.DateStatusDt.Text = "Status date";
            // 
            // lookup_dept_from
            // 
            this.lookup_dept_from.BackColor = System.Drawing.Color.Transparent;
            this.lookup_dept_from.DisplayName = "";
            this.lookup_dept_from.HelpText = "";
            this.lookup_dept_from.IsChanged = false;
            this.lookup_dept_from.LabelText = "Department to";
            this.lookup_dept_from.Location = new System.Drawing.Point(5, 48);
            this.lookup_dept_from.Name = "lookup_dept_from";
            this.lookup_dept_from.Size = new System.Drawing.Size(430, 21);
            this.lookup_dept_from.TabIndex = 1;
            this.lookup_dept_from.Text = "Department to";
            this.lookup_dept_from.TextIDLength = 100;
            this.lookup_dept_from.TextNameLength = 230;
            this.lookup_dept_from.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.En_lookup_dept_from_Lookup);
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelText = "Status";
            this.cboStatus.Location = new System.Drawing.Point(5, 94);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(430, 21);
            this.cboStatus.TabIndex = 3;
            this.cboStatus.Text = "Status";
            // 
            // cbo_In_Transaction
            // 
            this.cbo_In_Transaction.BackColor = System.Drawing.Color.Transparent;
            this.cbo_In_Transaction.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_In_Transaction.HelpText = "";
            this.cbo_In_Transaction.IsChanged = false;
            this.cbo_In_Transaction.LabelText = "Transaction";
            this.cbo_In_Transaction.Location = new System.Drawing.Point(5, 71);
            this.cbo_In_Transaction.Name = "cbo_In_Transaction";
            this.cbo_In_Transaction.Size = new System.Drawing.Size(430, 21);
            this.cbo_In_Transaction.TabIndex = 2;
            this.cbo_In_Transaction.Text = "Transaction";
            // 
            // txt_dept_from
            // 
            this.txt_dept_from.BackColor = System.Drawing.Color.Transparent;
            this.txt_dept_from.DisplayName = "";
            this.txt_dept_from.HelpText = "";
            this.txt_dept_from.IsChanged = false;
            this.txt_dept_from.LabelText = "Department from";
            this.txt_dept_from.Location = new System.Drawing.Point(5, 117);
            this.txt_dept_from.Name = "txt_dept_from";
            this.txt_dept_from.Size = new System.Drawing.Size(430, 21);
            this.txt_dept_from.TabIndex = 4;
            this.txt_dept_from.Text = "Department from";
            this.txt_dept_from.TextIDLength = 100;
            this.txt_dept_from.TextNameLength = 230;
            this.txt_dept_from.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.En_txt_dept_from_Lookup);
            // 
            // dt_EffDt
            // 
            this.dt_EffDt.BackColor = System.Drawing.Color.Transparent;
            this.dt_EffDt.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dt_EffDt.HelpText = "";
            this.dt_EffDt.IsChanged = false;
            this.dt_EffDt.LabelText = "Effective date";
            this.dt_EffDt.Location = new System.Drawing.Point(5, 48);
            this.dt_EffDt.Name = "dt_EffDt";
            this.dt_EffDt.Size = new System.Drawing.Size(430, 21);
            this.dt_EffDt.TabIndex = 1;
            this.dt_EffDt.Text = "Effective date";
            // 
            // groupFrom
            // 
            this.groupFrom.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.groupFrom.Appearance.Options.UseBackColor = true;
            this.groupFrom.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.groupFrom.AppearanceCaption.Options.UseBackColor = true;
            this.groupFrom.Controls.Add(this.memo_Description);
            this.groupFrom.Controls.Add(this.ccbo_EmpId);
            this.groupFrom.Controls.Add(this.dt_FromDate);
            this.groupFrom.Controls.Add(this.text_dept_from);
            this.groupFrom.Controls.Add(this.text_title_from);
            this.groupFrom.Controls.Add(this.txt_rotation_id);
            this.groupFrom.Controls.Add(this.txt_dept_from);
            this.groupFrom.Controls.Add(this.cbo_In_Transaction);
            this.groupFrom.Controls.Add(this.dt_EffDt);
            this.groupFrom.Location = new System.Drawing.Point(5, 5);
            this.groupFrom.Name = "groupFrom";
            this.groupFrom.Size = new System.Drawing.Size(440, 250);
            this.groupFrom.TabIndex = 0;
            this.groupFrom.Text = "Rotation";
            // 
            // ccbo_EmpId
            // 
            this.ccbo_EmpId.BackColor = System.Drawing.Color.Transparent;
            this.ccbo_EmpId.DisplayName = "";
            this.ccbo_EmpId.HelpText = "";
            this.ccbo_EmpId.IsChanged = false;
            this.ccbo_EmpId.LabelText = "Employee";
            this.ccbo_EmpId.Location = new System.Drawing.Point(5, 94);
            this.ccbo_EmpId.Name = "ccbo_EmpId";
            this.ccbo_EmpId.Size = new System.Drawing.Size(430, 21);
            this.ccbo_EmpId.TabIndex = 3;
            this.ccbo_EmpId.Text = "Employee";
            this.ccbo_EmpId.TextIDLength = 100;
            this.ccbo_EmpId.TextNameLength = 230;
            this.ccbo_EmpId.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.En_ccbo_Lookup);
            this.ccbo_EmpId.Leave += new System.EventHandler(this.En_ccbo_Leave);
            // 
            // dt_FromDate
            // 
            this.dt_FromDate.BackColor = System.Drawing.Color.Transparent;
            this.dt_FromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dt_FromDate.HelpText = "";
            this.dt_FromDate.IsChanged = false;
            this.dt_FromDate.LabelText = "Handover date";
            this.dt_FromDate.Location = new System.Drawing.Point(5, 186);
            this.dt_FromDate.Name = "dt_FromDate";
            this.dt_FromDate.Size = new System.Drawing.Size(430, 21);
            this.dt_FromDate.TabIndex = 7;
            this.dt_FromDate.Text = "Handover date";
            // 
            // text_dept_from
            // 
            this.text_dept_from.BackColor = System.Drawing.Color.Transparent;
            this.text_dept_from.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.text_dept_from.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.text_dept_from.HelpText = "";
            this.text_dept_from.LabelLength = 100;
            this.text_dept_from.LabelText = "Department name";
            this.text_dept_from.Location = new System.Drawing.Point(5, 140);
            this.text_dept_from.Name = "text_dept_from";
            this.text_dept_from.Size = new System.Drawing.Size(430, 21);
            this.text_dept_from.TabIndex = 5;
            this.text_dept_from.Text = "Department name";
            // 
            // text_title_from
            // 
            this.text_title_from.BackColor = System.Drawing.Color.Transparent;
            this.text_title_from.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.text_title_from.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.text_title_from.HelpText = "";
            this.text_title_from.LabelText = "Title";
            this.text_title_from.Location = new System.Drawing.Point(5, 163);
            this.text_title_from.Name = "text_title_from";
            this.text_title_from.Size = new System.Drawing.Size(430, 21);
            this.text_title_from.TabIndex = 6;
            this.text_title_from.Text = "Title";
            // 
            // groupTo
            // 
            this.groupTo.Appearance.BackColor = System.Drawing.Color.Lime;
            this.groupTo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupTo.Appearance.Options.UseBackColor = true;
            this.groupTo.Appearance.Options.UseFont = true;
            this.groupTo.AppearanceCaption.BackColor = System.Drawing.Color.Lime;
            this.groupTo.AppearanceCaption.Options.UseBackColor = true;
            this.groupTo.Controls.Add(this.memo_Decision);
            this.groupTo.Controls.Add(this.ccbo_EmpName);
            this.groupTo.Controls.Add(this.lookup_title_from);
            this.groupTo.Controls.Add(this.cboStatus);
            this.groupTo.Controls.Add(this.DateStatusDt);
            this.groupTo.Controls.Add(this.lookup_dept_from);
            this.groupTo.Location = new System.Drawing.Point(450, 5);
            this.groupTo.Name = "groupTo";
            this.groupTo.Size = new System.Drawing.Size(440, 250);
            this.groupTo.TabIndex = 1;
            this.groupTo.Text = "Handover";
            // 
            // ccbo_EmpName
            // 
            this.ccbo_EmpName.BackColor = System.Drawing.Color.Transparent;
            this.ccbo_EmpName.DisplayName = "";
            this.ccbo_EmpName.HelpText = "";
            this.ccbo_EmpName.IsChanged = false;
            this.ccbo_EmpName.LabelText = "Receiver";
            this.ccbo_EmpName.Location = new System.Drawing.Point(5, 25);
            this.ccbo_EmpName.Name = "ccbo_EmpName";
            this.ccbo_EmpName.Size = new System.Drawing.Size(430, 21);
            this.ccbo_EmpName.TabIndex = 0;
            this.ccbo_EmpName.Text = "Receiver";
            this.ccbo_EmpName.TextIDLength = 100;
            this.ccbo_EmpName.TextNameLength = 230;
            this.ccbo_EmpName.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.En_ccbo_Lookup);
            this.ccbo_EmpName.Leave += new System.EventHandler(this.En_ccbo_Leave);
            // 
            // lookup_title_from
            // 
            this.lookup_title_from.BackColor = System.Drawing.Color.Transparent;
            this.lookup_title_from.DisplayName = "";
            this.lookup_title_from.HelpText = "";
            this.lookup_title_from.IsChanged = false;
            this.lookup_title_from.LabelText = "Title to";
            this.lookup_title_from.Location = new System.Drawing.Point(5, 71);
            this.lookup_title_from.Name = "lookup_title_from";
            this.lookup_title_from.Size = new System.Drawing.Size(430, 21);
            this.lookup_title_from.TabIndex = 2;
            this.lookup_title_from.Text = "Title to";
            this.lookup_title_from.TextIDLength = 100;
            this.lookup_title_from.TextNameLength = 230;
            this.lookup_title_from.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.En_lookup_title_from_Lookup);
            // 
            // memo_Description
            // 
            this.memo_Description.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memo_Description.HelpText = "";
            this.memo_Description.LabelLength = 100;
            this.memo_Description.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.memo_Description.LabelText = "Description";
            this.memo_Description.Location = new System.Drawing.Point(5, 209);
            this.memo_Description.Name = "memo_Description";
            this.memo_Description.Size = new System.Drawing.Size(430, 36);
            this.memo_Description.TabIndex = 8;
            this.memo_Description.Text = "Description";
            // 
            // memo_Decision
            // 
            this.memo_Decision.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memo_Decision.HelpText = "";
            this.memo_Decision.LabelLength = 100;
            this.memo_Decision.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.memo_Decision.LabelText = "Description";
            this.memo_Decision.Location = new System.Drawing.Point(5, 140);
            this.memo_Decision.Name = "memo_Decision";
            this.memo_Decision.Size = new System.Drawing.Size(430, 60);
            this.memo_Decision.TabIndex = 5;
            this.memo_Decision.Text = "Description";
            // 
            // FrmHr_Rotation_Assets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 580);
            this.Name = "FrmHr_Rotation_Assets";
            this.Text = "FrmHr_Rotation_Assets";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupFrom)).EndInit();
            this.groupFrom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTo)).EndInit();
            this.groupTo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
