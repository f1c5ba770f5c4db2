/*
 * Shows and edits one employee's qualification and competency evaluation rows in a grid,
 * optionally limited to a date range. A constructor stores the employee id, dates and dialog mode,
 * then calls LoadData, which creates or refreshes the shared business object. BindGrid then builds
 * the grid's columns from that object's DataSet and lookup tables. After that the constructor sets
 * toolbar visibility and grid options and applies the saved layout. While the grid paints,
 * beforeCellStyle colours cells by their values, and Check_Rule_Layout decides which columns can
 * be edited. UpdateRecord and DeleteAllRecord write changes back through the same business object.
 */
using System;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using DevExpress.XtraEditors;
using GARRERIA.ShareUI;
using DevExpress.XtraGrid;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class FrmHr_Employee_Qualification_EditList : FrmDataEditList
    {
        /// <summary>
        /// After LoadData first runs, this field and DataObject refer to the same business object.
        /// BindGrid, beforeCellStyle, DeleteAllRecord and UpdateRecord all work through it, so it
        /// must be set before any of them runs.
        /// </summary>
        public GARRERIA.HRMBusiness.EVALUATION.Hr_Employee_Qualification pHr_Employee_Qualification = null;
        /// <summary>
        /// These three values are passed to the business object on each LoadData call. With the
        /// constructor that takes no dates, both dates stay at today's date.
        /// </summary>
        private string p_employee_id = string.Empty;
        private DateTime p_start_date = DateTime.Today;
        private DateTime p_end_date = DateTime.Today;
        /// <summary>
        /// The three rule values keep these defaults unless the constructor with dates replaces
        /// them from system variables.
        /// </summary>
        private decimal rule_min =1;
        private decimal rule_min_fail;
        private decimal rule_max = 1;
        /// <summary>
        /// Check_Rule_Layout reads this flag. Each constructor sets it from its own IntConstants
        /// entry, and because it is public a caller can change it before calling Check_Rule_Layout.
        /// </summary>
        public bool mAllow_edit;
        /// <summary>
        /// Set from the isdlg argument. UpdateRecord uses it to choose between the base save path
        /// and this form's own save.
        /// </summary>
        private bool isDialog = false;
        private System.ComponentModel.IContainer components = null;

        public FrmHr_Employee_Qualification_EditList()
        {
            // This constructor sets only the edit flag and the form size. It never calls LoadData,
            // so pHr_Employee_Qualification stays null until LoadData runs.
            mAllow_edit = IntConstants.Get(465460) != 0;
            InitializeComponent();
        }

        #region construction
        /// <summary>
        /// LoadData runs here before BindGrid, so pHr_Employee_Qualification is assigned before
        /// BindGrid dereferences it.
        /// </summary>
        public FrmHr_Employee_Qualification_EditList(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg)
            : base(ftsmain, isdlg)
        {
            // The flag and the dialog mode are stored before LoadData and BindGrid, so they are
            // ready before anything reads them.
            mAllow_edit = IntConstants.Get(465464) != 0;
            p_employee_id = employee_id;
            isDialog = isdlg;
            InitializeComponent();
            LoadData();
            BindGrid();
            // Footer and group panel options are set after BindGrid, once the grid view exists.
            ShowTextFooter = IntConstants.Get(465468) != 0;
            ShowGroupPanel = IntConstants.Get(465472) != 0;
            // With the toolbar hidden, ten buttons each take their visibility from a constant cast
            // to BarItemVisibility. Otherwise only New, Print and Filter are set, and the other
            // buttons keep the base form's settings.
            if (!isshowtoolbar)
            {
                ToolBar.CloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465476);
                ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465480);
                ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465484);
                ToolBar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465488);
                ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465492);
                ToolBar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465496);
                ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465500);
                ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465504);
                ToolBar.HelpVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465508);
                ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465512);
            }
            else
            {
                ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465516);
                ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465520);
                ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465524);
            }
            // ConfigGrid and LoadLayout come after BindGrid because they act on columns that
            // BindGrid has already created.
            ConfigGrid();
            this.LoadLayout();

        }
        /// <summary>
        /// Like the overload without dates, this one loads data before BindGrid, because BindGrid
        /// reads the DataSet from pHr_Employee_Qualification and would fail if that object were
        /// null.
        /// </summary>
        public FrmHr_Employee_Qualification_EditList(GARRERIAMain ftsmain, string employee_id, DateTime start_date, DateTime end_date, bool isshowtoolbar, bool isdlg)
            : base(ftsmain, isdlg)
        {
            // The setup matches the constructor without dates, except that both dates are stored
            // before LoadData so the first load is limited to that range.
            mAllow_edit = IntConstants.Get(465528) != 0;
            p_employee_id = employee_id;
            p_start_date = start_date;
            p_end_date = end_date;
            isDialog = isdlg;
            InitializeComponent();
            LoadData();
            BindGrid();
            ShowTextFooter = IntConstants.Get(465532) != 0;
            ShowGroupPanel = IntConstants.Get(465536) != 0;
            if (!isshowtoolbar)
            {
                ToolBar.CloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465540);
                ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465544);
                ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465548);
                ToolBar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465552);
                ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465556);
                ToolBar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465560);
                ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465564);
                ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465568);
                ToolBar.HelpVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465572);
                ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465576);
            }
            else
            {
                // When the toolbar is shown, only these three buttons are changed here.
                ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465580);
                ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465584);
                ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(465588);
            }
            ConfigGrid();
            LoadLayout();

            // These values are read only after the grid and layout are built. Each system variable
            // is turned to text and parsed with Convert.ToInt32, so text that is not a whole
            // number throws a FormatException and a null value throws on ToString. Either error
            // leaves the constructor unfinished.
            rule_max = Convert.ToInt32(ftsmain.SystemVars.GetSystemVar("@ppReview_Valuation_1").ToString());
            rule_min = Convert.ToInt32(ftsmain.SystemVars.GetSystemVar("@ppReview_Valuation_2").ToString());
            rule_min_fail = Convert.ToInt32(ftsmain.SystemVars.GetSystemVar("@ppReview_Valuation_3").ToString());

        }
        #endregion construction
        /// <summary>
        /// The first call builds the business object for the stored employee and dates and saves it
        /// in both DataObject and the typed field. Later calls reuse that object: they copy in the
        /// current id and dates, then ask it to reload.
        /// </summary>
        public override void LoadData()
        {
            if (pHr_Employee_Qualification == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.EVALUATION.Hr_Employee_Qualification(GARRERIAMain, p_employee_id, p_start_date, p_end_date);
                pHr_Employee_Qualification = (GARRERIA.HRMBusiness.EVALUATION.Hr_Employee_Qualification)DataObject;
            }
            else
            {
                pHr_Employee_Qualification.EMPLOYEE_ID = p_employee_id;
                pHr_Employee_Qualification.Start_date = p_start_date;
                pHr_Employee_Qualification.End_date = p_end_date;
                pHr_Employee_Qualification.LoadData();
            }
        }
        public void BindGrid()
        {
            // CreateGrid must come first, because every Set...Column call below configures a
            // column of the grid it builds. BindData at the end attaches the data only after all
            // column editors are set.
            grid.CreateGrid(pHr_Employee_Qualification.DataSet, pHr_Employee_Qualification.DataTable, pHr_Employee_Qualification.TableName);
            // col_leght is one IntConstants value shared by the five PRE_COMPETENCY_RATE columns,
            // so they all get the same setting.
            int col_leght = IntConstants.Get(465040);
            grid.SetTextColumn(pHr_Employee_Qualification.GetFieldInfo("UPSER_ID"), IntConstants.Get(465044) != 0, IntConstants.Get(465048) != 0);
            grid.SetTextColumn(pHr_Employee_Qualification.GetFieldInfo("EMPLOYEE_ID"), IntConstants.Get(465052) != 0, IntConstants.Get(465056) != 0);
            // Each multi-column combo shows a name column from a lookup table held in the same
            // DataSet and stores the id column. The named tables, such as Hr_Core_Function, must
            // therefore already be in the DataSet when this runs.
            grid.SetComboMultiColumn(pHr_Employee_Qualification.GetFieldInfo("CORE_FUNCTION_ID"), pHr_Employee_Qualification.DataSet.Tables["Hr_Core_Function"], "CORE_FUNCTION_CODE", "CORE_FUNCTION_ID", ComboComType.NameOnly, IntConstants.Get(465064) != 0);
            // COMPETENCE_CATEGORY takes its choices from the COMPETENCE_CATEGORY column of the
            // Hr_Competence_Category table.
            grid.SetFreeComboColumn(pHr_Employee_Qualification.GetFieldInfo("COMPETENCE_CATEGORY"), pHr_Employee_Qualification.DataSet.Tables["Hr_Competence_Category"], "COMPETENCE_CATEGORY");
            grid.SetComboMultiColumn(pHr_Employee_Qualification.GetFieldInfo("COMPETENCY_ID"), pHr_Employee_Qualification.DataSet.Tables["Hr_Competency"], "COMPETENCY_NAME", "COMPETENCY_ID", ComboComType.NameOnly, IntConstants.Get(465072) != 0);
            grid.SetDateColumn(pHr_Employee_Qualification.GetFieldInfo("EVALUATION_DATE"), "dd/MM/yyyy", "dd/MM/yyyy");
            grid.SetDateColumn(pHr_Employee_Qualification.GetFieldInfo("UPSER_DATE"), "dd/MM/yyyy", "dd/MM/yyyy");
            grid.SetDateColumn(pHr_Employee_Qualification.GetFieldInfo("REQUIRED_DATE"), "dd/MM/yyyy", "dd/MM/yyyy");
            // These four columns read field info through DataObject, which is the same object as
            // pHr_Employee_Qualification once LoadData has run.
            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("START_TIME"), "dd/MM/yyyy HH:mm");
            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("END_TIME"), "dd/MM/yyyy HH:mm");
            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("APPROVAL_TIME"), "dd/MM/yyyy HH:mm");
            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("ASSESSMENT_TIME"), "dd/MM/yyyy HH:mm");

            // These three combos each take display and value columns from the table named in the
            // call, with the value column named the same as the grid field.
            grid.SetComboMultiColumn(pHr_Employee_Qualification.GetFieldInfo("COMPETENCE_CATEGORY_1"), pHr_Employee_Qualification.DataSet.Tables["Hr_Competency_Category"], "COMPETENCY_CATEGORY_NAME", "COMPETENCE_CATEGORY_1", ComboComType.NameOnly, IntConstants.Get(465080) != 0);
            grid.SetComboMultiColumn(pHr_Employee_Qualification.GetFieldInfo("HCM_QUALIFICATION"), pHr_Employee_Qualification.DataSet.Tables["Hr_qualification_type"], "QUALIFICATION_TYPE_CODE", "HCM_QUALIFICATION", ComboComType.NameOnly, IntConstants.Get(465088) != 0);
            grid.SetComboMultiColumn(pHr_Employee_Qualification.GetFieldInfo("HCM_QUALIFICATION_TYPE"), pHr_Employee_Qualification.DataSet.Tables["Hr_qualification"], "QUALIFICATION_CODE", "HCM_QUALIFICATION_TYPE", ComboComType.NameOnly, IntConstants.Get(465096) != 0);

            grid.SetTextColumn(pHr_Employee_Qualification.GetFieldInfo("CHANGE_REASON"), IntConstants.Get(465100) != 0, IntConstants.Get(465104) != 0);
            grid.SetTextColumn(pHr_Employee_Qualification.GetFieldInfo("SUGGEST_ACTION"), IntConstants.Get(465108) != 0, IntConstants.Get(465112) != 0);

            // COMPETENCY_RATE is shown as a percent and COMPETENCY_RATE_VALUE as a plain number,
            // each with its own constant argument.
            grid.SetPercentColumn(pHr_Employee_Qualification.GetFieldInfo("COMPETENCY_RATE"), IntConstants.Get(465116));
            grid.SetNumberColumn(pHr_Employee_Qualification.GetFieldInfo("COMPETENCY_RATE_VALUE"), IntConstants.Get(465120));

            grid.SetPercentColumn(pHr_Employee_Qualification.GetFieldInfo("PRE_COMPETENCY_RATE"), col_leght);
            grid.SetPercentColumn(pHr_Employee_Qualification.GetFieldInfo("PRE_COMPETENCY_RATE1"), col_leght);
            grid.SetPercentColumn(pHr_Employee_Qualification.GetFieldInfo("PRE_COMPETENCY_RATE2"), col_leght);
            grid.SetPercentColumn(pHr_Employee_Qualification.GetFieldInfo("PRE_COMPETENCY_RATE3"), col_leght);
            grid.SetPercentColumn(pHr_Employee_Qualification.GetFieldInfo("PRE_COMPETENCY_RATE4"), col_leght);
            grid.SetDateTimeColumn(pHr_Employee_Qualification.GetFieldInfo("START_DATE"), "dd/MM/yyyy HH:mm");

            // REQUIRED_ID and APPROVAL_ID both look up the HR_EMPLOYEE table. They show FULL_NAME
            // and store EMPLOYEE_ID, so both fields hold employee ids.
            grid.SetComboMultiColumn(pHr_Employee_Qualification.GetFieldInfo("REQUIRED_ID"), pHr_Employee_Qualification.DataSet.Tables["HR_EMPLOYEE"], "FULL_NAME", "EMPLOYEE_ID", ComboComType.NameOnly,
                IntConstants.Get(465128) != 0);
            grid.SetComboMultiColumn(pHr_Employee_Qualification.GetFieldInfo("APPROVAL_ID"), pHr_Employee_Qualification.DataSet.Tables["HR_EMPLOYEE"], "FULL_NAME", "EMPLOYEE_ID", ComboComType.NameOnly,
                IntConstants.Get(465136) != 0);

            grid.SetCheckColumn(pHr_Employee_Qualification.GetFieldInfo("ACTIVE_STATUS"));
            grid.SetTextColumn(pHr_Employee_Qualification.GetFieldInfo("MANAGER_COMMENT"), IntConstants.Get(465140) != 0, IntConstants.Get(465144) != 0);

            grid.SetCheckColumn(pHr_Employee_Qualification.GetFieldInfo("LOCKED_RECORD"));
            grid.BindData();
            // The cell-style handler is attached after BindData, and each call to BindGrid adds
            // one more subscription.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(beforeCellStyle);
        }
        /// <summary>
        /// The grid calls this for each cell it paints, and the column's field name picks the rule.
        /// A null CellValue makes ToString throw. Every exception, that one included, is caught
        /// below and passed to the ExceptionManager instead of escaping the paint event.
        /// </summary>
        private void beforeCellStyle(object sender, RowCellStyleEventArgs e)
        {
            decimal d = 0;
            try
            {
                short i = 0;
                string ss = string.Empty;
                switch (e.Column.FieldName)
                {
                    case "ACTIVE_STATUS":
                        // A value that does not parse as a short, such as empty text from a DBNull
                        // cell, leaves the cell uncoloured. Only the single value equal to the
                        // constant turns yellow.
                        if (!short.TryParse(e.CellValue.ToString(), out i)) return;
                        if (i != IntConstants.Get(465180)) return;
                        e.Appearance.BackColor = Color.Yellow;
                        // UnselectRow is called each time a rule colours a cell, so a row with any
                        // coloured cell is taken out of the selection while the grid paints.
                        this.grid.ViewGrid.UnselectRow(e.RowHandle);
                        return;
                    case "PRE_COMPETENCY_RATE":
                    case "PRE_COMPETENCY_RATE1":
                    case "PRE_COMPETENCY_RATE2":
                    case "PRE_COMPETENCY_RATE3":
                    case "PRE_COMPETENCY_RATE4":
                        // The rate is scaled by a constant factor and then tested against three
                        // bands in order: red, then yellow, then green. Each matching band returns
                        // at once, so a value that falls in both the red and yellow ranges is
                        // painted red. Zero, negative values and values in no band keep the
                        // default look.
                        if (!decimal.TryParse(e.CellValue.ToString(), out d)) return;
                        d = d * IntConstants.Get(465184);
                        if (d > 0)
                        {
                            if (d <= IntConstants.Get(465188))
                            {
                                e.Appearance.BackColor = Color.Red;
                                this.grid.ViewGrid.UnselectRow(e.RowHandle);
                                return;
                            }
                        }
                        if (d > IntConstants.Get(465192))
                        {
                            if (d <= IntConstants.Get(465196))
                            {
                                e.Appearance.BackColor = Color.Yellow;
                                this.grid.ViewGrid.UnselectRow(e.RowHandle);
                                return;
                            }
                        }
                        if (d > IntConstants.Get(465200))
                        {
                            e.Appearance.BackColor = Color.Green;
                            this.grid.ViewGrid.UnselectRow(e.RowHandle);
                            return;
                        }
                        return;
                    case "APPROVAL_ID":
                        // The comparison is a case-sensitive string match with the current user's
                        // employee id. A cell with no approver gives empty text, so it turns
                        // yellow unless that id is also empty.
                        if (e.CellValue.ToString() == GARRERIAMain.UserInfo.EmployeeId) return;
                        e.Appearance.BackColor = Color.Yellow;
                        this.grid.ViewGrid.UnselectRow(e.RowHandle);
                        return;
                    case "COMPETENCE_CATEGORY_1":
                        // The row's category value is read again from the view, and the business
                        // object maps it to a colour string. An empty result means no colour;
                        // anything else goes through String2Color.
                        ss = pHr_Employee_Qualification.Get_Important_Color(this.grid.ViewGrid.GetRowCellValue(
                            e.RowHandle, "COMPETENCE_CATEGORY_1").ToString());
                        if (ss == string.Empty) return;
                        e.Appearance.BackColor = Functions.String2Color(ss);
                        return;
                    case "HCM_QUALIFICATION":
                        // This works the same way as the category rule but uses Get_delay_Color
                        // with the row's HCM_QUALIFICATION value.
                        ss = pHr_Employee_Qualification.Get_delay_Color(this.grid.ViewGrid.GetRowCellValue(
                            e.RowHandle, "HCM_QUALIFICATION").ToString());
                        if (ss != string.Empty)
                            e.Appearance.BackColor = Functions.String2Color(ss);
                        return;
                    default:
                        return;
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The saved layout is applied first, then these seven columns have their AllowEdit forced
        /// from constants, so a stored layout cannot change them. None of these columns is also set
        /// in Check_Rule_Layout, so the two methods do not override each other.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns["EMPLOYEE_ID"].OptionsColumn.AllowEdit = IntConstants.Get(465264) != 0;
            grid.ViewGrid.Columns["APPROVAL_ID"].OptionsColumn.AllowEdit = IntConstants.Get(465268) != 0;
            grid.ViewGrid.Columns["REQUIRED_ID"].OptionsColumn.AllowEdit = IntConstants.Get(465272) != 0;
            grid.ViewGrid.Columns["UPSER_DATE"].OptionsColumn.AllowEdit = IntConstants.Get(465276) != 0;
            grid.ViewGrid.Columns["REQUIRED_DATE"].OptionsColumn.AllowEdit = IntConstants.Get(465280) != 0;
            grid.ViewGrid.Columns["START_DATE"].OptionsColumn.AllowEdit = IntConstants.Get(465284) != 0;
            grid.ViewGrid.Columns["MANAGER_COMMENT"].OptionsColumn.AllowEdit = IntConstants.Get(465288) != 0;
        }

        /// <summary>
        /// This must run after BindGrid, because it looks up columns by name. If mAllow_edit is
        /// false, it sets only the view-wide Editable value and returns, leaving each column's
        /// AllowEdit as it was. The cast throws InvalidCastException if ViewGrid is not a GridView.
        /// </summary>
        public void Check_Rule_Layout(bool is_manage)
        {
            if (!mAllow_edit) { ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).OptionsBehavior.Editable = IntConstants.Get(465292) != 0; return; }
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).OptionsBehavior.Editable = IntConstants.Get(465296) != 0;
            // Both branches set the same 17 columns; only the constant that decides each AllowEdit
            // value differs. A column added to one branch should also be added to the other, or it
            // will keep whatever value was set before.
            if (is_manage)// manage
            {
                grid.ViewGrid.Columns["EVALUATION_DATE"].OptionsColumn.AllowEdit = IntConstants.Get(465300) != 0;
                grid.ViewGrid.Columns["SUGGEST_ACTION"].OptionsColumn.AllowEdit = IntConstants.Get(465304) != 0;
                grid.ViewGrid.Columns["COMPETENCY_RATE_VALUE"].OptionsColumn.AllowEdit = IntConstants.Get(465308) != 0;
                grid.ViewGrid.Columns["PRE_COMPETENCY_RATE"].OptionsColumn.AllowEdit = IntConstants.Get(465312) != 0;
                grid.ViewGrid.Columns["PRE_COMPETENCY_RATE1"].OptionsColumn.AllowEdit = IntConstants.Get(465316) != 0;
                grid.ViewGrid.Columns["PRE_COMPETENCY_RATE2"].OptionsColumn.AllowEdit = IntConstants.Get(465320) != 0;
                grid.ViewGrid.Columns["PRE_COMPETENCY_RATE3"].OptionsColumn.AllowEdit = IntConstants.Get(465324) != 0;
                grid.ViewGrid.Columns["PRE_COMPETENCY_RATE4"].OptionsColumn.AllowEdit = IntConstants.Get(465328) != 0;
                grid.ViewGrid.Columns["ACTIVE_STATUS"].OptionsColumn.AllowEdit = IntConstants.Get(465332) != 0;
                grid.ViewGrid.Columns["APPROVAL_TIME"].OptionsColumn.AllowEdit = IntConstants.Get(465336) != 0;
                grid.ViewGrid.Columns["ASSESSMENT_TIME"].OptionsColumn.AllowEdit = IntConstants.Get(465340) != 0;
                grid.ViewGrid.Columns["COMPETENCE_CATEGORY_1"].OptionsColumn.AllowEdit = IntConstants.Get(465344) != 0;
                grid.ViewGrid.Columns["HCM_QUALIFICATION_TYPE"].OptionsColumn.AllowEdit = IntConstants.Get(465348) != 0;
                grid.ViewGrid.Columns["CHANGE_REASON"].OptionsColumn.AllowEdit = IntConstants.Get(465352) != 0;
                grid.ViewGrid.Columns["COMPETENCY_RATE"].OptionsColumn.AllowEdit = IntConstants.Get(465356) != 0;
                grid.ViewGrid.Columns["START_TIME"].OptionsColumn.AllowEdit = IntConstants.Get(465360) != 0;
                grid.ViewGrid.Columns["END_TIME"].OptionsColumn.AllowEdit = IntConstants.Get(465364) != 0;
            }
            else//not manage
            {
                grid.ViewGrid.Columns["EVALUATION_DATE"].OptionsColumn.AllowEdit = IntConstants.Get(465368) != 0;
                grid.ViewGrid.Columns["SUGGEST_ACTION"].OptionsColumn.AllowEdit = IntConstants.Get(465372) != 0;
                grid.ViewGrid.Columns["COMPETENCY_RATE_VALUE"].OptionsColumn.AllowEdit = IntConstants.Get(465376) != 0;
                grid.ViewGrid.Columns["PRE_COMPETENCY_RATE"].OptionsColumn.AllowEdit = IntConstants.Get(465380) != 0;
                grid.ViewGrid.Columns["PRE_COMPETENCY_RATE1"].OptionsColumn.AllowEdit = IntConstants.Get(465384) != 0;
                grid.ViewGrid.Columns["PRE_COMPETENCY_RATE2"].OptionsColumn.AllowEdit = IntConstants.Get(465388) != 0;
                grid.ViewGrid.Columns["PRE_COMPETENCY_RATE3"].OptionsColumn.AllowEdit = IntConstants.Get(465392) != 0;
                grid.ViewGrid.Columns["PRE_COMPETENCY_RATE4"].OptionsColumn.AllowEdit = IntConstants.Get(465396) != 0;
                grid.ViewGrid.Columns["ACTIVE_STATUS"].OptionsColumn.AllowEdit = IntConstants.Get(465400) != 0;
                grid.ViewGrid.Columns["APPROVAL_TIME"].OptionsColumn.AllowEdit = IntConstants.Get(465404) != 0;
                grid.ViewGrid.Columns["ASSESSMENT_TIME"].OptionsColumn.AllowEdit = IntConstants.Get(465408) != 0;
                grid.ViewGrid.Columns["COMPETENCE_CATEGORY_1"].OptionsColumn.AllowEdit = IntConstants.Get(465412) != 0;
                grid.ViewGrid.Columns["HCM_QUALIFICATION_TYPE"].OptionsColumn.AllowEdit = IntConstants.Get(465416) != 0;
                grid.ViewGrid.Columns["CHANGE_REASON"].OptionsColumn.AllowEdit = IntConstants.Get(465420) != 0;
                grid.ViewGrid.Columns["COMPETENCY_RATE"].OptionsColumn.AllowEdit = IntConstants.Get(465424) != 0;
                grid.ViewGrid.Columns["START_TIME"].OptionsColumn.AllowEdit = IntConstants.Get(465428) != 0;
                grid.ViewGrid.Columns["END_TIME"].OptionsColumn.AllowEdit = IntConstants.Get(465432) != 0;
            }

        }
        /// <summary>
        /// Returns whatever form type the shared ShareUI lookup gives for the table name; nothing
        /// is added here.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Deleting one record is left entirely to the base form.
        /// </summary>
        public override void DeleteRecord()
        {
            base.DeleteRecord();
        }
        /// <summary>
        /// Marks every row in the business object deleted and saves straight away with UpdateData,
        /// with no prompt in this method. Calling it before LoadData has run throws, because the
        /// field is still null.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Employee_Qualification.DeleteAll();
            pHr_Employee_Qualification.UpdateData();
        }
        /// <summary>
        /// In dialog mode the base form does the save. Otherwise the form saves through its own
        /// business object. An exception from any step is passed to the ExceptionManager and not
        /// rethrown, so callers get no sign that the save failed.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (this.isDialog)
                {
                    base.UpdateRecord();
                }
                else
                {
                    // EndEdit comes first so that a value still in an open cell editor reaches the
                    // DataTable before the required-field check and the save. Without it, the last
                    // value typed could be left out.
                    EndEdit();
                    this.CheckGridRequire(grid);
                    // UpdateData runs only if CheckGridRequire returns without throwing.
                    pHr_Employee_Qualification.UpdateData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #region Code chèn qua khi migrate 
        /// <summary>
        /// Frees the designer's components container when it exists, then lets the base form free
        /// its own resources.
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
        /// The form's scale factors, scale mode and client size all come from IntConstants entries.
        /// Layout is suspended while they are set and then resumed with a flag from another
        /// constant.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmHr_Employee_Qualification_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(465436), IntConstants.FloatResources(465440));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(465444);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(465448), IntConstants.Get(465452));
            this.Name = "FrmHr_Employee_Qualification_EditList";
            this.Text = "FrmHr_Employee_Qualification_EditList";
            this.ResumeLayout(IntConstants.Get(465456) != 0);

        }
        #endregion
    }
}
