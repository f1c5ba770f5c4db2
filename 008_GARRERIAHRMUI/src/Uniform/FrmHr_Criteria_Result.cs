/*
 * Shows criteria results per employee in a grid, filtered by a department tree, and colours each
 * criterion date cell by the status stored in its paired status column. The constructor reads a
 * saved colour string, binds the department tree, configures the grid and layout, and fills four
 * colour pickers. LoadData creates or reloads the Hr_Criteria_Result_Temp object that BindGrid and
 * LayoutGrid read, so it must run before either of them. A double-click, a context-menu item or a
 * toolbar button opens a modal dialog and reloads the data when that dialog returns OK. OnClosing
 * writes the picker colours back under the same system variable that the constructor reads.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Uniform;
using GARRERIA.ShareUI.Common;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMUI.Uniform
{
    public partial class FrmHr_Criteria_Result : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as base.DataObject, set on the first LoadData. It
        /// stays null until then, and BindGrid, LayoutGrid and the validation and styling code all
        /// dereference it.
        /// </summary>
        private Hr_Criteria_Result_Temp _datatmp = null;
        private GARRERIAButton garreriaButton_Setting;
        private GARRERIAButton garreriaButton_Add_Cri;
        private GARRERIAColorCom garreriaColorCom_Delay;
        private GARRERIAColorCom garreriaColorCom_Check;
        private GARRERIAColorCom garreriaColorCom_NotCheck;
        private GARRERIAColorCom garreriaColorCom_NoCheck;
        private GARRERIAButton garreriaButton1;

        /// <summary>
        /// Department key of the focused tree node, refreshed in FocusedNodeChanged; it is empty
        /// while no node has been read.
        /// </summary>
        private string draghandle = string.Empty;
        /// <summary>
        /// Department name of the focused tree node, read through ParentRelGridIdField in
        /// FocusedNodeChanged.
        /// </summary>
        private string treelistgridfield = string.Empty;
        /// <summary>
        /// Comma-separated colour string loaded from the system variable
        /// Hrmv_Criteria_Result_TDateTime. SetControls reads it in the order NotCheck, Check,
        /// Delay, NoCheck, and OnClosing writes it back in that order.
        /// </summary>
        private string TDateTimeCollumn = string.Empty;

        /// <summary>
        /// Builds only the designer controls; none of the tree, grid, colour or layout setup from
        /// the other constructor runs here.
        /// </summary>
        public FrmHr_Criteria_Result()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The order of the steps matters. InitializeComponent must create contextMenuStrip_Button
        /// and the colour pickers before they are used. The tree must be bound before
        /// ConfigTreeList. TDateTimeCollumn must be loaded before SetControls splits it into
        /// colours.
        /// </summary>
        public FrmHr_Criteria_Result(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this.draghandle = "";
            this.treelistgridfield = "";
            this.TDateTimeCollumn = "";
            this.InitializeComponent();
            // The tree and the grid are related through the Department column; Department_Name is
            // the field read from each node for treelistgridfield.
            base.RelTreeListIdField = "Department";
            base.RelGridIdField = "Department";
            base.ParentRelGridIdField = "Department_Name";
            this.TDateTimeCollumn = ftsmain.SystemVars.GetSystemVar("Hrmv_Criteria_Result_TDateTime").ToString();
            this.grid.ContextMenuStrip = this.contextMenuStrip_Button;
            // Every `int.Parse("1") != 0` in this class evaluates to true and every
            // `int.Parse("0") != 0` to false, so this turns the tree list on.
            base.ShowTreeList = (int.Parse("1") != 0);
            this.BindTreeList();
            base.ShowTextFooter = (int.Parse("1") != 0);
            base.ConfigGrid();
            this.ConfigTreeList();
            // Focuses the first root node only when the tree has at least one node; with an empty
            // department table this step is skipped.
            if (this.treeList.Nodes.Count > int.Parse("0"))
            {
                int focusedNodeIndex = this.treeList.SetFocusedNode(this.treeList.Nodes[int.Parse("0")]);
            }
            
            base.LoadLayout();
            this.SetControls();
            // Puts groupBox and then groupGrid at the front of the z-order, after the layout has
            // been loaded.
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();
            base.WindowState = FormWindowState.Maximized;
            base.ShowContextMenu = (int.Parse("1") != 0);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Every condition below is `0 != 0`, which is false, so New, SaveNew, Save, Delete,
            // Edit, Copy, Previous and Undo are all set to Never and hidden.
            base.ToolBar.NewVisible = (int.Parse("0") != 0) ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.ToolBar.SaveNewVisible = (int.Parse("0") != 0) ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.ToolBar.SaveVisible = (int.Parse("0") != 0) ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.ToolBar.DeleteVisible = (int.Parse("0") != 0) ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.ToolBar.EditVisible = (int.Parse("0") != 0) ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.ToolBar.CopyVisible = (int.Parse("0") != 0) ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.ToolBar.PreviousVisible = (int.Parse("0") != 0) ? BarItemVisibility.Always : BarItemVisibility.Never;
            base.ToolBar.UndoVisible = (int.Parse("0") != 0) ? BarItemVisibility.Always : BarItemVisibility.Never;
            // When the Employee_Status column is shown, it gets an auto filter equal to the
            // default status, such as [Employee_Status] = 'X' for a default of X; hidden columns
            // are left unfiltered.
            if (this.grid.ViewGrid.Columns["Employee_Status"].Visible)
            {
                this.grid.ViewGrid.Columns["Employee_Status"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.AutoFilter, Hr_Default_Values.GetEmployee_Status_Default(base.GARRERIAMain), string.Concat("[Employee_Status] = '", Hr_Default_Values.GetEmployee_Status_Default(base.GARRERIAMain), "'"));
            }
            // Recomputes the footer summaries after the filter above has changed the visible rows.
            this.grid.ViewGrid.UpdateSummary();
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            // Both fields are cleared before the base call, so a failure while reading the node
            // leaves them empty instead of holding the previous node's values.
            try
            {
                this.draghandle = string.Empty;
                this.treelistgridfield = string.Empty;
                base.FocusedNodeChanged(node);
                // Casts the node's record to DataRowView and reads the department key and name
                // from it; only GARRERIAException is handled below.
                this.draghandle = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
                this.treelistgridfield = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[base.ParentRelGridIdField].ToString();
                // Resizes the row indicator to fit the current row count, which changes with each
                // department's filtered rows.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void BindTreeList()
        {
            // Builds the tree from Department_Table, using Department as the key field and
            // Department_Name as the parent field.
            this.treeList.CreateTreeList(base.DataObject.DataSet.Tables["Department_Table"], "Department", "Department_Name");
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo("Department"), (int.Parse("1") != 0));
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo("Department_Name"), (int.Parse("1") != 0));
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo("Active_Status"), (int.Parse("1") != 0));
            this.treeList.BindData();
        }

        /// <summary>
        /// Depends on _datatmp being set by LoadData, because the grid is created from its DataSet,
        /// DataTable and TableName.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this._datatmp.DataSet, this._datatmp.DataTable, this._datatmp.TableName);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Employee_Code"), (int.Parse("0") != 0), (int.Parse("0") != 0));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Employee_Fullname"), (int.Parse("0") != 0), (int.Parse("0") != 0));
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("Employee_Date_of_Birth"), "", "");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Employee_Position"), (int.Parse("0") != 0), (int.Parse("0") != 0));
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("Employee_Start_Date"), "", "");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("CriteriaGroup_ID"), (int.Parse("0") != 0), (int.Parse("0") != 0));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Criteria_ID"), (int.Parse("0") != 0), (int.Parse("0") != 0));
            this.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("CriteriaGroup_Display_Name"), base.DataObject.DataSet.Tables["Hr_CriteriaGroupCodeName_Table"], "CriteriaGroup_Display_Name", "CriteriaGroup_Display_Name", ComboComType.NameOnly, (int.Parse("1") != 0));
            this.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("Criteria_list"), base.DataObject.DataSet.Tables["Hr_CriteriaListCodeName_Table"], "Criteria_list", "Criteria_list", ComboComType.NameOnly, (int.Parse("1") != 0));
            this.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("Employee_Status"), base.DataObject.DataSet.Tables["Hr_EmployeeStatus_Table"], "Employee_Status_Name", "Employee_Status", ComboComType.NameOnly, (int.Parse("1") != 0));
            this.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("Option_1"), base.DataObject.DataSet.Tables["Option_1_Table"], "Option", "Option_1", ComboComType.NameOnly, (int.Parse("1") != 0));
            this.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("Option_2"), base.DataObject.DataSet.Tables["Option_2_Table"], "Option", "Option_2", ComboComType.NameOnly, (int.Parse("1") != 0));
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("Criteria_Startdate"), "", "");
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("Criteria_Enddate"), "", "");
            // Adds two columns for each changed row of Hr_Criteria_Result_Criteria: a dd/MM/yyyy
            // date column named by Criteria_Column_Name, and a status combo named by that name
            // plus _Criteria_Result_Status. Rows whose RowState is Unchanged get no columns.
            foreach (DataRow criteriaRow in this._datatmp.DataSet.Tables["Hr_Criteria_Result_Criteria"].Rows)
            {
                if (criteriaRow.RowState != DataRowState.Unchanged)
                {
                    this.grid.SetDateTimeColumn(base.DataObject.GetFieldInfo(criteriaRow["Criteria_Column_Name"].ToString()), "dd/MM/yyyy");
                    this.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(string.Concat(criteriaRow["Criteria_Column_Name"].ToString(), "_Criteria_Result_Status")), Hr_Criteria_Result_Status.GetHr_Criteria_Result_Status(base.GARRERIAMain), (int.Parse("0") != 0));
                }
            }
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Department"), (int.Parse("0") != 0), (int.Parse("0") != 0));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Department_Name"), (int.Parse("0") != 0), (int.Parse("0") != 0));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("Employee_ID"), (int.Parse("0") != 0), (int.Parse("0") != 0));
            this.grid.BindData();
            // Attaches the double-click and cell-style handlers on each BindGrid call.
            this.grid.DoubleClick += new EventHandler(this.grid_Dbclick);
            
            this.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.OnRowCellStyle);
        }

        /// <summary>
        /// Names the columns that keep their configured captions; any grid column not in this comma
        /// list is treated as a generated criterion column.
        /// </summary>
        protected override void LayoutGrid()
        {
            string fixedColumns = "Employee_Code,Employee_Fullname,Employee_Date_of_Birth,Employee_Position,Employee_Start_Date,CriteriaGroup_ID,Criteria_ID,CriteriaGroup_Display_Name,Criteria_list,Department,Department_Name,Employee_ID,Employee_Status,Option_1,Option_2,Option_3,Option_4,Option_5,c1,c2,c3,c4,c5,c6,c7,c8,c9,c10,Criteria_Startdate,Criteria_Enddate,Sequence";
            base.LayoutGrid();
            // The whole view is made read-only, and an auto-filter row is shown above the data.
            this.grid.ViewGrid.OptionsBehavior.Editable = (int.Parse("0") != 0);
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = (int.Parse("1") != 0);
            // Sets each column's order from the stored grid settings for this form and the
            // Hrmr_Criteria_Result key, falling back to the column's AbsoluteIndex when nothing is
            // stored.
            foreach (GridColumn gridColumn in this.grid.ViewGrid.Columns)
            {
                gridColumn.VisibleIndex = base.GARRERIAMain.GridManager.ResolveIntWithDefault(base.Name, "Hrmr_Criteria_Result", gridColumn.FieldName, gridColumn.AbsoluteIndex);
            }
            // Applies the stored per-column settings for order, width, edit and filter permission,
            // pinning, summary and required flag, and picks captions for the generated criterion
            // columns.
            foreach (GridColumn gridcol in this.grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo garreRiaGridColumnInfo = base.GARRERIAMain.GridManager.LoadColumnInfo(base.Name, "Hrmr_Criteria_Result", gridcol.FieldName);
                gridcol.VisibleIndex = garreRiaGridColumnInfo.VisibleIndex;
                gridcol.Width = garreRiaGridColumnInfo.Width;
                gridcol.OptionsColumn.AllowEdit = garreRiaGridColumnInfo.Enabled;
                gridcol.OptionsFilter.AllowFilter = garreRiaGridColumnInfo.Filtered;
                this.grid.ViewGrid.ColumnPanelRowHeight = int.Parse("33");
                if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(gridcol.FieldName, fixedColumns))
                {
                    // A criterion date column (no suffix) takes its short criterion name as the
                    // caption and its full name as the tooltip, and is hidden.
                    if (gridcol.FieldName.IndexOf("_Criteria_Result_Status") < int.Parse("0"))
                    {
                        gridcol.Caption = _datatmp.GetCriteria_Name_Short(gridcol.FieldName);
                        gridcol.ToolTip = _datatmp.GetCriteria_Name(gridcol.FieldName);
                        gridcol.Visible = int.Parse("0") != 0;
                    }
                    else if (gridcol.FieldName.IndexOf("_Criteria_Result_Status") > int.Parse("0"))
                    {
                        // Removes the 23-character suffix "_Criteria_Result_Status" to get the
                        // criterion column name. For example, a 26-character name
                        // C01_Criteria_Result_Status becomes C01. A name that starts with the
                        // suffix (index 0) matches neither branch and keeps its caption.
                        string criteria_Column_Name = gridcol.FieldName.Substring(int.Parse("0"), gridcol.FieldName.Length - int.Parse("23"));
                        gridcol.Caption = _datatmp.GetCriteria_Name_Short(criteria_Column_Name);
                        gridcol.ToolTip = _datatmp.GetCriteria_Name(criteria_Column_Name);
                        gridcol.Visible = int.Parse("0") != 0;
                    }
                }
                else
                {
                    gridcol.Caption = garreRiaGridColumnInfo.DisplayName;
                }
                // Columns marked FixColumn are pinned to the left; all others scroll.
                gridcol.Fixed = (garreRiaGridColumnInfo.FixColumn ? FixedStyle.Left : FixedStyle.None);
                if (garreRiaGridColumnInfo.IsSum)
                {
                    this.grid.SetSummary(gridcol, garreRiaGridColumnInfo.SumType);
                }
                // Only columns that implement IRequire take the required flag; required ones are
                // painted with the SystemColors.Info background.
                IRequire require = gridcol as IRequire;
                if (require != null)
                {
                    require.Require = garreRiaGridColumnInfo.Require;
                    if (require.Require)
                    {
                        gridcol.AppearanceCell.BackColor = SystemColors.Info;
                        gridcol.AppearanceCell.Options.UseBackColor = (int.Parse("1") != 0);
                    }
                }
            }
            // Japanese and Lao interfaces switch the grid to a font able to render those scripts;
            // any other language keeps the default font.
            if (Functions.EqualString(base.GARRERIAMain.Language.ToString(), Language.JP))
            {
                this.grid.SetFont("MS Gothic");
            }
            if (Functions.EqualString(base.GARRERIAMain.Language.ToString(), Language.LAOS))
            {
                this.grid.SetFont("Phetsarath OT");
            }
        }

        public override void SetControls()
        {
            // Runs only when a colour string was loaded. It needs at least four comma-separated
            // entries, because indexes 0 to 3 are read; a shorter value makes the indexing throw.
            if (TDateTimeCollumn.Length > 0)
            {
                string Lstructure = TDateTimeCollumn;
                char[] charSeparators = new char[] { ',' };
                string[] color = Lstructure.Split(charSeparators);
                garreriaColorCom_NotCheck.ColorEdit.EditValue = Functions.String2Color(color[0]);
                garreriaColorCom_Check.ColorEdit.EditValue = Functions.String2Color(color[1]);
                garreriaColorCom_Delay.ColorEdit.EditValue = Functions.String2Color(color[2]);
                garreriaColorCom_NoCheck.ColorEdit.EditValue = Functions.String2Color(color[3]);
            }
        }

        public override void LoadData()
        {
            // The first call creates the data object and keeps a typed copy of the reference in
            // _datatmp. Later calls, including those after each dialog returns OK, reload the same
            // object instead of creating a new one.
            if (base.DataObject == null)
            {
                base.DataObject = new Hr_Criteria_Result_Temp(base.GARRERIAMain);
                this._datatmp = (Hr_Criteria_Result_Temp)base.DataObject;
            }
            else
            {
                this._datatmp.LoadData();
            }
        }

        /// <summary>
        /// Overridden with an empty body, so no record update runs from this form.
        /// </summary>
        public override void UpdateRecord()
        {
        }

        /// <summary>
        /// Every column except CriteriaGroup_Display_Name, Employee_Fullname, CriteriaGroup_ID and
        /// Criteria_list gets a custom-drawn header; those four keep the default drawing.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    if (!Functions.EqualString(e.Column.FieldName, "CriteriaGroup_Display_Name"))
                    {
                        if (!Functions.EqualString(e.Column.FieldName, "Employee_Fullname"))
                        {
                            if (!Functions.EqualString(e.Column.FieldName, "CriteriaGroup_ID"))
                            {
                                if (!Functions.EqualString(e.Column.FieldName, "Criteria_list"))
                                {
                                    // Draws the header background with an empty caption, then
                                    // draws the caption text itself on a single line with an
                                    // ellipsis when it does not fit. The graphics state is saved
                                    // and restored around the drawing, and Handled stops the
                                    // default painter from drawing over it.
                                    Rectangle captionRect = e.Info.CaptionRect;
                                    e.Info.Caption = "";
                                    e.Painter.DrawObject(e.Info);
                                    GraphicsState gState = e.Graphics.Save();
                                    StringFormat stringformat = new StringFormat();
                                    stringformat.Trimming = StringTrimming.EllipsisCharacter;
                                    stringformat.FormatFlags |= StringFormatFlags.NoClip;
                                    stringformat.FormatFlags |= StringFormatFlags.NoWrap;
                                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), captionRect, stringformat);
                                    e.Graphics.Restore(gState);
                                    e.Handled = (int.Parse("1") != 0);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Colours only the generated criterion date columns. Fixed columns and the
        /// _Criteria_Result_Status columns fall through without a colour.
        /// </summary>
        private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles, such as group or filter rows, are skipped, so only data
                // rows are coloured.
                if (e.RowHandle >= int.Parse("0"))
                {
                    string fixedColumns = "Employee_Code,Employee_Fullname,Employee_Date_of_Birth,Employee_Position,Employee_Start_Date,CriteriaGroup_ID,Criteria_ID,CriteriaGroup_Display_Name,Criteria_list,Department,Department_Name,Employee_ID,Employee_Status,Option_1,Option_2,Option_3,Option_4,Option_5,c1,c2,c3,c4,c5,c6,c7,c8,c9,c10,Criteria_Startdate,Criteria_Enddate,Sequence";
                    if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(e.Column.FieldName, fixedColumns))
                    {
                        if (e.Column.FieldName.IndexOf("_Criteria_Result_Status") < int.Parse("0"))
                        {
                            // Reads the status from the sibling column. For a cell in column C01,
                            // it reads C01_Criteria_Result_Status in the same row.
                            string str = grid.ViewGrid.GetRowCellValue(e.RowHandle, string.Concat(e.Column.FieldName, "_Criteria_Result_Status")).ToString();
                            // Expired takes the NotCheck picker's colour; when that picker reads
                            // Transparent, the fixed RGB fallback is used instead.
                            if (Functions.EqualString(str, Hr_Criteria_Result_Status.Expired))
                            {
                                if (Functions.EqualString((garreriaColorCom_NotCheck.ColorEdit.EditValue).ToString(), "Transparent"))
                                {
                                    e.Appearance.BackColor = Functions.String2Color("255,244,207");
                                }
                                else
                                {
                                    e.Appearance.BackColor = (Color)garreriaColorCom_NotCheck.ColorEdit.EditValue;
                                }
                            }
                            else if (Functions.EqualString(str, Hr_Criteria_Result_Status.Checked))
                            {
                                if (Functions.EqualString((garreriaColorCom_Delay.ColorEdit.EditValue).ToString(), "Transparent"))
                                {
                                    e.Appearance.BackColor = Functions.String2Color("202,255,207");
                                }
                                else
                                {
                                    e.Appearance.BackColor = (Color)garreriaColorCom_Delay.ColorEdit.EditValue;
                                }
                            }
                            else if (Functions.EqualString(str, Hr_Criteria_Result_Status.Not_Check))
                            {
                                if (Functions.EqualString((garreriaColorCom_Check.ColorEdit.EditValue).ToString(), "Transparent"))
                                {
                                    e.Appearance.BackColor = Functions.String2Color("152,255,207");
                                }
                                else
                                {
                                    e.Appearance.BackColor = (Color)garreriaColorCom_Check.ColorEdit.EditValue;
                                }
                            }
                            else if (Functions.EqualString(str, Hr_Criteria_Result_Status.No_Check))
                            {
                                if (!Functions.EqualString((garreriaColorCom_NoCheck.ColorEdit.EditValue).ToString(), "Transparent"))
                                {
                                    e.Appearance.BackColor = (Color)garreriaColorCom_NoCheck.ColorEdit.EditValue;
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
        /// Writes the edited value into the focused cell and commits both the binding and the data
        /// object. Date edits whose editor has a Tag go through the extra branch first.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                var _control = gridview.ActiveEditor;
                if (!(gridview.ActiveEditor is LookUpEdit))
                {
                    // The branch needs a DateEdit with a non-null Tag, a focused column and a data
                    // row (handle 0 or above).
                    if (gridview.ActiveEditor is DateEdit && _control != null)
                    {
                        if (_control.Tag != null)
                        {
                            if (gridview.FocusedColumn != null)
                            {
                                if (gridview.FocusedRowHandle >= int.Parse("0"))
                                {
                                    var _col = gridview.FocusedColumn;
                                    var fRowHandel = gridview.FocusedRowHandle;
                                    grid.SetValue(fRowHandel, _col.FieldName, e.Value);
                                    this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                                    _datatmp.EndEdit();
                                    // A change to Criteria_Startdate sets Criteria_Enddate to the
                                    // start date plus Criteria_Schedule months. For example, a
                                    // schedule of 6 gives an end date six months later. AddMonths
                                    // clamps to the end of the month, so day 31 plus one month
                                    // into a 30-day month gives day 30.
                                    if (Functions.EqualString(_col.FieldName.ToUpper(), "CRITERIA_STARTDATE"))
                                    {
                                        int m;
                                        DateTime d;
                                        m = Convert.ToInt32(grid.GetValue(fRowHandel, "Criteria_Schedule"));
                                        d = Convert.ToDateTime(grid.GetValue(fRowHandel, "Criteria_Startdate"));
                                        grid.SetValue(fRowHandel, "Criteria_Enddate", d.AddMonths(m));
                                    }
                                }
                            }
                        }
                    }

                }
                // Runs for every editor, lookups included, writing e.Value to the focused column
                // again and committing it.
                var _col1 = gridview.FocusedColumn;
                var rowhandel = gridview.FocusedRowHandle;
                grid.SetValue(rowhandel, _col1.FieldName, e.Value);
                this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                _datatmp.EndEdit();
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the edit list for the focused row's criteria group, with the group ID and display
        /// name appended to the caption. Afterwards it reloads the data on OK and restores the
        /// focused row handle. Any exception is shown in a message box.
        /// </summary>
        private void grid_Dbclick(object sender, EventArgs e)
        {
            try
            {
                string criteria_Group_ID = this.grid.ViewGrid.GetFocusedRowCellValue("CriteriaGroup_ID").ToString();
                string groupDisplayName = this.grid.ViewGrid.GetFocusedRowCellValue("CriteriaGroup_Display_Name").ToString();
                int focusedRowHandle = this.grid.ViewGrid.FocusedRowHandle;
                FrmHr_Criteria_Result_Editlist frmHr_Criteria_Result_Editlist = new FrmHr_Criteria_Result_Editlist(base.GARRERIAMain, (int.Parse("1") != 0), criteria_Group_ID);
                string originalCaption = frmHr_Criteria_Result_Editlist.Text;
                frmHr_Criteria_Result_Editlist.Text = string.Concat(originalCaption, " : ", criteria_Group_ID, " / ", groupDisplayName);
                if (frmHr_Criteria_Result_Editlist.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
                // Puts the caption back only after the modal dialog has closed.
                frmHr_Criteria_Result_Editlist.Text = originalCaption;
                this.grid.ViewGrid.FocusedRowHandle = focusedRowHandle;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the form type for a lookup table by delegating to GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the detail-edit form type for a table by delegating to GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Shared by all four menu items, which the designer wires to this handler. The item's Name
        /// chooses the status passed to FrmHr_Criteria_Result_New.
        /// </summary>
        private void toolStripMenuItem_ChangeStatusToNotCheck_Click(object sender, EventArgs e)
        {
            try
            {
                string criteria_Group_ID = string.Empty;
                string groupDisplayName = string.Empty;
                int focusedRowHandle = this.grid.ViewGrid.FocusedRowHandle;
                // Without a focused data row the group ID stays empty, and the check below skips
                // the whole action.
                if (this.grid.ViewGrid.FocusedRowHandle >= int.Parse("0"))
                {
                    criteria_Group_ID = this.grid.ViewGrid.GetFocusedRowCellValue("CriteriaGroup_ID").ToString();
                    groupDisplayName = this.grid.ViewGrid.GetFocusedRowCellValue("CriteriaGroup_Display_Name").ToString();
                }
                if (!Functions.EqualString(criteria_Group_ID, string.Empty))
                {
                    FrmHr_Criteria_Result_New frmHr_Criteria_Result_New;
                    string originalCaption;
                    // A Name that matches no case opens nothing, but the focus is still restored.
                    switch (((ToolStripMenuItem)sender).Name)
                    {
                        case "toolStripMenuItem_ChangeStatusToNotCheck":
                            frmHr_Criteria_Result_New = new FrmHr_Criteria_Result_New(base.GARRERIAMain, (int.Parse("1") != 0), criteria_Group_ID, Hr_Criteria_Result_Status.Not_Check);
                            originalCaption = frmHr_Criteria_Result_New.Text;
                            frmHr_Criteria_Result_New.Text = string.Concat(originalCaption, " : ", criteria_Group_ID, " / ", groupDisplayName);
                            if (frmHr_Criteria_Result_New.ShowDialog() == DialogResult.OK)
                            {
                                this.LoadData();
                            }
                            frmHr_Criteria_Result_New.Text = originalCaption;
                            break;
                        case "toolStripMenuItem_ChangeStatusToExpired":
                            frmHr_Criteria_Result_New = new FrmHr_Criteria_Result_New(base.GARRERIAMain, (int.Parse("1") != 0), criteria_Group_ID, Hr_Criteria_Result_Status.Expired);
                            originalCaption = frmHr_Criteria_Result_New.Text;
                            frmHr_Criteria_Result_New.Text = string.Concat(originalCaption, " : ", criteria_Group_ID, " / ", groupDisplayName);
                            if (frmHr_Criteria_Result_New.ShowDialog() == DialogResult.OK)
                            {
                                this.LoadData();
                            }
                            frmHr_Criteria_Result_New.Text = originalCaption;
                            break;
                        case "toolStripMenuItem_ChangeStatusToChecked":
                            frmHr_Criteria_Result_New = new FrmHr_Criteria_Result_New(base.GARRERIAMain, (int.Parse("1") != 0), criteria_Group_ID, Hr_Criteria_Result_Status.Checked);
                            originalCaption = frmHr_Criteria_Result_New.Text;
                            frmHr_Criteria_Result_New.Text = string.Concat(originalCaption, " : ", criteria_Group_ID, " / ", groupDisplayName);
                            if (frmHr_Criteria_Result_New.ShowDialog() == DialogResult.OK)
                            {
                                this.LoadData();
                            }
                            frmHr_Criteria_Result_New.Text = originalCaption;
                            break;
                        // The NoCheck item passes an empty status string instead of a named
                        // status.
                        case "toolStripMenuItem_ChangeStatusToNoCheck":
                            frmHr_Criteria_Result_New = new FrmHr_Criteria_Result_New(base.GARRERIAMain, (int.Parse("1") != 0), criteria_Group_ID, "");
                            originalCaption = frmHr_Criteria_Result_New.Text;
                            frmHr_Criteria_Result_New.Text = string.Concat(originalCaption, " : ", criteria_Group_ID, " / ", groupDisplayName);
                            if (frmHr_Criteria_Result_New.ShowDialog() == DialogResult.OK)
                            {
                                this.LoadData();
                            }
                            frmHr_Criteria_Result_New.Text = originalCaption;
                            break;
                    }
                    // Restores the row that was focused before the dialog, because LoadData may
                    // have rebuilt the rows.
                    this.grid.ViewGrid.FocusedRowHandle = focusedRowHandle;
                }
            }
            catch (GARRERIAException)
            {
            }
        }

        /// <summary>
        /// Opens FrmHr_Criteria_Result_New with no group ID and the Not_Check status, and reloads
        /// the data on OK.
        /// </summary>
        private void garreriaButton_Add_Cri_Click(object sender, EventArgs e)
        {
            FrmHr_Criteria_Result_New frmHr_Criteria_Result_New = new FrmHr_Criteria_Result_New(base.GARRERIAMain, (int.Parse("1") != 0), "", Hr_Criteria_Result_Status.Not_Check);
            if (frmHr_Criteria_Result_New.ShowDialog() == DialogResult.OK)
            {
                this.LoadData();
            }
        }

        /// <summary>
        /// Wired to garreriaButton1 in the designer. It opens the same dialog with no group ID and
        /// the Expired status, and reloads the data on OK.
        /// </summary>
        private void garreriaButton_ChangStatusExpired_Click(object sender, EventArgs e)
        {
            FrmHr_Criteria_Result_New frmHr_Criteria_Result_New = new FrmHr_Criteria_Result_New(base.GARRERIAMain, (int.Parse("1") != 0), "", Hr_Criteria_Result_Status.Expired);
            if (frmHr_Criteria_Result_New.ShowDialog() == DialogResult.OK)
            {
                this.LoadData();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Joins the picker colours in the order NotCheck, Check, Delay, NoCheck, which is the
            // order SetControls reads as indexes 0 to 3.
            this.TDateTimeCollumn = string.Join(",", new string[]
            {
                this.garreriaColorCom_NotCheck.ColorEdit.EditValue.ToString(),
                this.garreriaColorCom_Check.ColorEdit.EditValue.ToString(),
                this.garreriaColorCom_Delay.ColorEdit.EditValue.ToString(),
                this.garreriaColorCom_NoCheck.ColorEdit.EditValue.ToString()
            });
            // These replacements strip parts of the colour text before it is saved. The last two
            // turn "A=255" and every space into "0".
            this.TDateTimeCollumn = this.TDateTimeCollumn.Replace("System.Drawing.Color", "");
            this.TDateTimeCollumn = this.TDateTimeCollumn.Replace("[", "");
            this.TDateTimeCollumn = this.TDateTimeCollumn.Replace("]", "");
            this.TDateTimeCollumn = this.TDateTimeCollumn.Replace("Name=", "");
            this.TDateTimeCollumn = this.TDateTimeCollumn.Replace("A=255", "0");
            this.TDateTimeCollumn = this.TDateTimeCollumn.Replace(" ", "0");
            // Saves the colour string under the system variable that the constructor reads, so the
            // colours carry over to the next time the form opens.
            base.GARRERIAMain.SystemVars.SetSystemVarString("Hrmv_Criteria_Result_TDateTime", this.TDateTimeCollumn);
            base.OnClosing(e);
        }

        private void garreriaButton_Setting_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the edit list with an empty group ID and the caption suffix " : Setting",
                // and reloads the data when it returns OK.
                FrmHr_Criteria_Result_Editlist frmHr_Criteria_Result_Editlist = new FrmHr_Criteria_Result_Editlist(base.GARRERIAMain, (int.Parse("1") != 0), "");
                string originalTitle = frmHr_Criteria_Result_Editlist.Text;
                frmHr_Criteria_Result_Editlist.Text = string.Concat(originalTitle, " : Setting");
                if (frmHr_Criteria_Result_Editlist.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
                frmHr_Criteria_Result_Editlist.Text = originalTitle;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
