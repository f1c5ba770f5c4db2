/*
 * Shows a tree of positions next to a grid of employees in which each training content gets its
 * own check column, and marks per row whether the required contents are all done. The constructor
 * binds the tree, configures and binds the grid, then loads the saved layout and fills the plan
 * selectors. LayoutGrid and GridColumnHeaderCustomDraw both treat every column outside a fixed set
 * of nine key fields as a content column, which gets a looked-up caption, a tooltip and a
 * self-drawn header. LoadData creates the data object once and keeps it in _training, which
 * SetControls and LayoutGrid dereference. The designer wires btShow to btFilter_Click (reload and
 * rebind), btClear to btShow_Click (Filter, then CheckContent) and garreriaButton1 to the report
 * dialog; CheckContent writes into the status column that ViewGrid_RowCellStyle colors.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Training;
using GARRERIA.ShareUI.Common;
using Resources;


namespace GARRERIA.HRMUI.Training
{
    /// <summary>
    /// Edit-list form whose grid, tree and toolbar come from FrmDataEditList; the overrides below
    /// plug this form's tables and columns into that base flow.
    /// </summary>
    public class FrmHr_Training_Employee_With_Content : FrmDataEditList
    {
        #region private members

        /// <summary>
        /// Set in LoadData to the same instance as DataObject, giving typed access to LoadData and
        /// GetContent_Training_Name.
        /// </summary>
        private Hr_Training_Employee_With_Content_Tmp _training;
        /// <summary>
        /// Passed to the data object's constructor, and checked in BindGrid: only while it is false
        /// does each content definition row get its own check column.
        /// </summary>
        private bool _isContent;
        /// <summary>
        /// Owned container for designer components; disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIAGroupBox groupBox7;
        private GARRERIAButton garreriaButton1;
        private GARRERIAButton btShow;
        private GARRERIAButton btClear;
        private GARRERIAComboCom cbTrainingPlan;
        private GARRERIACheckListCom ccCheckListCom1;
        private GARRERIAButton garreriaButton2;

        /// <summary>
        /// Not read by the members shown here.
        /// </summary>
        private string _strEmployeeName = string.Empty;
        /// <summary>
        /// Id field of the focused tree node, captured in FocusedNodeChanged.
        /// </summary>
        private string _strPosition = string.Empty;
        /// <summary>
        /// Parent-id field of the focused tree node, captured in FocusedNodeChanged.
        /// </summary>
        private string _strParentId = string.Empty;
        /// <summary>
        /// Filter text built by Filter from the checked plans; cleared at the start of each Filter
        /// call.
        /// </summary>
        private string _strTrainingPlanId = string.Empty;
        /// <summary>
        /// Employee id of the focused grid row, taken just before the report dialog opens.
        /// </summary>
        private string _strEmployeeId = string.Empty;
        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless constructor that builds only the designer controls, with no data binding.
        /// </summary>
        public FrmHr_Training_Employee_With_Content()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the tree must be bound and configured before a node can be focused,
        /// and the grid must be bound before LoadLayout and SetControls work on its columns and the
        /// plan tables.
        /// </summary>
        public FrmHr_Training_Employee_With_Content(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // Resets the filter and selection state before any binding runs.
            _strEmployeeName = string.Empty;
            _strPosition = string.Empty;
            _strParentId = string.Empty;
            _strTrainingPlanId = string.Empty;
            _strEmployeeId = string.Empty;

            InitializeComponent();

            // Tree and grid use the same id field, and the parent field links a grid row to its
            // tree node.
            RelTreeListIdField = StringTable.Get(3162);
            RelGridIdField = StringTable.Get(3162);
            ParentRelGridIdField = StringTable.Get(10391);

            // ShowTreeList is set before BindTreeList so the tree's visibility is decided before
            // it is filled.
            ShowTreeList = IntConstants.Get(25684) != 0;
            BindTreeList();
            ShowTextFooter = IntConstants.Get(25688) != 0;
            ConfigGrid();

            ConfigTreeList();
            // Focuses a node by a fixed index only when the node count is above a configured
            // threshold, so an empty or short tree is left without a focused node.
            if (treeList.Nodes.Count > IntConstants.Get(25692))
            {
                treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(25696)]);
            }

            BindGrid();
            LoadLayout();
            SetControls();

            // In WinForms the z-order also decides docking order, so these two calls set which
            // group panel is laid out first against the form edges.
            groupBox.BringToFront();
            groupGrid.BringToFront();

            // Initial window state comes from a configured integer cast to FormWindowState.
            WindowState = (FormWindowState)IntConstants.Get(25700);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Adds nothing to the base layout loading; kept as an override point.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Applies toolbar visibility and the stored per-column settings, then turns each non-key
        /// column into a content column with a caption from the content table and a header row tall
        /// enough for its text.
        /// </summary>
        protected override void LayoutGrid()
        {
            // Each toolbar button's visibility is a configured integer cast to BarItemVisibility.
            ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(25100);
            ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(25104);
            ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(25108);
            ToolBar.EditVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(25112);
            ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(25116);
            ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(25120);
            ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(25124);

            grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(25128) != 0;

            // First pass: the saved visible index for each column, falling back to the column's
            // absolute index when nothing is stored.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in grid.ViewGrid.Columns)
            {
                column.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, StringTable.Get(24628), column.FieldName, column.AbsoluteIndex);
            }

            #region Custom column display format

            // Second pass: the full stored column info, whose VisibleIndex overwrites the one set
            // in the first pass.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo structColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, StringTable.Get(24628), column.FieldName);
                column.VisibleIndex = structColumnInfo.VisibleIndex;
                column.Width = structColumnInfo.Width;
                column.OptionsColumn.AllowEdit = structColumnInfo.Enabled;
                column.OptionsFilter.AllowFilter = structColumnInfo.Filtered;

                #region Content columns
                // The nine key fields listed here are the same set that BindGrid and
                // GridColumnHeaderCustomDraw use; any other column is a content column, so adding
                // a key column means updating all three lists.
                if (column.FieldName != StringTable.Get(4996) &&
                    column.FieldName != StringTable.Get(1110) &&
                    column.FieldName != StringTable.Get(3536) &&
                    column.FieldName != StringTable.Get(3463) &&
                    column.FieldName != StringTable.Get(25636) &&
                    column.FieldName != StringTable.Get(3162) &&
                    column.FieldName != StringTable.Get(3199) &&
                    column.FieldName != StringTable.Get(10391) &&
                    column.FieldName != StringTable.Get(58605))
                {
                    column.Visible = IntConstants.Get(25132) != 0;
                    // Caption comes from the content table by matching the column's field name,
                    // not from the saved layout's DisplayName.
                    column.Caption = GARRERIAMain.TableManager.GetRowValueByColumn(DataObject.DataSet.Tables[StringTable.Get(45356)], StringTable.Get(45356), StringTable.Get(58626), column.FieldName);
                    // Tooltip shows the training name of the content the column stands for.
                    column.ToolTip = _training.GetContent_Training_Name(column.FieldName);
                }
                else
                {
                    column.Caption = structColumnInfo.DisplayName;
                }
                #endregion

                // FixColumn picks between two configured FixedStyle values.
                column.Fixed = (DevExpress.XtraGrid.Columns.FixedStyle)(structColumnInfo.FixColumn ? IntConstants.Get(25140) : IntConstants.Get(25136));
                // Adds a summary of the stored type only for columns flagged IsSum.
                if (structColumnInfo.IsSum)
                {
                    grid.SetSummary(column, structColumnInfo.SumType);
                }

                // Only columns implementing IRequire take the stored Require flag and the Info
                // back color.
                IRequire iRequired = column as IRequire;

                if (iRequired != null)
                {
                    iRequired.Require = structColumnInfo.Require;
                    if (iRequired.Require)
                    {
                        column.AppearanceCell.BackColor = SystemColors.Info;
                        column.AppearanceCell.Options.UseBackColor = IntConstants.Get(25144) != 0;
                    }
                }

                #region Set width
                if (column.FieldName != StringTable.Get(4996) &&
                    column.FieldName != StringTable.Get(1110) &&
                    column.FieldName != StringTable.Get(3536) &&
                    column.FieldName != StringTable.Get(3463) &&
                    column.FieldName != StringTable.Get(25636) &&
                    column.FieldName != StringTable.Get(3162) &&
                    column.FieldName != StringTable.Get(3199) &&
                    column.FieldName != StringTable.Get(10391) &&
                    column.FieldName != StringTable.Get(58605))
                {
                    // Starts from a configured default width, which stays when CreateGraphics or
                    // MeasureString throws.
                    int width = IntConstants.Get(25148);
                    try
                    {
                        width = Convert.ToInt32(CreateGraphics().MeasureString(column.Caption, grid.ViewGrid.Appearance.HeaderPanel.Font).Width);
                    }
                    catch { }
                    // Header height only grows: each content column raises it to its measured
                    // caption width plus a margin when it is smaller, so captions measuring 80,
                    // 140 and 100 leave it sized by the 140 one.
                    if (grid.ViewGrid.ColumnPanelRowHeight < width + IntConstants.Get(25152))
                    {
                        grid.ViewGrid.ColumnPanelRowHeight = width + IntConstants.Get(25156);
                    }
                }
                #endregion
            }
            #endregion

            // Japanese UI switches the grid to a dedicated font.
            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.JP)
            {
                grid.SetFont(StringTable.Get(1278));
            }

            // Runs after the loop, so these edit settings for the key columns override the stored
            // Enabled flags applied above.
            grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.Get(25160) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.Get(25164) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3162)].OptionsColumn.AllowEdit = IntConstants.Get(25168) != 0;
            grid.ViewGrid.Columns[StringTable.Get(25636)].OptionsColumn.AllowEdit = IntConstants.Get(25172) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3199)].OptionsColumn.AllowEdit = IntConstants.Get(25176) != 0;
            grid.ViewGrid.Columns[StringTable.Get(10391)].OptionsColumn.AllowEdit = IntConstants.Get(25180) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3463)].OptionsColumn.AllowEdit = IntConstants.Get(25184) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3536)].OptionsColumn.AllowEdit = IntConstants.Get(25188) != 0;
        }

        /// <summary>
        /// Builds the tree from one table, using the id field as the node key and the parent field
        /// as the link to the parent node, then adds three text columns before binding.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[StringTable.Get(3119)], StringTable.Get(3162), StringTable.Get(10391));
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(25192) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(25196) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(25200) != 0);
            treeList.BindData();
        }

        /// <summary>
        /// Creates the grid over the employee table, adds the key text columns and the two lookup
        /// combos, then one check column per content definition and the status check column, and
        /// binds.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables[StringTable.Get(58681)], StringTable.Get(58681));

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(25204) != 0, IntConstants.Get(25208) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(25212) != 0, IntConstants.Get(25216) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(25220) != 0, IntConstants.Get(25224) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25636)), IntConstants.Get(25228) != 0, IntConstants.Get(25232) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(25236) != 0, IntConstants.Get(25240) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(25244) != 0, IntConstants.Get(25248) != 0);

            // Plan column shows values from the plan table, matched on the code field.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3463)),
                                    DataObject.DataSet.Tables[StringTable.Get(3486)],
                                    StringTable.Get(3509),
                                    StringTable.Get(3463),
                                    (ComboComType)IntConstants.Get(25252),
                                    IntConstants.Get(25256) != 0);
            // Second lookup column, over its own table, with the same combo setup.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3536)),
                                     DataObject.DataSet.Tables[StringTable.Get(3571)],
                                     StringTable.Get(3606),
                                     StringTable.Get(3536),
                                     (ComboComType)IntConstants.Get(25260),
                                     IntConstants.Get(25264) != 0);
            // Each row of the content-definition table whose RowState (compared as an int) differs
            // from a configured value names a field that becomes a check column.
            foreach (DataRow dr in DataObject.DataSet.Tables[StringTable.Get(45356)].Rows)
            {
                if ((int)dr.RowState != IntConstants.Get(25268))
                {
                    if (!_isContent)
                    {
                        grid.SetCheckColumn(DataObject.GetFieldInfo(dr[StringTable.Get(42498)].ToString()));
                    }
                }
            }
            // Status column that CheckContent fills and ViewGrid_RowCellStyle colors.
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(58605)));
            grid.BindData();

            // Each call to BindGrid subscribes the handler again; the constructor is the only
            // caller shown here.
            grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(ViewGrid_RowCellStyle);
        }


        /// <summary>
        /// Load data
        /// </summary>
        public override void LoadData()

        {
            // First call creates the data object and keeps it typed in _training; later calls
            // reload through that same object.
            if (DataObject == null)
            {
                DataObject = new Hr_Training_Employee_With_Content_Tmp(GARRERIAMain, IntConstants.Get(25272) != 0, _isContent);
                _training = (Hr_Training_Employee_With_Content_Tmp)DataObject;
            }
            else
            {
                _training.LoadData();
            }
        }

        /// <summary>
        /// Set controls
        /// </summary>
        public override void SetControls()
        {
            // Both the check list and the combo are bound to the same plan table in the data
            // object's DataSet.
            ccCheckListCom1.Set(GARRERIAMain, _training.DataSet, StringTable.Get(3486));
            
            cbTrainingPlan.Set(GARRERIAMain, StringTable.Get(3486), _training.DataSet, StringTable.Get(3463), StringTable.Get(3509), (ComboComType)IntConstants.Get(25276), IntConstants.Get(25280) != 0);
        }
       


        /// <summary>
        /// Records the id and parent id of the newly focused node, after the base class has reacted
        /// to the change.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Cleared first, so if the lookup below throws they stay empty instead of keeping
                // the previous node's values.
                _strPosition = string.Empty;
                _strParentId = string.Empty;
                base.FocusedNodeChanged(node);
                _strPosition = ((System.Data.DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                _strParentId = ((System.Data.DataRowView)TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();

                // Indicator column width is recomputed from the row count left after the base
                // refresh.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Colors only the status column: a value equal to a configured number gets one color, any
        /// other number the second color, and null or DBNull keeps the default appearance.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == StringTable.Get(58605))
                {
                    object objCheck = new object();
                    objCheck = grid.ViewGrid.GetRowCellValue(e.RowHandle, StringTable.Get(58605));
                    if (objCheck != null && objCheck != DBNull.Value)
                    {
                        if (Convert.ToInt16(objCheck) == IntConstants.Get(25284))
                        {
                            e.Appearance.BackColor = Functions.String2Color(StringTable.Get(11055));
                        }
                        else
                        {
                            e.Appearance.BackColor = Functions.String2Color(StringTable.Get(33361));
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
        /// For content columns, the header background is drawn with an empty caption, and then the
        /// caption is drawn by hand into the caption rectangle with the configured trimming and
        /// format flags.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column != null)
            {
                if (e.Column.FieldName != StringTable.Get(4996) &&
                    e.Column.FieldName != StringTable.Get(1110) &&
                    e.Column.FieldName != StringTable.Get(3536) &&
                    e.Column.FieldName != StringTable.Get(3463) &&
                    e.Column.FieldName != StringTable.Get(25636) &&
                    e.Column.FieldName != StringTable.Get(3162) &&
                    e.Column.FieldName != StringTable.Get(3199) &&
                    e.Column.FieldName != StringTable.Get(10391) &&
                    e.Column.FieldName != StringTable.Get(58605))
                {
                    Rectangle rect = e.Info.CaptionRect;
                    e.Info.Caption = "";
                    e.Painter.DrawObject(e.Info);

                    // Graphics state is saved and restored so the custom drawing does not leak
                    // into later header painting.
                    System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
                    StringFormat format = new StringFormat();
                    format.Trimming = (StringTrimming)IntConstants.Get(25288);
                    format.FormatFlags |= (StringFormatFlags)IntConstants.Get(25292);
                    format.FormatFlags |= (StringFormatFlags)IntConstants.Get(25296);
                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), rect, format);
                    e.Graphics.Restore(state);

                    // Marks the header as drawn, so the grid does not paint its own caption over
                    // this one.
                    e.Handled = IntConstants.Get(25300) != 0;
                }      
            }
        }

        /// <summary>
        /// Builds a filter on the plan column from the plans ticked in the check list and applies
        /// it, then refreshes the summaries.
        /// </summary>
        private void Filter()
        {
            DevExpress.Utils.WaitDialogForm waitForm = null;
            try
            {
                _strTrainingPlanId = string.Empty;
                // Placeholder array with one slot emptied; it is replaced when the check list has
                // a value.
                string[] arrData = new string[IntConstants.Get(25304)];
                arrData[IntConstants.Get(25308)] = "";

                if (ccCheckListCom1.PopupEdit.EditValue != null)
                {
                    // Splits the check list's edit value on a separator string into the plan
                    // codes.
                    arrData = Functions.ParseStringbySymbol(ccCheckListCom1.PopupEdit.EditValue.ToString().Trim(), StringTable.Get(11826));
                    for (int i = IntConstants.Get(25320); i < arrData.Length; i += IntConstants.Get(25332))
                    {
                        string strData = arrData[i];
                        // Items shorter than a configured length are skipped; the first kept item
                        // is wrapped as q+A+q, and each later one is added as J+B+q, where q and J
                        // are the two string table entries used here, so A and B give qAqJBq.
                        if (_strTrainingPlanId.Length == 0)
                        {
                            if (strData.Length > IntConstants.Get(25324))
                            {
                                _strTrainingPlanId = StringTable.Get(6511) + strData + StringTable.Get(6511);
                            }
                        }
                        else
                        {
                            if (strData.Length > IntConstants.Get(25328))
                            {
                                _strTrainingPlanId = _strTrainingPlanId + StringTable.Get(58756) + strData + StringTable.Get(6511);
                            }
                        }
                    }
                }
                // A new column filter is set only when at least one plan was gathered; otherwise
                // the column's existing filter is left as it is.
                if (_strTrainingPlanId.Length > IntConstants.Get(25336))
                {
                    // Filter text wraps the joined list in a prefix and a suffix, while the
                    // display text is the bare list.
                    grid.ViewGrid.Columns[StringTable.Get(3463)].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(
                                                                                                                StringTable.Get(58761) + _strTrainingPlanId + StringTable.Get(32813),
                                                                                                                string.Empty,
                                                                                                                _strTrainingPlanId,
                                                                                                                (DevExpress.XtraGrid.Columns.ColumnFilterType)IntConstants.Get(25340));
                }
                // Summaries are recalculated so the footer reflects the filtered rows.
                grid.ViewGrid.UpdateSummary();
            }
            catch (Exception)
            {
                if (waitForm != null)
                {
                    waitForm.Hide();
                    waitForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Sets the status cell of each visible row, depending on whether the row passes every
        /// required content, and returns a configured flag for the path taken.
        /// </summary>
        private bool CheckContent()
        {
            try
            {
                // A null combo value makes ToString throw, which ends in the catch and its return
                // value.
                string strStatusId = cbTrainingPlan.ComboBox.EditValue.ToString();
                if (strStatusId != string.Empty)
                {
                    #region Exist Excute
                    // With a plan selected, one list of required contents applies to every row.
                    string[] contents = Hr_Training_Target_Position.GetList_Content_Require(GARRERIAMain, strStatusId);
                    int rowCount = grid.ViewGrid.RowCount;
                    // Iterates over visible row handles only, so rows hidden by Filter keep their
                    // previous status.
                    for (int i = IntConstants.Get(25344); i < rowCount; i += IntConstants.Get(25376))
                    {
                        DataRow dr = grid.ViewGrid.GetDataRow(i);
                        int intCount = IntConstants.Get(25348);
                        // Walks the required contents in order and breaks at the first non-empty
                        // one whose cell does not equal the configured value; the counter is then
                        // compared with the list length to tell whether the walk finished without
                        // a break.
                        for (int j = IntConstants.Get(25352); j < contents.Length; j += IntConstants.Get(25364))
                        {
                            string content = contents[j];
                            // A DBNull cell makes Convert.ToInt16 throw, which aborts the whole
                            // pass in the catch and leaves later rows untouched.
                            if (content != string.Empty && Convert.ToInt16(dr[content]) != IntConstants.Get(25356))
                            {
                                break;
                            }
                            intCount += IntConstants.Get(25360);
                        }
                        if (intCount == contents.Length)
                        {
                            grid.ViewGrid.SetRowCellValue(i, StringTable.Get(58605), IntConstants.Get(25368));
                        }
                        else
                        {
                            grid.ViewGrid.SetRowCellValue(i, StringTable.Get(58605), IntConstants.Get(25372));
                        }
                    }
                    #endregion
                    return IntConstants.Get(25380) != 0;
                }
                else
                {
                    #region Not Exist Excute
                    // Without a selected plan, each row's own plan code picks its list of required
                    // contents, so the lookup runs once per row.
                    int rowCount = grid.ViewGrid.RowCount;
                    for (int i = IntConstants.Get(25384); i < rowCount; i += IntConstants.Get(25416))
                    {
                        System.Data.DataRow dr = grid.ViewGrid.GetDataRow(i);
                        string targetPositionCode = dr[StringTable.Get(3463)].ToString();
                        string[] contents = Hr_Training_Target_Position.GetList_Content_Require(GARRERIAMain, targetPositionCode);
                        int intCount = IntConstants.Get(25388);
                        for (int j = IntConstants.Get(25392); j < contents.Length; j += IntConstants.Get(25404))
                        {
                            string content = contents[j];
                            // Same test as the plan-wide branch: empty content names are counted
                            // without reading the row.
                            if (content != string.Empty && Convert.ToInt16(dr[content]) != IntConstants.Get(25396))
                            {
                                break;
                            }
                            intCount += IntConstants.Get(25400);
                        }
                        if (intCount == contents.Length)
                        {
                            grid.ViewGrid.SetRowCellValue(i, StringTable.Get(58605), IntConstants.Get(25408));
                        }
                        else
                        {
                            grid.ViewGrid.SetRowCellValue(i, StringTable.Get(58605), IntConstants.Get(25412));
                        }
                    }
                    #endregion
                    return IntConstants.Get(25420) != 0;
                }
            }
            catch (Exception)
            {
                return IntConstants.Get(25424) != 0;
            }
        }

        /// <summary>
        /// Maps a table name to the list form type through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to the detail edit form type through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Reloads the data through the shared data object and then rebinds the grid to show it.
        /// </summary>
        private void btFilter_Click(object sender, EventArgs e)
        {
            try
            {
                _training.LoadData();
                grid.BindData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Filter runs first, so CheckContent only updates the rows that are still visible after
        /// filtering.
        /// </summary>
        private void btShow_Click(object sender, EventArgs e)
        {
            try
            {
                Filter();
                if (!CheckContent())
                {
                    // Shown when CheckContent returns a flag that evaluates to false, including
                    // the case where it caught an exception.
                    GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(58794));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the training report modally for the employee in the focused row, but only when the
        /// focused row handle is at or above a configured value.
        /// </summary>
        private void frBotRptView_Click(object sender, EventArgs e)
        {
            if (grid.ViewGrid.FocusedRowHandle >= IntConstants.Get(25428))
            {
                _strEmployeeId = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(4996)).ToString();
                if (_strEmployeeId != null)
                {
                    if (_strEmployeeId != string.Empty)
                    {
                        FrmRpt_Training_Print frm = new FrmRpt_Training_Print(GARRERIAMain, StringTable.Get(58849), _strEmployeeId, string.Empty);
                        DialogResult iResult = frm.ShowDialog();
                    }
                }
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer components only on explicit disposal, then lets the base form
        /// release the rest.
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
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Training_Employee_With_Content));
            this.groupBox7 = new GARRERIAGroupBox();
            this.garreriaButton1 = new GARRERIAButton();
            this.btShow = new GARRERIAButton();
            this.btClear = new GARRERIAButton();
            this.cbTrainingPlan = new GARRERIAComboCom();
            this.ccCheckListCom1 = new GARRERIACheckListCom();
            this.garreriaButton2 = new GARRERIAButton();

            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox7)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(5, 31);
            this.groupGrid.Size = new System.Drawing.Size(1368, 610);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.groupBox7);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(5, 31);
            this.groupBox.Size = new System.Drawing.Size(1368, 130);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1368, 610);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1378, 0);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.garreriaButton1);
            this.groupBox7.Controls.Add(this.btClear);
            this.groupBox7.Controls.Add(this.cbTrainingPlan);
            this.groupBox7.Controls.Add(this.ccCheckListCom1);
            this.groupBox7.Controls.Add(this.garreriaButton2);
            this.groupBox7.Controls.Add(this.btShow);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(0, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(1368, 130);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.Text = "groupBox7";
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.Image")));
            this.garreriaButton1.Location = new System.Drawing.Point(667, 25);
            this.garreriaButton1.Name = "button1";
            this.garreriaButton1.Size = new System.Drawing.Size(110, 24);
            this.garreriaButton1.TabIndex = 5;
            this.garreriaButton1.Text = "garreriaButton1";
            this.garreriaButton1.ToolTip = "Print";
            this.garreriaButton1.Click += new System.EventHandler(this.frBotRptView_Click);
            // 
            // btShow
            // 
            this.btShow.HelpText = "";
            this.btShow.Image = ((System.Drawing.Image)(resources.GetObject("btRefresh.Image")));
            this.btShow.Location = new System.Drawing.Point(427, 25);
            this.btShow.Name = "btShow";
            this.btShow.Size = new System.Drawing.Size(110, 24);
            this.btShow.TabIndex = 3;
            this.btShow.Text = "frBotRefresh";
            this.btShow.Click += new System.EventHandler(this.btFilter_Click);
            // 
            // btClear
            // 
            this.btClear.HelpText = "";
            this.btClear.Image = ((System.Drawing.Image)(resources.GetObject("btClear.Image")));
            this.btClear.Location = new System.Drawing.Point(548, 25);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(110, 24);
            this.btClear.TabIndex = 4;
            this.btClear.Text = "btClear";
            this.btClear.Click += new System.EventHandler(this.btShow_Click);
            // 
            // cbTrainingPlan
            // 
            this.cbTrainingPlan.BackColor = System.Drawing.Color.Transparent;
            this.cbTrainingPlan.HelpText = "";
            this.cbTrainingPlan.IsChanged = false;
            this.cbTrainingPlan.LabelLength = 120;
            this.cbTrainingPlan.LabelText = "cbTrainingPlan";
            this.cbTrainingPlan.Location = new System.Drawing.Point(12, 25);
            this.cbTrainingPlan.Name = "cbTrainingPlan";
            this.cbTrainingPlan.Size = new System.Drawing.Size(350, 24);
            this.cbTrainingPlan.TabIndex = 1;
            this.cbTrainingPlan.Text = "cbTrainingPlan";
            // 
            // ccCheckListCom1
            // 
            this.ccCheckListCom1.LabelLength = 120;
            this.ccCheckListCom1.LabelText = "ccCheckListCom1";
            this.ccCheckListCom1.Location = new System.Drawing.Point(12, 52);
            this.ccCheckListCom1.Name = "ccCheckListCom1";
            this.ccCheckListCom1.Size = new System.Drawing.Size(350, 24);
            this.ccCheckListCom1.TabIndex = 2;
            this.ccCheckListCom1.Text = "ccCheckListCom1";
            // 
            // garreriaButton2
            // 
            this.garreriaButton2.HelpText = "";
            this.garreriaButton2.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton2.Image")));
            this.garreriaButton2.Location = new System.Drawing.Point(786, 25);
            this.garreriaButton2.Name = "garreriaButton2";
            this.garreriaButton2.Size = new System.Drawing.Size(165, 24);
            this.garreriaButton2.TabIndex = 6;
            this.garreriaButton2.Text = "garreriaButton2";
            this.garreriaButton2.ToolTip = "garreriaButton2";
            this.garreriaButton2.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // FrmHr_Training_Employee_With_Content
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 646);
            this.Name = "FrmHr_Training_Employee_With_Content";
            this.Text = "FrmHr_Training_Employee_With_Content";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox7)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
