/*
 * Lists employee contract evaluation rows for a chosen period in a grid, with a department tree
 * beside it, on top of the FrmDataEditList base form. Each data-loading constructor calls LoadData
 * to create the Hr_Employee_Contract_Evaluate business object, binds the tree, fills the status
 * and report-period combos and focuses the first tree node. Day_Start, Day_End and pr_key are form
 * state shared across methods. The report-period combo writes a period into the two dates and the
 * date editors. btnRefresh_Click reads the editors back and calls LoadData, which pushes all three
 * values into the business object and reloads it. The status combo never reloads data; it only
 * sets or clears a filter on the grid view.
 */
using System;
using System.Collections;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// The base form supplies DataObject, grid, treeList and the toolbar; this class fills them
    /// with contract evaluation data and adds a period and status filter bar in groupTop.
    /// </summary>
    public class FrmHr_Employee_Contract_Evaluate_EditList : FrmDataEditList
    {
        #region Field Defaults

        /// <summary>
        /// Start of the period handed to the business object on reload. Both dates begin at today
        /// with a zero time part, which matters for the exact match in
        /// cboRp_Employee_Evaluate_Month.
        /// </summary>
        public DateTime Day_Start = DateTime.Today;
        public DateTime Day_End = DateTime.Today;
        /// <summary>
        /// Key value copied into the business object on every reload after the first; it stays
        /// empty when the form is built without one.
        /// </summary>
        public string pr_key = string.Empty;

        #endregion

        #region Field & Properties

        /// <summary>
        /// Typed reference to the same object held in DataObject, so period and key properties can
        /// be set without casting. It is null until the first LoadData call creates it.
        /// </summary>
        public GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate mHr_Employee_Contract_Evaluate;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls only; no business object, tree, grid setup or period selection is
        /// done on this path.
        /// </summary>
        public FrmHr_Employee_Contract_Evaluate_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Contract_Evaluate_EditList(GARRERIAMain garreriaMain)
            : base(garreriaMain)
        {
            // The field initializers already set these values; they are set again here before any
            // control or data work reads them.
            Day_Start = DateTime.Today;
            Day_End = DateTime.Today;
            pr_key = string.Empty;

            InitializeComponent();

            // Tells the base form which fields relate the tree to the grid: Dept_No on both sides,
            // with DeptName as the parent grid field.
            this.RelTreeListIdField = GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Dept_No;
            this.RelGridIdField = GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Dept_No;
            this.ParentRelGridIdField = GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.DeptName;

            this.ShowTreeList = GARRERIAConvert.ToBoolean(1);
            // LoadData must run before BindTreeList because the tree reads
            // this.DataObject.DataSet, and DataObject is only created inside LoadData.
            LoadData();
            LoadStatusEvaluateList();
            BindTreeList();
            this.ShowTextFooter = GARRERIAConvert.ToBoolean(0);
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            // Guarded so an empty department tree does not index Nodes[0].
            if (this.treeList.Nodes.Count > 0)
                treeList.SetFocusedNode(treeList.Nodes[0]);

            // Runs last, after Day_Start and Day_End are final, so the period combo can select the
            // entry that matches them.
            cboRp_Employee_Evaluate_Month();
        }//end: public FrmHr_Employee_Contract_Evaluate_EditList(GARRERIAMain garreriaMain)

        /// <summary>
        /// Same setup as the other data-loading constructor, but it also stores a key and docks the
        /// form in the shared MDI parent.
        /// </summary>
        public FrmHr_Employee_Contract_Evaluate_EditList(GARRERIAMain garreriaMain, string pr_key)
            : base(garreriaMain)
        {
            Day_Start = DateTime.Today;
            Day_End = DateTime.Today;
            this.pr_key = string.Empty;

            InitializeComponent();

            // Stored on the form only; the first LoadData call creates the business object without
            // copying this key into it, so it reaches the object on later calls such as
            // btnRefresh_Click.
            this.pr_key = pr_key;

            // Only this constructor sets MdiParent, so only forms opened with a key appear inside
            // GARRERIAMdiForm.frmParent.
            this.MdiParent = GARRERIAMdiForm.frmParent;
            this.RelTreeListIdField = GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Dept_No;
            this.RelGridIdField = GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Dept_No;
            this.ParentRelGridIdField = GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.DeptName;

            this.ShowTreeList = GARRERIAConvert.ToBoolean(1);

            LoadData();
            BindTreeList();
            // Here the tree is bound before the status list is loaded, the reverse of the other
            // constructor; neither step reads what the other sets.
            LoadStatusEvaluateList();
            this.ShowTextFooter = GARRERIAConvert.ToBoolean(0);
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            if (this.treeList.Nodes.Count > 0)
                treeList.SetFocusedNode(treeList.Nodes[0]);

            cboRp_Employee_Evaluate_Month();
        }

        /// <summary>
        /// Fills the status filter combo from the same ListStatus_Evaluate source that BindGrid
        /// uses for the sta_Evaluate column, so the values picked here are the values the filter
        /// compares against.
        /// </summary>
        private void LoadStatusEvaluateList()
        {
            this.cboStatus_Evaluate.Set(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.ListStatus_Evaluate(GARRERIAMain));
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs the base layout first, then hides the toolbar's New button, so no new record can be
        /// started from this list.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            this.ToolBar.NewVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// Two paths. On the first call it only creates the business object and keeps the typed
        /// reference. On later calls it copies pr_key, Day_Start and Day_End into that object and
        /// then asks it to reload, so it always loads with the latest form values.
        /// </summary>
        public override void LoadData()
        {
            if (this.DataObject == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate(GARRERIAMain, GARRERIAConvert.ToBoolean(0));
                this.mHr_Employee_Contract_Evaluate = (GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate)this.DataObject;
            }

            else
            {
                this.mHr_Employee_Contract_Evaluate.pr_key = pr_key;
                this.mHr_Employee_Contract_Evaluate.Day_Start = Day_Start;
                this.mHr_Employee_Contract_Evaluate.Day_End = Day_End;
                this.DataObject.LoadData();
            }
        }//end: public override void LoadData()

        /// <summary>
        /// Fills the report-period combo and selects the first period whose DayStart and DayEnd
        /// both equal Day_Start and Day_End exactly. The time parts count too: with both dates at
        /// today, only a period that starts and ends today at midnight is selected. If none
        /// matches, no index is set.
        /// </summary>
        private void cboRp_Employee_Evaluate_Month()
        {
            ArrayList arrReportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, GARRERIAConvert.ToBoolean(1));

            cboRp_Employee_Evaluate.Set(arrReportPeriod);
            for (int i = 0; i < this.cboRp_Employee_Evaluate.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod itemReportPeriod = (ReportPeriod)this.cboRp_Employee_Evaluate.ComboBox.Properties.Items[i];
                if (itemReportPeriod.DayStart == Day_Start)
                {
                    if (itemReportPeriod.DayEnd == Day_End)
                    {
                        this.cboRp_Employee_Evaluate.ComboBox.SelectedIndex = i;
                        break;
                    } //end: day end
                } //end: day start
            }

            // The date editors are set whether or not a period matched, so they always show the
            // form's current period.
            this.dteDay_Start.DateTime.EditValue = Day_Start;
            this.dteDay_End.DateTime.EditValue = Day_End;
        }

        /// <summary>
        /// Creates the grid over the business object's DataSet, DataTable and TableName, registers
        /// one column per field, then binds. BindData runs last so every column setting is in place
        /// when rows appear.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            //pr_key
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.pr_key), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.pr_Month), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //DayStart
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.pr_Day_Start), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //DayEnd
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.pr_Day_End), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //Employee_No
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Employee_No), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //Employee_Name
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Employee_Name), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //Dept_No
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Dept_No), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //DeptName
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.DeptName), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //Office_No
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Office_No), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //OfficeName
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.OfficeName), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //Position_No
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Position_No), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //PositionName
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.PositionName), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //Contract_Kind_No
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Contract_Kind_No), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //Contract_KindName
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Contract_KindName), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //StartContract_Date
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.StartContract_Date), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //EndContract_Date
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.EndContract_Date), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //Quantity_Day
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Quantity_Day), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //Contract_No
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Contract_No), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //Sign_Date
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Sign_Date), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //Quantity_Month
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Quantity_Month), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            //Quantity_WorkingDay
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Quantity_WorkingDay));
            //Quantity_WorkingOt_Day
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Quantity_WorkingOt_Day));
            //Quantity_Ot_Day
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Quantity_Ot_Day));
            //Start_Probation_Date
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Start_Probation_Date));
            //End_Probation_Date
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.End_Probation_Date));
            //Evaluate_Date
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Evaluate_Date));
            //sta_Evaluate
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.sta_Evaluate), GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.ListStatus_Evaluate(GARRERIAMain));

            // Date fields are set as date columns, count fields as number columns and sta_Evaluate
            // as a multi-column combo; the rest are plain text columns.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Date_Sress));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Date_Sreq));

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Emp_Status), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Status), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            // Dept_No, Employee_Name and DeptName are registered a second time here with the same
            // text settings as above.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Dept_No), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Employee_Name), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.DeptName), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Corp_No), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.RDS), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.CreatedDate));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.ModifiedDate));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.CreatedBy), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.ModifiedBy), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Description), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Note), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));

            //CorpId
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.CorpID), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.CorpName), GARRERIAConvert.ToBoolean(1), GARRERIAConvert.ToBoolean(0));


            // Must stay after the last column call; columns registered after binding would not be
            // part of this setup pass.
            this.grid.BindData();
        }//end: public override void BindGrid()

        /// <summary>
        /// Builds the tree from the DataSet table whose name is
        /// Hr_Employee_Contract_Evaluate.TableName with "List" appended, passing Dept_No and
        /// DeptName as field names. A missing table gives a null from the Tables name indexer.
        /// </summary>
        public override void BindTreeList()
        {
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables[GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.TableName + "List"], "Dept_No", "DeptName");
            //Dept_No
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Dept_No), GARRERIAConvert.ToBoolean(1));
            //DeptName
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.DeptName), GARRERIAConvert.ToBoolean(1));
            //Employee_Name
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.Employee_Name), GARRERIAConvert.ToBoolean(1));
            // Binds after the three text columns are set, in the same order BindGrid uses.
            this.treeList.BindData();
        }//end: public override void BindTreeList()

        #endregion

        #region GARRERIAControl Events
        /// <summary>
        /// Copies the chosen period into the form fields and both date editors but does not reload;
        /// btnRefresh_Click reloads.
        /// </summary>
        private void cboRp_Employee_Evaluate_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // SelectedItem is cast to ReportPeriod because cboRp_Employee_Evaluate_Month fills
                // the combo with ReportPeriod objects only.
                ReportPeriod item = (ReportPeriod)this.cboRp_Employee_Evaluate.ComboBox.SelectedItem;
                this.Day_Start = item.DayStart;
                this.Day_End = item.DayEnd;
                this.dteDay_Start.DateTime.EditValue = item.DayStart;
                this.dteDay_End.DateTime.EditValue = item.DayEnd;

            }
            catch (GARRERIAException fex)
            {
                // Only GARRERIAException is caught here, and it is passed to the main exception
                // manager.
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }

        /// <summary>
        /// Takes the period from the date editors, then reloads with it and the pr_key held by
        /// the form.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Convert.ToDateTime returns DateTime.MinValue for a null EditValue, so an empty
            // editor reloads with that date instead of throwing.
            this.Day_Start = Convert.ToDateTime(this.dteDay_Start.DateTime.EditValue);
            this.Day_End = Convert.ToDateTime(this.dteDay_End.DateTime.EditValue);
            LoadData();
        }

        /// <summary>
        /// Wraps the filter step so any exception, including one from a null EditValue, is shown in
        /// full in an error box instead of leaving the event.
        /// </summary>
        private void cboStatus_Evaluate_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                cboStatus_Evaluate_ComboChange();
            }
            catch (Exception e1)
            {
                GARRERIAMessageBox.ShowErrorMessage(e1.ToString());
            }
        }

        /// <summary>
        /// Filters the grid by the chosen status without reloading. Any value other than the
        /// literal in the check clears the earlier column filters, then keeps only rows whose
        /// sta_Evaluate equals it. The literal itself just clears the filters.
        /// </summary>
        private void cboStatus_Evaluate_ComboChange()
        {
            string sy_status = this.cboStatus_Evaluate.ComboBox.EditValue.ToString();
            if (!sy_status.Equals("Tất cả"))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                // BinaryOperator built from a property name and a value compares with equality, so
                // a status "X" keeps rows whose sta_Evaluate is exactly "X".
                this.grid.ViewGrid.ActiveFilterCriteria = new DevExpress.Data.Filtering.BinaryOperator(GARRERIA.HRMBusiness.HR.Hr_Employee_Contract_Evaluate.FieldNames.sta_Evaluate, sy_status);
                // Recomputes the grid's summaries so totals reflect only the filtered rows.
                this.grid.ViewGrid.UpdateSummary();
            }
            else this.grid.ViewGrid.ClearColumnsFilter();
        }
        #endregion
        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer, before the base form releases its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        #region Control Designer

        /// <summary>
        /// Filter bar controls placed in groupTop by InitializeComponent.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnRefresh;
        private GARRERIA.Base.Controls.GARRERIADateCom dteDay_End;
        private GARRERIA.Base.Controls.GARRERIADateCom dteDay_Start;
        /// <summary>
        /// Holds ReportPeriod items; its change handler feeds the date editors.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboRp_Employee_Evaluate;
        /// <summary>
        /// Holds the evaluation status list; its change handler filters the grid.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboStatus_Evaluate;

        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Contract_Evaluate_EditList));
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dteDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dteDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboRp_Employee_Evaluate = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cboStatus_Evaluate = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Size = new System.Drawing.Size(1120, 285);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 328);
            this.groupBox.Size = new System.Drawing.Size(1138, 206);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(6, 285);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cboStatus_Evaluate);
            this.groupTop.Controls.Add(this.btnRefresh);
            this.groupTop.Controls.Add(this.dteDay_End);
            this.groupTop.Controls.Add(this.dteDay_Start);
            this.groupTop.Controls.Add(this.cboRp_Employee_Evaluate);
            this.groupTop.Size = new System.Drawing.Size(1138, 42);
            // 
            // btnRefresh
            // 
            this.btnRefresh.HelpText = "";
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(552, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(24, 24);
            this.btnRefresh.TabIndex = 20;
            this.btnRefresh.ToolTip = "Tải lại dữ liệu [F5]";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dteDay_End
            // 
            this.dteDay_End.BackColor = System.Drawing.Color.Transparent;
            this.dteDay_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteDay_End.HelpText = "";
            this.dteDay_End.IsChanged = false;
            this.dteDay_End.LabelLength = 110;
            this.dteDay_End.LabelText = "Ngày kết thúc";
            this.dteDay_End.Location = new System.Drawing.Point(235, 12);
            this.dteDay_End.Name = "dteDay_End";
            this.dteDay_End.Size = new System.Drawing.Size(210, 20);
            this.dteDay_End.TabIndex = 18;
            this.dteDay_End.Text = "Ngày kết thúc";
            // 
            // dteDay_Start
            // 
            this.dteDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.dteDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteDay_Start.HelpText = "";
            this.dteDay_Start.IsChanged = false;
            this.dteDay_Start.LabelLength = 110;
            this.dteDay_Start.LabelText = "Ngày bắt đầu";
            this.dteDay_Start.Location = new System.Drawing.Point(19, 12);
            this.dteDay_Start.Name = "dteDay_Start";
            this.dteDay_Start.Size = new System.Drawing.Size(210, 20);
            this.dteDay_Start.TabIndex = 17;
            this.dteDay_Start.Text = "Ngày bắt đầu";
            // 
            // cboRp_Employee_Evaluate
            // 
            this.cboRp_Employee_Evaluate.BackColor = System.Drawing.Color.Transparent;
            this.cboRp_Employee_Evaluate.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.cboRp_Employee_Evaluate.HelpText = "";
            this.cboRp_Employee_Evaluate.LabelLength = 65;
            this.cboRp_Employee_Evaluate.LabelText = "Báo cáo";
            this.cboRp_Employee_Evaluate.Location = new System.Drawing.Point(590, 11);
            this.cboRp_Employee_Evaluate.Name = "cboRp_Employee_Evaluate";
            this.cboRp_Employee_Evaluate.Size = new System.Drawing.Size(192, 20);
            this.cboRp_Employee_Evaluate.TabIndex = 16;
            this.cboRp_Employee_Evaluate.Text = "Báo cáo";
            this.cboRp_Employee_Evaluate.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboRp_Employee_Evaluate_ComboChange);
            // 
            // cboStatus_Evaluate
            // 
            this.cboStatus_Evaluate.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus_Evaluate.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F);
            this.cboStatus_Evaluate.HelpText = "";
            this.cboStatus_Evaluate.LabelLength = 110;
            this.cboStatus_Evaluate.LabelText = "Trạng thái";
            this.cboStatus_Evaluate.Location = new System.Drawing.Point(822, 11);
            this.cboStatus_Evaluate.Name = "cboStatus_Evaluate";
            this.cboStatus_Evaluate.Size = new System.Drawing.Size(220, 20);
            this.cboStatus_Evaluate.TabIndex = 21;
            this.cboStatus_Evaluate.Text = "Trạng thái";
            this.cboStatus_Evaluate.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboStatus_Evaluate_ComboChange);
            // 
            // FrmHr_Employee_Contract_Evaluate_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1140, 534);
            this.Name = "FrmHr_Employee_Contract_Evaluate_EditList";
            this.Text = "FrmHr_Employee_Contract_Evaluate_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }//end: public class FrmHr_Employee_Contract_Evaluate_EditList : FrmDataEditList
}//end: namespace GARRERIA.HRMUI.HR
