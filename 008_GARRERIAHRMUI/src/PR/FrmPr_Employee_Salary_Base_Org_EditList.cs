/*
 * Shows salary base settings per organisation for one timekeeping type: an organisation tree
 * beside an editable grid, with a period bar above them. The full constructor checks edit rights
 * for the type, then builds the tree, fills the period combo, loads data and binds the grid, in
 * that order. Picking a period in the combo copies its start and end into the two date editors and
 * the date fields. The apply button reads the editors back and reloads the data object with the
 * type and both dates. Tree focus changes record the focused organisation and parent values.
 */
namespace GARRERIA.HRMUI.PR
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraTreeList.Nodes;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.PR;
    using GARRERIA.HRMUI.Systems;
    using Resources;
    using StringTable = Resources.StringTable;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class FrmPr_Employee_Salary_Base_Org_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed view of base.DataObject, set on the first LoadData call; BindGrid reads its
        /// dataset, table and field info, so it must not run before that call.
        /// </summary>
        private Pr_Employee_Salary_Base_Org salaryBaseOrg;
        /// <summary>
        /// Rights row returned by the permission check for the current timekeeping type; it is kept
        /// for the form's lifetime.
        /// </summary>
        private DataRow secUserRow;
        private IContainer components;
        private GARRERIASingleComboCom cmbReportPeriod;
        private GARRERIAButton cmdApplyPeriod;
        private GARRERIADateCom dtped;
        private GARRERIADateCom dtpst;
        private string groupId = string.Empty;
        private string focusedOrgId = string.Empty;
        private string focusedParentId = string.Empty;
        private string timekeepingType = string.Empty;
        /// <summary>
        /// Start of the selected period; LoadData pushes it to Day_Start.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the selected period; LoadData pushes it to Day_End, and LoadReportPeriods matches
        /// combo entries against its month and year.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Parameterless constructor that only builds the controls, with no grid setup, layout or
        /// data.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Org_EditList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets up the grid and layout but loads no data and leaves SetControls uncalled.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Org_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this.groupId = string.Empty;
            this.focusedOrgId = string.Empty;
            this.focusedParentId = string.Empty;
            this.timekeepingType = string.Empty;
            this.reportOptionTwo = DateTime.Today;
            this.reportPeriodDate = DateTime.Today;
            this.InitializeComponent();
            // The footer flag is set before ConfigGrid so the grid is configured with it.
            base.ShowTextFooter = IntConstants.ReadInt(137956) != 0;
            base.ConfigGrid();
            base.LoadLayout();
        }

        /// <summary>
        /// Same as the single-argument constructor but passes the dialog flag to the base and
        /// finishes with SetControls.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Org_EditList(GARRERIAMain ftsmain, bool showdialog) : base(ftsmain, showdialog)
        {
            this.groupId = string.Empty;
            this.focusedOrgId = string.Empty;
            this.focusedParentId = string.Empty;
            this.timekeepingType = string.Empty;
            this.reportOptionTwo = DateTime.Today;
            this.reportPeriodDate = DateTime.Today;
            this.InitializeComponent();
            base.ShowTextFooter = IntConstants.ReadInt(137960) != 0;
            base.ConfigGrid();
            base.LoadLayout();
            this.SetControls();
        }

        /// <summary>
        /// Only this constructor receives the timekeeping type and period, which drive the
        /// permission check and the data load.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Org_EditList(GARRERIAMain ftsmain, bool showdialog, DateTime day_start, DateTime day_end, string type_data) : base(ftsmain, showdialog)
        {
            this.groupId = string.Empty;
            this.focusedOrgId = string.Empty;
            this.focusedParentId = string.Empty;
            this.timekeepingType = string.Empty;
            this.reportOptionTwo = DateTime.Today;
            this.reportPeriodDate = DateTime.Today;
            // The type and dates are assigned before CheckPermission, which looks up rights by
            // this type.
            this.timekeepingType = type_data;
            this.reportOptionTwo = day_start;
            this.reportPeriodDate = day_end;
            // CheckPermission throws a GARRERIAException when the user has no rights row or may not
            // edit, so the exception leaves the constructor before InitializeComponent. Only this
            // constructor checks permission and loads data.
            if (!this.CheckPermission())
            {
                base.DialogResult = DialogResult.Cancel;
                base.Close();
            }
            else
            {
                // Tree, grid and parent relation are all keyed on the organisation name and parent
                // columns, so FocusedNodeChanged reads these columns as the focused ids.
                base.RelTreeListIdField = Pr_Employee_Salary_Base_Org.FIELD_ORG_NAME;
                base.RelGridIdField = Pr_Employee_Salary_Base_Org.FIELD_ORG_NAME;
                base.ParentRelGridIdField = Pr_Employee_Salary_Base_Org.FIELD_PARENT;
                this.InitializeComponent();
                // Appending the timekeeping type gives each type a distinct form name, set before
                // LoadLayout runs further down.
                base.Name = base.Name + this.timekeepingType;
                base.ShowTreeList = IntConstants.ReadInt(137968) != 0;
                // Must follow InitializeComponent, and the tree exists before the first node is
                // focused.
                this.BindTreeList();
                base.ShowTextFooter = IntConstants.ReadInt(137972) != 0;
                base.ConfigGrid();
                this.ConfigTreeList();
                // Needs cmbReportPeriod, which InitializeComponent creates, and uses the end date
                // passed into the constructor to pick the matching period.
                this.LoadReportPeriods(this.reportOptionTwo, this.reportPeriodDate);
                // An empty tree is left without a focused node.
                if (this.treeList.Nodes.Count > 0)
                {
                    int focusedNodeIndex = this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
                }
                // LoadData creates the data object here, so BindGrid, which reads salaryBaseOrg,
                // has to come after it.
                this.LoadData();
                this.BindGrid();
                base.LoadLayout();
                this.SetControls();
            }
        }

        /// <summary>
        /// Builds the tree from the salary base table, using the organisation name as node key and
        /// the parent column as link, then sets up three text columns whose visibility flags come
        /// from constants.
        /// </summary>
        public override void BindTreeList()
        {
            this.treeList.CreateTreeList(base.DataObject.DataSet.Tables[Pr_Employee_Salary_Base_Org.TABLE_NAME], Pr_Employee_Salary_Base_Org.FIELD_ORG_NAME, Pr_Employee_Salary_Base_Org.FIELD_PARENT);
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_ORG_NAME), IntConstants.ReadInt(137524) != 0);
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_PARENT), IntConstants.ReadInt(137528) != 0);
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo(HR_Org.FIELD_ORG_CODE), IntConstants.ReadInt(137532) != 0);
            this.treeList.BindData();
        }

        /// <summary>
        /// Records the focused node's organisation and parent values after the base handling, and
        /// resizes the grid row indicator.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Cleared first so that, if reading the node fails, the fields stay empty rather
                // than holding the previous node's values.
                this.focusedOrgId = string.Empty;
                this.focusedParentId = string.Empty;
                base.FocusedNodeChanged(node);
                // RelTreeListIdField is the organisation name column set in the constructor, so
                // this holds a name value, not a code.
                this.focusedOrgId = ((DataRowView) base.TreeList.GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
                this.focusedParentId = ((DataRowView) base.TreeList.GetDataRecordByNode(node))[base.ParentRelGridIdField].ToString();
                // Sized to the grid view's row count after the base handling of the new node.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException exception)
            {
                ((GARRERIAMain) base.GARRERIAMain).ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Sets a column type and editor for each field of the salary base table, then binds the
        /// grid. Requires salaryBaseOrg to be set, so it runs after LoadData.
        /// </summary>
        public void BindGrid()
        {
            // Grid is built on the data object's own dataset, so combo and lookup sources below
            // come from the same dataset.
            this.grid.CreateGrid(this.salaryBaseOrg.DataSet, this.salaryBaseOrg.DataTable, this.salaryBaseOrg.TableName);
            this.grid.SetLookupTextColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_ORG_NAME), IntConstants.ReadInt(137536) != 0);
            // The combo shows FIELD_TYPE_NAME from the A_Sec_Allow_Data_Type table and stores the
            // chosen value into FIELD_RESPONSIBILITY_OBJECT.
            this.grid.SetComboMultiColumn(this.salaryBaseOrg.GetFieldInfo(HR_Employee_Base.FIELD_RESPONSIBILITY_OBJECT), this.salaryBaseOrg.DataSet.Tables[A_Sec_Allow_Data_Type.TABLE_NAME], A_Sec_Allow_Data_Type.FIELD_TYPE_NAME, HR_Employee_Base.FIELD_RESPONSIBILITY_OBJECT, ComboComType.NameOnly, IntConstants.ReadInt(137544) != 0);
            this.grid.SetDateColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_VALID_FROM), string.Empty, string.Empty);
            this.grid.SetDateColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_VALID_TO), string.Empty, string.Empty);
            this.grid.SetDateTimeColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_TIME_CREATED), StringTable.Get(401374));
            // Each number column takes its format setting from its own constant; coefficients 1
            // through 17 follow the same pattern.
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_BONUS_MONTH_AVERAGE), IntConstants.ReadInt(137548));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_1), IntConstants.ReadInt(137552));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_2), IntConstants.ReadInt(137556));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_3), IntConstants.ReadInt(137560));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_4), IntConstants.ReadInt(137564));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_5), IntConstants.ReadInt(137568));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_6), IntConstants.ReadInt(137572));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_7), IntConstants.ReadInt(137576));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_8), IntConstants.ReadInt(137580));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_9), IntConstants.ReadInt(137584));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_10), IntConstants.ReadInt(137588));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_11), IntConstants.ReadInt(137592));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_12), IntConstants.ReadInt(137596));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_13), IntConstants.ReadInt(137600));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_14), IntConstants.ReadInt(137604));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_15), IntConstants.ReadInt(137608));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_16), IntConstants.ReadInt(137612));
            this.grid.SetNumberColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_COEFFICIENT_17), IntConstants.ReadInt(137616));
            this.grid.SetTextColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_NOTE), IntConstants.ReadInt(137620) != 0, IntConstants.ReadInt(137624) != 0);
            this.grid.SetTextColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_ORG_CODE), IntConstants.ReadInt(137628) != 0, IntConstants.ReadInt(137632) != 0);
            // This column, like two below it, is named through StringTable rather than a field
            // constant; LayoutGrid looks up the same names.
            this.grid.SetTextColumn(this.salaryBaseOrg.GetFieldInfo(StringTable.Get(4689)), IntConstants.ReadInt(137636) != 0, IntConstants.ReadInt(137640) != 0);
            this.grid.SetCheckColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_IS_ACTIVE));
            this.grid.SetTextColumn(this.salaryBaseOrg.GetFieldInfo(StringTable.Get(4591)), IntConstants.ReadInt(137644) != 0, IntConstants.ReadInt(137648) != 0);
            this.grid.SetCheckColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_IS_STOP));
            this.grid.SetCheckColumn(this.salaryBaseOrg.GetFieldInfo(StringTable.Get(383649)));
            this.grid.SetTextColumn(this.salaryBaseOrg.GetFieldInfo(Pr_Employee_Salary_Base_Org.FIELD_PARENT), IntConstants.ReadInt(137652) != 0, IntConstants.ReadInt(137656) != 0);
            this.grid.SetTextColumn(this.salaryBaseOrg.GetFieldInfo(HR_Org.FIELD_ORG_CODE), IntConstants.ReadInt(137660) != 0, IntConstants.ReadInt(137664) != 0);
            this.grid.BindData();
        }

        /// <summary>
        /// The first call only creates the data object; later calls push the timekeeping type and
        /// both dates into it before reloading.
        /// </summary>
        public override void LoadData()
        {
            // Null only until the first call, which the full constructor makes.
            if (this.salaryBaseOrg == null)
            {
                base.DataObject = new Pr_Employee_Salary_Base_Org(base.GARRERIAMain, IntConstants.ReadInt(137668) != 0);
                this.salaryBaseOrg = (Pr_Employee_Salary_Base_Org) base.DataObject;
            }
            else
            {
                // All three values are assigned before salaryBaseOrg.LoadData, so the reload uses
                // the current type and period.
                this.salaryBaseOrg.Timekeeping_Type = this.timekeepingType;
                this.salaryBaseOrg.Day_Start = this.reportOptionTwo;
                this.salaryBaseOrg.Day_End = this.reportPeriodDate;
                this.salaryBaseOrg.LoadData();
            }
        }

        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        /// <summary>
        /// After the base layout, edit rights for six columns are set from constants. Each column
        /// is found by field name, so it must have been created in BindGrid.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            this.grid.ViewGrid.Columns[Pr_Employee_Salary_Base_Org.FIELD_PARENT].OptionsColumn.AllowEdit = IntConstants.ReadInt(137672) != 0;
            this.grid.ViewGrid.Columns[HR_Org.FIELD_ORG_CODE].OptionsColumn.AllowEdit = IntConstants.ReadInt(137676) != 0;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary_Base_Org.FIELD_TIME_CREATED].OptionsColumn.AllowEdit = IntConstants.ReadInt(137680) != 0;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary_Base_Org.FIELD_ORG_CODE].OptionsColumn.AllowEdit = IntConstants.ReadInt(137684) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = IntConstants.ReadInt(137688) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = IntConstants.ReadInt(137692) != 0;
        }

        /// <summary>
        /// Opens the tree lookup only for the organisation name column; all other columns are
        /// ignored. GARRERIA exceptions are passed to the exception manager.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Only the column name is upper-cased, so this matches only when FIELD_ORG_NAME is
                // itself upper case.
                if (ncol.FieldName.ToUpper().Equals(Pr_Employee_Salary_Base_Org.FIELD_ORG_NAME))
                {
                    // Looks up rows of the same salary base table with the always-true filter and
                    // maps the org code field to itself. The returned flag is not used.
                    bool lookupChosen = this.ProcessLookupColumnTree(gr, textbox, Pr_Employee_Salary_Base_Org.TABLE_NAME, GARRERIADataGrid.TRUEEXPRESSION, nrow, ncol, new string[] { HR_Org.FIELD_ORG_CODE }, new string[] { HR_Org.FIELD_ORG_CODE });
                }
            }
            catch (GARRERIAException exception)
            {
                ((GARRERIAMain) base.GARRERIAMain).ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Maps a table name to its list form type using the shared helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to its edit-detail form type using the HRM helper, a different source
        /// from GetFrmDicList.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Matching is by year and month and the first match wins. A dayEnd in month 3 selects the
        /// first listed period ending in month 3 of the same year. With no match, the selection is left
        /// unchanged.
        /// </summary>
        private void LoadReportPeriods(DateTime dayStart, DateTime dayEnd)
        {
            // Loads the period list anew each time and replaces the combo's items with it.
            ArrayList c = ReportPeriod.LoadReportPeriod(base.GARRERIAMain, false);
            this.cmbReportPeriod.Set(c);
            // Each item is cast to ReportPeriod, so the list must hold only that type.
            for (int i = 0; i < this.cmbReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                if ((((ReportPeriod) this.cmbReportPeriod.ComboBox.Properties.Items[i]).DayEnd.Month == dayEnd.Month) && (((ReportPeriod) this.cmbReportPeriod.ComboBox.Properties.Items[i]).DayEnd.Year == dayEnd.Year))
                {
                    this.cmbReportPeriod.ComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Reads the rights row for the current timekeeping type and keeps it in secUserRow; edit
        /// is allowed only when the row exists and its allow-edit value converts to true.
        /// </summary>
        private bool CheckPermission()
        {
            this.secUserRow = Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(base.GARRERIAMain, this.timekeepingType);
            // A null row is tested first, so the allow-edit field is only read when a row exists.
            if ((this.secUserRow == null) || !Convert.ToBoolean(this.secUserRow[Pr_Employee_Salary_Base_Sec_User.FIELD_ALLOW_EDIT]))
            {
                string messegercode = "2022071112";
                object[] parameters = new object[] { "1", "2" };
                throw new GARRERIAException(messegercode, parameters);
            }
            return true;
        }

        /// <summary>
        /// Applies whatever the date editors hold, whether set by picking a period or typed by
        /// hand, then reloads. There is no exception handler here.
        /// </summary>
        private void cmdApplyPeriod_Click(object sender, EventArgs e)
        {
            // Convert.ToDateTime returns DateTime.MinValue when the edit value is null.
            this.reportOptionTwo = Convert.ToDateTime(this.dtpst.DateTime.EditValue);
            this.reportPeriodDate = Convert.ToDateTime(this.dtped.DateTime.EditValue);
            this.LoadData();
        }

        /// <summary>
        /// Updates only the editors and the date fields; data is not reloaded until the apply
        /// button is pressed.
        /// </summary>
        private void cmbReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // A null selection makes the next line throw NullReferenceException, which the
                // general catch hands to the exception manager.
                ReportPeriod period = (ReportPeriod) this.cmbReportPeriod.ComboBox.SelectedItem;
                this.dtpst.DateTime.EditValue = period.DayStart;
                this.dtped.DateTime.EditValue = period.DayEnd;
                this.reportOptionTwo = Convert.ToDateTime(this.dtpst.DateTime.EditValue);
                this.reportPeriodDate = Convert.ToDateTime(this.dtped.DateTime.EditValue);
            }
            catch (Exception exception)
            {
                ((GARRERIAMain) base.GARRERIAMain).ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Disposes the designer component container, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: places the period combo, start date, end date and apply button in
        /// groupTop with tab order 0 to 3, and wires the combo change and button click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPr_Employee_Salary_Base_Org_EditList));
            this.cmbReportPeriod = new GARRERIASingleComboCom();
            this.cmdApplyPeriod = new GARRERIAButton();
            this.dtped = new GARRERIADateCom();
            this.dtpst = new GARRERIADateCom();
            this.groupGrid.BeginInit();
            this.groupGrid.SuspendLayout();
            this.groupBox.BeginInit();
            this.groupTop.BeginInit();
            this.groupTop.SuspendLayout();
            base.SuspendLayout();
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new Point(6, 0x16);
            this.groupGrid.Size = new Size(0x319, 330);
            this.groupBox.BorderStyle = BorderStyles.Simple;
            this.groupBox.Location = new Point(880, 4);
            this.groupBox.Size = new Size(0x6e, 0x15);
            this.split.Size = new Size(0x319, 6);
            this.groupTop.Appearance.BackColor = SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.dtped);
            this.groupTop.Controls.Add(this.dtpst);
            this.groupTop.Controls.Add(this.cmdApplyPeriod);
            this.groupTop.Controls.Add(this.cmbReportPeriod);
            this.groupTop.Size = new Size(0x319, 0x2d);
            this.cmbReportPeriod.BackColor = Color.Transparent;
            this.cmbReportPeriod.Font = new Font("Times New Roman", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmbReportPeriod.HelpText = "";
            this.cmbReportPeriod.LabelLength = 0x5d;
            this.cmbReportPeriod.LabelText = "Kỳ công - bảng công";
            this.cmbReportPeriod.Location = new Point(8, 2);
            this.cmbReportPeriod.Name = "cmbReportPeriod";
            this.cmbReportPeriod.Size = new Size(0x124, 20);
            this.cmbReportPeriod.TabIndex = 0;
            this.cmbReportPeriod.Text = "Kỳ công - bảng công";
            this.cmbReportPeriod.ComboChange += new ComboChangedEventHandler(this.cmbReportPeriod_ComboChange);
            this.cmdApplyPeriod.Appearance.Options.UseTextOptions = true;
            this.cmdApplyPeriod.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.cmdApplyPeriod.HelpText = "";
            this.cmdApplyPeriod.Image = (Image) resources.GetObject("cmdApplyPeriod.Image");
            this.cmdApplyPeriod.Location = new Point(0x1cd, 4);
            this.cmdApplyPeriod.Name = "cmdApplyPeriod";
            this.cmdApplyPeriod.Size = new Size(0x68, 0x15);
            this.cmdApplyPeriod.TabIndex = 3;
            this.cmdApplyPeriod.Text = "Thay đổi kỳ công";
            this.cmdApplyPeriod.Click += new EventHandler(this.cmdApplyPeriod_Click);
            this.dtped.DisableBackColor = Color.WhiteSmoke;
            this.dtped.HelpText = "";
            this.dtped.IsChanged = true;
            this.dtped.LabelLength = 60;
            this.dtped.LabelText = "Ngày cuối";
            this.dtped.Location = new Point(600, 4);
            this.dtped.Name = "dtped";
            this.dtped.Size = new Size(0xf4, 20);
            this.dtped.TabIndex = 2;
            this.dtped.Text = "Ngày cuối";
            this.dtpst.DisableBackColor = Color.WhiteSmoke;
            this.dtpst.HelpText = "";
            this.dtpst.IsChanged = true;
            this.dtpst.LabelLength = 60;
            this.dtpst.LabelText = "Ngày đầu";
            this.dtpst.Location = new Point(0x113, 4);
            this.dtpst.Name = "dtpst";
            this.dtpst.Size = new Size(0xb8, 20);
            this.dtpst.TabIndex = 1;
            this.dtpst.Text = "Ngày đầu";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x323, 0x181);
            base.Name = "FrmPr_Employee_Salary_Base_Org_EditList";
            this.Text = "FrmPr_Employee_Salary_Base_Org_EditList";
            this.groupGrid.EndInit();
            this.groupGrid.ResumeLayout(false);
            this.groupBox.EndInit();
            this.groupTop.EndInit();
            this.groupTop.ResumeLayout(false);
            base.ResumeLayout(true);
        }
    }
}
