/*
 * Shows employee skill assessment rows for one period of a chosen year in a grid, beside a branch
 * tree linked to the grid through BranchGID. The constructor builds the controls, fills the period
 * combo and the date range, creates the shared Hr_Employee_Skill_Assessment object, binds the tree
 * and grid, then loads the layout. Later loads come from the view button or a period change. Each
 * writes the date range, isyear flag and Type_Data into the shared object, runs a security check,
 * then asks the object to load. A separate button opens an import dialog.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareUI.Common;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Skill_Assessment_Year : FrmDataEditList
    {
        #region Private Fields
        /// <summary>
        /// Same object as DataObject, cast once in the first LoadData call so later calls can set
        /// assessment properties without casting; it stays null until that call.
        /// </summary>
        private Hr_Employee_Skill_Assessment _objLocal;
        private IContainer components = null;
        private GARRERIAButton btnImportExcel;
        /// <summary>
        /// Period type name copied to type_data on every full LoadData. The constructor empties it,
        /// then LoadComboPeriod sets it to cuoi_thang, and the period combo handler overwrites it
        /// for each recognised choice.
        /// </summary>
        public string Type_Data = string.Empty;
        private GARRERIAButton btnViewImportFile;
        private GARRERIADateCom garreriaDateTo;
        private GARRERIADateCom garreriaDateFrom;
        private GARRERIASingleComboCom ftscboPeriod;
        /// <summary>
        /// Year stamped onto the date range by the view button and the period combo. The designer
        /// limits it to 2020–9999, and the constructor masks it to four digits.
        /// </summary>
        private GARRERIANumericCom numYear;
        #endregion

        #region Constructors
        public FrmHr_Employee_Skill_Assessment_Year()
        {
            InitializeComponent();
        }
        public FrmHr_Employee_Skill_Assessment_Year(GARRERIAMain garreriaMain)
            : base(garreriaMain)
        {
            Type_Data = string.Empty;
            // Tree nodes and grid rows are tied through the branch GID, and ParentBranchGID gives
            // each branch its parent; BindTreeList builds the tree from the same two fields.
            RelTreeListIdField = Hr_Employee_Skill_Assessment._BranchGID;
            RelGridIdField = Hr_Employee_Skill_Assessment._BranchGID;
            ParentRelGridIdField = Hr_Branch._ParentBranchGID;
            // The tree list is shown only when this configuration constant is non-zero.
            this.ShowTreeList = IntConstants.Get(668000) != 0;
            InitializeComponent();
            numYear.NumericTextBox.EditValue = GARRERIAMain.DayStartOfCurrentYear.Year;
            numYear.NumericTextBox.Properties.Mask.EditMask = "####";
            // Order matters here. LoadComboPeriod gives both date editors values before any full
            // LoadData. This first LoadData only creates DataObject, whose DataSet the binding
            // calls after it then read.
            LoadComboPeriod();
            LoadData();
            BindTreeList();
            ConfigTreeList();
            ConfigGrid();
            LoadLayout();
            // The first branch is focused only when the tree has nodes, so an empty branch table
            // leaves nothing focused.
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }
        }
        #endregion

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout loads first, then each date editor's read-only state is set from its
            // own configuration constant.
            base.LoadLayout(ftsmain);
            garreriaDateFrom.DateTime.Properties.ReadOnly = IntConstants.Get(667472) != 0;
            garreriaDateTo.DateTime.Properties.ReadOnly = IntConstants.Get(667476) != 0;
        }

        public override void LoadData()
        {

            // The first call only creates the data object and returns without loading rows; every
            // later call takes the full path below.
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Skill_Assessment(GARRERIAMain, IntConstants.Get(667480) != 0);
                _objLocal = (Hr_Employee_Skill_Assessment)DataObject;
                return;
            }

            // garreriaDateTo holds the start of the range and garreriaDateFrom the end, so the names
            // run opposite to their roles. Both editors must hold DateTime values before this
            // point, which LoadComboPeriod ensures at construction.
            _objLocal.Day_Start = (DateTime)garreriaDateTo.DateTime.EditValue;
            _objLocal.Day_End = (DateTime)garreriaDateFrom.DateTime.EditValue;
            // isyear is refreshed from its configuration constant on every full load, not only at
            // construction.
            _objLocal.isyear = IntConstants.Get(667484) != 0;

            // The role is set only once, when no function is assigned yet. The security check
            // below needs GARRERIAFunction set.
            if (_objLocal.GARRERIAFunction == null)
            {
                _objLocal.SetRole();
            }
            // The action checked depends on the AllowInsert system variable: true checks
            // ViewAction, false checks UpdateAction. The entry must hold a boxed bool, or the cast
            // throws InvalidCastException.
            if ((bool)GARRERIAMain.SystemVars[GARRERIA.HRMBusiness.HR.Hr_System_Setting.AllowInsert])
            {
                GARRERIAMain.SecurityManager.CheckSecurity(_objLocal.GARRERIAFunction, _objLocal.mMIRORIAFunction, DataAction.ViewAction, string.Empty);
            }
            else
            {
                GARRERIAMain.SecurityManager.CheckSecurity(_objLocal.GARRERIAFunction, _objLocal.mMIRORIAFunction, DataAction.UpdateAction, string.Empty);
            }

            // type_data is set just before _objLocal.LoadData, which runs last so it sees the
            // dates, isyear and type set above.
            _objLocal.type_data = Type_Data;
            _objLocal.LoadData();
        }

        public override void BindGrid()
        {
            // Every column below is configured on the grid built here, and BindData runs last once
            // all of them are set. The position and skill rank combos take their lists from tables
            // in the same DataSet, so the data object must have loaded those tables.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._GID), IntConstants.Get(667488) != 0, IntConstants.Get(667492) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._EmployeeID), IntConstants.Get(667496) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._EmployeeGID), IntConstants.Get(667500) != 0, IntConstants.Get(667504) != 0);

            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._PositionID_Current),
                DataObject.DataSet.Tables[Hr_Position.TableName],
                Hr_Position._PositionID,
                Hr_Position._PositionName,
                ComboComType.NameOnly,
                IntConstants.Get(667512) != 0);

            // Date columns pass empty strings for both format arguments.
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._WorkingDate), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Working_End_Date), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Actual_Working_Days_FD), IntConstants.Get(667516) != 0, IntConstants.Get(667520) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Working_Days_FD), IntConstants.Get(667524) != 0, IntConstants.Get(667528) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Salary_Period_FD), IntConstants.Get(667532) != 0, IntConstants.Get(667536) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Median_Work_FD), IntConstants.Get(667540) != 0, IntConstants.Get(667544) != 0);
            // Number columns take the constant's integer value itself, not a flag compared with
            // zero as the text columns do.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Rank_FD), IntConstants.Get(667548));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Target_Rank_FD), IntConstants.Get(667552));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Certification_FD), IntConstants.Get(667556));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._KPI_FD), IntConstants.Get(667560));
            // All four skill rank columns share the Hr_Skill_Rank table, storing _Skill_Rank_GID
            // and showing _Skill_RankGID.
            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._SkillRank_Current),
                DataObject.DataSet.Tables[Hr_Skill_Rank.TableName],
                Hr_Skill_Rank._Skill_Rank_GID,
                Hr_Skill_Rank._Skill_RankGID,
                ComboComType.NameOnly,
                IntConstants.Get(667568) != 0);

            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._SkillRank_Current_offLevel),
                DataObject.DataSet.Tables[Hr_Skill_Rank.TableName],
                Hr_Skill_Rank._Skill_Rank_GID,
                Hr_Skill_Rank._Skill_RankGID,
                ComboComType.NameOnly,
                IntConstants.Get(667576) != 0);

            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._SkillRank_Current_onLevel),
                DataObject.DataSet.Tables[Hr_Skill_Rank.TableName],
                Hr_Skill_Rank._Skill_Rank_GID,
                Hr_Skill_Rank._Skill_RankGID,
                ComboComType.NameOnly,
                IntConstants.Get(667584) != 0);

            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._SkillRank_Current_Assistant),
                DataObject.DataSet.Tables[Hr_Skill_Rank.TableName],
                Hr_Skill_Rank._Skill_Rank_GID,
                Hr_Skill_Rank._Skill_RankGID,
                ComboComType.NameOnly,
                IntConstants.Get(667592) != 0);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._nhan_xet), IntConstants.Get(667596) != 0, IntConstants.Get(667600) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._DayApplyEffect), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._DayCreate), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Approval), IntConstants.Get(667604) != 0, IntConstants.Get(667608) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Description), IntConstants.Get(667612) != 0, IntConstants.Get(667616) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._BranchGID), IntConstants.Get(667620) != 0, IntConstants.Get(667624) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Branch._BranchID), IntConstants.Get(667628) != 0, IntConstants.Get(667632) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Branch._ParentBranchGID), IntConstants.Get(667636) != 0, IntConstants.Get(667640) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Working_Days), IntConstants.Get(667644) != 0, IntConstants.Get(667648) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Salary_Period), IntConstants.Get(667652) != 0, IntConstants.Get(667656) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._Median_Work), IntConstants.Get(667660) != 0, IntConstants.Get(667664) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._RankDay), "", "");
            grid.BindData();
        }

        public void LoadComboPeriod()
        {
            // The combo is selected by position, using the integer value of cuoi_thang as the
            // index. The list from ListPeriod must therefore follow the enum's order for the
            // matching item to show.
            ftscboPeriod.Set(Hr_Employee_Skill_Assessment_Year_ImportExcel.ListPeriod());
            ftscboPeriod.ComboBox.SelectedIndex = (int)Type_JobDescription.cuoi_thang;
            numYear.NumericTextBox.EditValue = GARRERIAMain.DayStartOfCurrentYear.Year;
            Type_Data = Type_JobDescription.cuoi_thang.ToString();
            // Start of range is the current year's first day. The end adds one month and subtracts
            // a day: from the first of a 31-day month, +1 month gives the first of the next month,
            // and −1 day gives day 31.
            garreriaDateTo.DateTime.EditValue = this.GARRERIAMain.DayStartOfCurrentYear;
            garreriaDateFrom.DateTime.EditValue = this.GARRERIAMain.DayStartOfCurrentYear.AddMonths(1).AddDays(-1);
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow drParent = gr.ViewGrid.GetDataRow(nrow);
                // Matches only when the _EmployeeID constant is written in upper case, since only
                // the column's field name is upper-cased.
                if (ncol.FieldName.ToUpper() == Hr_Employee_Skill_Assessment._EmployeeID)
                {
                    ProcessLookupColumn(gr, textbox, Employee.TableName, Employee.EmployeeID, nrow, ncol, null, null);
                    // After the lookup, the row's EmployeeID is read, and the matching Employee
                    // row's EmployeeGID is written into the same grid row; if no employee matches,
                    // DBNull is written.
                    grid.SetValue(nrow, grid.ViewGrid.Columns[Hr_Employee_Skill_Assessment._EmployeeGID], Datacols(drParent[Hr_Employee_Skill_Assessment._EmployeeID], Hr_Employee_Skill_Assessment._EmployeeGID));
                }
            }
            catch (Exception ex)
            {
                // Any exception type, not only GARRERIAException, goes to the exception manager
                // instead of propagating to the grid.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Finds an Employee row by primary key and returns the given column's value. A null key,
        /// an empty key and a key with no row all give DBNull.Value. Rows.Find needs the Employee
        /// table to have a primary key, or it throws.
        /// </summary>
        private object Datacols(object kq, string col)
        {
            DataRow drResult = null;
            if (kq != null)
                if (kq.ToString() != string.Empty)
                    drResult = (DataObject.DataSet.Tables[Employee.TableName].Rows.Find(kq));
            if (drResult == null)
                return DBNull.Value;
            return drResult[col];
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        private void ftsbtnView_Click(object sender, EventArgs e)
        {
            // Wired to btnViewImportFile in InitializeComponent. Only the year changes: each
            // editor keeps its month and day and takes numYear's year, so a range from the first
            // of month 4 to the last of month 6 stays that quarter in the new year.
            DateTime _fr = (DateTime)garreriaDateTo.DateTime.EditValue;
            DateTime _en = (DateTime)garreriaDateFrom.DateTime.EditValue;
            garreriaDateTo.DateTime.EditValue = new DateTime(Convert.ToInt32(numYear.NumericTextBox.EditValue), _fr.Month, _fr.Day);
            garreriaDateFrom.DateTime.EditValue = new DateTime(Convert.ToInt32(numYear.NumericTextBox.EditValue), _en.Month, _en.Day);
            LoadData();
        }

        public override void BindTreeList()
        {
            // Tree nodes come from the Hr_Branch table in the data object's DataSet, keyed by
            // BranchGID with ParentBranchGID as the parent link.
            treeList.CreateTreeList(DataObject.DataSet.Tables[Hr_Branch.TableName]
                            , Hr_Employee_Skill_Assessment._BranchGID, Hr_Branch._ParentBranchGID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment._BranchGID), IntConstants.Get(667684) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Branch._ParentBranchGID), IntConstants.Get(667688) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Branch._BranchID), IntConstants.Get(667692) != 0);
            treeList.BindData();
        }

        private void btnViewImportFile_Click(object sender, EventArgs e)
        {
            // Wired to btnImportExcel, not btnViewImportFile. The import form is shown modally,
            // and this form reloads nothing when it closes.
            DialogResult kq = new FrmHr_Employee_Skill_Assessment_Year_ImportExcel(GARRERIAMain).ShowDialog();
        }

        public override void NewRecord()
        {
            base.NewRecord();
            // After base.NewRecord runs, any filter on the ParentBranchGID grid column is cleared.
            grid.ViewGrid.Columns[Hr_Branch._ParentBranchGID].ClearFilter();
        }

        private void ftscboLock_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The selected item's Id is compared as a string with enum names. Only
                // GARRERIAException is caught below; any other exception raised here propagates to
                // the caller.
                var sel = ((ItemCombobox)ftscboPeriod.ComboBox.EditValue).Id.ToString();
                DateTime DateFrom = new DateTime();
                DateTime DateTo = new DateTime();
                bool periodMatched = true;
                if (sel.Equals(Type_JobDescription.tuy.ToString()))
                {
                    // tuy sets Type_Data to cuoi_thang, not tuy, and uses the same one-month range
                    // as cuoi_thang.
                    Type_Data = Type_JobDescription.cuoi_thang.ToString();
                    DateFrom = new DateTime(Convert.ToInt32(numYear.NumericTextBox.EditValue), GARRERIAMain.DayStartOfCurrentYear.Month, GARRERIAMain.DayStartOfCurrentYear.Day);
                    DateTo = new DateTime(Convert.ToInt32(numYear.NumericTextBox.EditValue), GARRERIAMain.DayStartOfCurrentYear.Month, GARRERIAMain.DayStartOfCurrentYear.Day).AddMonths(1).AddDays(-1);
                }
                else if (sel.Equals(Type_JobDescription.quy_1.ToString()))
                {
                    Type_Data = Type_JobDescription.quy_1.ToString();
                    // Every range takes numYear's year with the month and day of
                    // DayStartOfCurrentYear, so a changed year reaches the dates without pressing
                    // the view button.
                    DateFrom = new DateTime(Convert.ToInt32(numYear.NumericTextBox.EditValue), GARRERIAMain.DayStartOfCurrentYear.Month, GARRERIAMain.DayStartOfCurrentYear.Day);
                    DateTo = new DateTime(Convert.ToInt32(numYear.NumericTextBox.EditValue), GARRERIAMain.DayStartOfCurrentYear.Month, GARRERIAMain.DayStartOfCurrentYear.Day).AddMonths(3).AddDays(-1);
                }
                else if (sel.Equals(Type_JobDescription.quy_2.ToString()))
                {
                    Type_Data = Type_JobDescription.quy_2.ToString();
                    // Quarters step in three-month offsets. With a year start on the first of
                    // month 1, quy_2 runs from the first of month 4 (+3 months) to the last day of
                    // month 6 (+6 months − 1 day).
                    DateFrom = new DateTime(Convert.ToInt32(numYear.NumericTextBox.EditValue), GARRERIAMain.DayStartOfCurrentYear.Month, GARRERIAMain.DayStartOfCurrentYear.Day).AddMonths(3);
                    DateTo = new DateTime(Convert.ToInt32(numYear.NumericTextBox.EditValue), GARRERIAMain.DayStartOfCurrentYear.Month, GARRERIAMain.DayStartOfCurrentYear.Day).AddMonths(6).AddDays(-1);
                }
                else if (sel.Equals(Type_JobDescription.quy_3.ToString()))
                {
                    Type_Data = Type_JobDescription.quy_3.ToString();
                    DateFrom = new DateTime(Convert.ToInt32(numYear.NumericTextBox.EditValue), GARRERIAMain.DayStartOfCurrentYear.Month, GARRERIAMain.DayStartOfCurrentYear.Day).AddMonths(6);
                    DateTo = new DateTime(Convert.ToInt32(numYear.NumericTextBox.EditValue), GARRERIAMain.DayStartOfCurrentYear.Month, GARRERIAMain.DayStartOfCurrentYear.Day).AddMonths(9).AddDays(-1);
                }
                else if (sel.Equals(Type_JobDescription.cuoi_thang.ToString()))
                {
                    Type_Data = Type_JobDescription.cuoi_thang.ToString();
                    DateFrom = new DateTime(Convert.ToInt32(numYear.NumericTextBox.EditValue), GARRERIAMain.DayStartOfCurrentYear.Month, GARRERIAMain.DayStartOfCurrentYear.Day);
                    DateTo = new DateTime(Convert.ToInt32(numYear.NumericTextBox.EditValue), GARRERIAMain.DayStartOfCurrentYear.Month, GARRERIAMain.DayStartOfCurrentYear.Day).AddMonths(1).AddDays(-1);
                }
                else
                {
                    // An unrecognised Id leaves both dates and Type_Data as they were, but
                    // LoadData still runs below with them.
                    periodMatched = false;
                }
                if (periodMatched)
                {
                    // Start goes into garreriaDateTo and end into garreriaDateFrom, the same
                    // pairing LoadData reads.
                    garreriaDateTo.DateTime.EditValue = DateFrom;
                    garreriaDateFrom.DateTime.EditValue = DateTo;
                }
                // Data reloads on every combo change, recognised or not.
                LoadData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container's components are released first, then the base disposes the
            // form.
            if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the top bar. garreriaDateFrom sits at x=45 and garreriaDateTo at
        /// x=352, so the end date shows left of the start date. Both buttons' Click handlers are
        /// crossed relative to their names.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Skill_Assessment_Year));
            this.btnImportExcel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnViewImportFile = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaDateFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaDateTo = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ftscboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.numYear = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 92);
            this.groupGrid.Size = new System.Drawing.Size(1584, 0);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(1584, 92);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(0, 92);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.numYear);
            this.groupTop.Controls.Add(this.btnImportExcel);
            this.groupTop.Controls.Add(this.btnViewImportFile);
            this.groupTop.Controls.Add(this.garreriaDateFrom);
            this.groupTop.Controls.Add(this.garreriaDateTo);
            this.groupTop.Controls.Add(this.ftscboPeriod);
            this.groupTop.Size = new System.Drawing.Size(1584, 92);
            // 
            // btnImportExcel
            // 
            this.btnImportExcel.Appearance.Options.UseTextOptions = true;
            this.btnImportExcel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnImportExcel.HelpText = "";
            this.btnImportExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnImportExcel.Image")));
            this.btnImportExcel.Location = new System.Drawing.Point(7, 31);
            this.btnImportExcel.Name = "btnImportExcel";
            this.btnImportExcel.Size = new System.Drawing.Size(36, 36);
            this.btnImportExcel.TabIndex = 0;
            this.btnImportExcel.Text = "btnDeletedEmployee";
            this.btnImportExcel.ToolTip = "btnDeletedEmployee";
            this.btnImportExcel.Click += new System.EventHandler(this.btnViewImportFile_Click);
            // 
            // btnViewImportFile
            // 
            this.btnViewImportFile.HelpText = "";
            this.btnViewImportFile.Image = ((System.Drawing.Image)(resources.GetObject("btnViewImportFile.Image")));
            this.btnViewImportFile.Location = new System.Drawing.Point(212, 30);
            this.btnViewImportFile.Name = "btnViewImportFile";
            this.btnViewImportFile.Size = new System.Drawing.Size(35, 36);
            this.btnViewImportFile.TabIndex = 540;
            this.btnViewImportFile.Text = "ftsbtnView";
            this.btnViewImportFile.ToolTip = "btnViewRN";
            this.btnViewImportFile.Click += new System.EventHandler(this.ftsbtnView_Click);
            // 
            // garreriaDateFrom
            // 
            this.garreriaDateFrom.BackColor = System.Drawing.Color.Transparent;
            this.garreriaDateFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateFrom.HelpText = "";
            this.garreriaDateFrom.IsChanged = false;
            this.garreriaDateFrom.LabelLength = 100;
            this.garreriaDateFrom.LabelText = "garreriaDateFrom";
            this.garreriaDateFrom.Location = new System.Drawing.Point(45, 31);
            this.garreriaDateFrom.Name = "garreriaDateFrom";
            this.garreriaDateFrom.Size = new System.Drawing.Size(160, 36);
            this.garreriaDateFrom.TabIndex = 542;
            this.garreriaDateFrom.Text = "garreriaDateFrom";
            // 
            // garreriaDateTo
            // 
            this.garreriaDateTo.BackColor = System.Drawing.Color.Transparent;
            this.garreriaDateTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateTo.HelpText = "";
            this.garreriaDateTo.IsChanged = false;
            this.garreriaDateTo.LabelLength = 100;
            this.garreriaDateTo.LabelText = "garreriaDateTo";
            this.garreriaDateTo.Location = new System.Drawing.Point(352, 31);
            this.garreriaDateTo.Name = "garreriaDateTo";
            this.garreriaDateTo.Size = new System.Drawing.Size(160, 36);
            this.garreriaDateTo.TabIndex = 543;
            this.garreriaDateTo.Text = "garreriaDateTo";
            // 
            // ftscboPeriod
            // 
            this.ftscboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.ftscboPeriod.HelpText = "";
            this.ftscboPeriod.LabelLength = 90;
            this.ftscboPeriod.LabelText = "ftscboPeriod";
            this.ftscboPeriod.Location = new System.Drawing.Point(564, 31);
            this.ftscboPeriod.Name = "ftscboPeriod";
            this.ftscboPeriod.Size = new System.Drawing.Size(190, 36);
            this.ftscboPeriod.TabIndex = 544;
            this.ftscboPeriod.Text = "ftscboPeriod";
            this.ftscboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.ftscboLock_ComboChange);
            // 
            // numYear
            // 
            this.numYear.HelpText = "";
            this.numYear.IsChanged = false;
            this.numYear.LabelLength = 50;
            this.numYear.LabelText = "numYear";
            this.numYear.Location = new System.Drawing.Point(253, 31);
            this.numYear.Max = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numYear.Min = new decimal(new int[] {
            2020,
            0,
            0,
            0});
            this.numYear.Name = "numYear";
            this.numYear.Size = new System.Drawing.Size(100, 36);
            this.numYear.TabIndex = 545;
            this.numYear.Text = "numYear";
            // 
            // FrmHr_Employee_Skill_Assessment_Year
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1584, 681);
            this.Name = "FrmHr_Employee_Skill_Assessment_Year";
            this.Text = "FrmHr_Employee_Skill_Assessment_Year";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
