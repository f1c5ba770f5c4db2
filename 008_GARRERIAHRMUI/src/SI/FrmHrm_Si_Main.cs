/*
 * Shows insurance records in a grid grouped under periods chosen from a tree, and lets the user
 * add records for a period through employee-picking dialogs. The main constructor fixes the order:
 * LoadData creates the Si_Ins_Main object shared as DataObject and Ins_Main, BindTreeList and
 * BindGrid bind to tables of its DataSet, and configuration and layout follow. FocusedNodeChanged
 * stores the focused node's ids in periodId and parentId and sets the button groups and
 * detailEditable from constants. The print, increase, reduction and adjust handlers only go on
 * when periodId's length exceeds a constant, and periodId stays empty until a node is read. After
 * a successful write, SetData_Default reloads Ins_Main in place and re-expands the tree and grid
 * groups.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.SI;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.BandedGrid;
using GARRERIA.Base.Classes;
using DevExpress.XtraTreeList.Nodes;
using Resources;

namespace GARRERIA.HRMUI.SI
{
    public partial class FrmHrm_Si_Main : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Holds the same object as DataObject, typed as Si_Ins_Main so its period checks,
        /// SetData_Insurance and error can be reached without casting. It stays null until the
        /// first LoadData, and LoadData uses that null to decide whether to create or reload.
        /// </summary>
        Si_Ins_Main Ins_Main;
        /// <summary>
        /// Set in FocusedNodeChanged from constants that depend on the period check. GridChooseRow
        /// passes it to FrmHrm_Si_Ins_Detail and uses it again to decide whether to reload once
        /// that dialog closes.
        /// </summary>
        bool detailEditable;
        /// <summary>
        /// Text of the focused node's RelTreeListIdField value. The button handlers and the export
        /// read it, and it is emptied at the start of every node change.
        /// </summary>
        string periodId = string.Empty;
        /// <summary>
        /// Text of the focused node's ParentRelGridIdField value, refreshed together with periodId
        /// on each node change.
        /// </summary>
        string parentId = string.Empty;

        #region Constructors
        /// <summary>
        /// Only builds the designer controls. It sets no relation field names and loads no data, so
        /// the grid and tree are left unbound.
        /// </summary>
        public FrmHrm_Si_Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The constructor that builds a working form. Every step after InitializeComponent depends
        /// on the one before it, so keep their order when adding steps.
        /// </summary>
        public FrmHrm_Si_Main(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain)
        {
            this.periodId = string.Empty;
            this.parentId = string.Empty;
            // The two relation ids share the field name that BindTreeList passes as the tree's key
            // column, and the parent relation uses the field passed as its parent column.
            // FocusedNodeChanged reads the node's own id and parent id through these properties,
            // so they must match the tree's columns.
            RelTreeListIdField = StringTable.Get(184779);
            RelGridIdField = StringTable.Get(184779);
            ParentRelGridIdField = StringTable.Get(188766);
            // Runs after the field names are set and before any binding, because ShowTreeList, the
            // binding calls and FocusedNodeChanged all use the grid, tree and group controls the
            // designer creates.
            InitializeComponent();

            ShowTreeList = IntConstants.Get(54676) != 0;
            // LoadData must create DataObject before BindTreeList and BindGrid read its DataSet
            // and field info. ConfigGrid and ConfigTreeList then set options on the views those
            // calls created, and LoadLayout comes last.
            LoadData();
            BindTreeList();
            BindGrid();
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            // Each standard toolbar item gets its visibility from its own constant, cast to
            // BarItemVisibility.
            ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(54680);
            ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(54684);
            ToolBar.SaveVisible = (BarItemVisibility)IntConstants.Get(54688);
            ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.Get(54692);
            ToolBar.EditVisible = (BarItemVisibility)IntConstants.Get(54696);
            ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(54700);
            ToolBar.PreviousVisible = (BarItemVisibility)IntConstants.Get(54704);
            ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.Get(54708);
            ToolBar.UndoVisible = (BarItemVisibility)IntConstants.Get(54712);
        }
        #endregion
        /// <summary>
        /// The first call creates Si_Ins_Main with a flag taken from a constant, stores it as
        /// DataObject and keeps the typed reference in Ins_Main. Later calls reload that same
        /// object and leave DataObject as it is, so the grid and tree built from it are not pointed
        /// at a new instance.
        /// </summary>
        public override void LoadData()
        {
            if (Ins_Main == null)
            {
                DataObject = new Si_Ins_Main(GARRERIAMain, IntConstants.Get(53612) != 0);
                Ins_Main = (Si_Ins_Main)DataObject;
            }
            else
            {
                Ins_Main.LoadData();
            }
        }

        /// <summary>
        /// Creates the grid over the DataObject's DataSet, main table and table name, then picks an
        /// editor for each field from its field info. Text columns take two flag constants, number
        /// columns one constant, date-time columns share one format string, and combo columns take
        /// their rows from another DataSet table or from a business-class list. BindData runs only
        /// after every column has been set up.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(53616) != 0, IntConstants.Get(53620) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(53624) != 0, IntConstants.Get(53628) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(53632) != 0, IntConstants.Get(53636) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123482)), IntConstants.Get(53640) != 0, IntConstants.Get(53644) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123509)), IntConstants.Get(53648) != 0, IntConstants.Get(53652) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123540)), IntConstants.Get(53656) != 0, IntConstants.Get(53660) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(53664) != 0, IntConstants.Get(53668) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(53672) != 0, IntConstants.Get(53676) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(188554)), IntConstants.Get(53680) != 0, IntConstants.Get(53684) != 0);
            // These combos read a lookup table from the same DataSet by name. Each named table
            // must already be loaded when BindGrid runs, because DataSet.Tables returns null for
            // an unknown name. Each call passes two field names of that table, a ComboComType
            // constant and a flag.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3536)), DataObject.DataSet.Tables[StringTable.Get(3571)], StringTable.Get(3606), StringTable.Get(3536), (ComboComType)IntConstants.Get(53688), IntConstants.Get(53692) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(25922)), DataObject.DataSet.Tables[StringTable.Get(25941)], StringTable.Get(25966), StringTable.Get(25922), (ComboComType)IntConstants.Get(53696), IntConstants.Get(53700) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(188595)), IntConstants.Get(53704) != 0, IntConstants.Get(53708) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(188616)), IntConstants.Get(53712) != 0, IntConstants.Get(53716) != 0);
            // Date columns get two empty strings, unlike the date-time columns below, which share
            // one format string.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(188643)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(188668)), IntConstants.Get(53720) != 0, IntConstants.Get(53724) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(184837)), IntConstants.Get(53728) != 0, IntConstants.Get(53732) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(188689)), IntConstants.Get(53736) != 0, IntConstants.Get(53740) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(188710)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(188737)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(184779)), IntConstants.Get(53744) != 0, IntConstants.Get(53748) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(184806)), IntConstants.Get(53752) != 0, IntConstants.Get(53756) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(188766)), IntConstants.Get(53760) != 0, IntConstants.Get(53764) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(181611)), IntConstants.Get(53768) != 0, IntConstants.Get(53772) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(188807)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(188828)), "", "");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(188845)), StringTable.Get(184937));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(188868)), StringTable.Get(184937));
            // Each number column takes its own constant as the second argument.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(188887)), IntConstants.Get(53776));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(188904)), IntConstants.Get(53780));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(188927)), IntConstants.Get(53784));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(181356)), IntConstants.Get(53788));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(188954)), IntConstants.Get(53792));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(188987)), IntConstants.Get(53796));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(189006)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(189017)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(189028)));
            // The transaction-type and reason-type combos take their items from lists returned by
            // Si_Tran_Type and Si_Reason_Type, not from a DataSet table. ConfigGridOther groups
            // the rows by the reason-type column.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(181230)), Si_Tran_Type.GetAllTranTypeList(GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(179739)), HRMBusiness.SI.Si_Reason_Type.GetReasonTypeList_All_Reason(GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), DataObject.DataSet.Tables[StringTable.Get(23615)], StringTable.Get(5304), StringTable.Get(5273), (ComboComType)IntConstants.Get(53800), IntConstants.Get(53804) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189039)), IntConstants.Get(53808) != 0, IntConstants.Get(53812) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189058)), IntConstants.Get(53816) != 0, IntConstants.Get(53820) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189083)), IntConstants.Get(53824) != 0, IntConstants.Get(53828) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(189100)), DataObject.DataSet.Tables[StringTable.Get(136460)], StringTable.Get(184860), StringTable.Get(184837), (ComboComType)IntConstants.Get(53832), IntConstants.Get(53836) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189127)), IntConstants.Get(53840) != 0, IntConstants.Get(53844) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(189158)), DataObject.DataSet.Tables[StringTable.Get(136572)], StringTable.Get(189185), StringTable.Get(189212), (ComboComType)IntConstants.Get(53848), IntConstants.Get(53852) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189235)), IntConstants.Get(53856) != 0, IntConstants.Get(53860) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(189266)), DataObject.DataSet.Tables[StringTable.Get(136485)], StringTable.Get(189293), StringTable.Get(189320), (ComboComType)IntConstants.Get(53864), IntConstants.Get(53868) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(189343)), IntConstants.Get(53872) != 0, IntConstants.Get(53876) != 0);
            // Called once, after every column's editor is registered on the grid.
            grid.BindData();
        }

        /// <summary>
        /// Sets the view's focus, editing, panel, footer, selection and row-colour options from
        /// constants and paints even rows WhiteSmoke. It then attaches GridChooseRow to ChooseRow
        /// and groups the rows by the reason-type column.
        /// </summary>
        protected override void ConfigGridOther()
        {
            grid.ViewGrid.OptionsSelection.EnableAppearanceFocusedCell = IntConstants.Get(53880) != 0;
            grid.ViewGrid.FocusRectStyle = (DrawFocusRectStyle)IntConstants.Get(53884);
            grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(53888) != 0;
            grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(53892) != 0;
            grid.ViewGrid.OptionsView.ShowFooter = IntConstants.Get(53896) != 0;
            grid.ViewGrid.OptionsSelection.MultiSelect = IntConstants.Get(53900) != 0;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = IntConstants.Get(53904) != 0;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = IntConstants.Get(53908) != 0;
            grid.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            grid.ViewGrid.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(53912);
            grid.ChooseRow += new SelectRowEventHandler(GridChooseRow);
            try
            {
                // If the column lookup or Group throws, the empty catch swallows the error, the
                // grid stays ungrouped and AutoExpandAllGroups below is skipped, with nothing
                // shown to the user.
                grid.ViewGrid.Columns[StringTable.Get(179739)].Group();
                grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = IntConstants.Get(53916) != 0;
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Opens FrmHrm_Si_Ins_Detail for the chosen row. It passes the row's id, three more cell
        /// values as text, periodId and detailEditable, and reloads afterwards when detailEditable
        /// is set. GARRERIAException and every other exception are both handed to ExceptionManager,
        /// so a bad row shows an error instead of closing the form.
        /// </summary>
        void GridChooseRow(object sender, SelectRowEventArgs e)
        {
            Guid code = Guid.Empty;
            try
            {
                DataRow row_view = e.rowvalue;
                int rowhandle = grid.ViewGrid.FocusedRowHandle;
                // A direct cast, so a DBNull or non-Guid id cell throws InvalidCastException,
                // which the second catch below handles.
                code = (Guid)row_view[StringTable.Get(4761)];
                string depttype_value = row_view[StringTable.Get(4996)].ToString();
                string trantype_text = row_view[StringTable.Get(181230)].ToString();
                string reason_text = row_view[StringTable.Get(179739)].ToString();
                // The second argument is a flag from a constant and the fifth is always empty. The
                // rest comes from the chosen row and from the state FocusedNodeChanged last
                // stored.
                FrmHrm_Si_Ins_Detail f = new FrmHrm_Si_Ins_Detail(GARRERIAMain, IntConstants.Get(53920) != 0, code, string.Empty, trantype_text, reason_text, depttype_value, periodId, detailEditable);
                DialogResult t = f.ShowDialog();
                // The result of ShowDialog is not compared with anything. Whether to reload
                // depends only on detailEditable, whether the dialog was confirmed or cancelled.
                if (detailEditable)
                {
                    SetData_Default();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region BindTree
        /// <summary>
        /// Builds the tree from a named DataSet table, using the same id and parent fields the
        /// constructor put in RelTreeListIdField and ParentRelGridIdField. FocusedNodeChanged reads
        /// those fields from each node's record, so both sides must name the same columns.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[StringTable.Get(145742)], StringTable.Get(184779), StringTable.Get(188766));
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(184779)), IntConstants.Get(53924) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(188766)), IntConstants.Get(53928) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(184806)), IntConstants.Get(53932) != 0);
            treeList.BindData();
        }

        public override void ConfigTreeList()
        {
            // The base configuration runs first so that Editable, taken from a constant on the
            // next line, is not overwritten by it.
            base.ConfigTreeList();
            base.treeList.OptionsBehavior.Editable = IntConstants.Get(53936) != 0;
        }
        #endregion
        /// <summary>
        /// Calls the base layout first, then sets the header row height, filter panel mode,
        /// auto-filter row, text footer and context menu from constants, so these settings are the
        /// ones that stay.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.ColumnPanelRowHeight = IntConstants.Get(53940);
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = (DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode)IntConstants.Get(53944);
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(53948) != 0;
            ShowTextFooter = IntConstants.Get(53952) != 0;
            ShowContextMenu = IntConstants.Get(53956) != 0;
        }

        #region Event
        /// <summary>
        /// Reads the focused node's ids and sets the action groups from the state of its period.
        /// Only GARRERIAException is caught here; any other exception from the base call or the
        /// record lookup reaches the caller.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Both ids are cleared before anything that can throw. If reading the new node
                // fails, the button handlers then see an empty periodId, not the previous node's.
                this.periodId = string.Empty;
                this.parentId = string.Empty;
                base.FocusedNodeChanged(node);
                // The node's record is read as a DataRowView through the relation field
                // properties. ToString on a DBNull cell gives an empty string, so a node with no
                // id leaves periodId empty.
                periodId = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                parentId = ((DataRowView)TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
                // Check_Ins_Period_Is_Closed returns an int. Any nonzero value selects the first
                // set of constants for the three groups and detailEditable, and zero selects the
                // second. These values stay in force until the next node change.
                if (Ins_Main.Check_Ins_Period_Is_Closed(periodId) != 0)
                {
                    groupIncrease.Enabled = IntConstants.Get(53960) != 0;
                    groupReduction.Enabled = IntConstants.Get(53964) != 0;
                    groupAdjust.Enabled = IntConstants.Get(53968) != 0;
                    detailEditable = IntConstants.Get(53972) != 0;
                }
                else
                {
                    detailEditable = IntConstants.Get(53976) != 0;
                    groupIncrease.Enabled = IntConstants.Get(53980) != 0;
                    groupReduction.Enabled = IntConstants.Get(53984) != 0;
                    groupAdjust.Enabled = IntConstants.Get(53988) != 0;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Draws each column header itself: the default painter draws the header with its caption
        /// blanked, and the caption is then drawn in its original rectangle. Any exception is
        /// swallowed, which can leave a header drawn without its text.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    // The caption rectangle is copied before the caption is cleared, so the text
                    // lands where the painter would have placed it.
                    Rectangle rc = e.Info.CaptionRect;
                    e.Info.Caption = string.Empty;
                    e.Painter.DrawObject(e.Info);
                    // The Graphics state is saved before drawing and restored after, so the
                    // StringFormat drawing leaves no changed state for the painting that follows.
                    System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
                    StringFormat format = new StringFormat();
                    // Trimming and two format flags come from constants. The flags are OR-ed onto
                    // the new StringFormat's defaults, not assigned over them.
                    format.Trimming = (StringTrimming)IntConstants.Get(53992);
                    format.FormatFlags |= (StringFormatFlags)IntConstants.Get(53996);
                    format.FormatFlags |= (StringFormatFlags)IntConstants.Get(54000);
                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), rc, format);
                    e.Graphics.Restore(state);
                    // When this constant is nonzero the event counts as handled, so the grid skips
                    // its own caption drawing over the text just drawn.
                    e.Handled = IntConstants.Get(54004) != 0;
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Refreshes the screen after data changes: reloads Ins_Main in place, expands every tree
        /// node and sets AutoExpandAllGroups from a constant. It runs after each successful
        /// SetData_Insurance and after FrmHrm_Si_Ins_Detail closes when detailEditable is set.
        /// </summary>
        private void SetData_Default()
        {
            Ins_Main.LoadData();
            treeList.ExpandAll();
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = IntConstants.Get(54008) != 0;
        }

        #region DataInsurance
        /// <summary>
        /// Opens FrmSI_Print only when periodId is longer than a constant and Check_Ins_Period
        /// returns true. The period dates it fills are not passed to the print form. There is no
        /// try/catch here, so an exception from the check reaches the caller.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (periodId.Length > IntConstants.Get(54012))
            {
                // The Today values are only initializers; Check_Ins_Period overwrites all three.
                // The out order is calEnd second and calBegin third.
                DateTime calBegin = DateTime.Today;
                DateTime calEnd = DateTime.Today;
                DateTime workBegin = DateTime.Today;
                if (Ins_Main.Check_Ins_Period(periodId, out calEnd, out calBegin, out workBegin))
                {
                    FrmSI_Print f = new FrmSI_Print(GARRERIAMain);
                    DialogResult res = f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Adds employees to the period with transaction type INCREASE and reason type TM. The
        /// steps are: check the period, pick employees in a dialog, drop rows whose flag is zero,
        /// write the rest and report. Only GARRERIAException is caught; other exceptions reach the
        /// caller.
        /// </summary>
        private void btnIncrease_Click(object sender, EventArgs e)
        {
            try
            {
                if (periodId.Length > IntConstants.Get(54016))
                {
                    DateTime calBegin = DateTime.Today;
                    DateTime calEnd = DateTime.Today;
                    DateTime workBegin = DateTime.Today;
                    if (Ins_Main.Check_Ins_Period(periodId, out calEnd, out calBegin, out workBegin))
                    {
                        // A system variable converted to bool chooses FrmHrm_Si_Employee_EditList
                        // or FrmHrm_Si_Employee. Both receive the same arguments, and both
                        // branches handle the returned tblEmployee the same way.
                        if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(189374)]))
                        {
                            // The dialog takes workBegin, calEnd and calBegin in that order, while
                            // SetData_Insurance below takes only calEnd and calBegin.
                            FrmHrm_Si_Employee_EditList f2 = new FrmHrm_Si_Employee_EditList(GARRERIAMain, HRMBusiness.SI.Si_Tran_Type.INCREASE, HRMBusiness.SI.Si_Reason_Type.TM, periodId, workBegin, calEnd, calBegin);
                            string tempText = f2.Text;
                            // The title gets a separator plus a localized text. Its lookup key is
                            // a fixed prefix joined with the transaction-type value, so each
                            // transaction type uses its own message key.
                            f2.Text = tempText + StringTable.Get(4915) + GARRERIAMain.MsgManager.Localize(StringTable.Get(189401) + HRMBusiness.SI.Si_Tran_Type.INCREASE);
                            // Only a dialog result equal to this constant goes on. Any other
                            // result writes nothing and skips the title restore below.
                            if (f2.ShowDialog() == (DialogResult)IntConstants.Get(54020))
                            {
                                f2.Text = tempText;
                                if (f2.tblEmployee != null)
                                {
                                    // Rows whose RowState equals a constant are skipped before
                                    // their flag is read. Each other row whose flag column
                                    // converts to zero is deleted. With flags 1, 0, 1, only the
                                    // middle row is deleted.
                                    foreach (DataRow row in f2.tblEmployee.Rows)
                                    {
                                        if (row.RowState != (DataRowState)IntConstants.Get(54024))
                                        {
                                            // Convert.ToInt16 throws InvalidCastException on a
                                            // DBNull flag. The GARRERIAException handler does not
                                            // catch that exception.
                                            if (Convert.ToInt16(row[StringTable.Get(11905)]) == 0)
                                            {
                                                row.Delete();
                                            }
                                        }
                                    }
                                    // AcceptChanges removes the deleted rows from the table and
                                    // marks the remaining ones Unchanged. Rows.Count then counts
                                    // only kept rows: two in the 1, 0, 1 example.
                                    f2.tblEmployee.AcceptChanges();
                                    // The write is attempted only when the kept count exceeds a
                                    // constant. Otherwise the method ends with no message.
                                    if (f2.tblEmployee.Rows.Count > IntConstants.Get(54028))
                                    {
                                        // On true, a localized success message is shown and
                                        // SetData_Default reloads. On false, a localized error
                                        // text is shown with Ins_Main.error appended, and the data
                                        // is not reloaded.
                                        if (Ins_Main.SetData_Insurance(f2.tblEmployee, HRMBusiness.SI.Si_Tran_Type.INCREASE, HRMBusiness.SI.Si_Reason_Type.TM, periodId, calEnd, calBegin))
                                        {
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57620)));
                                            SetData_Default();
                                        }
                                        else
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57665)) + Ins_Main.error);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same steps as the branch above, through FrmHrm_Si_Employee, with the
                            // same transaction and reason types.
                            FrmHrm_Si_Employee f2 = new FrmHrm_Si_Employee(GARRERIAMain, HRMBusiness.SI.Si_Tran_Type.INCREASE, HRMBusiness.SI.Si_Reason_Type.TM, periodId, workBegin, calEnd, calBegin);
                            string tempText = f2.Text;
                            f2.Text = tempText + StringTable.Get(4915) + GARRERIAMain.MsgManager.Localize(StringTable.Get(189401) + HRMBusiness.SI.Si_Tran_Type.INCREASE);
                            if (f2.ShowDialog() == (DialogResult)IntConstants.Get(54032))
                            {
                                f2.Text = tempText;

                                if (f2.tblEmployee != null)
                                {
                                    foreach (DataRow row in f2.tblEmployee.Rows)
                                    {
                                        if (row.RowState != (DataRowState)IntConstants.Get(54036))
                                        {
                                            if (Convert.ToInt16(row[StringTable.Get(11905)]) == 0)
                                            {
                                                row.Delete();
                                            }
                                        }
                                    }
                                    f2.tblEmployee.AcceptChanges();
                                    if (f2.tblEmployee.Rows.Count > IntConstants.Get(54040))
                                    {
                                        if (Ins_Main.SetData_Insurance(f2.tblEmployee, HRMBusiness.SI.Si_Tran_Type.INCREASE, HRMBusiness.SI.Si_Reason_Type.TM, periodId, calEnd, calBegin))
                                        {
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57620)));
                                            SetData_Default();
                                        }
                                        else
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57665)) + Ins_Main.error);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // The message shows ex.ToString(), so the user sees the exception type and stack
                // trace as well as the message.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Same steps as btnIncrease_Click, with reason type ON in both the dialog and
        /// SetData_Insurance. The dialog title is still keyed on INCREASE.
        /// </summary>
        private void btnIncreaseOn_Click(object sender, EventArgs e)
        {
            try
            {
                if (periodId.Length > IntConstants.Get(54044))
                {
                    DateTime calBegin = DateTime.Today;
                    DateTime calEnd = DateTime.Today;
                    DateTime workBegin = DateTime.Today;
                    if (Ins_Main.Check_Ins_Period(periodId, out calEnd, out calBegin, out workBegin))
                    {
                        if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(189374)]))
                        {
                            FrmHrm_Si_Employee_EditList f2 = new FrmHrm_Si_Employee_EditList(GARRERIAMain, HRMBusiness.SI.Si_Tran_Type.INCREASE, HRMBusiness.SI.Si_Reason_Type.ON, periodId, workBegin, calEnd, calBegin);
                            string tempText = f2.Text;
                            f2.Text = tempText + StringTable.Get(4915) + GARRERIAMain.MsgManager.Localize(StringTable.Get(189401) + HRMBusiness.SI.Si_Tran_Type.INCREASE);
                            if (f2.ShowDialog() == (DialogResult)IntConstants.Get(54048))
                            {
                                f2.Text = tempText;
                                if (f2.tblEmployee != null)
                                {
                                    foreach (DataRow row in f2.tblEmployee.Rows)
                                    {
                                        if (row.RowState != (DataRowState)IntConstants.Get(54052))
                                        {
                                            if (Convert.ToInt16(row[StringTable.Get(11905)]) == 0)
                                            {
                                                row.Delete();
                                            }
                                        }
                                    }
                                    f2.tblEmployee.AcceptChanges();
                                    if (f2.tblEmployee.Rows.Count > IntConstants.Get(54056))
                                    {
                                        if (Ins_Main.SetData_Insurance(f2.tblEmployee, HRMBusiness.SI.Si_Tran_Type.INCREASE, HRMBusiness.SI.Si_Reason_Type.ON, periodId, calEnd, calBegin))
                                        {
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57620)));
                                            SetData_Default();
                                        }
                                        else
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57665)) + Ins_Main.error);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            FrmHrm_Si_Employee f2 = new FrmHrm_Si_Employee(GARRERIAMain, HRMBusiness.SI.Si_Tran_Type.INCREASE, HRMBusiness.SI.Si_Reason_Type.ON, periodId, workBegin, calEnd, calBegin);
                            string tempText = f2.Text;
                            f2.Text = tempText + StringTable.Get(4915) + GARRERIAMain.MsgManager.Localize(StringTable.Get(189401) + HRMBusiness.SI.Si_Tran_Type.INCREASE);
                            if (f2.ShowDialog() == (DialogResult)IntConstants.Get(54060))
                            {
                                f2.Text = tempText;
                                if (f2.tblEmployee != null)
                                {
                                    foreach (DataRow row in f2.tblEmployee.Rows)
                                    {
                                        if (row.RowState != (DataRowState)IntConstants.Get(54064))
                                        {
                                            if (Convert.ToInt16(row[StringTable.Get(11905)]) == 0)
                                            {
                                                row.Delete();
                                            }
                                        }
                                    }
                                    f2.tblEmployee.AcceptChanges();
                                    if (f2.tblEmployee.Rows.Count > IntConstants.Get(54068))
                                    {
                                        if (Ins_Main.SetData_Insurance(f2.tblEmployee, HRMBusiness.SI.Si_Tran_Type.INCREASE, HRMBusiness.SI.Si_Reason_Type.ON, periodId, calEnd, calBegin))
                                        {
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57620)));
                                            SetData_Default();
                                        }
                                        else
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57665)) + Ins_Main.error);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Works like btnIncrease_Click, with REDUCTION and reason type GH, but without the flag
        /// filter and AcceptChanges. Every row left in tblEmployee is passed to SetData_Insurance.
        /// </summary>
        private void btnReduction_Click(object sender, EventArgs e)
        {
            try
            {
                if (periodId.Length > IntConstants.Get(54072))
                {
                    DateTime calBegin = DateTime.Today;
                    DateTime calEnd = DateTime.Today;
                    DateTime workBegin = DateTime.Today;
                    if (Ins_Main.Check_Ins_Period(periodId, out calEnd, out calBegin, out workBegin))
                    {
                        if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(189374)]))
                        {
                            FrmHrm_Si_Employee_EditList f2 = new FrmHrm_Si_Employee_EditList(GARRERIAMain, HRMBusiness.SI.Si_Tran_Type.REDUCTION, HRMBusiness.SI.Si_Reason_Type.GH, periodId, workBegin, calEnd, calBegin);
                            string tempText = f2.Text;
                            f2.Text = tempText + StringTable.Get(4915) + GARRERIAMain.MsgManager.Localize(StringTable.Get(189401) + HRMBusiness.SI.Si_Tran_Type.REDUCTION);
                            if (f2.ShowDialog() == (DialogResult)IntConstants.Get(54076))
                            {
                                f2.Text = tempText;
                                if (f2.tblEmployee != null)
                                {
                                    // Rows.Count here counts every row in the returned table,
                                    // whatever its RowState, because nothing was filtered or
                                    // accepted first.
                                    if (f2.tblEmployee.Rows.Count > IntConstants.Get(54080))
                                    {
                                        if (Ins_Main.SetData_Insurance(f2.tblEmployee, HRMBusiness.SI.Si_Tran_Type.REDUCTION, HRMBusiness.SI.Si_Reason_Type.GH, periodId, calEnd, calBegin))
                                        {
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57620)));
                                            SetData_Default();
                                        }
                                        else
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57665)) + Ins_Main.error);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same handling as the branch above, through FrmHrm_Si_Employee, with
                            // no flag filtering.
                            FrmHrm_Si_Employee f2 = new FrmHrm_Si_Employee(GARRERIAMain, HRMBusiness.SI.Si_Tran_Type.REDUCTION, HRMBusiness.SI.Si_Reason_Type.GH, periodId, workBegin, calEnd, calBegin);
                            string tempText = f2.Text;
                            f2.Text = tempText + StringTable.Get(4915) + GARRERIAMain.MsgManager.Localize(StringTable.Get(189401) + HRMBusiness.SI.Si_Tran_Type.REDUCTION);
                            if (f2.ShowDialog() == (DialogResult)IntConstants.Get(54084))
                            {
                                f2.Text = tempText;
                                if (f2.tblEmployee != null)
                                {
                                    if (f2.tblEmployee.Rows.Count > IntConstants.Get(54088))
                                    {
                                        if (Ins_Main.SetData_Insurance(f2.tblEmployee, HRMBusiness.SI.Si_Tran_Type.REDUCTION, HRMBusiness.SI.Si_Reason_Type.GH, periodId, calEnd, calBegin))
                                        {
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57620)));
                                            SetData_Default();
                                        }
                                        else
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57665)) + Ins_Main.error);
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Same steps as btnIncrease_Click, including the zero-flag filter and AcceptChanges, with
        /// transaction type ADJ_INCREASE and reason type DC.
        /// </summary>
        private void btnAdjIncrease_Click(object sender, EventArgs e)
        {
            try
            {
                if (periodId.Length > IntConstants.Get(54092))
                {
                    DateTime calBegin = DateTime.Today;
                    DateTime calEnd = DateTime.Today;
                    DateTime workBegin = DateTime.Today;
                    if (Ins_Main.Check_Ins_Period(periodId, out calEnd, out calBegin, out workBegin))
                    {
                        if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(189374)]))
                        {
                            FrmHrm_Si_Employee_EditList f2 = new FrmHrm_Si_Employee_EditList(GARRERIAMain, HRMBusiness.SI.Si_Tran_Type.ADJ_INCREASE, HRMBusiness.SI.Si_Reason_Type.DC, periodId, workBegin, calEnd, calBegin);
                            string tempText = f2.Text;
                            f2.Text = tempText + StringTable.Get(4915) + GARRERIAMain.MsgManager.Localize(StringTable.Get(189401) + HRMBusiness.SI.Si_Tran_Type.ADJ_INCREASE);
                            if (f2.ShowDialog() == (DialogResult)IntConstants.Get(54096))
                            {
                                f2.Text = tempText;
                                if (f2.tblEmployee != null)
                                {
                                    foreach (DataRow row in f2.tblEmployee.Rows)
                                    {
                                        if (row.RowState != (DataRowState)IntConstants.Get(54100))
                                        {
                                            if (Convert.ToInt16(row[StringTable.Get(11905)]) == 0)
                                            {
                                                row.Delete();
                                            }
                                        }
                                    }
                                    f2.tblEmployee.AcceptChanges();
                                    if (f2.tblEmployee.Rows.Count > IntConstants.Get(54104))
                                    {
                                        if (Ins_Main.SetData_Insurance(f2.tblEmployee, HRMBusiness.SI.Si_Tran_Type.ADJ_INCREASE, HRMBusiness.SI.Si_Reason_Type.DC, periodId, calEnd, calBegin))
                                        {
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57620)));
                                            SetData_Default();
                                        }
                                        else
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57665)) + Ins_Main.error);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same as the branch above, through FrmHrm_Si_Employee, with
                            // ADJ_INCREASE and DC.
                            FrmHrm_Si_Employee f2 = new FrmHrm_Si_Employee(GARRERIAMain, HRMBusiness.SI.Si_Tran_Type.ADJ_INCREASE, HRMBusiness.SI.Si_Reason_Type.DC, periodId, workBegin, calEnd, calBegin);
                            string tempText = f2.Text;
                            f2.Text = tempText + StringTable.Get(4915) + GARRERIAMain.MsgManager.Localize(StringTable.Get(189401) + HRMBusiness.SI.Si_Tran_Type.ADJ_INCREASE);
                            if (f2.ShowDialog() == (DialogResult)IntConstants.Get(54108))
                            {
                                f2.Text = tempText;
                                if (f2.tblEmployee != null)
                                {
                                    foreach (DataRow row in f2.tblEmployee.Rows)
                                    {
                                        if (row.RowState != (DataRowState)IntConstants.Get(54112))
                                        {
                                            if (Convert.ToInt16(row[StringTable.Get(11905)]) == 0)
                                            {
                                                row.Delete();
                                            }
                                        }
                                    }
                                    f2.tblEmployee.AcceptChanges();
                                    if (f2.tblEmployee.Rows.Count > IntConstants.Get(54116))
                                    {
                                        if (Ins_Main.SetData_Insurance(f2.tblEmployee, HRMBusiness.SI.Si_Tran_Type.ADJ_INCREASE, HRMBusiness.SI.Si_Reason_Type.DC, periodId, calEnd, calBegin))
                                        {
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57620)));
                                            SetData_Default();
                                        }
                                        else
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57665)) + Ins_Main.error);
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Same steps as btnAdjIncrease_Click with ADJ_REDUCTION and reason type DC. Unlike
        /// btnReduction_Click, it drops rows whose flag is zero before writing.
        /// </summary>
        private void btnAdjReduction_Click(object sender, EventArgs e)
        {
            try
            {
                if (periodId.Length > IntConstants.Get(54120))
                {
                    DateTime calBegin = DateTime.Today;
                    DateTime calEnd = DateTime.Today;
                    DateTime workBegin = DateTime.Today;
                    if (Ins_Main.Check_Ins_Period(periodId, out calEnd, out calBegin, out workBegin))
                    {
                        if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(189374)]))
                        {
                            FrmHrm_Si_Employee_EditList f2 = new FrmHrm_Si_Employee_EditList(GARRERIAMain, HRMBusiness.SI.Si_Tran_Type.ADJ_REDUCTION, HRMBusiness.SI.Si_Reason_Type.DC, periodId, workBegin, calEnd, calBegin);
                            string tempText = f2.Text;
                            f2.Text = tempText + StringTable.Get(4915) + GARRERIAMain.MsgManager.Localize(StringTable.Get(189401) + HRMBusiness.SI.Si_Tran_Type.ADJ_REDUCTION);
                            if (f2.ShowDialog() == (DialogResult)IntConstants.Get(54124))
                            {
                                f2.Text = tempText;
                                if (f2.tblEmployee != null)
                                {
                                    foreach (DataRow row in f2.tblEmployee.Rows)
                                    {
                                        if (row.RowState != (DataRowState)IntConstants.Get(54128))
                                        {
                                            if (Convert.ToInt16(row[StringTable.Get(11905)]) == 0)
                                            {
                                                row.Delete();
                                            }
                                        }
                                    }
                                    f2.tblEmployee.AcceptChanges();
                                    if (f2.tblEmployee.Rows.Count > IntConstants.Get(54132))
                                    {
                                        if (Ins_Main.SetData_Insurance(f2.tblEmployee, HRMBusiness.SI.Si_Tran_Type.ADJ_REDUCTION, HRMBusiness.SI.Si_Reason_Type.DC, periodId, calEnd, calBegin))
                                        {
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57620)));
                                            SetData_Default();
                                        }
                                        else
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57665)) + Ins_Main.error);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same as the branch above, through FrmHrm_Si_Employee, with
                            // ADJ_REDUCTION and DC.
                            FrmHrm_Si_Employee f2 = new FrmHrm_Si_Employee(GARRERIAMain, HRMBusiness.SI.Si_Tran_Type.ADJ_REDUCTION, HRMBusiness.SI.Si_Reason_Type.DC, periodId, workBegin, calEnd, calBegin);
                            string tempText = f2.Text;
                            f2.Text = tempText + StringTable.Get(4915) + GARRERIAMain.MsgManager.Localize(StringTable.Get(189401) + HRMBusiness.SI.Si_Tran_Type.ADJ_REDUCTION);
                            if (f2.ShowDialog() == (DialogResult)IntConstants.Get(54136))
                            {
                                f2.Text = tempText;
                                if (f2.tblEmployee != null)
                                {
                                    foreach (DataRow row in f2.tblEmployee.Rows)
                                    {
                                        if (row.RowState != (DataRowState)IntConstants.Get(54140))
                                        {
                                            if (Convert.ToInt16(row[StringTable.Get(11905)]) == 0)
                                            {
                                                row.Delete();
                                            }
                                        }
                                    }
                                    f2.tblEmployee.AcceptChanges();
                                    if (f2.tblEmployee.Rows.Count > IntConstants.Get(54144))
                                    {
                                        if (Ins_Main.SetData_Insurance(f2.tblEmployee, HRMBusiness.SI.Si_Tran_Type.ADJ_REDUCTION, HRMBusiness.SI.Si_Reason_Type.DC, periodId, calEnd, calBegin))
                                        {
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57620)));
                                            SetData_Default();
                                        }
                                        else
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57665)) + Ins_Main.error);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Deletes the record behind the focused grid row. It goes ahead only when the row handle
        /// is at least a constant and both cell values are non-empty text. It loads the matching
        /// row through a new Si_Employee_Insurance, deletes it and saves with UpdateData. Nothing
        /// changes when LoadDataRow returns null. The grid is not reloaded afterwards.
        /// </summary>
        private void btnDeleteInsurance_Click(object sender, EventArgs e)
        {
            string ptype = string.Empty;
            string ccid = string.Empty;
            if (grid.ViewGrid.FocusedRowHandle >= IntConstants.Get(54148))
            {
                // A new Si_Employee_Insurance is created on each click, with a flag taken from a
                // constant.
                Si_Employee_Insurance oEInsurance = new Si_Employee_Insurance(GARRERIAMain, IntConstants.Get(54152) != 0);
                ptype = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(4996)).ToString();
                ccid = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(184779)).ToString();
                if (ptype != string.Empty)
                {
                    if (ccid != string.Empty)
                    {
                        // The row is looked up by the type and id cell values of the focused grid
                        // row.
                        DataRow row = oEInsurance.LoadDataRow(ptype, ccid);
                        if (row != null)
                        {
                            oEInsurance.DeleteRow(row);
                            oEInsurance.UpdateData();
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Unlike the other handlers, this one does not test periodId's length, so an empty
        /// periodId goes straight to Check_Ins_Period. The export form opens only when that check
        /// returns true.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            DateTime calBegin = DateTime.Today;
            DateTime calEnd = DateTime.Today;
            DateTime workBegin = DateTime.Today;
            if (!Ins_Main.Check_Ins_Period(periodId, out calEnd, out calBegin, out workBegin))
            {
                return;
            }
            // Hr_Si_Export gets periodId, an empty string and the period's end and begin dates.
            // The Excel form gets that object, null and its ExcludedFieldList.
            Hr_Si_Export oIns = new Hr_Si_Export(GARRERIAMain, periodId, string.Empty, calEnd, calBegin);
            FrmExport_To_Excel f = new FrmExport_To_Excel(GARRERIAMain, oIns, null, oIns.ExcludedFieldList);
            DialogResult res = f.ShowDialog();
        }

        private void btnOther_Click(object sender, EventArgs e)
        {
        }
    }
}
