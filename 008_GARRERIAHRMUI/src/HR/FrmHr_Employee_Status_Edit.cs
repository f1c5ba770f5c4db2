/*
 * Edits the status of a batch of employees in a grid, next to a tree built from the status table.
 * The caller passes employee rows, and their ids are joined into a list that is handed to the
 * business object before it reloads. Picking a status period in a row ticks that row's IS_CHECK
 * flag, either through cell validation or through the Add Column bulk fill. The add button then
 * filters the grid to ticked rows, asks for confirmation and calls InsertUpdateData. After a
 * successful save it can render one PDF per row from the report template and store it with an
 * electronic status record. Display switches, toolbar visibility and column permissions come from
 * HRMSystemConst values converted to integers, and column layout and context-menu state are read
 * from and saved to the GridManager under the form's Name.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.HRM;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Edit-list form bound to a Hr_Employee_Status_Edit business object. grid, treeList, ToolBar,
    /// groupTop and the layout hooks overridden here are inherited from FrmDataEditList, since this
    /// class declares none of them.
    /// </summary>
    public class FrmHr_Employee_Status_Edit : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed view of DataObject, assigned the first time LoadData runs while DataObject is
        /// null. btnAdd_Click and CheckStatusOld both go through it, so LoadData must have run
        /// before either of them.
        /// </summary>
        public Hr_Employee_Status_Edit pHr_Employee_Status_Edit;

        /// <summary>
        /// Employee rows handed in by the list constructors; only CheckStatusOld reads them. Stays
        /// null when the two-argument constructor is used.
        /// </summary>
        private DataRow[] mList;
        /// <summary>
        /// Container that owns contmenu and is disposed in Dispose(bool).
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Button placed in groupTop whose click runs btnAdd_Click, the save path of this form.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnAdd;
        /// <summary>
        /// Its Name is set to HRMSystemConst.ITEM_GRPEMPLOYEEADDCOLUMN, and BtnAddValueColumn_Click
        /// acts only when the sender carries that name, so the two must stay equal.
        /// </summary>
        private ToolStripMenuItem AddToolStripMenuItem;
        /// <summary>
        /// Context menu that LoadLayout attaches to the grid and that SaveLayout walks to persist
        /// each item's state.
        /// </summary>
        private ContextMenuStrip contmenu;
        /// <summary>
        /// Comma-joined EMPLOYEE_ID values of the passed rows, so rows E1 and E2 give E1,E2.
        /// LoadData copies it into the business object's mList_Employee_Id before each reload, and
        /// it stays empty for the two-argument constructor.
        /// </summary>
        string List_Employee_Id = string.Empty;

        /// <summary>
        /// Parameterless constructor that only builds the controls; it loads no data and binds
        /// nothing.
        /// </summary>
        public FrmHr_Employee_Status_Edit()
        {
            InitializeComponent();
        }

        string mPR_KEY_STATUS = string.Empty;

        /// <summary>
        /// Opens the form without a preset employee list, so the list that LoadData hands to the
        /// business object is empty. The order is shared by all data constructors: key fields,
        /// data, tree flag and tree, footer and group-panel flags, grid and tree configuration,
        /// layout, and then focus on the first root node.
        /// </summary>
        public FrmHr_Employee_Status_Edit(GARRERIAMain ftsmain, bool showdialog)
            : base(ftsmain, showdialog)
        {
            List_Employee_Id = string.Empty;
            mPR_KEY_STATUS = string.Empty;
            this.InitializeComponent();
            // Tree and grid rows are linked by PR_KEY_STATUS with PR_KEY as the parent key, the
            // same pair that BindTreeList passes to CreateTreeList.
            this.RelTreeListIdField = Hr_Employee_Status.FLD_PR_KEY_STATUS;
            this.RelGridIdField = Hr_Employee_Status.FLD_PR_KEY_STATUS;
            this.ParentRelGridIdField = Hr_Employee_Status.FLD_PR_KEY;
            // The first call only creates the business object; see LoadData for when the employee
            // list is applied.
            this.LoadData();
            // Each display switch is a constant converted to an int, and any nonzero value turns
            // the feature on.
            this.ShowTreeList = Convert.ToInt32(GARRERIA.HRMUI.Systems.HRMSystemConst.LBL_SHOW_TREELIST_EMPLOYEE_STATUS) != 0;
            this.BindTreeList();
            this.ShowTextFooter = Convert.ToInt32(HRMSystemConst.LBL_SHOW_TEXTFOOTER_EMPLOYEE_STATUS) != 0;
            this.ShowGroupPanel = Convert.ToInt32(HRMSystemConst.LBL_SHOW_GROUPPANEL_EMPLOYEE_STATUS) != 0;
            this.ConfigGrid();
            this.ConfigTreeList();
            this.LoadLayout();
            // Focus is set only when the tree has at least one root node, since Nodes[0] would be
            // out of range on an empty tree.
            if (this.treeList.Nodes.Count > 0)
            {
                int numTree = this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }
        }

        /// <summary>
        /// Same setup as the two-argument constructor, but it first joins the EMPLOYEE_ID of every
        /// passed row into List_Employee_Id. The array must hold at least one row: with an empty
        /// array, Id stays empty and Remove(0, 1) throws ArgumentOutOfRangeException.
        /// </summary>
        public FrmHr_Employee_Status_Edit(GARRERIA.Base.Systems.GARRERIAMain ftsmain,
            bool showdialog,
            DataRow[] row,
            bool isUseNewList)
            : base(ftsmain, showdialog)
        {
            List_Employee_Id = string.Empty;
            mPR_KEY_STATUS = string.Empty;
            this.mList = row;
            string Id = "";
            foreach (DataRow r in row)
            {
                // Each id gets a leading comma, so ids A, B and C build ,A,B,C. The Remove below
                // drops the first comma and leaves A,B,C.
                Id = Id + "," + r[Hr_Employee_Status_Edit.FLD_EMPLOYEE_ID].ToString();
            }
            Id = Id.Remove(0, 1);
            List_Employee_Id = Id;
            this.InitializeComponent();
            this.RelTreeListIdField = Hr_Employee_Status.FLD_PR_KEY_STATUS;
            this.RelGridIdField = Hr_Employee_Status.FLD_PR_KEY_STATUS;
            this.ParentRelGridIdField = Hr_Employee_Status.FLD_PR_KEY;
            this.LoadData();
            this.ShowTreeList = Convert.ToInt32(GARRERIA.HRMUI.Systems.HRMSystemConst.LBL_SHOW_TREELIST_EMPLOYEE_STATUS) != 0;
            this.BindTreeList();
            this.ShowTextFooter = Convert.ToInt32(HRMSystemConst.LBL_SHOW_TEXTFOOTER_EMPLOYEE_STATUS) != 0;
            this.ShowGroupPanel = Convert.ToInt32(HRMSystemConst.LBL_SHOW_GROUPPANEL_EMPLOYEE_STATUS) != 0;
            this.ConfigGrid();
            this.ConfigTreeList();
            this.LoadLayout();
            if (this.treeList.Nodes.Count > 0)
            {
                int numTree = this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }
        }
        /// <summary>
        /// Same as the list constructor above, plus CheckStatusOld. mList is set before anything
        /// loads, and CheckStatusOld runs right after LoadData so that the rows whose dates it
        /// shifts exist.
        /// </summary>
        public FrmHr_Employee_Status_Edit(GARRERIA.Base.Systems.GARRERIAMain ftsmain,
            bool showdialog,
            DataRow[] row)
            : base(ftsmain, showdialog)
        {
            List_Employee_Id = string.Empty;
            mPR_KEY_STATUS = string.Empty;
            this.mList = row;
            string Id = "";
            foreach (DataRow r in row)
            {
                Id = Id + "," + r[Hr_Employee_Status_Edit.FLD_EMPLOYEE_ID].ToString();
            }
            Id = Id.Remove(0, 1);
            List_Employee_Id = Id;
            this.InitializeComponent();
            this.RelTreeListIdField = Hr_Employee_Status.FLD_PR_KEY_STATUS;
            this.RelGridIdField = Hr_Employee_Status.FLD_PR_KEY_STATUS;
            this.ParentRelGridIdField = Hr_Employee_Status.FLD_PR_KEY;
            this.LoadData();
            // Every passed employee must be present in the loaded table at this point; see
            // CheckStatusOld.
            CheckStatusOld();
            this.ShowTreeList = Convert.ToInt32(GARRERIA.HRMUI.Systems.HRMSystemConst.LBL_SHOW_TREELIST_EMPLOYEE_STATUS) != 0;
            this.BindTreeList();
            this.ShowTextFooter = Convert.ToInt32(HRMSystemConst.LBL_SHOW_TEXTFOOTER_EMPLOYEE_STATUS) != 0;
            this.ShowGroupPanel = Convert.ToInt32(HRMSystemConst.LBL_SHOW_GROUPPANEL_EMPLOYEE_STATUS) != 0;
            this.ConfigGrid();
            this.ConfigTreeList();
            this.LoadLayout();
            if (this.treeList.Nodes.Count > 0)
            {
                int numTree = this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }
        }
        /// <summary>
        /// On the first call it only creates the business object, passing whether LBL_RELEASE is
        /// nonzero, and keeps the typed reference; the employee list is not applied on that call.
        /// Any later call, when DataObject is already set, copies List_Employee_Id into the
        /// business object and reloads it, and that is where the comma-joined ids take effect.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Status_Edit(GARRERIAMain,
                    Convert.ToInt32(GARRERIA.HRMUI.Systems.HRMSystemConst.LBL_RELEASE) != 0);
                pHr_Employee_Status_Edit = (Hr_Employee_Status_Edit)this.DataObject;
            }
            else
            {
                pHr_Employee_Status_Edit.mList_Employee_Id = List_Employee_Id;
                pHr_Employee_Status_Edit.LoadData();
            }

        }

        /// <summary>
        /// Builds the grid columns from the business object's data set and table, one setter per
        /// field. Text columns take two flags from HRMSystemConst converted to bool, combo columns
        /// draw their choices from tables in the same data set, and date columns get empty format
        /// strings. After binding, it hooks the cell-style and column-validation handlers that tie
        /// IS_CHECK and the green highlighting to PERIOD_NAME.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable,
                this.DataObject.TableName);
            // IS_CHECK gets a check box in its header; btnAdd_Click later filters on this column.
            this.grid.SetCheckHeaderColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_IS_CHECK));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_EMPLOYEE_ID),
                Convert.ToInt32(HRMSystemConst.LBL_READONLY_EMPLOYEE_ID) != 0,
                Convert.ToInt32(HRMSystemConst.LBL_HIDE_EMPLOYEE_ID) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_EMPLOYEE_NAME),
                Convert.ToInt32(HRMSystemConst.ERROR_EMPLOYEE_NAME) != 0,
                Convert.ToInt32(HRMSystemConst.LBL_HIDE_EMPLOYEE_NAME) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_EMPLOYEE_LAOSNAME),
                Convert.ToInt32(HRMSystemConst.ERROR_EMPLOYEE_LAOSNAME) != 0,
                Convert.ToInt32(HRMSystemConst.LBL_HIDE_EMPLOYEE_LAOSNAME) != 0);
            // The sex choices come from Hr_Employee_Sex rather than from a table in this data set.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Recruitment.FLD_EMPLOYEE_SEX), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_BIRTHDAY), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_CITIZEN_ID),
                Convert.ToInt32(HRMSystemConst.ERROR_IDCARD) != 0,
                Convert.ToInt32(HRMSystemConst.LBL_HIDE_IDCARD) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_CITIZEN_DATE), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_CITIZEN_PLACE),
                Convert.ToInt32(HRMSystemConst.ERROR_IDPLACE) != 0,
                Convert.ToInt32(HRMSystemConst.LBL_HIDE_IDPLACE) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_BIRTH_PLACE),
                Convert.ToInt32(HRMSystemConst.ERROR_BIRTHTOWN) != 0,
                Convert.ToInt32(HRMSystemConst.LBL_HIDE_BIRTHTOWN) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_ADDRESS),
                Convert.ToInt32(HRMSystemConst.ERROR_ADDRESS) != 0,
                Convert.ToInt32(HRMSystemConst.LBL_HIDE_ADDRESS) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_LIVING_PLACE),
                Convert.ToInt32(HRMSystemConst.ERROR_LIVINGTOWN) != 0,
                Convert.ToInt32(HRMSystemConst.ERROR_LIVINGTOWN) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_RELIGION_NAME),
                Convert.ToInt32(HRMSystemConst.HIDE_RELIGION_NAME) != 0,
                Convert.ToInt32(HRMSystemConst.HIDE_RELIGION_NAME) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_MOBILE_NO),
                Convert.ToInt32(HRMSystemConst.LBL_READONLY_MOBILE_NO) != 0,
                Convert.ToInt32(HRMSystemConst.LBL_HIDE_MOBILE_NO) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_E_MAIL),
                Convert.ToInt32(HRMSystemConst.ERROR_A10_NAME) != 0,
                Convert.ToInt32(HRMSystemConst.HIDE_A10_NAME) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status_Edit.FLD_COMMENTS),
                Convert.ToInt32(HRMSystemConst.LBL_READONLY_COMMENTS) != 0,
                Convert.ToInt32(HRMSystemConst.LBL_HIDE_COMMENTS) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status_Edit.FLD_EFFECTIVE_DATE), "", "");
            // The family-type combo reads HR_H012 from the loaded data set, keyed by
            // FAMILY_TYPE_ID, so LoadData must fill that table. The ID_TYPE combo below reads
            // HR_H130 in the same way.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_FAMILY_TYPE),
                this.DataObject.DataSet.Tables[HRMTableName.HR_H012],
                Hr_Employee_Family_Type.FLD_FAMILY_TYPE_ID,
                Hr_Employee_Status.FLD_FAMILY_TYPE,
                ComboComType.NameOnly,
                Convert.ToInt32(HRMSystemConst.LBL_READONLY_FAMILY_TYPE) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_ID_TYPE),
                this.DataObject.DataSet.Tables[HRMTableName.HR_H130],
                Hr_Workflow_Parameter.FLD_TYPE_ID,
                Hr_Employee_Status.FLD_ID_TYPE,
                ComboComType.NameOnly,
                Convert.ToInt32(HRMSystemConst.LBL_READONLY_ID_TYPE) != 0);

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_PERIOD_DATE), "", "");

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_PERIOD_NAME),
                Convert.ToInt32(HRMSystemConst.ERROR_EMPLOYEE_STATUS) != 0,
                Convert.ToInt32(HRMSystemConst.LBL_HIDE_EMPLOYEE_STATUS) != 0);
            // PERIOD_STATUS is a check column; btnAdd_Click copies its value into an existing
            // electronic status record.
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_PERIOD_STATUS));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_COMMENTS),
                Convert.ToInt32(HRMSystemConst.LBL_READONLY_COMMENTS) != 0,
                Convert.ToInt32(HRMSystemConst.LBL_HIDE_COMMENTS) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_EFFECTIVE_DATE), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_REPORT_NAME),
            Convert.ToInt32(HRMSystemConst.LBL_HIDE_RES_NAME) != 0,
            Convert.ToInt32(HRMSystemConst.LBL_HIDE_RES_NAME) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_RESPOBLE_NAME),
            Convert.ToInt32(HRMSystemConst.LBL_HIDE_RES_NAME) != 0,
            Convert.ToInt32(HRMSystemConst.LBL_HIDE_RES_NAME) != 0);

            this.grid.BindData();
            this.grid.BindData();
            this.grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GARRERIAGrid_RowCellStyle);
            this.grid.ValidateColumn += new Base.Controls.ValidateColumnEventHandler(this.GARRERIAGrid_ValidateColumn);
        }

        /// <summary>
        /// Attaches contmenu to the grid before the base layout runs, then sets toolbar items and
        /// per-column edit flags. Each toolbar constant is cast straight to the DevExpress
        /// BarItemVisibility enum, so its integer must be a valid member of that enum. At the end,
        /// the first data row is selected if there is one.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            grid.ContextMenuStrip = contmenu;
            this.ShowContextMenu = Convert.ToInt32(HRMSystemConst.LBL_SHOW_CONTEXMENU) != 0;
            base.LoadLayout(ftsmain);
            this.ToolBar.DeleteVisible = (BarItemVisibility)Convert.ToInt32(HRMSystemConst.LBL_DELETE_EMPLOYEE_STATUS);
            this.ToolBar.CopyVisible = (BarItemVisibility)Convert.ToInt32(HRMSystemConst.LBL_COPY_EMPLOYEE_STATUS);
            this.ToolBar.SaveVisible = (BarItemVisibility)Convert.ToInt32(HRMSystemConst.LBL_SAVE_EMPLOYEE_STATUS);
            this.ToolBar.FilterVisible = (BarItemVisibility)Convert.ToInt32(HRMSystemConst.LBL_FILTER_EMPLOYEE_STATUS);
            // The indicator column width is set from the row count the view holds right now.
            this.grid.SetIndicatorWidth(((GridView)this.grid.ViewGrid).RowCount);
            grid.ViewGrid.OptionsView.ShowGroupPanel = Convert.ToInt32(HRMSystemConst.LBL_SHOW_GROUPPANEL_EMPLOYEE_STATUS) != 0;
            groupTop.Visible = Convert.ToInt32(HRMSystemConst.LBL_SHOW_GROUPTOP_EMPLOYEE_STATUS) != 0;
            this.ToolBar.NewVisible = (BarItemVisibility)Convert.ToInt32(HRMSystemConst.LBL_NEW_EMPLOYEE_STATUS);
            this.ToolBar.SaveNewVisible = (BarItemVisibility)Convert.ToInt32(HRMSystemConst.LBL_SAVENEW_EMPLOYEE_STATUS);
            this.ToolBar.PrintVisible = (BarItemVisibility)Convert.ToInt32(HRMSystemConst.LBL_PRINT_EMPLOYEE_STATUS);
            this.ToolBar.UndoVisible = (BarItemVisibility)Convert.ToInt32(HRMSystemConst.LBL_UNDO_EMPLOYEE_STATUS);

            // Each lookup must name a column that BindGrid created. Some fields are named through
            // Hr_Employee_Recruitment and Hr_Employee_Account constants, so their values must
            // match the grid's field names.
            this.grid.ViewGrid.Columns[Hr_Employee_Status.FLD_EMPLOYEE_ID].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.LBL_READONLY_EMPLOYEE_ID) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Status.FLD_EMPLOYEE_NAME].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.ERROR_EMPLOYEE_NAME) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Status.FLD_EMPLOYEE_LAOSNAME].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.ERROR_EMPLOYEE_LAOSNAME) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Recruitment.FLD_EMPLOYEE_SEX].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.LBL_READONLY_SEX) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Recruitment.FLD_BIRTHDAY].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.LBL_READONLY_BIRTHDAY) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Recruitment.FLD_CITIZEN_ID].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.ERROR_IDCARD) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Recruitment.FLD_IDENTITY_CARD_DATE].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.LBL_READONLY_IDCARD_DATE) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Recruitment.FLD_IDENTITY_CARD_LOCATION].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.ERROR_IDPLACE) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Recruitment.FLD_BORN_LOCATION].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.ERROR_BIRTHTOWN) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Recruitment.FLD_ADDRESS].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.ERROR_ADDRESS) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Status.FLD_LIVING_PLACE].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.ERROR_LIVINGTOWN) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Account.FLD_RELIGION_NAME].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.HIDE_RELIGION_NAME) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Status.FLD_MOBILE_NO].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.LBL_READONLY_MOBILE_NO) != 0;
            this.grid.ViewGrid.Columns[Hr_Employee_Status.FLD_E_MAIL].OptionsColumn.AllowEdit = Convert.ToInt32(HRMSystemConst.ERROR_A10_NAME) != 0;

            // SelectRow gets row handle 0, the first data row, only when the grid has data rows.
            if (this.grid.ViewGrid.DataRowCount > 0)
            {
                ((GridView)this.grid.ViewGrid).SelectRow(0);
            }
        }

        /// <summary>
        /// Applies the base layout, the auto-filter row and the header height. It then places each
        /// column in two passes against the GridManager store, keyed by this form's Name and
        /// GARRERIAGenerate. The second pass overwrites VisibleIndex from LoadColumnInfo, so the
        /// saved column info decides the final order.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // SHOW_AUTOFITTER and LBL_COLUMNPANELROWHEIGHT must both convert to int.
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = Convert.ToInt32(HRMSystemConst.SHOW_AUTOFITTER) != 0;

            grid.ViewGrid.ColumnPanelRowHeight = Convert.ToInt32(HRMSystemConst.LBL_COLUMNPANELROWHEIGHT);

            foreach (GridColumn gridcol in this.grid.ViewGrid.Columns)
            {
                // The column's AbsoluteIndex is passed as the default value for this lookup.
                gridcol.VisibleIndex = this.GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, HRMTableName.GARRERIAGenerate, gridcol.FieldName, gridcol.AbsoluteIndex);
            }

            foreach (GridColumn gridcol in this.grid.ViewGrid.Columns)
            {
                // Saved settings replace the column's position, width, edit and filter permission,
                // caption and left pinning. When IsSum is set, a summary of the saved SumType is
                // added.
                GARRERIAGridColumnInfo Info = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, HRMTableName.GARRERIAGenerate, gridcol.FieldName);

                gridcol.VisibleIndex = Info.VisibleIndex;
                gridcol.Width = Info.Width;
                gridcol.OptionsColumn.AllowEdit = Info.Enabled;
                gridcol.OptionsFilter.AllowFilter = Info.Filtered;
                gridcol.Caption = Info.DisplayName;
                gridcol.Fixed = (Info.FixColumn ? FixedStyle.Left : FixedStyle.None);
                if (Info.IsSum)
                {
                    this.grid.SetSummary(gridcol, Info.SumType);
                }
                // Only columns that implement IRequire take the required flag. Required columns
                // get a SystemColors.Info cell background.
                IRequire iReq = gridcol as IRequire;
                if (iReq != null)
                {
                    iReq.Require = Info.Require;
                    if (iReq.Require)
                    {
                        gridcol.AppearanceCell.BackColor = SystemColors.Info;
                        gridcol.AppearanceCell.Options.UseBackColor = true;
                    }
                }

            }
            // Japanese and Lao sessions switch the grid to their own font; other languages keep
            // the current one.
            if (GARRERIAMain.Language.Equals(GARRERIA.Base.Systems.Language.JP))
            {
                this.grid.SetFont(GARRERIAGridFontName.JP);
            }
            if (GARRERIAMain.Language.Equals(GARRERIA.Base.Systems.Language.LAOS))
            {
                this.grid.SetFont(GARRERIAGridFontName.LAOS);
            }
        }

        /// <summary>
        /// Runs when a column value is validated, and acts only for PERIOD_NAME. There it writes
        /// IS_CHECK on the focused row: an empty edited value stores LBL_UNCHECK and any other
        /// value stores LBL_CHECK, so choosing a period ticks the row for saving and clearing the
        /// period unticks it. Errors go to the exception manager.
        /// </summary>
        void GARRERIAGrid_ValidateColumn(object sender, Base.Controls.ColumnInfoEventArgs e)
        {
            try
            {

                if (e.FieldName.Equals(Hr_Employee_Status.FLD_PERIOD_NAME))
                {
                    int rowHandle = this.grid.ViewGrid.FocusedRowHandle;
                    // sender is cast to GridView, so the event must come from a GridView.
                    GridView view = (GridView)sender;
                    string PR_KEY_STATUS = view.EditingValue.ToString();
                    if (PR_KEY_STATUS == string.Empty)
                    {
                        view.SetRowCellValue(rowHandle, Hr_Employee_Status_Edit.FLD_IS_CHECK, (int)HRMSystemConst.LBL_UNCHECK);
                    }
                    else
                    {
                        view.SetRowCellValue(rowHandle, Hr_Employee_Status_Edit.FLD_IS_CHECK, (int)HRMSystemConst.LBL_CHECK);
                    }
                }

            }
            catch (GARRERIAException fex)
            {
                // A GARRERIAException also refreshes the grid summaries before it is reported.
                this.grid.ViewGrid.UpdateSummary();
                this.GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Colours cells on data rows only; negative handles are group or other special rows in
        /// DevExpress grids. An IS_CHECK cell turns green when its value converts to true, and a
        /// PERIOD_NAME cell turns green when its text is not empty. Any exception while styling,
        /// such as a value Convert.ToBoolean cannot convert, goes to the exception manager.
        /// </summary>
        void GARRERIAGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName.Equals(Hr_Employee_Status.FLD_IS_CHECK))
                    {
                        if (Convert.ToBoolean(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName)))
                        {
                            e.Appearance.BackColor = Functions.String2Color(HRMSystemConst.LBL_COLOR_GREEN);
                        }
                    }

                    if ((e.Column.FieldName.Equals(Hr_Employee_Status.FLD_PERIOD_NAME)))
                    {
                        if (this.grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString() != string.Empty)
                        {
                            e.Appearance.BackColor = Functions.String2Color(HRMSystemConst.LBL_COLOR_GREEN);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets word wrap on every header from the shared GARRERIAGridAlignment setting. It draws
        /// the headers for the edit-side comments and effective date, birthday, period name and sex
        /// in bold green. Exceptions thrown here are caught and ignored.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // e.Column can be null, and such headers are left as they are.
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = GARRERIAGridAlignment.lbl_WordWrap;
                    if (e.Column.FieldName.Equals(Hr_Employee_Status_Edit.FLD_COMMENTS))
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Equals(Hr_Employee_Status_Edit.FLD_EFFECTIVE_DATE))
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Equals(Hr_Employee_Status.FLD_BIRTHDAY))
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Equals(Hr_Employee_Status.FLD_PERIOD_NAME))
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Equals(Hr_Employee_Status.FLD_EMPLOYEE_SEX))
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch
            {
            }
        }
        #region Tree
        /// <summary>
        /// Builds the tree from the table named by Hr_Employee_Status.DEFAULT_TABLE_NAME, with
        /// PR_KEY_STATUS as each node's key and PR_KEY as its parent. It shows key, parent key and
        /// name columns, each with a read-only flag from HRMSystemConst.
        /// </summary>
        public override void BindTreeList()
        {
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables[Hr_Employee_Status.DEFAULT_TABLE_NAME],
                Hr_Employee_Status.FLD_PR_KEY_STATUS,
                Hr_Employee_Status.FLD_PR_KEY);

            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_PR_KEY_STATUS),
                Convert.ToInt32(HRMSystemConst.LBL_READONLY_PROP_KEY) != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_PR_KEY),
                Convert.ToInt32(HRMSystemConst.LBL_READONLY_PARENT_KEY) != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Status.FLD_PR_NAME),
                Convert.ToInt32(HRMSystemConst.LBL_READONLY_PROP_NAME) != 0);
            this.treeList.BindData();
        }

        /// <summary>
        /// Trả về Type cho biết form hiện tại phải dùng với form nào
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            // Delegates to the shared GetTypeDic lookup for the list form of the given table name.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);

        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Delegates to the HRM dictionary lookup for the edit-detail form of the given table
            // name.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Sự kiện add cột nhanh
        /// </summary>
        private void BtnAddValueColumn_Click(object sender, EventArgs e)
        {
            // Fills one column across all selected rows with a single value. It needs a focused
            // data row with a non-empty EMPLOYEE_ID, a sender that is the Add Column menu item,
            // and an editable current column. A read-only column gets an error message; in the
            // other failing cases the method returns quietly. GARRERIAException is swallowed, and
            // other exceptions leave the handler.
            try
            {
                int rowIdx = this.grid.ViewGrid.FocusedRowHandle;
                // Handles are taken before the dialog opens, so the rows written are the ones
                // selected when the menu item was clicked.
                int[] rowIds = grid.ViewGrid.GetSelectedRows();
                string EmployeeId = "";
                string colname = this.grid.CurrentColumnName;
                // Columns[colname] must exist, so a current column is needed before anything else
                // runs.
                bool colren = this.grid.ViewGrid.Columns[colname].OptionsColumn.AllowEdit;
                // A negative focused handle means no data row is focused; EmployeeId then stays
                // empty and the method returns below.
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    EmployeeId = ((GridView)this.grid.ViewGrid).GetFocusedRowCellValue(Hr_Employee_Status.FLD_EMPLOYEE_ID).ToString();
                    string Type = ((GridView)this.grid.ViewGrid).GetFocusedRowCellValue(Hr_Employee_Status.FLD_EMPLOYEE_NAME).ToString();
                    string PR_KEY_STATUS = ((GridView)this.grid.ViewGrid).GetFocusedRowCellValue(Hr_Employee_Status.FLD_PR_NAME).ToString();
                }
                if (EmployeeId == string.Empty)
                {
                    // Nothing is done without a focused employee, even if other rows are selected.
                    return;
                }

                // Any other sender falls through without action.
                if (((ToolStripMenuItem)sender).Name == HRMSystemConst.ITEM_GRPEMPLOYEEADDCOLUMN)
                {
                    if (colren)
                    {
                        // The editor type is read from the column's ColumnEdit, so the column must
                        // have an editor assigned.
                        string colType = ((GridView)this.grid.ViewGrid).Columns[colname].ColumnEdit.EditorTypeName.ToString();
                        // An empty selection skips the dialog entirely.
                        if (rowIds.Length != 0)
                        {
                            ArrayList arrLstSelect = new ArrayList();
                            // Negative handles in the selection are group rows and are skipped, so
                            // only DataRows are collected. A selection of handles 0, -1 and 3
                            // collects the rows at 0 and 3.
                            for (int index = 0; index < grid.ViewGrid.SelectedRowsCount; index++)
                            {
                                if (rowIds[index] >= 0)
                                {
                                    int numIndex = arrLstSelect.Add(((GridView)grid.ViewGrid).GetDataRow(rowIds[index]));
                                }
                            }
                            GridColumn col = this.grid.ViewGrid.Columns[colname];
                            // The dialog receives the column and returns the chosen value in
                            // frm.value.
                            FrmAdd_Value_Column frm = new FrmAdd_Value_Column(this.GARRERIAMain, col);
                            DialogResult result = frm.ShowDialog();
                            // Rows are written only when the dialog closes with OK.
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                try
                                {
                                    // BeginUpdate suspends the view's updates while every
                                    // collected row is written. The finally block calls EndUpdate
                                    // even if a write throws.
                                    this.grid.ViewGrid.BeginUpdate();
                                    for (int i = 0; i < arrLstSelect.Count; i++)
                                    {
                                        DataRow row = ((DataRow)arrLstSelect[i]);
                                        // The same value goes into every collected row, so it must
                                        // be assignable to the column's DataColumn type or the
                                        // assignment throws.
                                        row[colname] = frm.value;
                                        // Keeps IS_CHECK in step with PERIOD_NAME in the same way
                                        // as GARRERIAGrid_ValidateColumn: a blank period clears the
                                        // check, and any value sets it.
                                        if (colname.Equals(Hr_Employee_Status.FLD_PERIOD_NAME))
                                        {
                                            if (row[colname].ToString() == string.Empty)
                                            {
                                                row[Hr_Employee_Status.FLD_IS_CHECK] = HRMSystemConst.LBL_UNCHECK;
                                            }
                                            else
                                            {
                                                row[Hr_Employee_Status.FLD_IS_CHECK] = HRMSystemConst.LBL_CHECK;
                                            }
                                        }
                                        // EndEdit commits the row's pending edit before the next
                                        // row is written.
                                        row.EndEdit();
                                    }
                                }
                                finally
                                {
                                    this.grid.ViewGrid.EndUpdate();
                                }
                            }
                        }
                    }
                    else
                    {
                        // For a read-only column, a localized error is shown and nothing is
                        // written.
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRMUI.Systems.HRMLanguageKey.ERROR_CTITLE,
                            GARRERIA.HRMUI.Systems.HRMLanguageKey.ERROR_CTITLE_ENG));
                        return;
                    }
                }
            }
            catch (GARRERIAException)
            {
            }
        }

        /// <summary>
        /// Empty body: nothing is deleted.
        /// </summary>
        public void DeleteAllRecord()
        {

        }

        /// <summary>
        /// Empty override, so the base update is not run from this form; saving goes through
        /// btnAdd_Click.
        /// </summary>
        public override void UpdateRecord()
        {

        }

        /// <summary>
        /// Empty override; the toolbar delete does nothing on this form.
        /// </summary>
        public override void DeleteRecord()
        {

        }

        /// <summary>
        /// Empty override; the toolbar copy does nothing on this form.
        /// </summary>
        public override void CopyRecord()
        {

        }
        /// <summary>
        /// Hàm thực hiện các nghiệp vụ xử lý trước khi đóng một form nhập
        /// </summary>
        public override void CloseForm()
        {
            // Only defers to the base form's closing logic.
            base.CloseForm();

        }
        /// <summary>
        /// Event thự hiện lưu lại thông tin trước khi đóng form 
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Layout, including the context-menu item state, is saved before the customization
            // window is destroyed.
            this.SaveLayout(GARRERIAMain);
            this.DestroyCustomization();
        }
        public override void PrintRecord()
        {
            // Acts only when a data row is focused, and reads that row's PR_KEY.
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                object code = ((GridView)this.grid.ViewGrid).GetFocusedRowCellValue(Hr_Employee_Status.FLD_PR_KEY);
            }
        }


        /// <summary>
        /// Saves the ticked rows and runs the follow-up steps. It filters the grid to IS_CHECK
        /// equal to LBL_CHECK, counts what remains for the later notification, and calls
        /// InsertUpdateData after a Yes. A non-empty returned ID reloads the data, may generate and
        /// attach status PDFs, offers the notification and print dialog, and closes with OK. An
        /// empty ID shows an error and closes with Cancel. Answering No leaves the filter on and
        /// the form open.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the catch block can close whichever wait dialog is open
            // when an exception occurs.
            DevExpress.Utils.WaitDialogForm WaitingForm = null;
            try
            {
                // The filter expression is built from the IS_CHECK field name, " = " and the
                // LBL_CHECK constant, and it stays applied after this method.
                this.grid.ViewGrid.Columns[Hr_Employee_Status.FLD_IS_CHECK].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(Hr_Employee_Status.FLD_IS_CHECK + " = " + HRMSystemConst.LBL_CHECK);
                grid.ViewGrid.UpdateSummary();
                // DataRowCount now counts only rows that pass the filter, so Num is the number of
                // ticked rows quoted in the notification text.
                int Num = grid.ViewGrid.DataRowCount;

                if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(HRMLanguageKey.CONFIRM,
                    HRMLanguageKey.CONFIRM_ENG)) == (int)System.Windows.Forms.DialogResult.Yes)
                {
                    // The wait dialog appears only after the user confirms.
                    WaitingForm = new DevExpress.Utils.WaitDialogForm(HRMLanguageKey.LOADINGTITLE, GARRERIAMain.MsgManager.Localize(HRMLanguageKey.LOADING), new Size(400, 150));
                    DataTable mtable = null;
                    // InsertUpdateData returns an ID string and a table in mtable. A non-empty ID
                    // counts as success, and the rows of mtable feed the PDF loop below.
                    string ID = pHr_Employee_Status_Edit.InsertUpdateData(out mtable);
                    if (ID.Length > 0)
                    {
                        // Reloads the business object so the grid reflects the state after the
                        // save.
                        this.pHr_Employee_Status_Edit.LoadData();
                        WaitingForm.Hide();
                        WaitingForm.Dispose();
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(HRMLanguageKey.FASTADDSTATUS_SUCCESS, HRMLanguageKey.FASTADDSTATUS_SUCCESS_ENG));
                        // SHOW_REPORT must convert to a boolean; the electronic status step runs
                        // only when it is true and the user agrees.
                        if (Convert.ToBoolean(this.GARRERIAMain.SystemVars.SHOW_REPORT))
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(HRMLanguageKey.CONFIRM_PRINTEMPMOVEMENT,
                                HRMLanguageKey.CONFIRM_PRINTEMPMOVEMENT_ENG)) == (int)System.Windows.Forms.DialogResult.Yes)
                            {
                                // A second wait dialog covers PDF generation; the reference to the
                                // first, already disposed one is replaced.
                                WaitingForm = new DevExpress.Utils.WaitDialogForm(HRMLanguageKey.LOADINGTITLE, GARRERIAMain.MsgManager.Localize(HRMLanguageKey.LOADING), new Size(400, 150));
                                if (!string.IsNullOrEmpty(ID))
                                {
                                    // A separate Hr_Employee_EStatus business object holds the
                                    // electronic status records, apart from
                                    // pHr_Employee_Status_Edit.
                                    GARRERIA.HRMBusiness.HR.Hr_Employee_EStatus pr_Employee_Status = null;
                                    string PR_KEY_TRANNO = string.Empty;
                                    // The print dialog supplies the transaction number that is
                                    // stored in COMMENTS and used to choose the print template. If
                                    // the dialog is cancelled, PR_KEY_TRANNO stays empty and no
                                    // electronic status record is written or changed.
                                    FrmHr_Employee_Status_Print frm_print = new FrmHr_Employee_Status_Print(this.GARRERIAMain, (DataTable)null, ID, System.DateTime.Today);
                                    if (frm_print.ShowDialog() == DialogResult.OK)
                                    {
                                        PR_KEY_TRANNO = frm_print.PR_KEY_TRAN_NO_TEMP.ToString();
                                    }
                                    if (pr_Employee_Status != null)
                                    {
                                        pr_Employee_Status.Clear();
                                        pr_Employee_Status.LoadEmptyData();
                                    }
                                    else
                                    {
                                        pr_Employee_Status = new GARRERIA.HRMBusiness.HR.Hr_Employee_EStatus(this.GARRERIAMain, true, false, "");
                                    }

                                    // Fills the data set that the Find calls below search, both
                                    // the record table and HR_EMPLOYEE.
                                    pr_Employee_Status.LoadDataByFrKeyAndId(ID);

                                    DataRow title = null;
                                    byte[] File = null;
                                    string Comments = string.Empty;
                                    DataRow employeestatus = null;
                                    // Keeps only the most recent row failure, since each new one
                                    // overwrites the last, so at most one exception is reported
                                    // after the loop.
                                    Exception rowError = null;

                                    // Writes one status record per saved row that is not deleted.
                                    // An existing record is looked up by the pair (PR_KEY,
                                    // EMPLOYEE_ID) and updated; otherwise a new one is added with
                                    // the generated PDF attached. If any single row fails, for
                                    // example because the employee is missing and title is null,
                                    // that row is skipped, the loop goes on, and the failure is reported after the save.
                                    foreach (DataRow emps in mtable.Rows)
                                    {
                                        if (emps.RowState != DataRowState.Deleted && PR_KEY_TRANNO.Length > 0)
                                        {
                                            employeestatus = null;
                                            try
                                            {
                                                // HR_EMPLOYEE is searched by its primary key with
                                                // the EMPLOYEE_ID as text. The table needs a primary
                                                // key, or Find throws MissingPrimaryKeyException and
                                                // that row lands in rowError.
                                                title = pr_Employee_Status.DataSet.Tables[HRMTableName.HR_EMPLOYEE].Rows.Find(new object[] { emps[Hr_Employee_Status.FLD_EMPLOYEE_ID].ToString() });
                                                // The PR_KEY is wrapped in single quotes before it
                                                // becomes the report's status key, so a key 57 is
                                                // passed as '57'.
                                                Comments = "'" + emps[Hr_Employee_Status.FLD_PR_KEY].ToString() + "'";
                                                // A PDF is rendered for every processed row,
                                                // including rows that go to the update branch, where
                                                // the bytes are not stored.
                                                File = this.CreateEStatusBinary(PR_KEY_TRANNO, Comments);

                                                // The record table's primary key is the pair PR_KEY
                                                // and EMPLOYEE_ID, and the object array must follow
                                                // the key's column order.
                                                employeestatus = pr_Employee_Status.DataTable.Rows.Find(new object[] { emps[Hr_Employee_Status.FLD_PR_KEY], emps[Hr_Employee_Status.FLD_EMPLOYEE_ID] });
                                                if (employeestatus != null)
                                                {
                                                    // A DBNull effective date makes Convert.ToDateTime
                                                    // throw InvalidCastException, which ends this row in
                                                    // rowError.
                                                    employeestatus[Hr_Employee_Status.FLD_EFFECTIVE_DATE] = Convert.ToDateTime(emps[Hr_Employee_Status.FLD_EFFECTIVE_DATE]);
                                                    employeestatus[Hr_Employee_Status.FLD_PERIOD_STATUS] = emps[Hr_Employee_Status.FLD_PERIOD_STATUS].ToString();
                                                    employeestatus[Hr_Employee_Status.FLD_EMPLOYEE_ID] = Convert.ToString(title[Hr_Employee_Status.FLD_EMPLOYEE_ID]);
                                                    employeestatus[Hr_Employee_Status.FLD_COMMENTS] = PR_KEY_TRANNO;
                                                    employeestatus.EndEdit();
                                                }
                                                else
                                                {
                                                    // New records get the PDF bytes; File can be null
                                                    // when CreateEStatusBinary failed for this row.
                                                    DataRow dr_NEWCharge = pr_Employee_Status.AddNewEStatusByObject(emps,
                                                    Convert.ToString(title[Hr_Employee_Status.FLD_EMPLOYEE_ID]),
                                                    PR_KEY_TRANNO,
                                                    File);
                                                }
                                            }
                                            catch (Exception rowEx)
                                            {
                                                rowError = rowEx;
                                            }
                                        }
                                    }
                                    // All updated and added records are written in one call after
                                    // the loop, so rows that succeeded are saved even when another
                                    // row failed.
                                    pr_Employee_Status.UpdateData();
                                    WaitingForm.Hide();
                                    WaitingForm.Dispose();
                                    // Either the last row error or a success message is shown,
                                    // never both.
                                    if (rowError != null)
                                    {
                                        GARRERIAMain.ExceptionManager.ProcessException(rowError);
                                    }
                                    else
                                    {
                                        // Here the language key is passed directly rather than
                                        // through GetLocalizedText.
                                        GARRERIAMessageBox.ShowInfoMessage(HRMLanguageKey.FASTADDSTATUS_SUCCESS);
                                    }
                                }
                                else
                                {
                                    WaitingForm.Hide();
                                    WaitingForm.Dispose();
                                    GARRERIAMessageBox.ShowErrorMessage(HRMLanguageKey.ERR_REPEAT_STATUSEFFDATE);
                                    return;
                                }
                            }
                        }
                        // The notification text is seven pieces joined with string.Concat: a
                        // localized title, an alert constant, the ticked-row count Num, an inbox
                        // constant, a localized status label, a group constant and the returned
                        // ID.
                        string[] infMail = new string[7];
                        infMail[0] = this.GARRERIAMain.ResourceManager.GetLocalizedText(HRMLanguageKey.NOTIFICATION_EMPLOYEESTATUS,
                                                                            HRMLanguageKey.NOTIFICATION_EMPLOYEESTATUS_ENG);
                        infMail[1] = HRMSystemConst.LBL_EMPLOYEE_ALERT;
                        infMail[2] = Num.ToString();
                        infMail[3] = HRMSystemConst.REPORTS_INBOX;
                        infMail[4] = this.GARRERIAMain.ResourceManager.GetLocalizedText(HRMLanguageKey.EMPLOYEESTATUS,
                                                                            HRMLanguageKey.EMPLOYEESTATUS_TEXT);
                        infMail[5] = HRMSystemConst.C_EMPLOYEE_STATUS_GROUP;
                        infMail[6] = ID;
                        if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(infMail)) ==
                                                            (int)System.Windows.Forms.DialogResult.Yes)
                        {
                            // On Yes, the print form opens for ID with today's date moved ten
                            // years ahead; its dialog result is not acted on.
                            DialogResult Result = new FrmHr_Employee_Status_Print(GARRERIAMain, (DataTable)null, ID, DateTime.Today.AddYears(10)).ShowDialog();
                        }
                        // The wait dialogs are already closed on this path, so it returns with OK.
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                    else
                    {
                        // An empty ID is treated as failure: a localized error is shown, and the
                        // lines after this block set Cancel.
                        WaitingForm.Hide();
                        WaitingForm.Dispose();
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(HRMLanguageKey.NONE, HRMLanguageKey.NONE_EN));
                    }
                    WaitingForm.Hide();
                    WaitingForm.Dispose();
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                // WaitingForm is still null when the exception comes before the confirmation, for
                // example while the filter is applied.
                if (WaitingForm != null)
                {
                    WaitingForm.Hide();
                    WaitingForm.Dispose();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Renders the employee status report for the given status key to a PDF and returns its
        /// bytes. pr_key_tranno must parse as a decimal, and the result picks the print template
        /// through GetFilePrintTemplate. The report is exported to a uniquely named file under
        /// SignSetting.PathFileTemp plus LBL_TEMPDIR, read into memory, and the file is deleted.
        /// Any failure goes to BackgroundProcessException, and the method returns whatever arrSum
        /// holds, which is null if the array was not yet allocated.
        /// </summary>
        public byte[] CreateEStatusBinary(string pr_key_tranno, string pr_key_status)
        {
            byte[] arrSum = null;
            try
            {
                XtraReport GARRERIARpt = this.GARRERIAMain.ReportTemplate;
                GARRERIA.Base.Web.SignSetting SignSetting = new Base.Web.SignSetting(this.GARRERIAMain);
                // The text "15" gives 15m. Text that is not a number throws FormatException, which
                // the catch below handles, so the method returns null.
                decimal mvoucher_no = Convert.ToDecimal(pr_key_tranno);
                string printTemplate = this.GARRERIAMain.GetFilePrintTemplate(mvoucher_no);
                string PathFileTemp = SignSetting.PathFileTemp;
                // A new Guid per call gives each export its own file name, so repeated exports do
                // not overwrite one another.
                var key = Guid.NewGuid().ToString();

                Rpt_Employee_Status rptForm = new Rpt_Employee_Status();
                // The report gets the quoted status key, today's date and three switches from
                // HRMSystemConst, each true when its integer is nonzero.
                rptForm = new Rpt_Employee_Status(this.GARRERIAMain, HRMTableName.HR_EMPLOYEE_STATUS, printTemplate, Convert.ToInt32(HRMSystemConst.LBL_RELEASE), pr_key_status, System.DateTime.Today, Convert.ToInt32(HRMSystemConst.LBL_MULTI_SHEET) != 0, Convert.ToInt32(HRMSystemConst.LBL_PRINT_DETAIL) != 0, Convert.ToInt32(HRMSystemConst.LBL_SAVE_PDF) != 0);

                var path = PathFileTemp + HRMSystemConst.LBL_TEMPDIR + key + ".pdf";
                key = Guid.NewGuid().ToString();
                var path2 = PathFileTemp + HRMSystemConst.LBL_TEMPDIR + key + ".pdf";

                rptForm.ExportToPdf(path, (DevExpress.XtraPrinting.PdfExportOptions)null);

                // The stream length is cast to int for the buffer size, so the PDF must fit in an
                // int-sized array.
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);

                arrSum = new byte[(int)fs.Length];

                int bytesRead = fs.Read(arrSum, 0, (int)fs.Length);
                fs.Close();
                // The temporary PDF is deleted once its bytes are in memory.
                Functions.FileDelete(path);
                return arrSum;
            }
            catch (Exception ex)
            {
                // Reported as a background exception; the caller carries on with whatever arrSum
                // holds.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
            return arrSum;
        }
        #endregion

        #region Layout.

        /// <summary>
        /// Phương thức save layout xuống file
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // The base layout is saved first, then each non-separator context-menu item. For each
            // item, its Available flag, Width and ImageIndex are stored under
            // GARRERIA_GRID_MENU_INFO, keyed by this form's Name and the item's Name.
            base.SaveLayout(ftsmain);
            if (this.contmenu != null)
            {
                ToolStripItem tolbutton = null;
                for (int t = 0; t < this.contmenu.Items.Count; t++)
                {
                    // The separator check reads grid.ContextMenuStrip while the count and the
                    // saved item come from contmenu. Both refer to the same menu only after
                    // LoadLayout has attached contmenu to the grid.
                    if (this.grid.ContextMenuStrip.Items[t] is ToolStripSeparator)
                    {
                        continue;
                    }
                    tolbutton = contmenu.Items[t];
                    this.GARRERIAMain.GridManager.SaveColumnSettings(this.Name,
                        HRMTableName.GARRERIA_GRID_MENU_INFO,
                        tolbutton.Name,
                        false,
                        tolbutton.Available,
                        tolbutton.Width,
                        tolbutton.ImageIndex,
                        0,
                        false,
                        false,
                        false,
                        HRMTableName.GARRERIAGenerate,
                        "");

                }
            }
        }
        #endregion

        /// <summary>
        /// Phương thức relese các resource
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components such as contmenu are released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// phương thức khởi tạo các componnet
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Status_Edit));
            this.btnAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            this.AddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contmenu = new System.Windows.Forms.ContextMenuStrip(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contmenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Size = new System.Drawing.Size(1126, 631);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1126, 1);
            // 
            // groupTop
            // 
            this.groupTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupTop.Controls.Add(this.btnAdd);
            this.groupTop.Size = new System.Drawing.Size(1129, 30);
            // 
            // btnAdd
            // 
            this.btnAdd.HelpText = "";
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(4, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(22, 22);
            this.btnAdd.TabIndex = 79;
            this.btnAdd.Text = "";
            this.btnAdd.ToolTip = "Add value to column";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // AddToolStripMenuItem
            // 
            this.AddToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AddToolStripMenuItem.Image")));
            this.AddToolStripMenuItem.Name = HRMSystemConst.ITEM_GRPEMPLOYEEADDCOLUMN;
            this.AddToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.AddToolStripMenuItem.Text = "Add Column";
            this.AddToolStripMenuItem.Click += new System.EventHandler(this.BtnAddValueColumn_Click);
            // 
            // contmenu
            // 
            this.contmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddToolStripMenuItem});
            this.contmenu.Name = "AddNew";
            this.contmenu.Size = new System.Drawing.Size(155, 26);
            // 
            // FrmHr_Employee_Status_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1129, 685);
            this.Name = "FrmHr_Employee_Status_Edit";
            this.Text = "FrmHr_Employee_Status_Edit";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contmenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Moves each passed employee's loaded effective date to one day after the date in the
        /// caller's row. For each row in mList, it selects the loaded row with the same EMPLOYEE_ID
        /// and doubles any single quote for the filter expression, so an id ab'c is written as
        /// 'ab''c'. Every passed employee must exist in the loaded table, or the [0] index throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void CheckStatusOld()
        {
            foreach (DataRow row in mList)
            {
                DataRow rowselected = pHr_Employee_Status_Edit.DataTable.Select(Hr_Employee_Status_Edit.FLD_EMPLOYEE_ID + "='" + row[Hr_Employee_Status_Edit.FLD_EMPLOYEE_ID].ToString().Replace("'", "''") + "'")[0];
                // The variable holds the EFFECTIVE_DATE field name and is used as the column to
                // overwrite.
                string employeestatus = Hr_Employee_Status.FLD_EFFECTIVE_DATE;
                // The source value goes through ToString and Convert.ToDateTime, so it is parsed
                // with the current culture. AddDays(1) rolls over month and year ends, so the last
                // day of a month becomes the first of the next.
                rowselected[employeestatus] = Convert.ToDateTime(row[Hr_Employee_Status.FLD_EFFECTIVE_DATE].ToString()).AddDays(1);
            }
        }
    }
}
