/*
 * Shows a read-only insurance listing: a tree of grouped employee records on one side and a grid
 * of insurance rows grouped by transaction type on the other, above a filter bar with period, view
 * date and employee status. The constructor sets the tree/grid relation keys, binds the tree,
 * fills the filter controls and loads data, then configures both views and the layout.
 * Btn_ViewBill_Click copies the filters onto the shared business object `_hrinsurance`, reloads it
 * and copies its seven counters into text boxes through Number_Human. Double-clicking a row or
 * using the context menu opens per-employee history and document dialogs, and several of them
 * trigger a reload when they return OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using GARRERIA.Base.Forms;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Controls;
using Resources;

namespace GARRERIA.HRMUI.SI
{
    public class FrmHr_Insurance_View : FrmDataEditList
    {
        #region Declare

        /// <summary>
        /// Typed handle to the same object stored in DataObject. LoadData sets both together on its
        /// first call, and SetControls, Btn_ViewBill_Click and Number_Human read all their data
        /// through this field.
        /// </summary>
        private GARRERIA.HRMBusiness.SI.Hr_Insurance_View _hrinsurance;

        private System.ComponentModel.IContainer components;
        private GARRERIAComboCom fcb_Period;
        private GARRERIADateCom fd_VEDATE;
        private GARRERIAButton btn_ViewBill;
        private GARRERIAComboCom fcb_StatusCode;
        private GARRERIATextCom ftxt_NumReduction;
        private GARRERIATextCom ftxt_NumIncrease;
        private GARRERIATextCom ftxt_NumAdjIncrease;
        private GARRERIATextCom ftxt_NumNotReg;
        private GARRERIATextCom ftxt_NumAdjReduction;
        private ContextMenuStrip cms_ChangeStatus;
        private ToolStripMenuItem Cb_ChangeType;
        private ToolStripMenuItem Cb_ChangeDetailDocument;
        private ToolStripMenuItem Cb_ChangeDocument;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem Cb_ChangeDegree;
        private GARRERIATextCom ftxt_NumPaid;
        private GARRERIATextCom ftxt_Labor;

        /// <summary>
        /// Only ever assigned string.Empty in the code shown.
        /// </summary>
        private string str_id = string.Empty;

        /// <summary>
        /// Holds the focused tree node's RelTreeListIdField value. FocusedNodeChanged sets it, and
        /// it is empty until a node has been focused.
        /// </summary>
        private string _roworder = string.Empty;
        /// <summary>
        /// Holds the focused tree node's ParentRelGridIdField value ("Emp_id"). FocusedNodeChanged
        /// resets it together with `_roworder`.
        /// </summary>
        private string _rowpositioncode = string.Empty;
        
        #endregion Declare

        #region NEW

        /// <summary>
        /// Builds only the controls. It sets no relation keys, binds nothing and loads no data.
        /// </summary>
        public FrmHr_Insurance_View()
        {
            InitializeComponent();
        }

        public FrmHr_Insurance_View(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            str_id = string.Empty;
            _roworder = string.Empty;
            _rowpositioncode = string.Empty;
            
            // The tree and grid are related through "nhom_bh_mos", with "Emp_id" as the parent
            // field. FocusedNodeChanged reads these two property values back to pull fields from
            // the focused node's record.
            RelTreeListIdField = "nhom_bh_mos";
            RelGridIdField = "nhom_bh_mos";
            ParentRelGridIdField = "Emp_id";
            InitializeComponent();

            // Convert.ToBoolean("true") evaluates to true, so the tree panel is shown. The same
            // pattern stands for plain true or false literals throughout this class.
            this.ShowTreeList = Convert.ToBoolean("true");
            // BindTreeList and SetControls both read DataObject or `_hrinsurance`, so those
            // objects must already exist when these calls run. Only LoadData's first call creates
            // them.
            BindTreeList();

            SetControls();
            // If `_hrinsurance` already exists, this call takes the period from row 0 of
            // "Hr_Emp_Ins_Period", reloads, and fills the count boxes. If it is still null, the
            // call only creates the business object.
            LoadData();

            ConfigGrid();
            ConfigTreeList();
            // The first node is focused only when the tree has at least one node.
            if (this.treeList.Nodes.Count > 0)
                this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            this.ShowContextMenu = Convert.ToBoolean("true");
            this.ShowTextFooter = Convert.ToBoolean("true");

            LoadLayout();
        }

        #endregion NEW

        #region Funtion

        #region LOAD DATA

        /// <summary>
        /// Runs in two modes. When no business object exists yet, it creates one, stores it in both
        /// DataObject and `_hrinsurance`, and returns without loading or counting. On later calls
        /// it resets the filter to the first period row and reloads.
        /// </summary>
        public override void LoadData()
        {
            if(this._hrinsurance == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.SI.Hr_Insurance_View(base.GARRERIAMain, Convert.ToBoolean("true"));
                this._hrinsurance = (GARRERIA.HRMBusiness.SI.Hr_Insurance_View)this.DataObject;
                return;
            }
            
            // Always uses row 0 of the period table, which overrides any period picked in the
            // combo. An empty period table makes this index throw.
            this._hrinsurance.Ins_period_id = this._hrinsurance.DataSet.Tables["Hr_Emp_Ins_Period"].Rows[Convert.ToInt32("0")]["Ins_period_id"].ToString();
            // The view date is taken from the same first period row, so the period and the date
            // stay paired.
            this._hrinsurance.pDate_View = Convert.ToDateTime(this._hrinsurance.DataSet.Tables["Hr_Emp_Ins_Period"].Rows[Convert.ToInt32("0")]["period_date"]);

            this._hrinsurance.LoadData();

            // Refreshes the seven count boxes from the counters on the freshly loaded object.
            Number_Human();
        }

        #endregion LOAD DATA

        #region GRID

        /// <summary>
        /// Declares every grid column's editor kind before BindData. Text columns take two flags,
        /// number columns a format value, and combo columns a source table plus display and value
        /// fields. Columns must be configured before BindData runs.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4761)), Convert.ToBoolean("true"), Convert.ToBoolean("false"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4996)), Convert.ToBoolean("true"), Convert.ToBoolean("false"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("nhom_bh"), Convert.ToBoolean("true"), Convert.ToBoolean("false"));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("ngay_thu_viec"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("status_id"), Convert.ToBoolean("true"), Convert.ToBoolean("false"));
            // Shows "ho_ten" for each "nhom_bh_mos" value, drawn from the same table the tree is
            // built from in BindTreeList.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("nhom_bh_mos"), DataObject.DataSet.Tables[StringTable.Get(3119)], "ho_ten", "nhom_bh_mos", ComboComType.NameOnly, Convert.ToBoolean("true"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Emp_id"), Convert.ToBoolean("true"), Convert.ToBoolean("false"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("job_title_code"), Convert.ToBoolean("true"), Convert.ToBoolean("false"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("type_id"), Convert.ToBoolean("true"), Convert.ToBoolean("false"));
            // The transaction-type and reason combos get their lists from separate business
            // lookups rather than from this DataSet.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("stype_tran_id"), GARRERIA.HRMBusiness.SI.Si_Tran_Type.GetAllTranTypeList(base.GARRERIAMain));
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("stype_reason_id"), GARRERIA.HRMBusiness.SI.Si_Reason_Type.GetReasonTypeList_All_Reason(base.GARRERIAMain));
            // The period column resolves ids to "period_name" using the same "Hr_Emp_Ins_Period"
            // table that feeds fcb_Period.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Ins_period_id"), DataObject.DataSet.Tables["Hr_Emp_Ins_Period"], "period_name", "Ins_period_id", ComboComType.NameOnly, Convert.ToBoolean("true"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("year"), Convert.ToBoolean("true"), Convert.ToBoolean("false"));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("start_date"));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("end_date"));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(188828)));
            // Creation and sync stamps show the full date and time (for example 2024/03/05
            // 14:07:09). Plain date columns use SetDateColumn.
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("created_date"),"yyyy/MM/dd HH:mm:ss");
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("sync_date"),"yyyy/MM/dd HH:mm:ss");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Position"), Convert.ToBoolean("true"), Convert.ToBoolean("false"));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("service_date"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("service_code_now"), Convert.ToBoolean("true"), Convert.ToBoolean("false"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(188668)), IntConstants.Get(60160) != 0, IntConstants.Get(60164) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("service_code_now_complete"), this.DataObject.DataSet.Tables["si_place_code"], StringTable.Get(184860), "service_code_now_complete", (ComboComType)IntConstants.Get(60168), IntConstants.Get(60172) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("state_service"), this.DataObject.DataSet.Tables["hr_emp_state_service"], StringTable.Get(184910), "state_service", (ComboComType)IntConstants.Get(60176), IntConstants.Get(60180) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("state_service_date"));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(188737)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("bhxh"), IntConstants.Get(60184));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("bhyt"), IntConstants.Get(60188));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("bhtn"), IntConstants.Get(60192));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ldl"), IntConstants.Get(60196));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("salary"), IntConstants.Get(60200));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("cham"), IntConstants.Get(60204));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("bu"), IntConstants.Get(60208));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("trse"), IntConstants.Get(60212));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("cheday"));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(199787)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(60216) != 0, IntConstants.Get(60220) != 0);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(189006)));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(189017)));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(189028)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(196318)), IntConstants.Get(60224) != 0, IntConstants.Get(60228) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("salaryoffical"), IntConstants.Get(60232));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("benefits"), IntConstants.Get(60236));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("thuong"), IntConstants.Get(60240));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1210)));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1231)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(60244) != 0, IntConstants.Get(60248) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(181588)), IntConstants.Get(60252) != 0, IntConstants.Get(60256) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(200151)));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(200178)));
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(25989)), this.DataObject.DataSet.Tables[StringTable.Get(26022)], StringTable.Get(26055), StringTable.Get(25989), (ComboComType)IntConstants.Get(60260), IntConstants.Get(60264) != 0);

            this.grid.BindData();

            // Double-clicking or choosing a row opens that employee's company insurance history
            // through grid_ChooseRow.
            this.grid.ChooseRow += new SelectRowEventHandler(grid_ChooseRow);
        }

        /// <summary>
        /// Makes the grid read-only and single-select with shaded even rows. It groups rows by
        /// "stype_tran_id" with the groups collapsed and the group panel hidden. Because of this
        /// grouping, group header rows have negative row handles, which CbChangeStatus_Click treats
        /// as "no row".
        /// </summary>
        protected override void ConfigGridOther()
        {            
            grid.ViewGrid.OptionsSelection.EnableAppearanceFocusedCell = Convert.ToBoolean("false");
            grid.ViewGrid.FocusRectStyle = DrawFocusRectStyle.None;
            grid.ViewGrid.OptionsBehavior.Editable = Convert.ToBoolean("false");
            this.grid.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Default;
            grid.ViewGrid.OptionsSelection.MultiSelect = Convert.ToBoolean("false");
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = Convert.ToBoolean("true");
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = Convert.ToBoolean("false");
            grid.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            this.grid.ViewGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            // This indexer needs a "stype_tran_id" column to exist, so BindGrid must have added it
            // first.
            grid.ViewGrid.Columns["stype_tran_id"].Group();
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = Convert.ToBoolean("false");
            grid.ViewGrid.OptionsView.ShowGroupPanel = Convert.ToBoolean("false");
        }

        #endregion GRID

        #region TREELIST

        public override void BindTreeList()
        {
            // Builds a parent/child tree from one table: "nhom_bh_mos" is the node key and
            // "Emp_id" the parent key. Rows whose parent value matches another row's key nest
            // under it.
            treeList.CreateTreeList(this.DataObject.DataSet.Tables[StringTable.Get(3119)], "nhom_bh_mos", "Emp_id");

            treeList.SetTextColumn(this.DataObject.GetFieldInfo("nhom_bh_mos"), Convert.ToBoolean("true"));
            treeList.SetTextColumn(this.DataObject.GetFieldInfo("Emp_id"), Convert.ToBoolean("true"));
            treeList.SetTextColumn(this.DataObject.GetFieldInfo("ho_ten"), Convert.ToBoolean("true"));

            treeList.BindData();
        }

        #endregion TREELIST

        #region Control

        /// <summary>
        /// Sets the period combo, the status combo and the view date. The period and date come from
        /// the first period row when the period table is present and has rows. Otherwise the date
        /// falls back to today and the period combo is left unset.
        /// </summary>
        public override void SetControls()
        {                     
            // The period list comes from `_hrinsurance`'s DataSet, so this line needs LoadData to
            // have created the object first.
            this.fcb_Period.Set(base.GARRERIAMain, "Hr_Emp_Ins_Period", this._hrinsurance.DataSet, "Ins_period_id", "period_name", ComboComType.NameOnly, Convert.ToBoolean("true"));
            this.fcb_StatusCode.Set(base.GARRERIAMain, "si_status_code", base.DataObject.DataSet, "status_id", "status_name", ComboComType.NameOnly, Convert.ToBoolean("true"));

            // The status filter starts at the employee-status default returned by
            // Hr_Default_Values.
            this.fcb_StatusCode.ComboBox.EditValue = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(base.GARRERIAMain);

            // IndexOf returns -1 when the table is absent. The rows branch runs only when the
            // index is above zero and rows exist.
            if (this._hrinsurance.DataSet.Tables.IndexOf("Hr_Emp_Ins_Period") > Convert.ToInt32("0"))
            {
                if (this._hrinsurance.DataSet.Tables["Hr_Emp_Ins_Period"].Rows.Count > Convert.ToInt32("0"))
                {
                    this.fcb_Period.ComboBox.EditValue = this._hrinsurance.DataSet.Tables["Hr_Emp_Ins_Period"].Rows[Convert.ToInt32("0")]["Ins_period_id"];
                    this.fd_VEDATE.DateTime.EditValue = this._hrinsurance.DataSet.Tables["Hr_Emp_Ins_Period"].Rows[Convert.ToInt32("0")]["period_date"];
                    // Returning here skips the fallback, so the view date stays as the period's
                    // own date.
                    return;
                }
            }

            // Runs when no usable period row was found.
            this.fd_VEDATE.DateTime.EditValue = DateTime.Today;
        }

        #endregion Control

        #region LAYOUT

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The context menu is attached to the grid before the base layout load runs.
            this.grid.ContextMenuStrip = this.cms_ChangeStatus;

            base.LoadLayout(ftsmain);

            //set return color groupbox control
            groupBox.BringToFront();
            // Bringing the group controls to the front re-applies their docking order, so the
            // filter box and the grid sit correctly against the inherited panels.
            groupGrid.BringToFront();

            //set ẩn hiện mặc định của các nút thao tác trên thanh toolbar            
            this.ToolBar.NewVisible = BarItemVisibility.Never;
            // Hides every editing toolbar command, because this screen only views data. Changes
            // are made through the context-menu dialogs.
            this.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            this.ToolBar.SaveVisible = BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = BarItemVisibility.Never;
            this.ToolBar.EditVisible = BarItemVisibility.Never;
            this.ToolBar.CopyVisible = BarItemVisibility.Never;
            this.ToolBar.PreviousVisible = BarItemVisibility.Never;
            this.ToolBar.RefreshVisible = BarItemVisibility.Never;
            this.ToolBar.UndoVisible = BarItemVisibility.Never;

            //lọc text ở top
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Default;
            // The filter panel stays in its default mode, but the auto-filter row at the top of
            // the grid is hidden.
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = Convert.ToBoolean("false");

        }

        #endregion LAYOUT

        #region Event

        /// <summary>
        /// Copies the view date, employee status and period from the filter controls onto the
        /// business object, then reloads it and shows the counts. A combo with a null EditValue
        /// makes ToString throw here, and that exception is not caught.
        /// </summary>
        private void Btn_ViewBill_Click(object sender, EventArgs e)
        {
            this._hrinsurance.pDate_View = Convert.ToDateTime(this.fd_VEDATE.DateTime.EditValue);
            this._hrinsurance.Status_Employee = this.fcb_StatusCode.ComboBox.EditValue.ToString();
            this._hrinsurance.Ins_period_id = this.fcb_Period.ComboBox.EditValue.ToString();
            this._hrinsurance.LoadData();
            Number_Human();
        }

        /// <summary>
        /// Copies the seven counters from the last load into the read-only count boxes as strings.
        /// It must run after `_hrinsurance.LoadData` for the numbers to match the loaded rows.
        /// </summary>
        private void Number_Human()
        {
            this.ftxt_Labor.Textbox.EditValue = this._hrinsurance.labor.ToString();
            this.ftxt_NumPaid.Textbox.EditValue = this._hrinsurance.num_paid.ToString();
            this.ftxt_NumNotReg.Textbox.EditValue = this._hrinsurance.num_not_reg.ToString();
            this.ftxt_NumIncrease.Textbox.EditValue = this._hrinsurance.num_increase.ToString();
            this.ftxt_NumReduction.Textbox.EditValue = this._hrinsurance.num_reduction.ToString();
            this.ftxt_NumAdjIncrease.Textbox.EditValue = this._hrinsurance.num_adj_increase.ToString();
            this.ftxt_NumAdjReduction.Textbox.EditValue = this._hrinsurance.num_adj_reduction.ToString();
        }
        
        /// <summary>
        /// Clears both stored keys before calling the base, so a failure in the base call leaves
        /// them empty instead of holding the previous node's values. The node's bound DataRowView
        /// supplies the new values.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                _roworder = string.Empty;
                _rowpositioncode = string.Empty;
                base.FocusedNodeChanged(node);
                _roworder = ((DataRowView)((TreeList)TreeList).GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                _rowpositioncode = ((DataRowView)((TreeList)TreeList).GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                // Resizes the row indicator to fit the current grid row count, so the row numbers
                // are not clipped (for example, 1,000 rows need room for four digits).
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught and routed to the exception manager. Other
                // exceptions propagate to the caller.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Uses the chosen row's employee key to open the company insurance history dialog. The
        /// focused row handle is saved first and put back only when the dialog returns OK, so the
        /// user lands on the same row after a confirmed edit.
        /// </summary>
        private void grid_ChooseRow(object sender, SelectRowEventArgs e)
        {
            try
            {
                string key = e.rowvalue[StringTable.Get(4996)].ToString();
                int index_row = grid.ViewGrid.FocusedRowHandle;
                Form frm = new FrmHr_Insurance_Hitory_Company_List(GARRERIAMain, key);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    grid.ViewGrid.FocusedRowHandle = index_row;
                }
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Resolves the list form type for a table name through the shared GetTypeDic lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// When the chosen period is non-empty, it looks up that period's row and copies its
        /// "period_date" into the view date. No data is reloaded until the view button is clicked.
        /// </summary>
        private void fcb_Period_ComboChange(object sender, EventArgs e)
        {
            if (string.Empty.Equals(this.fcb_Period.ComboBox.EditValue.ToString()) == Convert.ToBoolean("false"))
            {
                // Rows.Find needs a two-column primary key on the period table, ordered as period
                // id then the user's organization id. A period with no matching row leaves the
                // date unchanged.
                DataRow row = this._hrinsurance.DataSet.Tables["Hr_Emp_Ins_Period"].Rows.Find(new object[] {
                    this.fcb_Period.ComboBox.EditValue, base.GARRERIAMain.UserInfo.OrganizationID
                });
                if (row != null)
                {
                    this.fd_VEDATE.DateTime.EditValue = row["period_date"];
                }
            }
        }

        #endregion Event

        #region Thay Đổi Trạng Thái Màn Hình
        /// <summary>
        /// One handler serves all four context-menu items and branches on the sender's Name. It
        /// takes the employee key and "nhom_bh" from the focused row and exits when there is none.
        /// That case includes group header rows, whose handles are negative.
        /// </summary>
        private void CbChangeStatus_Click(object sender, EventArgs e)
        {
            try
            {
                bool modified = Convert.ToBoolean("false");
                string str = string.Empty;
                string pro_month = string.Empty;
                if (grid.ViewGrid.FocusedRowHandle >= Convert.ToInt32("0"))
                {
                    // The employee key found here is passed to every dialog opened below.
                    str = ((object)grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(4996))).ToString();
                    pro_month = ((object)grid.ViewGrid.GetFocusedRowCellValue("nhom_bh")).ToString();

                }
                if (str == string.Empty)
                {
                    // Exits when there is no focused data row or its key is empty, so no dialog
                    // opens.
                    return;
                }
                string _Name = ((ToolStripMenuItem)sender).Name;
                if (_Name == "Cb_ChangeType")
                {
                    // Opens the insurance history list for this employee with today's date. An OK
                    // result marks the data for reload.
                    FrmHr_Insurance_History_List frm = new FrmHr_Insurance_History_List(GARRERIAMain, str, DateTime.Today, true);
                    string oldText = ((Form)frm).Text;
                    ((Control)frm).Text = oldText + " của nhân viên : " + str + " [Period : " + pro_month;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        modified = Convert.ToBoolean("true");
                    }
                    ((Control)frm).Text = oldText;
                }
                else if (_Name == "Cb_ChangeDetailDocument")
                {
                    // Opens the employee history form for this employee. An OK result marks the
                    // data for reload.
                    GARRERIA.HRMUI.HR.FrmHr_Employee_History frm = new GARRERIA.HRMUI.HR.FrmHr_Employee_History(this.GARRERIAMain, str, true, IntConstants.Get(60460) != 0, null, IntConstants.Get(60464));
                    string oldText = ((Control)frm).Text;
                    ((Control)frm).Text = oldText + " của nhân viên : " + str + " [Period : " + pro_month;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        modified = Convert.ToBoolean("true");
                    }
                    ((Control)frm).Text = oldText;
                }
                else if (_Name == "Cb_ChangeDocument")
                {
                    if (str != string.Empty)
                    {
                        // The document dialog's result is captured but never sets `modified`, so
                        // closing it never triggers a reload.
                        DialogResult showDialog = new GARRERIA.HRMUI.Recruitment.FrmHr_Candidates_Document_Detail_EditList(GARRERIAMain, string.Empty, str).ShowDialog();
                    }
                }
                else if (_Name == "Cb_ChangeDegree")
                {
                    if (str != string.Empty)
                    {
                        // Opens the editable company insurance history for this employee. An OK
                        // result marks the data for reload.
                        FrmHr_Insurance_Hitory_Company_EditList frm = new FrmHr_Insurance_Hitory_Company_EditList(GARRERIAMain, str, true);
                        string oldText = ((Control)frm).Text;
                        ((Control)frm).Text = oldText + " của nhân viên : " + str + " [Period : " + pro_month;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            modified = Convert.ToBoolean("true");
                        }
                        ((Control)frm).Text = oldText;
                    }
                }
                // Only the business object is reloaded on this path. The count boxes are filled
                // only through Number_Human, which this path does not call.
                if (modified)
                {
                    try
                    {
                        _hrinsurance.LoadData();
                    }
                    catch (GARRERIAException ex)
                    {
                        // A reload failure is passed to background exception processing rather
                        // than the normal processing used elsewhere in this class.
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }
            }
            catch (GARRERIAException)
            {
            }
        }
        #endregion Thay Đổi Trạng Thái Màn Hình

        #endregion Function

        #region Designer

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// releases its own resources.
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
        /// Creates the filter controls, the count boxes and the context menu. It adds them to the
        /// inherited groupBox, connects the period combo, the view button and all four menu items
        /// to their handlers, and then resumes the suspended layouts of the inherited panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Insurance_View));
            this.fcb_Period = new GARRERIAComboCom();
            this.fd_VEDATE = new GARRERIADateCom();
            this.btn_ViewBill = new GARRERIAButton();
            this.fcb_StatusCode = new GARRERIAComboCom();
            this.ftxt_NumNotReg = new GARRERIATextCom();
            this.ftxt_NumAdjIncrease = new GARRERIATextCom();
            this.ftxt_NumIncrease = new GARRERIATextCom();
            this.ftxt_NumReduction = new GARRERIATextCom();
            this.ftxt_NumAdjReduction = new GARRERIATextCom();
            this.cms_ChangeStatus = new ContextMenuStrip(this.components);
            this.Cb_ChangeType = new ToolStripMenuItem();
            this.Cb_ChangeDetailDocument = new ToolStripMenuItem();
            this.Cb_ChangeDocument = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.Cb_ChangeDegree = new ToolStripMenuItem();
            this.ftxt_Labor = new GARRERIATextCom();
            this.ftxt_NumPaid = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.cms_ChangeStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.Get(60536) != 0;
            this.groupGrid.Location = new Point(IntConstants.Get(60540), IntConstants.Get(60544));
            this.groupGrid.Size = new Size(IntConstants.Get(60548), IntConstants.Get(60552));
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = IntConstants.Get(60556) != 0;
            this.groupBox.Controls.Add(this.ftxt_NumPaid);
            this.groupBox.Controls.Add(this.ftxt_Labor);
            this.groupBox.Controls.Add(this.ftxt_NumAdjReduction);
            this.groupBox.Controls.Add(this.ftxt_NumReduction);
            this.groupBox.Controls.Add(this.ftxt_NumIncrease);
            this.groupBox.Controls.Add(this.ftxt_NumAdjIncrease);
            this.groupBox.Controls.Add(this.ftxt_NumNotReg);
            this.groupBox.Controls.Add(this.fcb_StatusCode);
            this.groupBox.Controls.Add(this.btn_ViewBill);
            this.groupBox.Controls.Add(this.fd_VEDATE);
            this.groupBox.Controls.Add(this.fcb_Period);
            this.groupBox.Dock = (DockStyle)IntConstants.Get(60560);
            this.groupBox.Location = new Point(IntConstants.Get(60564), IntConstants.Get(60568));
            this.groupBox.Size = new Size(IntConstants.Get(60572), IntConstants.Get(60576));
            // 
            // split
            // 
            this.split.Size = new Size(IntConstants.Get(60580), IntConstants.Get(60584));
            // 
            // groupTop
            // 
            this.groupTop.Size = new Size(IntConstants.Get(60588), IntConstants.Get(60592));
            // 
            // fcb_Period
            // 
            this.fcb_Period.BackColor = Color.Transparent;
            this.fcb_Period.HelpText = "";
            this.fcb_Period.IsChanged = IntConstants.Get(60596) != 0;
            this.fcb_Period.LabelText = StringTable.Get(200389);
            this.fcb_Period.Location = new Point(IntConstants.Get(60600), IntConstants.Get(60604));
            this.fcb_Period.Name = StringTable.Get(200412);
            this.fcb_Period.Size = new Size(IntConstants.Get(60608), IntConstants.Get(60612));
            this.fcb_Period.TabIndex = IntConstants.Get(60616);
            this.fcb_Period.Text = StringTable.Get(200389);
            this.fcb_Period.ComboChange += new EventHandler(this.fcb_Period_ComboChange);
            // 
            // fd_VEDATE
            // 
            this.fd_VEDATE.BackColor = Color.Transparent;
            this.fd_VEDATE.HelpText = "";
            this.fd_VEDATE.IsChanged = IntConstants.Get(60620) != 0;
            this.fd_VEDATE.LabelText = StringTable.Get(200445);
            this.fd_VEDATE.Location = new Point(IntConstants.Get(60624), IntConstants.Get(60628));
            this.fd_VEDATE.Name = StringTable.Get(200474);
            this.fd_VEDATE.Size = new Size(IntConstants.Get(60632), IntConstants.Get(60636));
            this.fd_VEDATE.TabIndex = IntConstants.Get(60640);
            this.fd_VEDATE.Text = StringTable.Get(200445);
            // 
            // btn_ViewBill
            // 
            this.btn_ViewBill.HelpText = "";
            this.btn_ViewBill.Location = new Point(IntConstants.Get(60644), IntConstants.Get(60648));
            this.btn_ViewBill.Name = StringTable.Get(200499);
            this.btn_ViewBill.Size = new Size(IntConstants.Get(60652), IntConstants.Get(60656));
            this.btn_ViewBill.TabIndex = IntConstants.Get(60660);
            this.btn_ViewBill.Text = StringTable.Get(30460);
            this.btn_ViewBill.Click += new EventHandler(this.Btn_ViewBill_Click);
            // 
            // fcb_StatusCode
            // 
            this.fcb_StatusCode.BackColor = Color.Transparent;
            this.fcb_StatusCode.HelpText = "";
            this.fcb_StatusCode.IsChanged = IntConstants.Get(60664) != 0;
            this.fcb_StatusCode.LabelText = StringTable.Get(200522);
            this.fcb_StatusCode.Location = new Point(IntConstants.Get(60668), IntConstants.Get(60672));
            this.fcb_StatusCode.Name = StringTable.Get(200549);
            this.fcb_StatusCode.Size = new Size(IntConstants.Get(60676), IntConstants.Get(60680));
            this.fcb_StatusCode.TabIndex = IntConstants.Get(60684);
            this.fcb_StatusCode.Text = StringTable.Get(200522);
            // 
            // ftxt_NumNotReg
            // 
            this.ftxt_NumNotReg.BackColor = Color.Transparent;
            this.ftxt_NumNotReg.CharacterCasing = (CharacterCasing)IntConstants.Get(60688);
            this.ftxt_NumNotReg.HelpText = "";
            this.ftxt_NumNotReg.IsChanged = IntConstants.Get(60692) != 0;
            this.ftxt_NumNotReg.LabelLength = IntConstants.Get(60696);
            this.ftxt_NumNotReg.LabelText = StringTable.Get(200568);
            this.ftxt_NumNotReg.Location = new Point(IntConstants.Get(60700), IntConstants.Get(60704));
            this.ftxt_NumNotReg.Name = StringTable.Get(200603);
            this.ftxt_NumNotReg.Size = new Size(IntConstants.Get(60708), IntConstants.Get(60712));
            this.ftxt_NumNotReg.TabIndex = IntConstants.Get(60716);
            this.ftxt_NumNotReg.Text = StringTable.Get(200568);
            // 
            // ftxt_NumAdjIncrease
            // 
            this.ftxt_NumAdjIncrease.BackColor = Color.Transparent;
            this.ftxt_NumAdjIncrease.CharacterCasing = (CharacterCasing)IntConstants.Get(60720);
            this.ftxt_NumAdjIncrease.HelpText = "";
            this.ftxt_NumAdjIncrease.IsChanged = IntConstants.Get(60724) != 0;
            this.ftxt_NumAdjIncrease.LabelLength = IntConstants.Get(60728);
            this.ftxt_NumAdjIncrease.LabelText = StringTable.Get(200636);
            this.ftxt_NumAdjIncrease.Location = new Point(IntConstants.Get(60732), IntConstants.Get(60736));
            this.ftxt_NumAdjIncrease.Name = StringTable.Get(200669);
            this.ftxt_NumAdjIncrease.Size = new Size(IntConstants.Get(60740), IntConstants.Get(60744));
            this.ftxt_NumAdjIncrease.TabIndex = IntConstants.Get(60748);
            this.ftxt_NumAdjIncrease.Text = StringTable.Get(200636);
            // 
            // ftxt_NumIncrease
            // 
            this.ftxt_NumIncrease.BackColor = Color.Transparent;
            this.ftxt_NumIncrease.CharacterCasing = (CharacterCasing)IntConstants.Get(60752);
            this.ftxt_NumIncrease.HelpText = "";
            this.ftxt_NumIncrease.IsChanged = IntConstants.Get(60756) != 0;
            this.ftxt_NumIncrease.LabelLength = IntConstants.Get(60760);
            this.ftxt_NumIncrease.LabelText = StringTable.Get(200712);
            this.ftxt_NumIncrease.Location = new Point(IntConstants.Get(60764), IntConstants.Get(60768));
            this.ftxt_NumIncrease.Name = StringTable.Get(200747);
            this.ftxt_NumIncrease.Size = new Size(IntConstants.Get(60772), IntConstants.Get(60776));
            this.ftxt_NumIncrease.TabIndex = IntConstants.Get(60780);
            this.ftxt_NumIncrease.Text = StringTable.Get(200712);
            // 
            // ftxt_NumReduction
            // 
            this.ftxt_NumReduction.BackColor = Color.Transparent;
            this.ftxt_NumReduction.CharacterCasing = (CharacterCasing)IntConstants.Get(60784);
            this.ftxt_NumReduction.HelpText = "";
            this.ftxt_NumReduction.IsChanged = IntConstants.Get(60788) != 0;
            this.ftxt_NumReduction.LabelLength = IntConstants.Get(60792);
            this.ftxt_NumReduction.LabelText = StringTable.Get(200782);
            this.ftxt_NumReduction.Location = new Point(IntConstants.Get(60796), IntConstants.Get(60800));
            this.ftxt_NumReduction.Name = StringTable.Get(200817);
            this.ftxt_NumReduction.Size = new Size(IntConstants.Get(60804), IntConstants.Get(60808));
            this.ftxt_NumReduction.TabIndex = IntConstants.Get(60812);
            this.ftxt_NumReduction.Text = StringTable.Get(200782);
            // 
            // ftxt_NumAdjReduction
            // 
            this.ftxt_NumAdjReduction.BackColor = Color.Transparent;
            this.ftxt_NumAdjReduction.CharacterCasing = (CharacterCasing)IntConstants.Get(60816);
            this.ftxt_NumAdjReduction.HelpText = "";
            this.ftxt_NumAdjReduction.IsChanged = IntConstants.Get(60820) != 0;
            this.ftxt_NumAdjReduction.LabelLength = IntConstants.Get(60824);
            this.ftxt_NumAdjReduction.LabelText = StringTable.Get(200854);
            this.ftxt_NumAdjReduction.Location = new Point(IntConstants.Get(60828), IntConstants.Get(60832));
            this.ftxt_NumAdjReduction.Name = StringTable.Get(200887);
            this.ftxt_NumAdjReduction.Size = new Size(IntConstants.Get(60836), IntConstants.Get(60840));
            this.ftxt_NumAdjReduction.TabIndex = IntConstants.Get(60844);
            this.ftxt_NumAdjReduction.Text = StringTable.Get(200854);
            // 
            // cms_ChangeStatus
            // 
            this.cms_ChangeStatus.Items.AddRange(new ToolStripItem[] {
                this.Cb_ChangeType,
                this.Cb_ChangeDetailDocument,
                this.Cb_ChangeDocument,
                this.toolStripSeparator1,
                this.Cb_ChangeDegree});
            this.cms_ChangeStatus.Name = StringTable.Get(200924);
            this.cms_ChangeStatus.Size = new Size(IntConstants.Get(60872), IntConstants.Get(60876));
            // 
            // Cb_ChangeType
            // 
            this.Cb_ChangeType.Image = (Image)resources.GetObject(StringTable.Get(200951));
            this.Cb_ChangeType.Name = "Cb_ChangeType";
            this.Cb_ChangeType.Size = new Size(IntConstants.Get(60880), IntConstants.Get(60884));
            this.Cb_ChangeType.Text = StringTable.Get(201020);
            this.Cb_ChangeType.Click += new EventHandler(this.CbChangeStatus_Click);
            // 
            // Cb_ChangeDetailDocument
            // 
            this.Cb_ChangeDetailDocument.Name = "Cb_ChangeDetailDocument";
            this.Cb_ChangeDetailDocument.Size = new Size(IntConstants.Get(60888), IntConstants.Get(60892));
            this.Cb_ChangeDetailDocument.Text = StringTable.Get(201071);
            this.Cb_ChangeDetailDocument.Click += new EventHandler(this.CbChangeStatus_Click);
            // 
            // Cb_ChangeDocument
            // 
            this.Cb_ChangeDocument.Name = "Cb_ChangeDocument";
            this.Cb_ChangeDocument.Size = new Size(IntConstants.Get(60896), IntConstants.Get(60900));
            this.Cb_ChangeDocument.Text = StringTable.Get(201162);
            this.Cb_ChangeDocument.Click += new EventHandler(this.CbChangeStatus_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringTable.Get(201203);
            this.toolStripSeparator1.Size = new Size(IntConstants.Get(60904), IntConstants.Get(60908));
            // 
            // Cb_ChangeDegree
            // 
            this.Cb_ChangeDegree.Name = "Cb_ChangeDegree";
            this.Cb_ChangeDegree.Size = new Size(IntConstants.Get(60912), IntConstants.Get(60916));
            this.Cb_ChangeDegree.Text = StringTable.Get(201242);
            this.Cb_ChangeDegree.Click += new EventHandler(this.CbChangeStatus_Click);
            // 
            // ftxt_Labor
            // 
            this.ftxt_Labor.BackColor = Color.Transparent;
            this.ftxt_Labor.CharacterCasing = (CharacterCasing)IntConstants.Get(60920);
            this.ftxt_Labor.HelpText = "";
            this.ftxt_Labor.IsChanged = IntConstants.Get(60924) != 0;
            this.ftxt_Labor.LabelLength = IntConstants.Get(60928);
            this.ftxt_Labor.LabelText = StringTable.Get(201315);
            this.ftxt_Labor.Location = new Point(IntConstants.Get(60932), IntConstants.Get(60936));
            this.ftxt_Labor.Name = StringTable.Get(201344);
            this.ftxt_Labor.Size = new Size(IntConstants.Get(60940), IntConstants.Get(60944));
            this.ftxt_Labor.TabIndex = IntConstants.Get(60948);
            this.ftxt_Labor.Text = StringTable.Get(201315);
            // 
            // ftxt_NumPaid
            // 
            this.ftxt_NumPaid.BackColor = Color.Transparent;
            this.ftxt_NumPaid.CharacterCasing = (CharacterCasing)IntConstants.Get(60952);
            this.ftxt_NumPaid.HelpText = "";
            this.ftxt_NumPaid.IsChanged = IntConstants.Get(60956) != 0;
            this.ftxt_NumPaid.LabelLength = IntConstants.Get(60960);
            this.ftxt_NumPaid.LabelText = StringTable.Get(201363);
            this.ftxt_NumPaid.Location = new Point(IntConstants.Get(60964), IntConstants.Get(60968));
            this.ftxt_NumPaid.Name = StringTable.Get(201398);
            this.ftxt_NumPaid.Size = new Size(IntConstants.Get(60972), IntConstants.Get(60976));
            this.ftxt_NumPaid.TabIndex = IntConstants.Get(60980);
            this.ftxt_NumPaid.Text = StringTable.Get(201363);
            // 
            // FrmHr_Insurance_View
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(60984), IntConstants.FloatResources(60988));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(60992);
            this.ClientSize = new Size(IntConstants.Get(60996), IntConstants.Get(61000));
            this.Name = StringTable.Get(201425);
            this.Text = StringTable.Get(201425);
            this.Controls.SetChildIndex(this.groupTop, IntConstants.Get(61004));
            this.Controls.SetChildIndex(this.groupBox, IntConstants.Get(61008));
            this.Controls.SetChildIndex(this.groupGrid, IntConstants.Get(61012));
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(61016) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.Get(61020) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.cms_ChangeStatus.ResumeLayout(IntConstants.Get(61024) != 0);
            this.ResumeLayout(IntConstants.Get(61028) != 0);
        }

        #endregion Designer
    }
}
