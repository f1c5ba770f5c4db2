/*
 * Shows overtime plan rows from an Hr_Plan_OverTime_New business object in a DevExpress grid and
 * lets users add, edit, bulk-fill, delete, print and change the status of those rows. The
 * constructor reads the isHead flag, fills the period combo, creates the business object, and then
 * binds and lays out the grid. Later LoadData calls fetch rows for the range held in mDay_Start
 * and mDayEnd, which the period combo and the date editors update. When isHead is true, the
 * Confirm, Cancel and Draft buttons move rows between statuses, and ShowingEditor, ShowAdd_Fast
 * and DeleteRecord limit what can change according to each row's status column. Cell edits are
 * written into the bound DataRows, where GridValidatingCell aligns dates, recalculates hours
 * through the business object and fills dependent columns from lookup tables.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.JobOfferManagement;
using GARRERIA.HRMUI.Systems;
using Resources;

#endregion

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Edit-list form built on FrmDataEditList that overrides the base hooks for loading, layout,
    /// column binding, cell validation, deletion and bulk fill. It adds its own top panel with
    /// period, date and workflow controls.
    /// </summary>
    public class FrmHr_Plan_OverTime_New_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject, assigned when LoadData first
        /// creates it. The rest of the form uses it for members the base type does not expose, such
        /// as ParaSQL, Calculate_Hour_OT and ChekInvalidEmployeeId.
        /// </summary>
        public Hr_Plan_OverTime_New mHr_Plan_OverTime_New;

        /// <summary>
        /// Read once in the main constructor from a system variable and never changed afterwards.
        /// It decides button visibility, the edit rule for the status column, the editor locks in
        /// ShowingEditor, the bulk-fill rules and which delete path runs. With the parameterless
        /// constructor it keeps its default of false.
        /// </summary>
        private bool isHead;
        private System.ComponentModel.IContainer components;
        private GARRERIAShadowPanel panelTop;
        private GARRERIAButton btnSearch;
        private GARRERIADateCom dDate_End;
        private GARRERIADateCom dDate_Start;
        private GARRERIASingleComboCom cboPeriod;
        private GARRERIAComboCom cboPeriodList;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnConfirm;
        private GARRERIAButton btnGetData;
        private GARRERIAButton btnDraft;
        private GARRERIAButton btnAdd;

        /// <summary>
        /// Start of the date range that gets loaded; it defaults to today. The period combo and Get
        /// Data overwrite it, and LoadData copies it into the business object before each fetch.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;

        /// <summary>
        /// End of the date range, kept in step with mDay_Start by the same handlers and copied into
        /// the business object's mDay_End by LoadData.
        /// </summary>
        public DateTime mDayEnd = DateTime.Today;

        /// <summary>
        /// Builds the controls only. No business object is created, no data is loaded and isHead
        /// stays false.
        /// </summary>
        public FrmHr_Plan_OverTime_New_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Create the list for the given main object
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmHr_Plan_OverTime_New_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // isHead is set before the loading calls below, so any grid layout or binding they
            // trigger already sees the final flag. The system variable is looked up by a
            // StringTable key and converted with Convert.ToBoolean.
            isHead = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(86343)));
            InitializeComponent();
            // Fills the period combo and the date editors before the first LoadData, so the
            // editors hold a range before any rows are requested.
            LoadComboPeriod();
            // On this first call DataObject is expected to be null, so LoadData only creates the
            // business object and returns without fetching rows.
            LoadData();
            ConfigGrid();
            LoadLayout();
            AddContextMenu();
            // Hides the toolbar's copy command for this list.
            ToolBar.CopyVisible = BarItemVisibility.Never;
        }

        #region override Function

        /// <summary>
        /// Runs in two modes. The first call, with no DataObject yet, creates the business object
        /// and stops. Every later call sets up ParaSQL once, if needed, pushes the current range
        /// into the object and asks it to load, then widens the row indicator for large results.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                // The constructor's boolean argument comes from a constant lookup. The early
                // return below means no query runs on this path.
                DataObject = new Hr_Plan_OverTime_New(GARRERIAMain, IntConstants.Get(233860) != 0);
                mHr_Plan_OverTime_New = (Hr_Plan_OverTime_New)DataObject;
                return;
            }
            else
            {
                // An empty FormName means the parameters have not been built yet, so this block
                // runs only once per business object. After that, only the period combo handler
                // rewrites the ParaSQL entries.
                if (mHr_Plan_OverTime_New.FormName == string.Empty)
                {
                    mHr_Plan_OverTime_New.FormName = Name;
                    mHr_Plan_OverTime_New.ParaSQL = new System.Collections.Hashtable();
                    // Each ParaSQL entry holds a date formatted with a StringTable format string
                    // and wrapped in the same delimiter string on both sides. The two entries are
                    // keyed by separate StringTable keys for the start and the end.
                    mHr_Plan_OverTime_New.ParaSQL.Add(StringTable.Get(183443), StringTable.Get(6511) + mDay_Start.ToString(StringTable.Get(93627)) + StringTable.Get(6511));
                    mHr_Plan_OverTime_New.ParaSQL.Add(StringTable.Get(183470), StringTable.Get(6511) + mDayEnd.ToString(StringTable.Get(93627)) + StringTable.Get(6511));
                }
            }
            // Both dates are copied on every non-initial call. Get Data updates only these fields
            // and not ParaSQL, so this copy is how the range it picks reaches the object.
            mHr_Plan_OverTime_New.mDay_Start = mDay_Start;
            mHr_Plan_OverTime_New.mDay_End = mDayEnd;
            mHr_Plan_OverTime_New.LoadData();
            // RowCount is read after the object has loaded, so the indicator width fits the new
            // rows. At or below the constant threshold the width is left unchanged.
            if (grid.ViewGrid.RowCount > IntConstants.Get(233864))
            {
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
        }

        /// <summary>
        /// Get period
        /// </summary>
        private void LoadComboPeriod()
        {
            // Loads the list of ReportPeriod entries through the shared helper; the boolean
            // argument comes from a constant.
            ArrayList aPeriods = ReportPeriod.LoadReportPeriod(GARRERIAMain, IntConstants.Get(233868) != 0);
            cboPeriod.Set(aPeriods);
            // The starting index comes from a constant. The editors are set after it, so they end
            // up showing the current values of mDay_Start and mDayEnd. At construction those are
            // today, unless the combo's change handler has already copied a period into the
            // fields.
            cboPeriod.ComboBox.SelectedIndex = IntConstants.Get(233872);
            dDate_Start.DateTime.EditValue = mDay_Start;
            dDate_End.DateTime.EditValue = mDayEnd;
        }

        /// <summary>
        /// Runs the base layout first, then replaces the Get Data tooltip with a localized text,
        /// keeping the designer tooltip key as the fallback argument.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            btnGetData.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(660535), StringTable.Get(301051));
        }

        /// <summary>
        /// Applies per-column edit permissions after the base layout has run. Columns are looked up
        /// by field name, so the bound data must contain every listed column. The workflow buttons
        /// are then shown or hidden by role and by security.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            // Each AllowEdit flag is a constant compared with zero, so which of these columns
            // users can type into is set by the IntConstants table, not here.
            grid.ViewGrid.Columns[StringTable.Get(4761)].OptionsColumn.AllowEdit = IntConstants.Get(233884) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.Get(233888) != 0;
            grid.ViewGrid.Columns[StringTable.Get(123482)].OptionsColumn.AllowEdit = IntConstants.Get(233892) != 0;
            grid.ViewGrid.Columns[StringTable.Get(123509)].OptionsColumn.AllowEdit = IntConstants.Get(233896) != 0;
            grid.ViewGrid.Columns[StringTable.Get(123540)].OptionsColumn.AllowEdit = IntConstants.Get(233900) != 0;
            grid.ViewGrid.Columns[StringTable.Get(300911)].OptionsColumn.AllowEdit = IntConstants.Get(233904) != 0;
            grid.ViewGrid.Columns[StringTable.Get(32192)].OptionsColumn.AllowEdit = IntConstants.Get(233908) != 0;
            grid.ViewGrid.Columns[StringTable.Get(660606)].OptionsColumn.AllowEdit = IntConstants.Get(233912) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3463)].OptionsColumn.AllowEdit = IntConstants.Get(233916) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3509)].OptionsColumn.AllowEdit = IntConstants.Get(233920) != 0;
            grid.ViewGrid.Columns[StringTable.Get(300950)].OptionsColumn.AllowEdit = IntConstants.Get(233924) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = IntConstants.Get(233928) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4606)].OptionsColumn.AllowEdit = IntConstants.Get(233932) != 0;
            grid.ViewGrid.Columns[StringTable.Get(381448)].OptionsColumn.AllowEdit = IntConstants.Get(233936) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = IntConstants.Get(233940) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3162)].OptionsColumn.AllowEdit = IntConstants.Get(233944) != 0;
            grid.ViewGrid.Columns[StringTable.Get(660655)].OptionsColumn.AllowEdit = IntConstants.Get(233948) != 0;
            // The status column is editable only when isHead, taken as 1 or 0, equals the
            // constant. For example, with isHead true the left side is 1, so the column is
            // editable only if the constant is also 1.
            grid.ViewGrid.Columns[StringTable.Get(5413)].OptionsColumn.AllowEdit = (isHead ? 1 : 0) == IntConstants.Get(233952);
            // All three buttons are first tied to isHead, so users without that flag never see
            // them.
            btnConfirm.Visible = isHead;
            btnCancel.Visible = isHead;
            btnDraft.Visible = isHead;
            // For head users each button is then shown or hidden on its own by the security
            // manager, so a head user may see any subset of the three.
            if (isHead)
            {
                btnConfirm.Visible = GARRERIAMain.SecurityManager.CheckSecurityInvisible(GARRERIAFunctionCollection.HR_PLAN_OVERTIME_NEW_BTNCONFIRM, MIRORIAFunctionCollection.EXECU_HR_PLAN_OVERTIME_NEW_BTNCONFIRM, DataAction.ExecuteAction, "");
                btnDraft.Visible = GARRERIAMain.SecurityManager.CheckSecurityInvisible(GARRERIAFunctionCollection.HR_PLAN_OVERTIME_NEW_BTNDRAFT, MIRORIAFunctionCollection.EXECU_HR_PLAN_OVERTIME_NEW_BTNDRAFT, DataAction.ExecuteAction, "");
                btnCancel.Visible = GARRERIAMain.SecurityManager.CheckSecurityInvisible(GARRERIAFunctionCollection.HR_PLAN_OVERTIME_NEW_BTNCANCEL, MIRORIAFunctionCollection.EXECU_HR_PLAN_OVERTIME_NEW_BTNCANCEL, DataAction.ExecuteAction, "");
            }
        }

        /// <summary>
        /// Creates the grid over the business object's table, assigns an editor type to each field
        /// through its field info, binds the data and then attaches the cell-style and editor
        /// handlers. Column setup has to come between CreateGrid and BindData.
        /// </summary>
        public override void BindGrid()
        {
            // The grid is created from DataObject's DataSet, DataTable and TableName, so the same
            // table backs the grid, the DataTable.Select calls and the row loops elsewhere in this
            // form.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(233956) != 0, IntConstants.Get(233960) != 0);
            // This check-header column is the selection flag that the print handler reads and that
            // the Confirm, Cancel and Draft handlers reset.
            grid.SetCheckHeaderColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(23236)));
            // Employee column as a lookup text box. Typing in it is served by GridTextBoxLookup
            // and checked by GridValidatingCell.
            grid.SetLookupTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(233964) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(123482)), IntConstants.Get(233968) != 0, IntConstants.Get(233972) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(123509)), IntConstants.Get(233976) != 0, IntConstants.Get(233980) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(123540)), IntConstants.Get(233984) != 0, IntConstants.Get(233988) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(233992) != 0, IntConstants.Get(233996) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(234000) != 0, IntConstants.Get(234004) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(234008) != 0, IntConstants.Get(234012) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(234016) != 0, IntConstants.Get(234020) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(300950)), IntConstants.Get(234024) != 0, IntConstants.Get(234028) != 0);
            grid.SetLookupTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(234032) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(234036) != 0, IntConstants.Get(234040) != 0);
            // Combo columns take their choices from another table in the same DataSet, passing a
            // display-column name and a value-column name, and show names only.
            grid.SetComboMultiColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(81609)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(81626), StringTable.Get(81609), ComboComType.NameOnly, IntConstants.Get(234048) != 0);
            // Status column combo. Its values are compared with Job_Tran_Status constants
            // throughout this form to drive colouring, editing and deletion rules.
            grid.SetComboMultiColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(5413)), DataObject.DataSet.Tables[StringTable.Get(135131)], StringTable.Get(321329), StringTable.Get(5413), ComboComType.NameOnly, IntConstants.Get(234056) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(378778)), IntConstants.Get(234060) != 0, IntConstants.Get(234064) != 0);
            // The date column. GridValidatingCell uses its day to rebase the two date-time columns
            // bound just below it.
            grid.SetDateColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(1210)), "", "");
            grid.SetDateColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(1231)), "", "");
            // Date-time columns that btnAdd_Click fills from the dialog's time_in and time_out
            // values and that GridValidatingCell keeps on a common date. Both use the same
            // StringTable format.
            grid.SetDateTimeColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(300601)), StringTable.Get(396311));
            grid.SetDateColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(660690)), "", "");
            // Numeric columns take their decimal setting from a constant lookup.
            grid.SetNumberColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(657115)), IntConstants.Get(234068));
            grid.SetDateTimeColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(300627)), StringTable.Get(396311));
            grid.SetDateColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(660719)), "", "");
            grid.SetNumberColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(659376)), IntConstants.Get(234072));
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(30672)), IntConstants.Get(234076) != 0, IntConstants.Get(234080) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(234084) != 0, IntConstants.Get(234088) != 0);
            grid.SetDateColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(381448)), "", "");
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(3384)), IntConstants.Get(234092) != 0, IntConstants.Get(234096) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(10442)), IntConstants.Get(234100) != 0, IntConstants.Get(234104) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(10487)), IntConstants.Get(234108) != 0, IntConstants.Get(234112) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(5019)), IntConstants.Get(234116) != 0, IntConstants.Get(234120) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(5138)), IntConstants.Get(234124) != 0, IntConstants.Get(234128) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(659391)), IntConstants.Get(234132) != 0, IntConstants.Get(234136) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(32192)), IntConstants.Get(234140) != 0, IntConstants.Get(234144) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(660606)), IntConstants.Get(234148) != 0, IntConstants.Get(234152) != 0);
            // Bound through DataObject rather than the typed field, but both refer to the same
            // object. This lookup column is handled by GridTextBoxLookup's second branch.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(5450)), IntConstants.Get(234156) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(660655)), IntConstants.Get(234160) != 0, IntConstants.Get(234164) != 0);
            grid.SetCheckColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(659422)));
            grid.SetCheckColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(659433)));
            grid.SetCheckColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(659444)));
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(4689)), IntConstants.Get(234168) != 0, IntConstants.Get(234172) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(4606)), IntConstants.Get(234176) != 0, IntConstants.Get(234180) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(660750)), IntConstants.Get(234184) != 0, IntConstants.Get(234188) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(286631)), IntConstants.Get(234192) != 0, IntConstants.Get(234196) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(422047)), IntConstants.Get(234200) != 0, IntConstants.Get(234204) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(422086)), IntConstants.Get(234208) != 0, IntConstants.Get(234212) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(422125)), IntConstants.Get(234216) != 0, IntConstants.Get(234220) != 0);
            // Number column that btnAdd_Click fills with the dialog's hourOT value for each new
            // row.
            grid.SetNumberColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(660761)), IntConstants.Get(234224));
            grid.SetNumberColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(660776)), IntConstants.Get(234228));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(660793)), IntConstants.Get(234232) != 0, IntConstants.Get(234236) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(660826)), IntConstants.Get(234240) != 0, IntConstants.Get(234244) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403794)), IntConstants.Get(234248) != 0, IntConstants.Get(234252) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403895)), IntConstants.Get(234256) != 0, IntConstants.Get(234260) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403996)), IntConstants.Get(234264) != 0, IntConstants.Get(234268) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(404097)), IntConstants.Get(234272) != 0, IntConstants.Get(234276) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422203)), IntConstants.Get(234280) != 0, IntConstants.Get(234284) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422230)), IntConstants.Get(234288) != 0, IntConstants.Get(234292) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403821)), IntConstants.Get(234296) != 0, IntConstants.Get(234300) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422319)), IntConstants.Get(234304) != 0, IntConstants.Get(234308) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403852)), IntConstants.Get(234312) != 0, IntConstants.Get(234316) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403922)), IntConstants.Get(234320) != 0, IntConstants.Get(234324) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422356)), IntConstants.Get(234328) != 0, IntConstants.Get(234332) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403953)), IntConstants.Get(234336) != 0, IntConstants.Get(234340) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(404023)), IntConstants.Get(234344) != 0, IntConstants.Get(234348) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422393)), IntConstants.Get(234352) != 0, IntConstants.Get(234356) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(404054)), IntConstants.Get(234360) != 0, IntConstants.Get(234364) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(404124)), IntConstants.Get(234368) != 0, IntConstants.Get(234372) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422430)), IntConstants.Get(234376) != 0, IntConstants.Get(234380) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422541)), IntConstants.Get(234384) != 0, IntConstants.Get(234388) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422257)), IntConstants.Get(234392) != 0, IntConstants.Get(234396) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422467)), IntConstants.Get(234400) != 0, IntConstants.Get(234404) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422584)), IntConstants.Get(234408) != 0, IntConstants.Get(234412) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422288)), IntConstants.Get(234416) != 0, IntConstants.Get(234420) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422504)), IntConstants.Get(234424) != 0, IntConstants.Get(234428) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422627)), IntConstants.Get(234432) != 0, IntConstants.Get(234436) != 0);
            grid.SetDateTimeColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(4639)), StringTable.Get(396311));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(285476)), IntConstants.Get(234440));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(285495)), IntConstants.Get(234444));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(285514)), IntConstants.Get(234448));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(660863)), IntConstants.Get(234452));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(660882)), IntConstants.Get(234456));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(277229)), IntConstants.Get(234460) != 0, IntConstants.Get(234464) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(277246)), IntConstants.Get(234468) != 0, IntConstants.Get(234472) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(277263)), IntConstants.Get(234476) != 0, IntConstants.Get(234480) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(660901)), IntConstants.Get(234484) != 0, IntConstants.Get(234488) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(660918)), IntConstants.Get(234492) != 0, IntConstants.Get(234496) != 0);
            // Another combo column. When it changes, GridValidatingCell copies a matching value
            // from the same source table into another column.
            grid.SetComboMultiColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(660935)), DataObject.DataSet.Tables[StringTable.Get(135094)], StringTable.Get(660972), StringTable.Get(660935), ComboComType.NameOnly, IntConstants.Get(234504) != 0);
            grid.SetTextColumn(mHr_Plan_OverTime_New.GetFieldInfo(StringTable.Get(8462)), IntConstants.Get(234508) != 0, IntConstants.Get(234512) != 0);
            // Binds data only after every column has its editor, so the columns keep the
            // configured editors.
            grid.BindData();

            // Handlers are attached after binding. They colour status cells and block editors on
            // locked rows.
            grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
            grid.ViewGrid.ShowingEditor += ViewGrid_ShowingEditor;
        }

        /// <summary>
        /// Get the dictionary list form type for a table
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion

        #region Function

        /// <summary>
        /// Name: GetColumnValue
        /// Function: Get value (result) of Object
        /// </summary>
        /// <param name="objKey">Key Field Value</param>
        /// <param name="returnField">Field Name to Select </param>
        /// <param name="tableName">Table Name</param>
        /// <returns>
        /// Object
        /// </returns>
        private object GetColumnValue(object objKey, string returnField, string tableName)
        {
            try
            {
                DataRow drFind = null;
                if (objKey != null && objKey.ToString() != string.Empty)
                    drFind = DataObject.DataSet.Tables[tableName].Rows.Find(objKey);
                return drFind[returnField];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Control Event Processing

        /// <summary>
        /// Name: ComboPeriod_ComboChange
        /// Function: Event change COMBO PERIOD
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Argument</param>
        /// <returns>
        /// void
        /// </returns>
        private void ComboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // SelectedItem is cast straight to ReportPeriod. If nothing is selected, period is
                // null and a NullReferenceException follows. Only GARRERIAException is caught here,
                // so that exception escapes the handler.
                var period = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                dDate_Start.DateTime.EditValue = period.DayStart;
                dDate_End.DateTime.EditValue = period.DayEnd;
                mDay_Start = period.DayStart;
                mDayEnd = period.DayEnd;
                // ParaSQL is still null until LoadData has built it once. Skipping the rewrite
                // here loses nothing, because that first build reads mDay_Start and mDayEnd, which
                // were just set.
                if (mHr_Plan_OverTime_New.ParaSQL != null)
                {
                    mHr_Plan_OverTime_New.ParaSQL[StringTable.Get(183443)] = StringTable.Get(6511) + mDay_Start.ToString(StringTable.Get(93627)) + StringTable.Get(6511);
                    mHr_Plan_OverTime_New.ParaSQL[StringTable.Get(183470)] = StringTable.Get(6511) + mDayEnd.ToString(StringTable.Get(93627)) + StringTable.Get(6511);
                }
            }
            catch (GARRERIAException garreriaException1)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaException1);
            }
        }

        /// <summary>
        /// Name: GetData_SelectedChanged
        /// Function: Reload data for the dates entered
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Argument</param>
        /// <returns>
        /// void
        /// </returns>
        private void GetData_SelectedChanged(object sender, EventArgs e)
        {
            try
            {
                if (dDate_Start.DateTime.EditValue != null && dDate_Start.DateTime.EditValue != System.DBNull.Value)
                    if (dDate_End.DateTime.EditValue != null && dDate_End.DateTime.EditValue != System.DBNull.Value)
                    {
                        // Convert.ToDateTime accepts the editor values as they are; the order of
                        // start and end is not compared here.
                        mDay_Start = Convert.ToDateTime(dDate_Start.DateTime.EditValue);
                        mDayEnd = Convert.ToDateTime(dDate_End.DateTime.EditValue);
                    }
                LoadData();
            }
            catch (Exception exception1)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception1);
            }
        }

        /// <summary>
        /// Name: BtnSearch_Click
        /// Function: Print the checked rows
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Argument</param>
        /// <returns>
        /// void
        /// </returns>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string str2 = "";
                foreach (DataRow row in mHr_Plan_OverTime_New.DataTable.Rows)
                {
                    // Deleted and detached rows are skipped because reading their current values
                    // throws.
                    if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                    {
                        if (Convert.ToBoolean(row[StringTable.Get(23236)]))
                        {
                            // Each item becomes delimiter, value, separator. For two checked rows
                            // A and B the string grows to delimiter A separator, then delimiter A
                            // separator delimiter B separator.
                            str2 = str2 + StringTable.Get(6511) + row[StringTable.Get(4761)].ToString().Trim() + StringTable.Get(182151);
                        }
                    }
                }
                // No checked rows means an empty string, so the user gets an error and no print
                // form opens.
                if (str2 == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(30949), StringTable.Get(321478)));
                }
                else
                {
                    // Removes a constant number of characters from the end of the string before it
                    // is passed on. The print form gets the list and the business object, and it
                    // is shown modally over this form.
                    str2 = str2.Remove(str2.Length - IntConstants.Get(234576));
                    var frmHr_Plan_OverTime_New_Print = new FrmHr_Plan_OverTime_New_Print(GARRERIAMain, mHr_Plan_OverTime_New, str2, string.Empty);
                    var dialogResult = frmHr_Plan_OverTime_New_Print.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region Grid Event

        /// <summary>
        /// Event validating column
        /// </summary>
        /// <param name="gridview"></param>
        /// <param name="e"></param>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                var focusedRowHandle = gridview.FocusedRowHandle;
                // Handles below the constant threshold, such as grid service rows, have no DataRow
                // and are not processed.
                if (focusedRowHandle >= IntConstants.Get(234580))
                {
                    var focusedColumn = gridview.FocusedColumn;
                    GARRERIADataGrid gridGARRERIA = (GARRERIADataGrid)gridview.GridControl;
                    // The value is pushed into the grid before the binding edit is ended, so dr
                    // below already holds the new value. Without it the calculations would use the
                    // old value.
                    gridGARRERIA.SetValue(focusedRowHandle, focusedColumn.FieldName, e.Value);

                    //Release changed data state
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    //Get Current Row
                    DataRow dr = gridGARRERIA.ViewGrid.GetDataRow(focusedRowHandle);
                    DataObject.EndEdit();

                    // FieldName is upper-cased before the comparisons, so each StringTable key
                    // below must be upper case to ever match.
                    string _ColumnName = focusedColumn.FieldName.ToUpper();
                    if (_ColumnName == StringTable.Get(1210))
                    {
                        // Convert.ToDateTime throws on DBNull, so a missing date or time ends in
                        // the general catch, and nothing below it runs.
                        DateTime _Day_Start = Convert.ToDateTime(dr[StringTable.Get(1210)]);
                        DateTime time_in2 = Convert.ToDateTime(dr[StringTable.Get(300601)]);
                        DateTime time_out2 = Convert.ToDateTime(dr[StringTable.Get(300627)]);
                        // Keeps each time of day but moves it onto the new date, dropping
                        // milliseconds. If the date becomes day D and time-in was 18:00 on an
                        // earlier day, it becomes 18:00 on day D, and time-out moves to day D the
                        // same way.
                        dr[StringTable.Get(300601)] = new DateTime(_Day_Start.Year, _Day_Start.Month, _Day_Start.Day, time_in2.Hour, time_in2.Minute, time_in2.Second);
                        dr[StringTable.Get(300627)] = new DateTime(_Day_Start.Year, _Day_Start.Month, _Day_Start.Day, time_out2.Hour, time_out2.Minute, time_out2.Second);
                        dr.EndEdit();
                        // Hours are recalculated after both date-times are rebased and the row
                        // edit is ended, so Calculate_Hour_OT sees consistent values.
                        mHr_Plan_OverTime_New.Calculate_Hour_OT(dr);
                    }
                    else if (_ColumnName == StringTable.Get(300601))
                    {
                        DateTime time_in = Convert.ToDateTime(dr[StringTable.Get(300601)]);
                        DateTime time_out = Convert.ToDateTime(dr[StringTable.Get(300627)]);
                        // Time-out is forced onto time-in's date with its own time of day. With
                        // time-in at 22:00 on day D and time-out at 02:00 on day D+1, time-out
                        // becomes 02:00 on day D.
                        dr[StringTable.Get(300627)] = new DateTime(time_in.Year, time_in.Month, time_in.Day, time_out.Hour, time_out.Minute, time_out.Second);
                        mHr_Plan_OverTime_New.Calculate_Hour_OT(dr);
                    }
                    else if (_ColumnName == StringTable.Get(300627))
                    {
                        mHr_Plan_OverTime_New.Calculate_Hour_OT(dr);
                    }
                    else if (_ColumnName == StringTable.Get(4996))
                    {
                        // An unknown employee id marks the edit invalid, with a message ending in
                        // the rejected value, and blanks the cell. A known id fills the related
                        // column from the employee lookup table via GetColumnValue.
                        if (!mHr_Plan_OverTime_New.ChekInvalidEmployeeId(e.Value.ToString()))
                        {
                            e.Valid = IntConstants.Get(234584) != 0;
                            e.ErrorText = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(661013), StringTable.Get(661064)) + StringTable.Get(8512) + e.Value.ToString();
                            grid.SetValue(focusedRowHandle, focusedColumn.FieldName, "");
                        }
                        else
                        {
                            // GetColumnValue finds the employee by primary key in that lookup
                            // table and returns its StringTable.Get(1110) field for this row's
                            // column of the same name.
                            grid.SetValue(focusedRowHandle, grid.ViewGrid.Columns[StringTable.Get(1110)], GetColumnValue(e.Value, StringTable.Get(1110), StringTable.Get(285635)));
                        }
                    }
                    else if (_ColumnName == StringTable.Get(660935))
                    {
                        // Copies the value from the source table of the combo, found by the new
                        // key, into the paired column.
                        grid.SetValue(focusedRowHandle, grid.ViewGrid.Columns[StringTable.Get(8462)], GetColumnValue(e.Value, StringTable.Get(660972), StringTable.Get(135094)));
                    }
                }
            }
            catch (GARRERIAException garreriaException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaException);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region Button Event

        /// <summary>
        /// Event on delete button
        /// </summary>
        public override void DeleteRecord()
        {
            if (isHead == false)
            {
                base.DeleteRecord();
                return;
            }
            // Stops silently if deletion is not allowed or the toolbar's delete command is
            // disabled or not fully visible.
            if (!AllowDelete || ToolBar.DeleteEnable == false || ToolBar.DeleteVisible != BarItemVisibility.Always)
                return;
            CheckSecurityBussiess(DataAction.DeleteAction);
            EndEdit();
            if (grid.ViewGrid.GetSelectedRows() == null)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(661115), StringTable.Get(661166)));
                return;
            }
            // The indicator and info refresh runs once before deleting and once after, so both
            // reflect the current row count.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            UpdateInfo();
            if (grid.ViewGrid.GetSelectedRows() != null)
            {
                // The selected rows are captured as DataRow objects before any deletion, because
                // row handles can shift as rows are removed.
                List<DataRow> drlist = new List<DataRow>();
                for (int i = 0; i < grid.ViewGrid.GetSelectedRows().Length; i++)
                {
                    int row = grid.ViewGrid.GetSelectedRows()[i];
                    DataRow drow = grid.ViewGrid.GetDataRow(row);
                    drlist.Add(drow);
                }
                foreach (var dr in drlist)
                {
                    if (dr != null)
                    {
                        // Newly added rows have no saved status yet, so they are deleted without a
                        // prompt.
                        if (dr.RowState == DataRowState.Added)
                        {
                            DataObject.DeleteRow(dr);
                        }
                        else
                        {
                            if (isHead)
                            {
                                // A non-DRAFT row triggers a Yes/No prompt naming the employee,
                                // the name column and the formatted date. Yes skips this row and
                                // goes on to the next one. No returns at once, leaving earlier
                                // deletions in place and skipping the final refresh.
                                if (dr[StringTable.Get(5413)].ToString() != Job_Tran_Status.DRAFT)
                                {
                                    string str1 = Convert.ToDateTime(dr[StringTable.Get(1210)]).ToString(StringTable.Get(26117));
                                    if (GARRERIAMessageBox.ShowYesNoMessage(dr[StringTable.Get(4996)].ToString() + StringTable.Get(8512) + dr[StringTable.Get(1110)].ToString() + StringTable.Get(8512) + str1 + StringTable.Get(661217) + GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(661222), StringTable.Get(661259))) == DialogResult.Yes)
                                    {
                                        continue;
                                    }
                                    return;
                                }
                            }
                            // Reached for DRAFT rows and for every row in a non-head path; the row
                            // is removed through the business object.
                            DataObject.DeleteRow(dr);
                        }
                    }
                }
            }
            else if (grid.ViewGrid.FocusedRowHandle >= IntConstants.Get(234628))
            {
                DataRow drFocused = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (isHead)
                {
                    if (drFocused[StringTable.Get(5413)].ToString() != Job_Tran_Status.DRAFT)
                    {
                        string str1 = Convert.ToDateTime(drFocused[StringTable.Get(1210)]).ToString(StringTable.Get(26117));
                        GARRERIAMessageBox.ShowYesNoMessage(drFocused[StringTable.Get(4996)].ToString() + StringTable.Get(8512) + drFocused[StringTable.Get(1110)].ToString() + StringTable.Get(8512) + str1 + StringTable.Get(661217) + GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(661222), StringTable.Get(661259)));
                        return;
                    }
                }
                DataObject.DeleteRow(drFocused);
            }
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            UpdateInfo();
        }

        /// <summary>
        /// Add an item to the grid context menu
        /// </summary>
        private void AddContextMenu()
        {
            var menuItem = new DevExpress.XtraBars.BarButtonItem();
            menuItem.Name = StringTable.Get(661332);
            menuItem.Caption = GARRERIAMain.MsgManager.Localize(StringTable.Get(661369));
            menuItem.ItemClick += OnContextMenuClick;
            contextMenu.LinksPersistInfo.Add(new LinkPersistInfo(menuItem));
        }

        /// <summary>
        /// On Context Menu Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnContextMenuClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                string employeeid = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(4761)).ToString();
                var listJobOfferManagementForm = new FrmJob_Transaction_List(GARRERIAMain, IntConstants.Get(234660) != 0) { TableLoad = DataObject.TableName, TableKey = employeeid };
                listJobOfferManagementForm.FilterData();
                var dlr = listJobOfferManagementForm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Set one value for the current column on all selected rows
        /// </summary>
        public override void ShowAdd_Fast()
        {
            CheckSecurityBussiess(DataAction.EditAction);
            EndEdit();
            int rowHandle = grid.ViewGrid.FocusedRowHandle;
            string columnName = grid.CurrentColumnName;
            // A read-only column gets an error message, and no dialog opens.
            if (grid.ViewGrid.Columns[columnName].OptionsColumn.AllowEdit)
            {
                // Without a valid focused row (handle at or above the constant), nothing happens
                // and no message is shown.
                if (rowHandle >= IntConstants.Get(234664))
                {
                    var columnSelected = grid.ViewGrid.Columns[columnName];
                    var frmAdd_Value_Column_Permission = new FrmAdd_Value_Column_Permission(GARRERIAMain, columnSelected);
                    var dialogResult = frmAdd_Value_Column_Permission.ShowDialog();
                    if (frmAdd_Value_Column_Permission.DialogResult == DialogResult.OK)
                    {
                        #region Process Change All Value

                        try
                        {
                            int[] _SelectRows = grid.ViewGrid.GetSelectedRows();
                            var arr = new ArrayList();
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                // Selected handles below the constant, such as group rows, are
                                // dropped, so only real data rows are changed.
                                if (_SelectRows[i] >= IntConstants.Get(234676))
                                {
                                    int temp = arr.Add(grid.ViewGrid.GetDataRow(_SelectRows[i]));
                                }
                            }
                            grid.ViewGrid.BeginUpdate();
                            for (int i = 0; i < arr.Count; i++)
                            {
                                DataRow dr = (DataRow)arr[i];
                                // With rows in DRAFT, APPROVED and CHECK status, filling an
                                // ordinary column changes only the DRAFT row. Filling the check
                                // column changes the DRAFT and APPROVED rows. A CHECK row changes
                                // only if it was newly added.
                                if (isHead)
                                {
                                    string tranId = dr[StringTable.Get(5413)].ToString();
                                    if (tranId == Job_Tran_Status.APPROVED || tranId == Job_Tran_Status.CANCEL)
                                    {
                                        if (columnName == StringTable.Get(23236))
                                        {
                                            dr[columnName] = frmAdd_Value_Column_Permission.value;
                                            dr.EndEdit();
                                        }
                                    }
                                    else if (tranId == Job_Tran_Status.DRAFT || dr.RowState == DataRowState.Added)
                                    {
                                        dr[columnName] = frmAdd_Value_Column_Permission.value;
                                        dr.EndEdit();
                                    }
                                }
                                else
                                {
                                    dr[columnName] = frmAdd_Value_Column_Permission.value;
                                    dr.EndEdit();
                                }
                            }
                        }
                        finally
                        {
                            // EndUpdate is in finally so the grid resumes repainting even if
                            // assigning a value throws.
                            grid.ViewGrid.EndUpdate();
                        }
                        #endregion
                    }
                }
            }
            else
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(30739), StringTable.Get(30788)));
        }

        /// <summary>
        /// Event on confirm button
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Argument</param>
        /// <returns>
        /// void
        /// </returns>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_PLAN_OVERTIME_NEW_BTNCONFIRM, MIRORIAFunctionCollection.EXECU_HR_PLAN_OVERTIME_NEW_BTNCONFIRM, DataAction.ExecuteAction, "");
                DataRow[] rows = mHr_Plan_OverTime_New.DataTable.Select(StringTable.Get(661414) + Job_Tran_Status.DRAFT + StringTable.Get(6511));
                // An empty result shows the shared no-rows message and changes nothing.
                if (rows != null && rows.Length != 0)
                {
                    foreach (DataRow dr in rows)
                    {
                        if (GARRERIAMain.Customer == Customer_Code.GARRERIA)
                        {
                            dr[StringTable.Get(5413)] = Job_Tran_Status.APPROVED;
                        }
                        else
                        {
                            dr[StringTable.Get(5413)] = Job_Tran_Status.CHECK;
                        }
                        dr[StringTable.Get(23236)] = IntConstants.Get(234704);
                        dr.EndEdit();
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(661491), StringTable.Get(661516)));
                }
            }
            catch (GARRERIAException garreriaException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaException);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Event on cancel button
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Argument</param>
        /// <returns>
        /// void
        /// </returns>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_PLAN_OVERTIME_NEW_BTNCANCEL, MIRORIAFunctionCollection.EXECU_HR_PLAN_OVERTIME_NEW_BTNCANCEL, DataAction.ExecuteAction, "");
                DataRow[] rows = mHr_Plan_OverTime_New.DataTable.Select(StringTable.Get(661414) + Job_Tran_Status.APPROVED + StringTable.Get(6511));
                if (rows != null && rows.Length != 0)
                {
                    foreach (DataRow dr in rows)
                    {
                        dr[StringTable.Get(5413)] = Job_Tran_Status.CANCEL;
                        dr[StringTable.Get(23236)] = IntConstants.Get(234716);
                        dr.EndEdit();
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(661491), StringTable.Get(661516)));
                }
            }
            catch (GARRERIAException garreriaException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaException);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Event on draft button
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Argument</param>
        /// <returns>
        /// void
        /// </returns>
        private void btnDraft_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_PLAN_OVERTIME_NEW_BTNDRAFT, MIRORIAFunctionCollection.EXECU_HR_PLAN_OVERTIME_NEW_BTNDRAFT, DataAction.ExecuteAction, "");
                DataRow[] rows = mHr_Plan_OverTime_New.DataTable.Select(StringTable.Get(661414) + Job_Tran_Status.CANCEL + StringTable.Get(6511));
                if (rows != null && rows.Length != 0)
                {
                    foreach (DataRow dr in rows)
                    {
                        dr[StringTable.Get(5413)] = Job_Tran_Status.DRAFT;
                        dr[StringTable.Get(5019)] = string.Empty;
                        dr[StringTable.Get(5138)] = string.Empty;
                        dr[StringTable.Get(3448)] = IntConstants.Get(234728);
                        dr[StringTable.Get(5481)] = string.Empty;
                        dr[StringTable.Get(661551)] = IntConstants.Get(234732);
                        dr[StringTable.Get(23236)] = IntConstants.Get(234736);
                        dr.EndEdit();
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(661491), StringTable.Get(661516)));
                }
            }
            catch (GARRERIAException garreriaException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaException);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Add overtime plan rows for the employees chosen in the detail form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                var test = new FrmAdd_List_Plan_OverTime_New_EditDetail(GARRERIAMain);
                var dialogRe = test.ShowDialog();
                if (test.DialogResult == DialogResult.OK)
                {
                    var list = test.list_check;
                    // The separator is a character taken from a constant. A list that ends with
                    // the separator leaves an empty last piece, which the Where filter drops, so
                    // two ids followed by a separator produce two rows. Repeated ids are not
                    // merged.
                    var listEmp = list.Split(new char[] { (char)IntConstants.Get(234756) });

                    foreach (var empId in listEmp.Where(_ => !string.IsNullOrEmpty(_)))
                    {
                        var row = DataObject.AddNew();
                        row[StringTable.Get(4996)] = empId;
                        row[StringTable.Get(30672)] = test.comments;
                        row[StringTable.Get(300601)] = test.time_in;
                        row[StringTable.Get(300627)] = test.time_out;
                        row[StringTable.Get(1210)] = test.start_date;
                        row[StringTable.Get(660761)] = test.hourOT;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Event Grid Function

        /// <summary>
        /// Event Row Cell Style
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= IntConstants.Get(234516))
                {
                    if (e.Column.FieldName == StringTable.Get(5413))
                    {
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, StringTable.Get(5413)).ToString() == Job_Tran_Status.APPROVED)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Green;
                        }

                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, StringTable.Get(5413)).ToString() == Job_Tran_Status.CANCEL)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Event Showing Editor - check for locked line
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewGrid_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (isHead == false)
            {
                return;
            }
            var gridView = (GridView)sender;

            // The status is read from the focused row, and the same row's DataRow is needed to
            // detect newly added rows.
            string tranId = gridView.GetRowCellValue(gridView.FocusedRowHandle, StringTable.Get(5413)).ToString();
            var drFocRow = gridView.GetDataRow(gridView.FocusedRowHandle);
            if (tranId == Job_Tran_Status.APPROVED || tranId == Job_Tran_Status.CANCEL)
            {
                if (gridView.FocusedColumn.FieldName == StringTable.Get(23236))
                {
                    e.Cancel = IntConstants.Get(234520) != 0;
                }
                else
                {
                    e.Cancel = IntConstants.Get(234524) != 0;
                }
            }
            else if (tranId == Job_Tran_Status.DRAFT || drFocRow.RowState == DataRowState.Added)
            {
                e.Cancel = IntConstants.Get(234532) != 0;
            }
            else
            {
                e.Cancel = IntConstants.Get(234536) != 0;
            }
        }

        #endregion

        #region Grid Funtion - GET TEXT

        /// <summary>
        /// Event on GridTextBoxLookup
        /// </summary>
        /// <param name="sendgrid">Grid Object</param>
        /// <param name="textbox">TextBox Object</param>
        /// <param name="nrow">Row Num</param>
        /// <param name="ncol">Column</param>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow dr = sendgrid.ViewGrid.GetDataRow(nrow);
                string columnname = ncol.FieldName.ToUpper();
                if (columnname == StringTable.Get(4996))
                {
                    bool blnReturn = ProcessLookupColumn(sendgrid
                                                                , textbox
                                                                , StringTable.Get(285635)
                                                                , StringTable.Get(300983) + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID)
                                                                , nrow, ncol, new string[] { StringTable.Get(1110) }
                                                                , new string[] { StringTable.Get(1110) });
                }
                else if (columnname == StringTable.Get(5450))
                {
                    bool blnReturn = ProcessLookupColumn(sendgrid
                                                                , textbox
                                                                , StringTable.Get(285635)
                                                                , StringTable.Get(300983) + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID)
                                                                , nrow, ncol, new string[] { StringTable.Get(660655) }
                                                                , new string[] { StringTable.Get(1110) });
                }
            }
            catch (Exception exception1)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception1);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base form
        /// dispose the rest.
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
        /// Creates the top panel and its controls, and sets sizes on the inherited groupGrid,
        /// groupBox, split and groupTop containers inside BeginInit, SuspendLayout and matching
        /// EndInit, ResumeLayout calls. It places cboPeriodList inside cboPeriod. It wires the
        /// button clicks, and Get Data's Click goes to GetData_SelectedChanged. btnAdd's visibility
        /// and most positions and sizes come from constant lookups.
        /// </summary>
        private void InitializeComponent()
        {
            panelTop = new GARRERIAShadowPanel();
            btnAdd = new GARRERIAButton();
            btnDraft = new GARRERIAButton();
            btnCancel = new GARRERIAButton();
            btnConfirm = new GARRERIAButton();
            btnGetData = new GARRERIAButton();
            btnSearch = new GARRERIAButton();
            dDate_End = new GARRERIADateCom();
            dDate_Start = new GARRERIADateCom();
            cboPeriod = new GARRERIASingleComboCom();
            cboPeriodList = new GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)groupGrid).BeginInit();
            groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupTop).BeginInit();
            groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelTop).BeginInit();
            panelTop.SuspendLayout();
            cboPeriod.SuspendLayout();
            SuspendLayout();
            // 
            // groupGrid
            // 
            groupGrid.Location = new Point(IntConstants.Get(234760), IntConstants.Get(234764));
            groupGrid.Margin = new Padding(IntConstants.Get(234768));
            groupGrid.Size = new Size(IntConstants.Get(234772), IntConstants.Get(234776));
            // 
            // groupBox
            // 
            groupBox.Location = new Point(IntConstants.Get(234780), IntConstants.Get(234784));
            groupBox.Margin = new Padding(IntConstants.Get(234788));
            groupBox.Size = new Size(IntConstants.Get(234792), IntConstants.Get(234796));
            // 
            // split
            // 
            split.Margin = new Padding(IntConstants.Get(234800));
            split.Size = new Size(IntConstants.Get(234804), IntConstants.Get(234808));
            // 
            // groupTop
            // 
            groupTop.Controls.Add(panelTop);
            groupTop.Margin = new Padding(IntConstants.Get(234812));
            groupTop.Size = new Size(IntConstants.Get(234816), IntConstants.Get(234820));
            // 
            // panelTop
            // 
            panelTop.Appearance.BackColor = Color.White;
            panelTop.Appearance.Options.UseBackColor = IntConstants.Get(234824) != 0;
            panelTop.BorderColor = Color.Empty;
            panelTop.BorderStyle = BorderStyles.NoBorder;
            panelTop.Controls.Add(btnAdd);
            panelTop.Controls.Add(btnDraft);
            panelTop.Controls.Add(btnCancel);
            panelTop.Controls.Add(btnConfirm);
            panelTop.Controls.Add(btnGetData);
            panelTop.Controls.Add(btnSearch);
            panelTop.Controls.Add(dDate_End);
            panelTop.Controls.Add(dDate_Start);
            panelTop.Controls.Add(cboPeriod);
            panelTop.Dock = DockStyle.Fill;
            panelTop.Location = new Point(IntConstants.Get(234836), IntConstants.Get(234840));
            panelTop.Margin = new Padding(IntConstants.Get(234844));
            panelTop.Name = StringTable.Get(194531);
            panelTop.NoBorderColor = IntConstants.Get(234848) != 0;
            panelTop.ShowCaption = IntConstants.Get(234852) != 0;
            panelTop.Size = new Size(IntConstants.Get(234856), IntConstants.Get(234860));
            panelTop.SkinBackColor = SystemColors.Control;
            panelTop.TabIndex = IntConstants.Get(234864);
            panelTop.Text = StringTable.Get(194531);
            // 
            // btnAdd
            // 
            btnAdd.HelpText = "";
            btnAdd.Location = new Point(IntConstants.Get(234868), IntConstants.Get(234872));
            btnAdd.Margin = new Padding(IntConstants.Get(234876));
            btnAdd.Name = StringTable.Get(661578);
            btnAdd.Size = new Size(IntConstants.Get(234880), IntConstants.Get(234884));
            btnAdd.TabIndex = IntConstants.Get(234888);
            btnAdd.Text = StringTable.Get(286158);
            btnAdd.Click += btnAdd_Click;
            btnAdd.Visible = IntConstants.Get(234892) != 0;
            // 
            // btnDraft
            // 
            btnDraft.HelpText = "";
            btnDraft.Location = new Point(IntConstants.Get(234896), IntConstants.Get(234900));
            btnDraft.Margin = new Padding(IntConstants.Get(234904));
            btnDraft.Name = StringTable.Get(661603);
            btnDraft.Size = new Size(IntConstants.Get(234908), IntConstants.Get(234912));
            btnDraft.TabIndex = IntConstants.Get(234916);
            btnDraft.Text = StringTable.Get(661620);
            btnDraft.ToolTip = StringTable.Get(661643);
            btnDraft.Click += btnDraft_Click;
            // 
            // btnCancel
            // 
            btnCancel.HelpText = "";
            btnCancel.Location = new Point(IntConstants.Get(234920), IntConstants.Get(234924));
            btnCancel.Margin = new Padding(IntConstants.Get(234928));
            btnCancel.Name = StringTable.Get(29355);
            btnCancel.Size = new Size(IntConstants.Get(234932), IntConstants.Get(234936));
            btnCancel.TabIndex = IntConstants.Get(234940);
            btnCancel.Text = StringTable.Get(661797);
            btnCancel.ToolTip = StringTable.Get(661812);
            btnCancel.Click += btnCancel_Click;
            // 
            // btnConfirm
            // 
            btnConfirm.HelpText = "";
            btnConfirm.Location = new Point(IntConstants.Get(234944), IntConstants.Get(234948));
            btnConfirm.Margin = new Padding(IntConstants.Get(234952));
            btnConfirm.Name = StringTable.Get(392166);
            btnConfirm.Size = new Size(IntConstants.Get(234956), IntConstants.Get(234960));
            btnConfirm.TabIndex = IntConstants.Get(234964);
            btnConfirm.Text = StringTable.Get(661911);
            btnConfirm.ToolTip = StringTable.Get(661936);
            btnConfirm.Click += btnConfirm_Click;
            // 
            // btnGetData
            // 
            btnGetData.HelpText = "";
            btnGetData.Location = new Point(IntConstants.Get(234968), IntConstants.Get(234972));
            btnGetData.Margin = new Padding(IntConstants.Get(234976));
            btnGetData.Name = StringTable.Get(31214);
            btnGetData.Size = new Size(IntConstants.Get(234980), IntConstants.Get(234984));
            btnGetData.TabIndex = IntConstants.Get(234988);
            btnGetData.Text = StringTable.Get(301028);
            btnGetData.ToolTip = StringTable.Get(301051);
            btnGetData.Click += GetData_SelectedChanged;
            // 
            // btnSearch
            // 
            btnSearch.HelpText = "";
            btnSearch.Location = new Point(IntConstants.Get(234992), IntConstants.Get(234996));
            btnSearch.Margin = new Padding(IntConstants.Get(235000));
            btnSearch.Name = StringTable.Get(321921);
            btnSearch.Size = new Size(IntConstants.Get(235004), IntConstants.Get(235008));
            btnSearch.TabIndex = IntConstants.Get(235012);
            btnSearch.ToolTip = StringTable.Get(662015);
            btnSearch.Click += btnSearch_Click;
            // 
            // dDate_End
            // 
            dDate_End.DisableBackColor = Color.WhiteSmoke;
            dDate_End.HelpText = "";
            dDate_End.IsChanged = IntConstants.Get(235016) != 0;
            dDate_End.LabelText = StringTable.Get(301122);
            dDate_End.Location = new Point(IntConstants.Get(235020), IntConstants.Get(235024));
            dDate_End.Margin = new Padding(IntConstants.Get(235028));
            dDate_End.Name = StringTable.Get(301129);
            dDate_End.Size = new Size(IntConstants.Get(235032), IntConstants.Get(235036));
            dDate_End.TabIndex = IntConstants.Get(235040);
            dDate_End.Text = StringTable.Get(301122);
            // 
            // dDate_Start
            // 
            dDate_Start.DisableBackColor = Color.WhiteSmoke;
            dDate_Start.HelpText = "";
            dDate_Start.IsChanged = IntConstants.Get(235044) != 0;
            dDate_Start.LabelText = StringTable.Get(301146);
            dDate_Start.Location = new Point(IntConstants.Get(235048), IntConstants.Get(235052));
            dDate_Start.Margin = new Padding(IntConstants.Get(235056));
            dDate_Start.Name = StringTable.Get(301151);
            dDate_Start.Size = new Size(IntConstants.Get(235060), IntConstants.Get(235064));
            dDate_Start.TabIndex = IntConstants.Get(235068);
            dDate_Start.Text = StringTable.Get(301146);
            // 
            // cboPeriod
            // 
            cboPeriod.BackColor = Color.Transparent;
            cboPeriod.Controls.Add(cboPeriodList);
            cboPeriod.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(235072), FontStyle.Regular, GraphicsUnit.Point, (byte)IntConstants.Get(235084));
            cboPeriod.HelpText = "";
            cboPeriod.LabelText = StringTable.Get(11269);
            cboPeriod.Location = new Point(IntConstants.Get(235088), IntConstants.Get(235092));
            cboPeriod.Margin = new Padding(IntConstants.Get(235096));
            cboPeriod.Name = StringTable.Get(11292);
            cboPeriod.Size = new Size(IntConstants.Get(235100), IntConstants.Get(235104));
            cboPeriod.TabIndex = IntConstants.Get(235108);
            cboPeriod.Text = StringTable.Get(11269);
            cboPeriod.ComboChange += ComboPeriod_ComboChange;
            // 
            // cboPeriodList
            // 
            cboPeriodList.DisableBackColor = Color.WhiteSmoke;
            cboPeriodList.HelpText = "";
            cboPeriodList.IsChanged = IntConstants.Get(235112) != 0;
            cboPeriodList.LabelLength = IntConstants.Get(235116);
            cboPeriodList.LabelText = "";
            cboPeriodList.Location = new Point(IntConstants.Get(235120), IntConstants.Get(235124));
            cboPeriodList.Margin = new Padding(IntConstants.Get(235128));
            cboPeriodList.Name = StringTable.Get(662056);
            cboPeriodList.Size = new Size(IntConstants.Get(235132), IntConstants.Get(235136));
            cboPeriodList.TabIndex = IntConstants.Get(235140);
            // 
            // FrmHr_Plan_OverTime_New_EditList
            // 
            AutoScaleDimensions = new SizeF(IntConstants.FloatResources(235144), IntConstants.FloatResources(235148));
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(IntConstants.Get(235156), IntConstants.Get(235160));
            Margin = new Padding(IntConstants.Get(235164), IntConstants.Get(235168), IntConstants.Get(235172), IntConstants.Get(235176));
            Name = StringTable.Get(662081);
            Text = StringTable.Get(662081);
            ((System.ComponentModel.ISupportInitialize)groupGrid).EndInit();
            groupGrid.ResumeLayout(IntConstants.Get(235180) != 0);
            ((System.ComponentModel.ISupportInitialize)groupBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupTop).EndInit();
            groupTop.ResumeLayout(IntConstants.Get(235184) != 0);
            ((System.ComponentModel.ISupportInitialize)panelTop).EndInit();
            panelTop.ResumeLayout(IntConstants.Get(235188) != 0);
            cboPeriod.ResumeLayout(IntConstants.Get(235192) != 0);
            ResumeLayout(IntConstants.Get(235196) != 0);
        }

        #endregion
    }
}
