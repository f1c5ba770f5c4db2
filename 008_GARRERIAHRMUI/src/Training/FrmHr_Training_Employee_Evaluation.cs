/*
 * Shows the employees evaluated for one training in an editable grid, with one two-decimal score
 * column for each evaluation-list row and a results-point column whose cells are coloured by
 * value. The constructor sets the relation field names, builds the hidden tree list and the grid
 * from the same DataSet table, then applies the saved layout and fills the training combo. Editing
 * a cell writes the value back to the row and ends the edit on both the binding manager and the
 * business object; editing a criterion column then recomputes that row's average. The search
 * button saves pending rows first, then reloads the data for the training chosen in the combo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.HRMBusiness.Training;
using GARRERIA.Base.Utilities;


namespace GARRERIA.HRMUI.Training
{
    /// <summary>
    /// This Form is used to input master data of FrmHr_Training_Employee_Evaluation .
    /// </summary>
    public class FrmHr_Training_Employee_Evaluation : FrmDataEditList
    {
        #region Define variable

        /// <summary>
        /// object business
        /// </summary>
        private Hr_Training_Employee_Evaluation_Tmp mHr_Training_Employee_Evaluation_Tmp;
        /// <summary>
        /// Passed to the business object's constructor in LoadData; while it is false, BindGrid
        /// adds a number column for every non-deleted evaluation-list row.
        /// </summary>
        private bool mFull = false;
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// Initialize a new instance of the FrmHr_Training_Employee_Evaluation class.
        /// </summary>
        public FrmHr_Training_Employee_Evaluation()
        {
            // This constructor only builds the designer controls: no relation fields, bindings or
            // layout are set, unlike the GARRERIAMain overload.
            InitializeComponent();
        }

        /// <summary>
        /// mTraining_No and mEmployees_Evaluation_Training are refreshed from the focused tree
        /// node, mTraining_No_OLD keeps the training number last opened from the combo, and the
        /// other two are only reset in the constructor.
        /// </summary>
        string mTraining_No_Search = string.Empty;
        string mTraining_No = string.Empty;
        string mEmployees_Evaluation_Training = string.Empty;
        string mTraining_Lecturer_No = string.Empty;
        string mTraining_No_OLD = string.Empty;

        /// <summary>
        /// Initialize a new instance of the FrmHr_Training_Employee_Evaluation class.
        /// </summary>
        public FrmHr_Training_Employee_Evaluation(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            mTraining_No_Search = string.Empty;
            mTraining_No = string.Empty;
            mEmployees_Evaluation_Training = string.Empty;
            mTraining_Lecturer_No = string.Empty;
            mTraining_No_OLD = string.Empty;
            InitializeComponent();
            // The tree and grid ids both use the training master column and the parent relation
            // uses the detail column; FocusedNodeChanged reads these same two fields back from the
            // focused record.
            RelTreeListIdField = Hr_Training_Employee_Evaluation_Tmp.cst_Col_Master;
            RelGridIdField = Hr_Training_Employee_Evaluation_Tmp.cst_Col_Master;
            ParentRelGridIdField = Hr_Training_Employee_Evaluation_Tmp.cst_Col_Hr_Training_Employee_Evaluation_Tmp_Detail;

            // The tree list is hidden from view but is still built, bound and focused below.
            ShowTreeList = false;

            BindTreeList();
            ShowTextFooter = true;

            ConfigGrid();
            ConfigTreeList();

            // The first node is focused only when the tree has rows, so an empty data set does not
            // index into an empty node collection.
            if (treeList.Nodes.Count > 0)
            {
                int index = treeList.SetFocusedNode(treeList.Nodes[0]);
            }

            // The grid columns must exist before LoadLayout applies the saved layout. SetControls
            // dereferences mHr_Training_Employee_Evaluation_Tmp, which only LoadData assigns, so
            // LoadData must have run before this point.
            BindGrid();
            LoadLayout();
            SetControls();
            
            // The filter bar and the grid group are brought in front so they sit above the other
            // panels of the base form.
            groupBox.BringToFront();
            groupGrid.BringToFront();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Override LoadLayout
        /// </summary>
        /// <param name="ftsmain">call GARRERIAMain class.</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The header row starts at 30 pixels; LayoutGrid only ever raises it, for criterion
            // captions that measure wider.
            grid.ViewGrid.ColumnPanelRowHeight = 30;
        }
        /// <summary>
        /// Override FocusedNodeChanged
        /// </summary>
        /// <param name="node">return TreeListNode</param>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Set Id
                mTraining_No = string.Empty;
                // Both ids are cleared first so the values of the previous node are not kept when
                // reading the new node fails.
                mEmployees_Evaluation_Training = string.Empty;

                base.FocusedNodeChanged(node);
                // Both values come from the DataRowView behind the node, using the same field
                // names the tree was built with.
                mTraining_No = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                mEmployees_Evaluation_Training = ((DataRowView)TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();

                // The indicator column is resized to the current row count so the row numbers fit.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Override BindTreeList
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built from the same table the grid shows. Whether each of the three
            // columns is visible depends on whether its resource constant is non-zero.
            treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"], RelTreeListIdField, ParentRelGridIdField);
            //
            // Set Column
            //
            // Training_No
            treeList.SetTextColumn(DataObject.GetFieldInfo(RelTreeListIdField), global::Resources.IntConstants.Get(23828) != 0);
            // Employees_Training
            treeList.SetTextColumn(DataObject.GetFieldInfo(ParentRelGridIdField), global::Resources.IntConstants.Get(23832) != 0);
            // Training_Name
            treeList.SetTextColumn(DataObject.GetFieldInfo("Training_Name"), global::Resources.IntConstants.Get(23836) != 0);
            //
            treeList.BindData();
        }
        /// <summary>
        /// Bind grid
        /// </summary>
        public void BindGrid()
        {
            // The grid binds to the same DataSet and table as the tree, so both views read the
            // same rows.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"], "Hr_Training_Employee_Evaluation_Tmp");
            //
            // Set Column
            // Employees_Code
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employees_Tmp.cst_Col_Employees_Code), true, true);
            // Employees_Name
            grid.SetTextColumn(DataObject.GetFieldInfo("Name"), true, false);
            // Training_No
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Training_Employee_Evaluation_Tmp.cst_Col_Master), false, false);
            // Line_No
            grid.SetTextColumn(DataObject.GetFieldInfo("t_Line_No"), false, false);
            // Training_Name
            grid.SetTextColumn(DataObject.GetFieldInfo("Training_Name"), false, false);
            // Employees_Evaluation_Training
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Training_Employee_Evaluation_Tmp.cst_Col_Hr_Training_Employee_Evaluation_Tmp_Detail), true, false);
            // Evaluation_Type_No
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Training_Evaluation_Type_Tmp.cst_Col_Master), DataObject.DataSet.Tables[Hr_Training_Evaluation_Type_Tmp.cst_Table], Hr_Training_Evaluation_Type_Tmp.cst_Col_Name, Hr_Training_Evaluation_Type_Tmp.cst_Col_Master, ComboComType.NameOnly, true);
            // Training_Lecturer_No
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Training_Lecturer_Tmp.cst_Col_Master), DataObject.DataSet.Tables[Hr_Training_Lecturer_Tmp.cst_Table], Hr_Training_Lecturer_Tmp.cst_Col_Name, Hr_Training_Lecturer_Tmp.cst_Col_Master, ComboComType.NameOnly, true);
            // Evaluation_List_No
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Evaluation_List_Tmp.cst_Col_Master), false, false);
            // mEvaluation_List_No
            foreach (DataRow dr in DataObject.DataSet.Tables[Hr_Evaluation_List_Tmp.cst_Table].Rows)
            {
                // Deleted rows are skipped because reading a field of a deleted DataRow throws.
                // Each remaining row's Evaluation_List_No value is used as a grid field name, so
                // three such rows give three score columns.
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (!mFull)
                    {
                        grid.SetNumberColumn(DataObject.GetFieldInfo(dr[Hr_Evaluation_List_Tmp.cst_Col_Evaluation_List_No].ToString()), 2);
                    }
                }
            }
            // The results-point column is added after the criterion columns, also with two
            // decimals.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Training_Score_Criterion_Tmp.cst_Col_Results_Point), 2);
            grid.BindData();
            // The style handler is attached here, so each call to BindGrid adds one more
            // subscription.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
        }

        /// <summary>
        /// Override SetControls
        /// </summary>
        public override void SetControls()
        {
            // The combo lists training numbers from the business object's DataSet, so it needs the
            // object that LoadData creates.
            cboTraining_No.Set(GARRERIAMain, Hr_Training_Announcement_Tmp.cst_Col_Master, mHr_Training_Employee_Evaluation_Tmp.DataSet, Hr_Training_Employee_Evaluation_Tmp.cst_Table, Hr_Training_Announcement_Tmp.cst_Col_Master, ComboComType.NameOnly, true);
        }

        /// <summary>
        /// Override LoadData
        /// </summary>
        public override void LoadData()
        {
            // The first call creates the business object and caches a typed reference to it. Later
            // calls reload into that same object instead of replacing DataObject, so the bindings
            // built on its DataSet still point at the current object.
            if (DataObject == null)
            {
                DataObject = new Hr_Training_Employee_Evaluation_Tmp(GARRERIAMain, true, mFull);
                mHr_Training_Employee_Evaluation_Tmp = (Hr_Training_Employee_Evaluation_Tmp)DataObject;
            }
            else
            {
                mHr_Training_Employee_Evaluation_Tmp.LoadData();
            }
        }

        /// <summary>
        /// Override GridValidatingCell
        /// </summary>
        /// <param name = "gridview">call GridView class.</param>
        /// <param name = "e">call BaseContainerValidateEditorEventArgs class.</param>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // Lookup editors skip the date branch. Date editors carrying a Tag on a real data
                // row (handle zero or above) write their value at once, and start-date edits also
                // derive the end date.
                BaseEdit edit = gridview.ActiveEditor;
                if (!(gridview.ActiveEditor is LookUpEdit))
                {
                    if (gridview.ActiveEditor is DateEdit && edit != null)
                    {
                        if (edit.Tag != null)
                        {
                            if (gridview.FocusedColumn != null)
                            {
                                if (gridview.FocusedRowHandle >= 0)
                                {
                                    GridColumn column = gridview.FocusedColumn;
                                    int row = gridview.FocusedRowHandle;
                                    // The value is committed to the row and the edit is ended
                                    // before the end date is computed, so GetValue reads the new
                                    // start date.
                                    grid.SetValue(row, column.FieldName, e.Value);
                                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                                    mHr_Training_Employee_Evaluation_Tmp.EndEdit();

                                    if (column.FieldName.ToUpper().Equals(Hr_Training_Announcement_Tmp.cst_Col_Training_Start_Date))
                                    {
                                        // The end date is the start date plus Training_Period
                                        // months. A start on the 31st with a period of 1 goes to
                                        // the 30th of a 30-day month, because AddMonths clamps to
                                        // the month's last day.
                                        int month = Convert.ToInt32(grid.GetValue(row, Hr_Training_Announcement_Tmp.cst_Col_Training_Period));
                                        DateTime daystart = Convert.ToDateTime(grid.GetValue(row, Hr_Training_Announcement_Tmp.cst_Col_Training_Start_Date));
                                        grid.SetValue(row, Hr_Training_Announcement_Tmp.cst_Col_Training_End_Date, daystart.AddMonths(month));
                                    }
                                }
                            }
                        }
                    }
                }
                // ModifyInfo
                GridColumn currentColumn = gridview.FocusedColumn;
                // Every edited cell, whatever its editor, is written back and committed here
                // before any recalculation.
                int currentRow = gridview.FocusedRowHandle;
                grid.SetValue(currentRow, currentColumn.FieldName, e.Value);
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                mHr_Training_Employee_Evaluation_Tmp.EndEdit();

                // When the edited field name is a primary-key value of the evaluation-list table,
                // the column is a criterion score, so the row's average is recomputed. Rows.Find
                // needs that table to have a primary key.
                if (mHr_Training_Employee_Evaluation_Tmp.DataSet.Tables[Hr_Evaluation_List_Tmp.cst_Table].Rows.Find(currentColumn.FieldName) != null)
                {
                    mHr_Training_Employee_Evaluation_Tmp.Cal_Point_Average(grid.ViewGrid.GetDataRow(currentRow));
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Only data rows are styled; group and auto-filter rows have negative handles.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName.Equals(Hr_Training_Score_Criterion_Tmp.cst_Col_Results_Point))
                    {
                        object resultPoint = new object();
                        resultPoint = grid.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Training_Score_Criterion_Tmp.cst_Col_Results_Point);

                        // Null and DBNull results keep the default appearance.
                        if (resultPoint != null && resultPoint != DBNull.Value)
                        {
                            decimal r = Convert.ToDecimal(resultPoint);
                            // A score of 90 or more takes the first colour, 60 or less takes the
                            // second, and values in between, such as 75, keep the default. The
                            // boundaries 90 and 60 each fall into their colour band.
                            if (r >= 90)
                            {
                                e.Appearance.BackColor = Functions.String2Color("Ч:Green");
                            }
                            else if (r <= 60)
                            {
                                e.Appearance.BackColor = Functions.String2Color("Ч:Red");
                            }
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
        /// Override GridColumnHeaderCustomDraw
        /// </summary>
        /// <param name = "e">call ColumnHeaderCustomDrawEventArgs class.</param>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            // Header text wraps so long criterion captions fit in the taller header row.
            e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        }

        /// <summary>
        /// Override LayoutGrid
        /// </summary>
        protected override void LayoutGrid()
        {
            //
            // Config ToolBar
            ToolBar.NewVisible = BarItemVisibility.Never;
            // Rows can't be added, deleted or copied through the toolbar; existing rows are only
            // edited in place.
            ToolBar.SaveNewVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.EditVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.PreviousVisible = BarItemVisibility.Never;
            ToolBar.UndoVisible = BarItemVisibility.Never;

            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            //
            // Order column
            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                // Both loops set VisibleIndex. The second loop takes it from the saved column
                // info, so its order is the one that stays.
                column.VisibleIndex = GARRERIAMain.GridManager.GetOrderColumn(Name, global::Resources.StringTable.Get(24628), column.FieldName, column.AbsoluteIndex);
            }
            //
            // Set column
            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, global::Resources.StringTable.Get(24628), column.FieldName);
                column.VisibleIndex = info.VisibleIndex;
                column.Width = info.Width;
                column.OptionsColumn.AllowEdit = info.Enabled;
                column.OptionsFilter.AllowFilter = info.Filtered;
                // Any column outside this fixed list is treated as an evaluation criterion. It is
                // forced visible, gets the short content name as its caption and the full name as
                // its tooltip, both looked up by field name.
                if (!(column.FieldName.Equals(Hr_Employees_Tmp.cst_Col_Employees_Code) || column.FieldName.Equals("Name")
                    || column.FieldName.Equals("Training_Name")
                    || column.FieldName.Equals("t_Line_No")
                    || column.FieldName.Equals(Hr_Training_Score_Criterion_Tmp.cst_Col_Results_Point) || column.FieldName.Equals(Hr_Evaluation_List_Tmp.cst_Col_Master)
                    || column.FieldName.Equals(Hr_Training_Employee_Evaluation_Tmp.cst_Col_Master) || column.FieldName.Equals(Hr_Training_Lecturer_Tmp.cst_Col_Master)
                    || column.FieldName.Equals(Hr_Training_Evaluation_Type_Tmp.cst_Col_Master) || column.FieldName.Equals(Hr_Training_Employee_Evaluation_Tmp.cst_Col_Hr_Training_Employee_Evaluation_Tmp_Detail)))
                {
                    column.Visible = true;
                    column.Caption = mHr_Training_Employee_Evaluation_Tmp.GetEvaluation_Content_Training_Short_Name(column.FieldName);
                    column.ToolTip = mHr_Training_Employee_Evaluation_Tmp.GetEvaluation_Content_Training_Name(column.FieldName);
                }
                else
                {
                    column.Caption = info.DisplayName;
                }
                // The fixed, summary and required settings come from the saved column info for
                // every column.
                column.Fixed = info.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (info.IsSum)
                {
                    grid.SetSummary(column, info.SumType);
                }
                // Only columns that implement IRequire get the required flag, and required cells
                // get the Info background.
                IRequire col = column as IRequire;
                if (col != null)
                {
                    col.Require = info.Require;
                    if (col.Require)
                    {
                        column.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        column.AppearanceCell.Options.UseBackColor = true;
                    }
                }
                // Calculate
                if (!(column.FieldName.Equals(Hr_Employees_Tmp.cst_Col_Employees_Code) || column.FieldName.Equals("Name")
                    || column.FieldName.Equals("Training_Name")
                    || column.FieldName.Equals("t_Line_No")
                    || column.FieldName.Equals(Hr_Training_Score_Criterion_Tmp.cst_Col_Results_Point) || column.FieldName.Equals(Hr_Evaluation_List_Tmp.cst_Col_Master)
                    || column.FieldName.Equals(Hr_Training_Employee_Evaluation_Tmp.cst_Col_Master)  || column.FieldName.Equals(Hr_Training_Lecturer_Tmp.cst_Col_Master)
                    || column.FieldName.Equals(Hr_Training_Evaluation_Type_Tmp.cst_Col_Master) || column.FieldName.Equals(Hr_Training_Employee_Evaluation_Tmp.cst_Col_Hr_Training_Employee_Evaluation_Tmp_Detail)))
                {
                    // The header height must be at least the caption's measured width plus 20. A
                    // caption measuring 85 pixels needs 105, while a height of 120 stays
                    // unchanged. If measuring fails, the width stays 1, which needs only 21, so
                    // the height set earlier is kept.
                    int sizeWidth = 1;
                    try
                    {
                        sizeWidth = Convert.ToInt32(CreateGraphics().MeasureString(
                            column.Caption, grid.ViewGrid.Appearance.HeaderPanel.Font).Width);
                    }
                    catch
                    {
                    }
                    if (grid.ViewGrid.ColumnPanelRowHeight < sizeWidth + 20)
                    {
                        grid.ViewGrid.ColumnPanelRowHeight = sizeWidth + 20;
                    }
                }

            }
            // Japanese and Lao get a fixed grid font; other languages keep the default.
            if (GARRERIAMain.Language.Equals(Language.JP))
            {
                grid.SetFont("Yumincho");
            }

            if (GARRERIAMain.Language.Equals(Language.LAOS))
            {
                grid.SetFont("Arial");
            }

            // After the saved settings are applied, these fixed columns are forced read-only
            // whatever their saved Enabled value says. Criterion columns keep their saved
            // editability.
            grid.ViewGrid.Columns[Hr_Employees_Tmp.cst_Col_Employees_Code].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Name"].OptionsColumn.AllowEdit = false;

            grid.ViewGrid.Columns["Training_Name"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["t_Line_No"].OptionsColumn.AllowEdit = false;
            
            grid.ViewGrid.Columns[Hr_Training_Employee_Evaluation_Tmp.cst_Col_Master].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Hr_Training_Lecturer_Tmp.cst_Col_Master].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Hr_Training_Evaluation_Type_Tmp.cst_Col_Master].OptionsColumn.AllowEdit = false;

            grid.ViewGrid.Columns[Hr_Training_Employee_Evaluation_Tmp.cst_Col_Hr_Training_Employee_Evaluation_Tmp_Detail].OptionsColumn.AllowEdit = false;

            grid.ViewGrid.Columns[Hr_Evaluation_List_Tmp.cst_Col_Master].OptionsColumn.AllowEdit = false;
        }
        /// <summary>
        /// Override GetType Find Form
        /// </summary>
        /// <param name = "tablename">call Hr_Evaluation_List_Tmp class.</param>
        /// <returns>return range type</returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Dictionary list form types are looked up by table name in the shared lookup.
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Override GetType Find Form
        /// </summary>
        /// <param name = "tablename">call Hr_Training_Announcement_Tmp class.</param>
        /// <returns>return range type</returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Edit-detail form types come from the same shared lookup, also by table name.
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion


        /// <summary>
        /// Pending rows are saved before the reload, but only when the current table has rows. An
        /// empty combo selection leaves the grid unchanged. Otherwise the chosen training number is
        /// set on the business object, the data is reloaded, averages are recomputed for all rows,
        /// and the grid is rebound.
        /// </summary>
        private void cmdTempOpen_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (mHr_Training_Employee_Evaluation_Tmp != null)
                {
                    if (mHr_Training_Employee_Evaluation_Tmp.DataTable.Rows.Count > 0)
                    {
                        mHr_Training_Employee_Evaluation_Tmp.UpdateData();
                    }
                }

                mTraining_No_OLD = cboTraining_No.ComboBox.EditValue.ToString();
                if (!mTraining_No_OLD.Equals(string.Empty))
                {
                    mHr_Training_Employee_Evaluation_Tmp.mTraining_No = mTraining_No_OLD;
                    mHr_Training_Employee_Evaluation_Tmp.LoadData();
                    bool res = mHr_Training_Employee_Evaluation_Tmp.Cal_Point_Average();
                    grid.BindData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void cmdOpen_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Override Dispose
        /// </summary>
        /// <param name="disposing">call IContainer class.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is released only on an explicit dispose, not
            // during finalisation.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Training_Employee_Evaluation));
            this.groupBox1 = new GARRERIAGroupBox();
            this.cboTraining_No = new GARRERIAComboCom();
            this.TempSearch = new GARRERIAButton();
            this.cmdSearch = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Size = new System.Drawing.Size(1057, 596);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.groupBox1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 20);
            this.groupBox.Size = new System.Drawing.Size(1060, 50);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1060, 622);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1108, 30);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboTraining_No);
            this.groupBox1.Controls.Add(this.TempSearch);
            this.groupBox1.Controls.Add(this.cmdSearch);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1060, 50);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.Text = "เงื่อนไข";
            // 
            // cboTraining_No
            // 
            this.cboTraining_No.BackColor = System.Drawing.Color.Transparent;
            this.cboTraining_No.HelpText = "";
            this.cboTraining_No.IsChanged = false;
            this.cboTraining_No.LabelLength = 135;
            this.cboTraining_No.LabelText = "Training_No";
            this.cboTraining_No.Location = new System.Drawing.Point(85, 19);
            this.cboTraining_No.Name = "cboTraining_No";
            this.cboTraining_No.Size = new System.Drawing.Size(500, 30);
            this.cboTraining_No.TabIndex = 30;
            this.cboTraining_No.Text = "Training_No";
            // 
            // TempSearch
            // 
            this.TempSearch.HelpText = "";
            this.TempSearch.Image = ((System.Drawing.Image)(resources.GetObject("TempSearch.Image")));
            this.TempSearch.Location = new System.Drawing.Point(685, 19);
            this.TempSearch.Name = "TempSearch";
            this.TempSearch.Size = new System.Drawing.Size(30, 27);
            this.TempSearch.TabIndex = 36;
            this.TempSearch.Text = "garreriaButton1";
            this.TempSearch.ToolTip = "garreriaButton1";
            this.TempSearch.Click += new System.EventHandler(this.cmdOpen_Click);
            // 
            // cmdSearch
            // 
            this.cmdSearch.HelpText = "";
            this.cmdSearch.Image = ((System.Drawing.Image)(resources.GetObject("cmdSearch.Image")));
            this.cmdSearch.Location = new System.Drawing.Point(740, 19);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(30, 27);
            this.cmdSearch.TabIndex = 18;
            this.cmdSearch.Text = "Open";
            this.cmdSearch.Click += new System.EventHandler(this.cmdTempOpen_Click);
            // 
            // FrmHr_Training_Employee_Evaluation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1058, 622);
            this.Name = "FrmHr_Training_Employee_Evaluation";
            this.Text = "FrmHr_Training_Employee_Evaluation";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private GARRERIAGroupBox groupBox1;
        /// <summary>
        /// The cmdSearch button runs cmdTempOpen_Click with the training number chosen here;
        /// TempSearch is wired to cmdOpen_Click.
        /// </summary>
        private GARRERIAComboCom cboTraining_No;
        private GARRERIAButton cmdSearch;
        private GARRERIAButton TempSearch;
        #endregion        
    }
}
