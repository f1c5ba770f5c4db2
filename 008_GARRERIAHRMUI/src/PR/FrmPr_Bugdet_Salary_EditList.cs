/*
 * Edits the list of salary budget rows for one pay period and one data type, optionally narrowed
 * to an organization, a source column and a set of employees. Each constructor stores its
 * arguments in fields, builds the controls and then runs LoadData, InitControl, SetCombo,
 * ConfigGrid and LoadLayout in that order. LoadData copies the form's fields into the shared
 * Pr_Bugdet_Salary object, which holds the query parameters and the DataSet behind the grid and
 * combos. Period, date and search controls change those fields and reload, and grid edits to POINT
 * recompute BUGDET_POINT against the stored total.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.PR;
using Resources;
namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Summary description for FrmPr_Bugdet_Salary. 
    /// </summary>
    public class FrmPr_Bugdet_Salary_EditList : FrmDataEditList
    {
        /// <summary>
        /// Data type passed to the query as DATA_TYPE and preselected in the type combo; the search
        /// button overwrites it from that combo.
        /// </summary>
        public string type_data = string.Empty;
        public Pr_Bugdet_Salary mPr_Bugdet_Salary;
        /// <summary>
        /// Period bounds used for the query parameters and for picking the period in InitControl;
        /// both default to today when a constructor leaves them unset.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDay_End = DateTime.Today;
        #region Pattern code khởi tạo và hủy đối tượng

        public FrmPr_Bugdet_Salary_EditList()
        {
            InitializeComponent();
        }
        public string Pr_Organization_Id = string.Empty;
        /// <summary>
        /// Unlike the other parameterized constructors, this one does not set MdiParent. The fields
        /// are assigned before LoadData because LoadData copies them into the data object.
        /// </summary>
        public FrmPr_Bugdet_Salary_EditList(GARRERIAMain garreRiaMain, DateTime day_start, DateTime day_end, string typeData)
            :
            base(garreRiaMain)
        {
            this.mDay_Start = day_start;
            this.mDay_End = day_end;
            this.type_data = typeData;
            this.InitializeComponent();
            // Set after InitializeComponent, which assigns its own literal name; LoadData later
            // uses this name as the data object's FormName.
            this.Name = ConstFrmHRM.FrmPr_Bugdet_Salary;
            this.LoadData();
            InitControl(this.mDay_Start, this.mDay_End);
            this.SetCombo();
            ConfigGrid();
            LoadLayout();

        }
        private bool mBoIsEdit = false;
        /// <summary>
        /// mTotal_Point stays 0 here, so LoadData skips the budget point calculation.
        /// </summary>
        public FrmPr_Bugdet_Salary_EditList(GARRERIAMain garreRiaMain, DateTime day_start, DateTime day_end, string typeData, bool isedit)
            :
            base(garreRiaMain)
        {
            this.mBoIsEdit = isedit;
            this.mDay_Start = day_start;
            this.mDay_End = day_end;
            this.type_data = typeData;
            this.MdiParent = MainFormHolder.SharedForm;
            this.InitializeComponent();
            this.Name = ConstFrmHRM.FrmPr_Bugdet_Salary;
            this.LoadData();
            InitControl(this.mDay_Start, this.mDay_End);
            this.SetCombo();
            ConfigGrid();
            LoadLayout();

        }
        private string mColumnSource = string.Empty;
        private string mList_Employee_Id = string.Empty;
        /// <summary>
        /// This is the only constructor that sets the total point, source column and employee list.
        /// A positive total_point makes LoadData fill TOTAL_POINT and BUGDET_POINT on the row for
        /// columnSource.
        /// </summary>
        public FrmPr_Bugdet_Salary_EditList(GARRERIAMain garreRiaMain, DateTime day_start, DateTime day_end, string typeData, bool isedit, string pr_organization_id, decimal total_point, string columnSource, string sList_Employee_Id)
            :
            base(garreRiaMain)
        {
            this.mList_Employee_Id = sList_Employee_Id;
            this.mColumnSource = columnSource;
            this.mTotal_Point = total_point;
            this.Pr_Organization_Id = pr_organization_id;
            this.mBoIsEdit = isedit;
            this.mDay_Start = day_start;
            this.mDay_End = day_end;
            this.type_data = typeData;
            this.MdiParent = MainFormHolder.SharedForm;
            this.InitializeComponent();
            this.Name = ConstFrmHRM.FrmPr_Bugdet_Salary;
            this.LoadData();
            InitControl(this.mDay_Start, this.mDay_End);
            this.SetCombo();
            ConfigGrid();
            LoadLayout();

        }
        /// <summary>
        /// Same as the previous constructor without the total point, source column and employee
        /// list, so those stay at their empty or zero defaults.
        /// </summary>
        public FrmPr_Bugdet_Salary_EditList(GARRERIAMain garreRiaMain, DateTime day_start, DateTime day_end, string typeData, bool isedit, string pr_organization_id)
            :
            base(garreRiaMain)
        {
            this.Pr_Organization_Id = pr_organization_id;
            this.mBoIsEdit = isedit;
            this.mDay_Start = day_start;
            this.mDay_End = day_end;
            this.type_data = typeData;
            this.MdiParent = MainFormHolder.SharedForm;
            this.InitializeComponent();
            this.Name = ConstFrmHRM.FrmPr_Bugdet_Salary;
            this.LoadData();
            InitControl(this.mDay_Start, this.mDay_End);
            this.SetCombo();
            ConfigGrid();
            LoadLayout();

        }

        #endregion

        #region Pattern code Cac ham override

        /// <summary>
        /// Phiên bản tải bố cục
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Base layout runs first so the flags below take precedence over whatever it applied.
            base.LoadLayout(ftsmain);
            // In read-only mode the grid is locked and each toolbar action and the OK button
            // follow their own flag. In edit mode the grid is editable and the top filter controls
            // are switched by flag instead.
            if (this.mBoIsEdit == false)
            {
                this.grid.ViewGrid.OptionsBehavior.Editable = this.mBoIsEdit;
                this.ToolBar.EditEnable = IntConstants.Get(119952) != 0;
                this.ToolBar.DeleteEnable = IntConstants.Get(119956) != 0;
                this.ToolBar.NewEnable = IntConstants.Get(119960) != 0;
                this.ToolBar.CopyEnable = IntConstants.Get(119964) != 0;
                this.cmdOK.Visible = IntConstants.Get(119968) != 0;
            }
            else
            {
                this.grid.ViewGrid.OptionsBehavior.Editable = this.mBoIsEdit;
                this.groupTop.Visible = IntConstants.Get(119972) != 0;
                this.FTSCBPeriod.Enabled = IntConstants.Get(119976) != 0;
                this.combo.Enabled = IntConstants.Get(119980) != 0;
                this.mDateStart.Enabled = IntConstants.Get(119984) != 0;
                this.mDatetEnd.Enabled = IntConstants.Get(119988) != 0;
                this.cmdSearchData.Enabled = IntConstants.Get(119992) != 0;
                this.cmdOK.Enabled = IntConstants.Get(119996) != 0;
            }
        }
        //SetCombo

        private void SetCombo()
        {
            // The current data type is assigned before the combo is filled from the
            // HRM_DIC_DATATYPESELECT table in the data object's DataSet.
            combo.ComboBox.EditValue = this.type_data;
            combo.Set(GARRERIAMain, TablesName.HRM_DIC_DATATYPESELECT, this.DataObject.DataSet, ResourceNames.DATATYPEID, ResourceNames.DATATYPENAME, ComboComType.NameOnly,
              IntConstants.Get(120004) != 0);
        }
        //InitControl
        private void InitControl(DateTime dayStart, DateTime dayEnd)
        {
            // Loads the payroll periods by month and selects the first one whose end falls in the
            // same month as dayEnd. Only the month is compared, so a period ending 31/03 of any
            // year matches a dayEnd of 15/03. If nothing matches, the combo's selection is left
            // unchanged.
            ArrayList Tableperiod1 = ReportPeriod.LoadReportPeriodByMonth_PR(this.GARRERIAMain, false);

            FTSCBPeriod.Set(Tableperiod1);
            for (int i = 0; i < FTSCBPeriod.ComboBox.Properties.Items.Count; i++)
            {
                if (((ReportPeriod)FTSCBPeriod.ComboBox.Properties.Items[i]).DayEnd.Month == dayEnd.Month)
                {
                    FTSCBPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }
        public override void LoadData()
        {
            // On the first call, made from the constructor, this only creates the data object and
            // keeps a typed reference, then returns without querying. Later calls push the
            // parameters and load.
            if (this.DataObject == null)
            {
                this.DataObject = new Pr_Bugdet_Salary(this.GARRERIAMain, false);
                mPr_Bugdet_Salary = (Pr_Bugdet_Salary)this.DataObject;
                return;
            }
            // Query parameters are built only once, while FormName is still empty; afterwards
            // combo_ComboChange updates the two date entries in place. Each value is wrapped on
            // both sides by the same table string, and dates use dd/MM/yyyy.
            if (mPr_Bugdet_Salary.FormName == string.Empty)
            {
                this.mPr_Bugdet_Salary.FormName = this.Name;
                this.mPr_Bugdet_Salary.ParaSQL = new Hashtable();
                this.mPr_Bugdet_Salary.ParaSQL.Add("DAY_START", StringTable.Get(6511) + this.mDay_Start.ToString("dd/MM/yyyy") + StringTable.Get(6511));
                this.mPr_Bugdet_Salary.ParaSQL.Add("DAY_END", StringTable.Get(6511) + this.mDay_End.ToString("dd/MM/yyyy") + StringTable.Get(6511));
                this.mPr_Bugdet_Salary.ParaSQL.Add("COLUMN_SOURCE", StringTable.Get(6511) + mColumnSource + StringTable.Get(6511));
                this.mPr_Bugdet_Salary.ParaSQL.Add("DATA_TYPE", StringTable.Get(6511) + this.type_data + StringTable.Get(6511));
            }
            // These properties are copied on every call, so the latest field values reach the
            // business object before it loads.
            mPr_Bugdet_Salary.ColumnSource = this.mColumnSource;
            mPr_Bugdet_Salary.List_Employee_Id = mList_Employee_Id;
            mPr_Bugdet_Salary.Total_Point = this.mTotal_Point;
            mPr_Bugdet_Salary.Pr_Organization_Id = Pr_Organization_Id;
            mPr_Bugdet_Salary.mDay_Start = this.mDay_Start;
            mPr_Bugdet_Salary.mDay_End = this.mDay_End;
            mPr_Bugdet_Salary.type_data = this.type_data;
            this.mPr_Bugdet_Salary.LoadData();
            // Applies a positive total point to the row picked by ColumnSource. BUGDET_POINT =
            // POINT × total / 100; for example, POINT 12 with a total of 500 gives 60, which is
            // also kept in BugdetPoint.
            if (this.mTotal_Point > 0)
            {
                if (this.mPr_Bugdet_Salary.DataTable.Rows.Count > 0)
                {
                    DataRow mRow = mPr_Bugdet_Salary.GetDataRow(mPr_Bugdet_Salary.ColumnSource);
                    mPr_Bugdet_Salary.SetValue(mRow, "TOTAL_POINT", this.mTotal_Point);
                    decimal ldcu_point = Convert.ToDecimal(this.mPr_Bugdet_Salary.GetValue(mRow, "POINT"));
                    BugdetPoint = Convert.ToDecimal((ldcu_point * this.mTotal_Point) / 100);
                    this.mPr_Bugdet_Salary.SetValue(mRow, "BUGDET_POINT", BugdetPoint);
                }
            }
        }

        /// <summary>
        /// Last budget point computed by LoadData; it is left unchanged when the total is not
        /// positive or no rows load.
        /// </summary>
        public decimal BugdetPoint;
        private decimal mTotal_Point = 0;
        /// <summary>
        /// Tạo cấu trúc grid
        /// </summary>
        public override void BindGrid()
        {
            // Creates the grid over the data object's table, sets an editor for each listed field,
            // then binds the data last so every column is configured before rows appear.
            this.grid.CreateGrid(this.DataObject.DataSet,
                this.DataObject.DataTable, this.DataObject.DataTable.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NAME"), IntConstants.Get(120028) != 0, IntConstants.Get(120032) != 0);
            // Data type choices come from the same DataSet table that SetCombo uses. The source
            // column and status level choices are fetched separately through GetComboboxes.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("DATATYPEID"),
                            this.DataObject.DataSet.Tables[TablesName.HRM_DIC_DATATYPESELECT], ResourceNames.DATATYPENAME,
                            ResourceNames.DATATYPEID, ComboComType.NameOnly, IntConstants.Get(120040) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("START_DATE"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("END_DATE"), "", "");
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("COLUMN_SOURCE"), Pr_Bugdet_Salary.GetComboboxes(this.GARRERIAMain, TablesName.PR_BUGDET_SALARYCOLUMS));
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PR_STATUSLEVEL_ID"), Pr_Bugdet_Salary.GetComboboxes(this.GARRERIAMain, TablesName.PR_STATUSLEVELS));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("POINT"), IntConstants.Get(120044));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("BUGDET_POINT"), IntConstants.Get(120048));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("TOTAL_POINT"), IntConstants.Get(120052));
            // The organization id column uses a lookup text editor, which is served by
            // GridTextBoxLookup below.
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("PR_ORGANIZATION_ID"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ORGANIZATION_CODE"), IntConstants.Get(120056) != 0, IntConstants.Get(120060) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ORGANIZATION_NAME"), IntConstants.Get(120064) != 0, IntConstants.Get(120068) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("JOB_NAME"), IntConstants.Get(120072) != 0, IntConstants.Get(120076) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(380954)), IntConstants.Get(120080) != 0, IntConstants.Get(120084) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("MANAGE_SENIORITY_FROM"), IntConstants.Get(120088));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("MANAGE_SENIORITY_TO"), IntConstants.Get(120092));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("POINT_FROM"), IntConstants.Get(120096));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("POINT_TO"), IntConstants.Get(120100));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("BUGDET_POINT_FROM"), IntConstants.Get(120104));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("BUGDET_POINT_TO"), IntConstants.Get(120108));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("TOTAL_POINT_FROM"), IntConstants.Get(120112));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("TOTAL_POINT_TO"), IntConstants.Get(120116));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("VALUE"), IntConstants.Get(120120));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_COM_FORMULA"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ORDERS"), IntConstants.Get(120124) != 0, IntConstants.Get(120128) != 0);
            this.grid.BindData();
        }
        public override void GridValidatingCell(GridView gridview,
            BaseContainerValidateEditorEventArgs e)
        {

            GridColumn mCurrenColumn;
            int mnCurrentRow;

            try
            {
                mCurrenColumn = gridview.FocusedColumn;
                mnCurrentRow = gridview.FocusedRowHandle;
                // The edited value is written and the current edit committed on both the binding
                // and the data object before any dependent column is recalculated.
                this.grid.SetValue(mnCurrentRow, mCurrenColumn.FieldName, e.Value);
                decimal SumValue = 0;
                this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                this.DataObject.EndEdit();
                // Changing POINT recomputes BUGDET_POINT as POINT × Total_Point / 100, for example
                // 8 × 250 / 100 = 20. When Total_Point is 0 or less, BUGDET_POINT is set to 0.
                // Convert.ToDecimal gives 0 for a null value.
                if (mCurrenColumn.FieldName.ToUpper().Equals("POINT"))
                {
                    if (mPr_Bugdet_Salary.Total_Point > 0)
                    {
                        SumValue = (Convert.ToDecimal(e.Value) * mPr_Bugdet_Salary.Total_Point) / 100;
                    }
                    this.grid.SetValue(mnCurrentRow, "BUGDET_POINT", SumValue);
                }
            }
            catch (GARRERIAException fe)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }

        }
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid,
            DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            // Only the organization id column opens a lookup, a tree over HRM_ORGANIZATION that
            // shows and searches the name and level path. Other columns get no lookup.
            if (ncol.FieldName.ToUpper().Equals("PR_ORGANIZATION_ID"))
            {
                this.ProcessLookupColumnTree(sendgrid, textbox,
                    TablesName.HRM_ORGANIZATION, "Pr_Organization_Id", nrow, ncol,
                    new string[] { ResourceNames.NAME, ResourceNames.LEVELIDPATH_VIEW_NAME },
                    new string[] { ResourceNames.NAME, ResourceNames.LEVELIDPATH_VIEW_NAME });
            }

        }
        /// <summary>
        /// Tải frm danh mục theo tên bảng
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a dictionary table by name through the shared
            // lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Tải frm sửa chi tiết theo tên bảng
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the detail edit form type for a dictionary table by name through the HRM
            // lookup.
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Event sử lý sự kiện data control

        /// <summary>
        /// The designer wires this handler to the period combo's ComboChange, not to the type
        /// combo. It updates the date controls, the date fields and any query parameters already
        /// built, but does not reload; reloading is left to the search button.
        /// </summary>
        private void combo_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod m_Reportning = (ReportPeriod)this.FTSCBPeriod.ComboBox.SelectedItem;
                this.mDatetEnd.DateTime.EditValue = m_Reportning.DayStart;
                this.mDateStart.DateTime.EditValue = m_Reportning.DayEnd;
                mDay_Start = m_Reportning.DayStart;
                mDay_End = m_Reportning.DayEnd;
                // ParaSQL exists only after LoadData has run its parameter-building pass, so
                // before that only the fields change.
                if (mPr_Bugdet_Salary.ParaSQL != null)
                {
                    mPr_Bugdet_Salary.ParaSQL["DAY_START"] = StringTable.Get(6511) + this.mDay_Start.ToString("dd/MM/yyyy") + StringTable.Get(6511);
                    mPr_Bugdet_Salary.ParaSQL["DAY_END"] = StringTable.Get(6511) + this.mDay_End.ToString("dd/MM/yyyy") + StringTable.Get(6511);
                }
            }
            catch (GARRERIAException fe)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

        private void cmdSearchData_Click(object sender, EventArgs e)
        {
            // Reads the dates back from the two date controls in the same pairing that
            // combo_ComboChange writes them, takes the data type from the type combo, then
            // reloads.
            this.mDay_Start = (DateTime)this.mDatetEnd.DateTime.EditValue;
            this.mDay_End = (DateTime)this.mDateStart.DateTime.EditValue;
            this.type_data = this.combo.ComboBox.EditValue.ToString();
            this.LoadData();
        }
        #endregion

        #region Designer code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIADateCom mDateStart;
        private GARRERIA.Base.Controls.GARRERIADateCom mDatetEnd;
        /// <summary>
        /// Holds ReportPeriod items loaded by InitControl; its ComboChange event drives
        /// combo_ComboChange.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIASingleComboCom FTSCBPeriod;
        /// <summary>
        /// Hidden by default in the designer; in edit mode LoadLayout sets only its Enabled state.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton cmdSearchData;
        private GARRERIA.Base.Controls.GARRERIAComboCom combo;
        /// <summary>
        /// Hidden by default in the designer; in read-only mode LoadLayout decides its visibility.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton cmdOK;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from the finalizer
            // path, before the base form releases its own resources.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Bugdet_Salary_EditList));
            this.mDateStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.mDatetEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.FTSCBPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cmdSearchData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.combo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupGrid.BeginInit();
            this.groupGrid.SuspendLayout();
            this.groupBox.BeginInit();
            this.groupTop.BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(4, 4);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupGrid.Size = new System.Drawing.Size(1060, 434);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Location = new System.Drawing.Point(4, 183);
            this.groupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox.Size = new System.Drawing.Size(1071, 447);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.split.Size = new System.Drawing.Size(1079, 640);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.combo);
            this.groupTop.Controls.Add(this.cmdOK);
            this.groupTop.Controls.Add(this.cmdSearchData);
            this.groupTop.Controls.Add(this.mDateStart);
            this.groupTop.Controls.Add(this.mDatetEnd);
            this.groupTop.Controls.Add(this.FTSCBPeriod);
            this.groupTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupTop.Size = new System.Drawing.Size(1079, 64);
            // 
            // mDateStart
            // 
            this.mDateStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.mDateStart.HelpText = "";
            this.mDateStart.IsChanged = false;
            this.mDateStart.LabelText = "TỪ NGÀY";
            this.mDateStart.Location = new System.Drawing.Point(344, 1);
            this.mDateStart.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.mDateStart.Name = "mDateStart";
            this.mDateStart.Size = new System.Drawing.Size(224, 27);
            this.mDateStart.TabIndex = 1;
            this.mDateStart.Text = "TỪ NGÀY";
            // 
            // mDatetEnd
            // 
            this.mDatetEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.mDatetEnd.HelpText = "";
            this.mDatetEnd.IsChanged = false;
            this.mDatetEnd.LabelText = "ĐẾN NGÀY";
            this.mDatetEnd.Location = new System.Drawing.Point(583, 3);
            this.mDatetEnd.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.mDatetEnd.Name = "mDatetEnd";
            this.mDatetEnd.Size = new System.Drawing.Size(205, 27);
            this.mDatetEnd.TabIndex = 1;
            this.mDatetEnd.Text = "ĐẾN NGÀY";
            // 
            // FTSCBPeriod
            // 
            this.FTSCBPeriod.BackColor = System.Drawing.Color.Transparent;
            this.FTSCBPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.FTSCBPeriod.HelpText = "";
            this.FTSCBPeriod.LabelText = "ĐỢT BẢNG LƯƠNG";
            this.FTSCBPeriod.Location = new System.Drawing.Point(3, 3);
            this.FTSCBPeriod.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.FTSCBPeriod.Name = "FTSCBPeriod";
            this.FTSCBPeriod.Size = new System.Drawing.Size(330, 27);
            this.FTSCBPeriod.TabIndex = 3;
            this.FTSCBPeriod.Text = "ĐỢT BẢNG LƯƠNG";
            this.FTSCBPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.combo_ComboChange);
            // 
            // cmdSearchData
            // 
            this.cmdSearchData.HelpText = "";
            this.cmdSearchData.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(380973))));
            this.cmdSearchData.Location = new System.Drawing.Point(799, 3);
            this.cmdSearchData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdSearchData.Name = "cmdSearchData";
            this.cmdSearchData.Size = new System.Drawing.Size(32, 32);
            this.cmdSearchData.TabIndex = 4;
            this.cmdSearchData.ToolTip = "Nhấn nút này để tải dữ liệu";
            this.cmdSearchData.Visible = false;
            this.cmdSearchData.Click += new System.EventHandler(this.cmdSearchData_Click);
            // 
            // combo
            // 
            this.combo.BackColor = System.Drawing.Color.Transparent;
            this.combo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.combo.HelpText = "";
            this.combo.IsChanged = false;
            this.combo.LabelLength = 155;
            this.combo.LabelText = "HIỂN THỊ DANH SÁCH ĐƠN GIÁ";
            this.combo.Location = new System.Drawing.Point(832, 3);
            this.combo.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.combo.Name = "combo";
            this.combo.Size = new System.Drawing.Size(218, 27);
            this.combo.TabIndex = 5;
            this.combo.Text = "HIỂN THỊ DANH SÁCH ĐƠN GIÁ";
            toolTipController.SetTitle(this.combo, "HIỂN THỊ DANH SÁCH ĐƠN GIÁ");
            toolTipController.SetToolTip(this.combo, "ngày bắt đầu của đợt bảng lương (dd/MM/yyyy)");
            // 
            // cmdOK
            // 
            this.cmdOK.HelpText = "";
            this.cmdOK.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(316181))));
            this.cmdOK.Location = new System.Drawing.Point(1056, 3);
            this.cmdOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(32, 32);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.ToolTip = "Nhấn nút này để đồng ý và thoát khỏi giao diện";
            this.cmdOK.Visible = false;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // FrmPr_Bugdet_Salary_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1079, 640);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "FrmPr_Bugdet_Salary";
            this.Text = "FrmPr_Bugdet_Salary";
            this.groupGrid.EndInit();
            this.groupGrid.ResumeLayout(false);
            this.groupBox.EndInit();
            this.groupTop.EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
        /// caller.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

    }
}
