/*
 * A maximised list screen shows uniform allocation per employee in a read-only grid, with a tree
 * of uniform type groups beside it. The constructor stores the organisation and position filter
 * lists, reads a saved colour string, then configures, loads and binds the grid before applying
 * the colours. For each uniform type code the grid has three number columns: the code itself,
 * code_PRICE and code_AMOUNT. The code_AMOUNT cells are tinted with one of four colour pickers,
 * chosen by comparing the other two values in the row. The picker colours are written back to the
 * same system variable on closing. Double-clicking a row opens a detail editor, and the two top
 * buttons open a bulk dialog with different statuses; each of these reloads the data when its
 * dialog returns OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;

using GARRERIA.HRMBusiness.Uniform;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HRMUI.Uniform
{
    public class FrmHr_Uniform_Info : FrmDataEditList
    {
        // Fields
        private Hr_Uniform_Info_Temp mHr_Uniform_Info_Temp;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btlot;
        /// <summary>
        /// The four pickers hold the cell colours. Minus is used when code_PRICE is zero. Min is
        /// used when the difference is zero, Equal when it is positive and Max when it is negative.
        /// </summary>
        private GARRERIAColorCom txtValueMax;
        private GARRERIAColorCom txtValueMin;
        private GARRERIAColorCom txtValueEqual;
        private GARRERIAColorCom txtValueMinus;
        private GARRERIAButton btnotar;
        /// <summary>
        /// These filter lists are copied into the data object on each reload and passed to the bulk
        /// allocate and recover dialogs.
        /// </summary>
        public string mList_Org_ID = string.Empty;
        public string mList_Position_ID = string.Empty;
        private string mEmployee_ID = string.Empty;
        private string mOrg_ID = string.Empty;
        private string mPosition_ID = string.Empty;
        private string mOrg_Name = string.Empty;
        private string smOrg_Path = string.Empty;
        /// <summary>
        /// Holds four colour texts in the order Minus|Max|Equal|Min. It is read from SystemVars in
        /// the constructor, parsed by SetControls and rebuilt by OnClosing.
        /// </summary>
        private string mlayout = string.Empty;

        // Methods
        #region Public Function

        public FrmHr_Uniform_Info()
        {
            // This constructor only builds the controls. No data object is created and mlayout
            // stays empty.
            this.InitializeComponent();
        }

        public FrmHr_Uniform_Info(GARRERIAMain ftsmain, string List_Org_ID, string List_Position_ID)
            : base(ftsmain)
        {
            this.mList_Org_ID = string.Empty;
            this.mList_Position_ID = string.Empty;
            this.mEmployee_ID = string.Empty;
            this.mOrg_ID = string.Empty;
            this.mPosition_ID = string.Empty;
            this.mOrg_Name = string.Empty;
            this.smOrg_Path = string.Empty;
            this.mlayout = string.Empty;

            // The lists must be stored before LoadData runs, because later reloads push them into
            // the data object.
            this.mList_Org_ID = List_Org_ID;
            this.mList_Position_ID = List_Position_ID;

            this.InitializeComponent();

            // The saved colour string is read before SetControls, which splits it to set the
            // pickers.
            this.mlayout = this.GARRERIAMain.SystemVars[SystemVars.Hrd_Uniform_Info_Config].ToString();

            this.ShowTextFooter = true;
            this.ConfigGrid();
            // On this first call LoadData only creates the data object and caches it. BindGrid
            // depends on that cached reference, so the order of these calls matters.
            this.LoadData();
            this.BindGrid();
            this.LoadLayout();
            // Colours are applied last, after InitializeComponent has created the pickers.
            this.SetControls();

            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Hides most toolbar commands, applies a default employee-status filter and reveals the
        /// AMOUNT column of each uniform type that BindGrid created.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            base.ToolBar.NewVisible = BarItemVisibility.Never;
            base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            base.ToolBar.SaveVisible = BarItemVisibility.Never;
            base.ToolBar.DeleteVisible = BarItemVisibility.Never;
            base.ToolBar.EditVisible = BarItemVisibility.Never;
            base.ToolBar.CopyVisible = BarItemVisibility.Never;
            base.ToolBar.PreviousVisible = BarItemVisibility.Never;
            base.ToolBar.UndoVisible = BarItemVisibility.Never;

            // The default status filter is applied only when the status column is visible. Columns
            // are looked up by field name, so that column must exist in the grid.
            if (base.grid.ViewGrid.Columns[Hr_Uniform_Info_Temp.CONST_EMPLOYEE_STATUS_ID].Visible)
            {
                // The filter value is the default status. Its display text wraps the same value
                // between two copies of the literal "EmployeeStatusCode".
                base.grid.ViewGrid.Columns[Hr_Uniform_Info_Temp.CONST_EMPLOYEE_STATUS_ID].FilterInfo = new ColumnFilterInfo(ColumnFilterType.AutoFilter,
                        Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain)
                       , "EmployeeStatusCode" + Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain) + "EmployeeStatusCode"
                        );
            }
            foreach (DataRow Row in base.DataObject.DataSet.Tables[Hr_Uniform_Info_Temp.CONST_TABLE_HR_UNIFORM_TYPE].Rows)
            {
                // This uses the same row-state test as BindGrid, so only the AMOUNT columns that
                // BindGrid created are looked up. For type code A01 this makes A01_AMOUNT visible.
                if (Row.RowState != DataRowState.Unchanged)
                {
                    base.grid.ViewGrid.Columns[Row[Hr_Uniform_Type.CONST_UNIFORM_TYPE_CODE].ToString() + "_AMOUNT"].Visible = true;
                }
            }
            // Footer summaries are recalculated because new columns have just become visible.
            base.grid.ViewGrid.UpdateSummary();
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Both IDs are cleared first, so an exception thrown while reading the node leaves
                // them empty rather than stale.
                this.mOrg_ID = string.Empty;
                this.mPosition_ID = string.Empty;

                base.FocusedNodeChanged(node);

                // The organisation ID comes from the tree key field of the focused record, and the
                // position ID from the parent relation field of the same record.
                this.mOrg_ID = ((DataRowView)((DevExpress.XtraTreeList.TreeList)(base.TreeList)).GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
                this.mPosition_ID = ((DataRowView)((DevExpress.XtraTreeList.TreeList)(base.TreeList)).GetDataRecordByNode(node))[base.ParentRelGridIdField].ToString();

                // Row indicator width is resized to the grid's current row count after the base
                // class reacts to the node change.
                base.grid.SetIndicatorWidth(base.grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void BindTreeList()
        {
            // The tree is built from the uniform type group table. Group ID is the key and group
            // name is the displayed text.
            base.treeList.CreateTreeList(base.DataObject.DataSet.Tables[Hr_Uniform_Type.CONST_TABLE_HR_UNIFORM_TYPE_GROUP],
                Hr_Uniform_Type.CONST_UNIFORM_TYPE_GROUP_ID,
                Hr_Uniform_Type_Group.CONST_UNIFORM_TYPE_GROUP_NAME);
            base.treeList.SetTextColumn(
                base.DataObject.GetFieldInfo(Hr_Uniform_Type.CONST_UNIFORM_TYPE_GROUP_ID), false);
            base.treeList.SetTextColumn(
                base.DataObject.GetFieldInfo(Hr_Uniform_Type_Group.CONST_UNIFORM_TYPE_GROUP_NAME), false);
            base.treeList.SetTextColumn(
                base.DataObject.GetFieldInfo(Hr_Uniform_Type_Group.CONST_UNIFORM_TYPE_GROUP_LEVEL), false);


            base.treeList.BindData();
        }

        public void BindGrid()
        {
            // The grid is bound to the data object's own table rather than the base default.
            base.grid.CreateGrid(
                this.mHr_Uniform_Info_Temp.DataSet, this.mHr_Uniform_Info_Temp.DataTable, this.mHr_Uniform_Info_Temp.TableName);

            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Info_Temp.CONST_EMPLOYEE_CODE), false, true);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Info_Temp.CONST_EMPLOYEE_NAME), false, false);

            // Each uniform type row that is not Unchanged adds three number columns. For code A01
            // these are A01, A01_PRICE and A01_AMOUNT. Unchanged rows add no columns.
            foreach (DataRow Row in base.DataObject.DataSet.Tables[Hr_Uniform_Info_Temp.CONST_TABLE_HR_UNIFORM_TYPE].Rows)
            {
                if (Row.RowState != DataRowState.Unchanged)
                {
                    base.grid.SetNumberColumn(base.DataObject.GetFieldInfo(Row[Hr_Uniform_Type.CONST_UNIFORM_TYPE_CODE].ToString()));
                    base.grid.SetNumberColumn(base.DataObject.GetFieldInfo(Row[Hr_Uniform_Type.CONST_UNIFORM_TYPE_CODE].ToString() + "_PRICE"));
                    base.grid.SetNumberColumn(base.DataObject.GetFieldInfo(Row[Hr_Uniform_Type.CONST_UNIFORM_TYPE_CODE].ToString() + "_AMOUNT"));
                }
            }

            // This lookup combo shows uniform type names from the type table while storing the
            // code. The place, status and position combos follow the same pattern with their own
            // tables.
            base.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Info_Temp.CONST_UNIFORM_TYPE_CODE),
                base.DataObject.DataSet.Tables[Hr_Uniform_Type.CONST_TABLE_HR_UNIFORM_TYPE], Hr_Uniform_Type.CONST_VIRTUAL_UNIFORM_TYPE_NAME, Hr_Uniform_Info_Temp.CONST_UNIFORM_TYPE_CODE, ComboComType.NameOnly, true);
            base.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Info_Temp.CONST_PLACE_ID),
                base.DataObject.DataSet.Tables[Hr_Uniform_Info_Temp.CONST_TABLE_HR_PLACE],
                Hr_Uniform_Info_Temp.CONST_VIRTUAL_PLACE_NAME,
                Hr_Uniform_Info_Temp.CONST_PLACE_ID, ComboComType.NameOnly, true);
            // The sex lookup uses a list from the business layer rather than a table in this
            // DataSet.
            base.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Info_Temp.CONST_EMPLOYEE_SEX_ID),
                Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            base.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Info_Temp.CONST_EMPLOYEE_STATUS_ID),
                base.DataObject.DataSet.Tables[Hr_Uniform_Info_Temp.CONST_TABLE_HR_EMPLOYEE_STATUS],
                Hr_Uniform_Info_Temp.CONST_VIRTUAL_EMPLOYEE_STATUS_NAME,
                Hr_Uniform_Info_Temp.CONST_EMPLOYEE_STATUS_ID, ComboComType.NameOnly, true);
            base.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Info_Temp.CONST_POSITION_ID),
                base.DataObject.DataSet.Tables[Hr_Uniform_Info_Temp.CONST_TABLE_HR_POSITION],
                Hr_Uniform_Info_Temp.CONST_VIRTUAL_POSITION_NAME,
                Hr_Uniform_Info_Temp.CONST_POSITION_ID, ComboComType.NameOnly, true);
            base.grid.SetDateColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Info_Temp.CONST_ENTRY_DATE), string.Empty, string.Empty);
            base.grid.SetDateColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Info_Temp.CONST_QUITJOB_DATE), string.Empty, string.Empty);

            // The tree's group fields and the card number are also shown as grid text columns.
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Type.CONST_UNIFORM_TYPE_GROUP_ID), false, true);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Type_Group.CONST_UNIFORM_TYPE_GROUP_NAME), false, true);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Type_Group.CONST_UNIFORM_TYPE_GROUP_LEVEL), false, true);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Uniform_Info_Temp.CONST_CARDNO), false, true);

            // BindData runs after every column is configured.
            base.grid.BindData();
        }

        public override void SetControls()
        {
            if (this.mlayout.Length > 0)
            {
                // Parsing mirrors OnClosing, which writes Minus, Max, Equal and Min in that order,
                // separated by '|'.
                string sList = this.mlayout;
                string[] slist1 = sList.Split(new char[] { '|' });
                // Any string that does not split into exactly four parts is ignored, so the
                // pickers keep their designer defaults. For example, "a|b|c" gives three parts and
                // changes nothing.
                if (slist1.Length == 4)
                {
                    this.txtValueMinus.ColorEdit.EditValue = Functions.String2Color(slist1[0]);
                    this.txtValueMax.ColorEdit.EditValue = Functions.String2Color(slist1[1]);
                    this.txtValueEqual.ColorEdit.EditValue = Functions.String2Color(slist1[2]);
                    this.txtValueMin.ColorEdit.EditValue = Functions.String2Color(slist1[3]);
                }
            }
            base.ShowContextMenu = true;
        }

        public override void LoadData()
        {
            // The first call creates the data object and caches the typed reference without
            // setting the filter lists. Every later call copies the lists in and reloads.
            if (base.DataObject == null)
            {
                base.DataObject = new Hr_Uniform_Info_Temp(this.GARRERIAMain, true);
                this.mHr_Uniform_Info_Temp = (Hr_Uniform_Info_Temp)this.DataObject;
            }
            else
            {
                this.mHr_Uniform_Info_Temp.List_Org_ID = this.mList_Org_ID;
                this.mHr_Uniform_Info_Temp.List_Position_ID = this.mList_Position_ID;

                this.mHr_Uniform_Info_Temp.LoadData();
            }
        }

        /// <summary>
        /// Colours each code_AMOUNT cell by comparing code_PRICE with the plain code column in the
        /// same row. For example, PRICE 5 and code 3 give a difference of 2, so the Equal colour is
        /// used. PRICE 3 and code 5 give -2, so the Max colour is used.
        /// </summary>
        private void grid_ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // All uniform type rows are scanned regardless of their row state, and each one is
                // compared by name with the column being painted.
                foreach (DataRow Row in mHr_Uniform_Info_Temp.DataSet.Tables[Hr_Uniform_Info_Temp.CONST_TABLE_HR_UNIFORM_TYPE].Rows)
                {
                    if (e.Column.FieldName == Row[Hr_Uniform_Type.CONST_UNIFORM_TYPE_CODE].ToString().Trim() + "_AMOUNT")
                    {
                        object SoLuongTY = new object();
                        SoLuongTY = grid.ViewGrid.GetRowCellValue(e.RowHandle, Row[Hr_Uniform_Type.CONST_UNIFORM_TYPE_CODE].ToString().Trim() + "_PRICE");
                        // A null cell value means no colour is set. A DBNull value makes
                        // Convert.ToDecimal throw, and that exception goes to the exception
                        // manager below.
                        if (SoLuongTY != null)
                        {
                            decimal SoLuongTYget = Convert.ToDecimal(SoLuongTY);

                            decimal SoLuongBoget = new decimal();

                            // A zero code_PRICE takes the Minus colour without reading the code
                            // column.
                            if (SoLuongTYget == 0)
                            {
                                // When the picker's value text equals "Transparent", White is
                                // used. Otherwise the value is cast to Color.
                                if (this.txtValueMinus.ColorEdit.EditValue.ToString() == "Transparent")
                                {
                                    e.Appearance.BackColor = Functions.String2Color("White");
                                }
                                else
                                {
                                    e.Appearance.BackColor = (Color)this.txtValueMinus.ColorEdit.EditValue;
                                }
                            }
                            else
                            {
                                SoLuongTY = grid.ViewGrid.GetRowCellValue(e.RowHandle, Row[Hr_Uniform_Type.CONST_UNIFORM_TYPE_CODE].ToString().Trim());
                                if (SoLuongTY != null)
                                {
                                    SoLuongBoget = Convert.ToDecimal(SoLuongTY);

                                    // The difference is code_PRICE minus the code value, and its
                                    // sign selects the Min, Equal or Max colour.
                                    decimal sChuaCap = SoLuongTYget - SoLuongBoget;
                                    if (sChuaCap == 0)
                                    {
                                        if (this.txtValueMin.ColorEdit.EditValue.ToString() == "Transparent")
                                        {
                                            e.Appearance.BackColor = Functions.String2Color("White");
                                        }
                                        else
                                        {
                                            e.Appearance.BackColor = (Color)this.txtValueMin.ColorEdit.EditValue;
                                        }
                                    }
                                    else if (sChuaCap > 0)
                                    {
                                        if (this.txtValueEqual.ColorEdit.EditValue.ToString() == "Transparent")
                                        {
                                            e.Appearance.BackColor = Functions.String2Color("White");
                                        }
                                        else
                                        {
                                            e.Appearance.BackColor = (Color)this.txtValueEqual.ColorEdit.EditValue;
                                        }
                                    }
                                    else if (sChuaCap < 0)
                                    {
                                        if (this.txtValueMax.ColorEdit.EditValue.ToString() == "Transparent")
                                        {
                                            e.Appearance.BackColor = Functions.String2Color("White");
                                        }
                                        else
                                        {
                                            e.Appearance.BackColor = (Color)this.txtValueMax.ColorEdit.EditValue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Draws header captions vertically for every column except the identity and group columns
        /// listed here. Position, employee status, sex and the date columns are not in this list,
        /// so their captions are drawn vertically as well.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column != null)
            {
                if (e.Column.FieldName != Hr_Uniform_Info_Temp.CONST_EMPLOYEE_CODE
                    && e.Column.FieldName != Hr_Uniform_Info_Temp.CONST_EMPLOYEE_NAME
                    && e.Column.FieldName != Hr_Uniform_Info_Temp.CONST_PLACE_ID
                    && e.Column.FieldName != Hr_Uniform_Info_Temp.CONST_VIRTUAL_PLACE_NAME
                    && e.Column.FieldName != Hr_Uniform_Type.CONST_UNIFORM_TYPE_CODE
                    && e.Column.FieldName != Hr_Uniform_Info_Temp.CONST_CARDNO1
                    && e.Column.FieldName != Hr_Uniform_Type.CONST_UNIFORM_TYPE_CODE
                    && e.Column.FieldName != Hr_Uniform_Type_Group.CONST_UNIFORM_TYPE_GROUP_LEVEL
                    && e.Column.FieldName != Hr_Uniform_Type_Group.CONST_UNIFORM_TYPE_GROUP_NAME
                    && e.Column.FieldName != Hr_Uniform_Type.CONST_UNIFORM_TYPE_GROUP_ID
                    )
                {
                    Rectangle r = e.Info.CaptionRect;

                    // Clear the header area.
                    e.Info.Caption = string.Empty;
                    // Painting with an empty caption draws the header background and borders
                    // without the default text.
                    e.Painter.DrawObject(e.Info);

                    // Save the state of the graphics.
                    System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
                    // Graphics state is saved so the text settings do not leak into later header
                    // painting.
                    StringFormat stringFormat = new StringFormat();

                    // Specify the trimming option for the caption text.
                    stringFormat.Trimming = StringTrimming.EllipsisWord;

                    // Specify the text orientation settings.
                    stringFormat.FormatFlags |= StringFormatFlags.DirectionVertical;

                    // Both direction flags are combined with the vertical layout used for the
                    // caption text.
                    stringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;

                    // Draw the header text.
                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache),
                        r, stringFormat);

                    // Restore the state of the graphics.
                    e.Graphics.Restore(state);

                    // Handle the event.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Locks the grid for reading, hooks the row events and applies the stored per-column
        /// settings. It builds captions from uniform names and grows the header height to fit the
        /// vertical captions.
        /// </summary>
        protected override void LayoutGrid()
        {
            #region Layout Grid
            base.ToolBar.NewVisible = BarItemVisibility.Never;
            base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            base.ToolBar.DeleteVisible = BarItemVisibility.Never;
            base.ToolBar.EditVisible = BarItemVisibility.Never;
            base.ToolBar.CopyVisible = BarItemVisibility.Never;
            base.ToolBar.PreviousVisible = BarItemVisibility.Never;
            base.ToolBar.UndoVisible = BarItemVisibility.Never;

            //Grid
            base.grid.ViewGrid.OptionsBehavior.Editable = false;
            // Unlike LoadLayout, this method leaves the Save command visible.
            base.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            base.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;

            //Event
            base.grid.DoubleClick += new EventHandler(this.grid_DoubleClick);
            // The handlers are added on each call to this method, and each addition makes them run
            // once more per event.
            base.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.grid_ViewGrid_RowCellStyle);

            foreach (GridColumn column4 in base.grid.ViewGrid.Columns)
            {
                // Positions are first taken by absolute index. The next loop sets VisibleIndex
                // again from the stored column info, and that later value is the one kept.
                column4.VisibleIndex = base.GARRERIAMain.GridManager.Get(base.Name, this.mTableName, column4.FieldName, column4.AbsoluteIndex);
            }



            foreach (GridColumn column1 in base.grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo gridColumnInfo = base.GARRERIAMain.GridManager.Get(base.Name, this.mTableName, column1.FieldName);

                column1.VisibleIndex = gridColumnInfo.VisibleIndex;
                column1.Width = gridColumnInfo.Width;
                column1.OptionsColumn.AllowEdit = gridColumnInfo.Enabled;
                column1.OptionsFilter.AllowFilter = gridColumnInfo.Filtered;

                bool infoColumn =
                    column1.FieldName == Hr_Uniform_Info_Temp.CONST_EMPLOYEE_CODE
                    || column1.FieldName == Hr_Uniform_Info_Temp.CONST_EMPLOYEE_NAME
                    || column1.FieldName == Hr_Uniform_Info_Temp.CONST_PLACE_ID
                    || column1.FieldName == Hr_Uniform_Info_Temp.CONST_POSITION_ID
                    || column1.FieldName == Hr_Uniform_Info_Temp.CONST_EMPLOYEE_STATUS_ID
                    || column1.FieldName == Hr_Uniform_Info_Temp.CONST_CARDNO
                    || column1.FieldName == Hr_Uniform_Info_Temp.CONST_EMPLOYEE_SEX_ID
                    || column1.FieldName == Hr_Uniform_Info_Temp.CONST_ENTRY_DATE
                    || column1.FieldName == Hr_Uniform_Info_Temp.CONST_QUITJOB_DATE
                    || column1.FieldName == Hr_Uniform_Type_Group.CONST_UNIFORM_TYPE_GROUP_LEVEL
                    || column1.FieldName == Hr_Uniform_Type_Group.CONST_UNIFORM_TYPE_GROUP_NAME
                    || column1.FieldName == Hr_Uniform_Type.CONST_UNIFORM_TYPE_GROUP_ID
                    || column1.FieldName == Hr_Uniform_Info_Temp.CONST_UNIFORM_TYPE_CODE;

                #region MultiLine
                // Columns outside the info set are uniform type columns. Their suffix is stripped
                // to find the code, for example A01_PRICE becomes A01, and that code gives a short
                // caption and a full-name tooltip.
                if (!infoColumn)
                {
                    string sColName = column1.FieldName;
                    // Replace removes the text anywhere in the field name, not only at its end.
                    sColName = sColName.Replace("_PRICE", "");
                    sColName = sColName.Replace("_AMOUNT", "");
                    column1.Caption = this.mHr_Uniform_Info_Temp.GetUniform_Name_Short(sColName);
                    column1.ToolTip = this.mHr_Uniform_Info_Temp.GetUniform_Name(sColName);
                }
                else
                {
                    column1.Caption = gridColumnInfo.DisplayName;
                }
                #endregion

                // Pinning, summaries and required-cell highlighting all come from the same stored
                // column info.
                column1.Fixed = (gridColumnInfo.FixColumn) ? FixedStyle.Left : FixedStyle.None;
                if (gridColumnInfo.IsSum)
                {
                    base.grid.SetSummary(column1, gridColumnInfo.SumType);
                }
                // Only columns that implement IRequire get the required flag and the Info
                // background.
                IRequire require = column1 as IRequire;
                if (require != null)
                {
                    require.Require = gridColumnInfo.Require;
                    if (require.Require)
                    {
                        column1.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        column1.AppearanceCell.Options.UseBackColor = true;
                    }
                }

                // The header panel only grows: its height becomes the caption width divided by 12,
                // plus 30. For example, a 240-pixel caption gives 20 + 30 = 50. A failed
                // measurement leaves h at 0, so the minimum is 30.
                if (!infoColumn)
                {
                    int h = 0;
                    try
                    {
                        h = Convert.ToInt32(CreateGraphics().MeasureString(column1.Caption,
                          grid.ViewGrid.Appearance.HeaderPanel.Font).Width / 12);
                    }
                    catch { }
                    if (grid.ViewGrid.ColumnPanelRowHeight < (h + 30))
                    {
                        grid.ViewGrid.ColumnPanelRowHeight = h + 30;
                    }
                }
            }
            // Japanese and Lao display languages switch the grid to their dedicated fonts.
            if (this.GARRERIAMain.Language == Language.JP)
            {
                base.grid.SetFont(FontConstant.Font_Japan);
            }
            if (this.GARRERIAMain.Language == Language.LAOS)
            {
                base.grid.SetFont(FontConstant.Font_Laos);
            }
            #endregion
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The focused row's employee code and its DataRow are both passed to the detail
                // form.
                string quota = ((GridView)(base.grid.ViewGrid)).GetFocusedRowCellValue(Hr_Uniform_Info_Temp.CONST_EMPLOYEE_CODE).ToString();
                DataRow focusedDataRow = ((GridView)(base.grid.ViewGrid)).GetFocusedDataRow();
                FrmHr_Uniform_Info_New new2 = new FrmHr_Uniform_Info_New(this.GARRERIAMain, false, quota, focusedDataRow);
                // The detail form's caption is extended with the employee name and group level,
                // then set back to its original text after the dialog closes.
                string originalCaption = ((Form)new2).Text;

                ((Form)new2).Text = string.Concat(new string[] { originalCaption, " - ", focusedDataRow[Hr_Uniform_Info_Temp.CONST_EMPLOYEE_NAME].ToString(), " - ", focusedDataRow[Hr_Uniform_Type_Group.CONST_UNIFORM_TYPE_GROUP_LEVEL].ToString() });
                if (((Form)new2).ShowDialog() == DialogResult.OK)
                {
                    // The list reloads only when the dialog returns OK.
                    this.LoadData();
                }
                ((Form)new2).Text = originalCaption;
            }
            catch (Exception exception)
            {
                // Any exception here is shown as an error message rather than sent to the
                // exception manager.
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            // Dictionary list and edit form types are resolved by table name through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Wired to the Allocate button. It opens the bulk form with the Not_Allocated status
            // and the current organisation and position lists.
            FrmHr_Uniform_Add_All frmUni_Add = new FrmHr_Uniform_Add_All(this.GARRERIAMain, true, this.mList_Org_ID, mList_Position_ID,
              HRMBusiness.Uniform.Hr_Uniform_Info_Status.Not_Allocated);
            if (frmUni_Add.ShowDialog() == DialogResult.OK)
            { this.LoadData(); }
        }

        private void btnlaunru_Click(object sender, EventArgs e)
        {
            // Wired to the Recover button. It opens the same bulk form with the Eviction status
            // instead.
            FrmHr_Uniform_Add_All frmOderAdd = new FrmHr_Uniform_Add_All(this.GARRERIAMain, true, this.mList_Org_ID, mList_Position_ID, HRMBusiness.Uniform.Hr_Uniform_Info_Status.Eviction);
            if (frmOderAdd.ShowDialog() == DialogResult.OK)
            {
                this.LoadData();
            }
        }


        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The colour texts are joined in the order SetControls expects, Minus|Max|Equal|Min,
            // so the string splits into four parts again.
            string[] sList = new string[]
            {
                this.txtValueMinus.ColorEdit.EditValue.ToString(), "|",
                this.txtValueMax.ColorEdit.EditValue.ToString(), "|",
                this.txtValueEqual.ColorEdit.EditValue.ToString(), "|",
                this.txtValueMin.ColorEdit.EditValue.ToString()
            };
            mlayout = string.Concat(sList);

            // The decimal ARGB text of Transparent, White, Red and Green is deleted from the
            // string, and that of Blue is replaced by MATCH.
            mlayout = mlayout.Replace(Color.Transparent.ToArgb().ToString(), string.Empty);
            mlayout = mlayout.Replace(Color.White.ToArgb().ToString(), string.Empty);
            mlayout = mlayout.Replace(Color.Red.ToArgb().ToString(), string.Empty);
            mlayout = mlayout.Replace(Color.Green.ToArgb().ToString(), string.Empty);
            mlayout = mlayout.Replace(Color.Blue.ToArgb().ToString(), "MATCH");
            mlayout = mlayout.Replace(Color.Blue.ToArgb().ToString(), "MATCH");

            // The string is stored back into the system variable that the constructor reads.
            this.GARRERIAMain.SystemVars[SystemVars.Hrd_Uniform_Info_Config] = mlayout;

            // The base closing logic runs after the colours are saved.
            base.OnClosing(e);
        }

        #endregion

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, before the base
            // class releases its own resources.
            if (disposing)
            {
                if (this.components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the Allocate and Recover buttons and the four colour pickers in the top panel,
        /// wires the buttons' Click handlers and resizes the panels inherited from the base form.
        /// </summary>
        private void InitializeComponent()
        {
            this.btlot = new GARRERIAButton();
            this.txtValueMinus = new GARRERIAColorCom();
            this.txtValueEqual = new GARRERIAColorCom();
            this.txtValueMin = new GARRERIAColorCom();
            this.txtValueMax = new GARRERIAColorCom();
            this.btnotar = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(205, 45);
            this.groupGrid.Size = new System.Drawing.Size(795, 555);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(200, 555);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 555);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.txtValueMax);
            this.groupTop.Controls.Add(this.txtValueMin);
            this.groupTop.Controls.Add(this.txtValueEqual);
            this.groupTop.Controls.Add(this.txtValueMinus);
            this.groupTop.Controls.Add(this.btnotar);
            this.groupTop.Controls.Add(this.btlot);
            this.groupTop.Size = new System.Drawing.Size(1000, 45);
            // 
            // btlot
            // 
            this.btlot.HelpText = "";
            this.btlot.Location = new System.Drawing.Point(5, 10);
            this.btlot.Name = "btlot";
            this.btlot.Size = new System.Drawing.Size(100, 25);
            this.btlot.TabIndex = 0;
            this.btlot.Text = "Allocate";
            this.btlot.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtValueMinus
            // 
            this.txtValueMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueMinus.BackColor = System.Drawing.Color.Transparent;
            this.txtValueMinus.IsChanged = false;
            this.txtValueMinus.LabelLength = 50;
            this.txtValueMinus.LabelText = "Minus";
            this.txtValueMinus.Location = new System.Drawing.Point(420, 10);
            this.txtValueMinus.Name = "txtValueMinus";
            this.txtValueMinus.Size = new System.Drawing.Size(140, 25);
            this.txtValueMinus.TabIndex = 2;
            this.txtValueMinus.Text = "Minus";
            // 
            // txtValueEqual
            // 
            this.txtValueEqual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueEqual.BackColor = System.Drawing.Color.Transparent;
            this.txtValueEqual.IsChanged = false;
            this.txtValueEqual.LabelLength = 50;
            this.txtValueEqual.LabelText = "Equal";
            this.txtValueEqual.Location = new System.Drawing.Point(700, 10);
            this.txtValueEqual.Name = "txtValueEqual";
            this.txtValueEqual.Size = new System.Drawing.Size(140, 25);
            this.txtValueEqual.TabIndex = 4;
            this.txtValueEqual.Text = "Equal";
            // 
            // txtValueMin
            // 
            this.txtValueMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueMin.BackColor = System.Drawing.Color.Transparent;
            this.txtValueMin.IsChanged = false;
            this.txtValueMin.LabelLength = 50;
            this.txtValueMin.LabelText = "Min";
            this.txtValueMin.Location = new System.Drawing.Point(840, 10);
            this.txtValueMin.Name = "txtValueMin";
            this.txtValueMin.Size = new System.Drawing.Size(140, 25);
            this.txtValueMin.TabIndex = 5;
            this.txtValueMin.Text = "Min";
            // 
            // txtValueMax
            // 
            this.txtValueMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueMax.BackColor = System.Drawing.Color.Transparent;
            this.txtValueMax.IsChanged = false;
            this.txtValueMax.LabelLength = 50;
            this.txtValueMax.LabelText = "Max";
            this.txtValueMax.Location = new System.Drawing.Point(560, 10);
            this.txtValueMax.Name = "txtValueMax";
            this.txtValueMax.Size = new System.Drawing.Size(140, 25);
            this.txtValueMax.TabIndex = 3;
            this.txtValueMax.Text = "Max";
            // 
            // btnotar
            // 
            this.btnotar.HelpText = "";
            this.btnotar.Location = new System.Drawing.Point(110, 10);
            this.btnotar.Name = "btnotar";
            this.btnotar.Size = new System.Drawing.Size(100, 25);
            this.btnotar.TabIndex = 1;
            this.btnotar.Text = "Recover";
            this.btnotar.Click += new System.EventHandler(this.btnlaunru_Click);
            // 
            // FrmHr_Uniform_Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Name = "FrmHr_Uniform_Info";
            this.Text = "FrmHr_Uniform_Info";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
