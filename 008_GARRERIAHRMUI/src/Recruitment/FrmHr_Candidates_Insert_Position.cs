/*
 * Provides a dialog that lists candidate records in a grid with a check column. Above the grid,
 * the user picks a position, a department and a date, then assigns the checked candidates through
 * the data view's InsertUpdateData. The dialog constructor runs ConfigGrid, LoadData, SetControls
 * and LoadLayout in that order. LoadData creates the Hr_Candidates_Info_View, and SetControls and
 * BindGrid read their combo sources and columns from its DataSet, so the view must exist before
 * either runs. Grid edits are pushed into that same view as each cell validates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;
using DevExpress.Utils;
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>
    /// The form reuses the base data-edit list layout (groupTop, groupGrid, toolbar) and adds a
    /// save button, a date picker and two combos to the top panel.
    /// </summary>
    public class FrmHr_Candidates_Insert_Position : FrmDataEditList
    {
        #region Private Variables
        /// <summary>
        /// Typed alias of DataObject, assigned once in LoadData. It is null until LoadData first
        /// runs, and SetControls, GridValidatingCell and CmdSaveUser_Click all dereference it. The
        /// single-argument constructor does not call LoadData, so on that path it stays null until
        /// LoadData is called elsewhere.
        /// </summary>
        Hr_Candidates_Info_View _hr_candidates_info_view = null;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Only builds the controls; no data, grid configuration or layout is loaded here.
        /// </summary>
        public FrmHr_Candidates_Insert_Position()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds controls, configures the grid and loads layout, but loads no data and does not
        /// set up the top-panel combos or date.
        /// </summary>
        public FrmHr_Candidates_Insert_Position(GARRERIAMain ftsmain) : base(ftsmain)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The footer flag is true when the configured integer is nonzero; the dialog
            // constructor reads a different configured key for the same flag.
            ShowTextFooter = IntConstants.ReadInt(361720) != 0;
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Path used when the form is opened as a dialog: it is the only constructor that also
        /// loads data and initialises the top-panel controls.
        /// </summary>
        public FrmHr_Candidates_Insert_Position(GARRERIAMain ftsmain, bool showdialog) : base(ftsmain, showdialog)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            ShowTextFooter = IntConstants.ReadInt(361724) != 0;

            ConfigGrid();
            // LoadData must run before SetControls, because SetControls reads tables from the
            // view's DataSet.
            LoadData();

            SetControls();
            LoadLayout();
        }

        #endregion

        #region Public Functions
        /// <summary>
        /// On the first call this creates the view and stores it both as the base DataObject and in
        /// the typed field. Later calls reload the same instance rather than replacing it.
        /// </summary>
        public override void LoadData()
        {
            if (_hr_candidates_info_view == null)
            {
                DataObject = new Hr_Candidates_Info_View(GARRERIAMain);
                _hr_candidates_info_view = (Hr_Candidates_Info_View)DataObject;
            }
            else
            {
                _hr_candidates_info_view.LoadData();
            }
            
        }

        /// <summary>
        /// Binds each combo to a table in the view's DataSet using two configured field names, plus
        /// a combo type and a flag read from configuration. It then defaults the date.
        /// </summary>
        public override void SetControls()
        {
            cboPosition.Set(GARRERIAMain, StringTable.Get(940542), _hr_candidates_info_view.DataSet, StringTable.Get(940489), 
                StringTable.Get(940603), (ComboComType)IntConstants.ReadInt(360976), IntConstants.ReadInt(360980) != 0);
            cboDepartment.Set(GARRERIAMain, StringTable.Get(3486), _hr_candidates_info_view.DataSet, StringTable.Get(3463),
                StringTable.Get(3509), (ComboComType)IntConstants.ReadInt(360984), IntConstants.ReadInt(360988) != 0);
            // DateTime.Today has a midnight time part, so the date passed on save carries no time
            // of day unless the user changes it.
            DTngayChon.DateTime.EditValue = DateTime.Today;
        }

        /// <summary>
        /// Creates the grid over DataObject's DataSet and table, then declares an editor for each
        /// field before binding. Text columns take two booleans, each true when its configured
        /// integer is nonzero. Number columns take one configured integer. Combo columns take
        /// either a fixed list from a helper, or a lookup table from the same DataSet plus two
        /// field names.
        /// </summary>
        public override void BindGrid()
        {
            // Requires DataObject to be set, so LoadData has to have run first.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // The check column with a header checkbox; LoadLayout later moves it and sets its
            // editability separately from the other columns.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(StringTable.Get(23236)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612299)), IntConstants.ReadInt(360992) != 0,
                IntConstants.ReadInt(360996) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(627463)),
                IntConstants.ReadInt(361000) != 0, IntConstants.ReadInt(361004) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(48992)),
                IntConstants.ReadInt(361008) != 0, IntConstants.ReadInt(361012) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49013)),
                IntConstants.ReadInt(361016) != 0, IntConstants.ReadInt(361020) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(82365)),
                IntConstants.ReadInt(361024) != 0, IntConstants.ReadInt(361028) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25718)),
                IntConstants.ReadInt(361032) != 0, IntConstants.ReadInt(361036) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(942774)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(942801)),
                IntConstants.ReadInt(361040) != 0, IntConstants.ReadInt(361044) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(28117)),
                IntConstants.ReadInt(361048) != 0, IntConstants.ReadInt(361052) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(19322)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49032)),
                IntConstants.ReadInt(361056) != 0, IntConstants.ReadInt(361060) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49417)),
                IntConstants.ReadInt(361064) != 0, IntConstants.ReadInt(361068) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49459)),
                IntConstants.ReadInt(361072) != 0, IntConstants.ReadInt(361076) != 0);
            // Fixed-list combo built from a helper class instead of a table in the DataSet; the
            // same style is used further down for result status and position status.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3724)), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            // DataTableCollection's string indexer returns null when no table has that name, and
            // that null is what reaches SetComboMultiColumn in that case.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(49268)),
                DataObject.DataSet.Tables[StringTable.Get(136314)], StringTable.Get(915128),
                StringTable.Get(49268), (ComboComType)IntConstants.ReadInt(361080),
                IntConstants.ReadInt(361084) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(45140)),
                DataObject.DataSet.Tables[StringTable.Get(45111)], StringTable.Get(45169),
                StringTable.Get(45140), (ComboComType)IntConstants.ReadInt(361088),
                IntConstants.ReadInt(361092) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(49373)),
                DataObject.DataSet.Tables[StringTable.Get(136170)], StringTable.Get(915167),
                StringTable.Get(49373), (ComboComType)IntConstants.ReadInt(361096),
                IntConstants.ReadInt(361100) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(49394)),
                DataObject.DataSet.Tables[StringTable.Get(136291)], StringTable.Get(915307),
                StringTable.Get(49394), (ComboComType)IntConstants.ReadInt(361104), IntConstants.ReadInt(361108) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3645)),
                DataObject.DataSet.Tables[StringTable.Get(3670)], StringTable.Get(3695),
                StringTable.Get(3645), (ComboComType)IntConstants.ReadInt(361112), IntConstants.ReadInt(361116) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(25922)),
                DataObject.DataSet.Tables[StringTable.Get(25941)], StringTable.Get(25966),
                StringTable.Get(25922), (ComboComType)IntConstants.ReadInt(361120),
                IntConstants.ReadInt(361124) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933457)),
                IntConstants.ReadInt(361128) != 0, IntConstants.ReadInt(361132) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(942830)),
                DataObject.DataSet.Tables[StringTable.Get(136349)],
                StringTable.Get(942869), StringTable.Get(942830),
                (ComboComType)IntConstants.ReadInt(361136), IntConstants.ReadInt(361140) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(934072)),
                DataObject.DataSet.Tables[StringTable.Get(915192)], StringTable.Get(915266),
                StringTable.Get(915229), (ComboComType)IntConstants.ReadInt(361144),
                IntConstants.ReadInt(361148) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(942994)),
                Hr_Candidates_Rec_Status.GetResultStatus(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(941282)), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(933486)), IntConstants.ReadInt(361152));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933544)), IntConstants.ReadInt(361156) != 0,
                IntConstants.ReadInt(361160) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933523)), IntConstants.ReadInt(361164) != 0,
                IntConstants.ReadInt(361168) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933555)), IntConstants.ReadInt(361172) != 0,
                IntConstants.ReadInt(361176) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.ReadInt(361180) != 0,
                IntConstants.ReadInt(361184) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(933568)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933593)), IntConstants.ReadInt(361188) != 0,
                IntConstants.ReadInt(361192) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(933624)), IntConstants.ReadInt(361196) != 0,
                IntConstants.ReadInt(361200) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(244428)), IntConstants.ReadInt(361204) != 0,
                IntConstants.ReadInt(361208) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(184837)),
                DataObject.DataSet.Tables[StringTable.Get(136460)], StringTable.Get(184860),
                StringTable.Get(184837), (ComboComType)IntConstants.ReadInt(361212), IntConstants.ReadInt(361216) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(189212)),
                DataObject.DataSet.Tables[StringTable.Get(136572)], StringTable.Get(189185),
                StringTable.Get(189212), (ComboComType)IntConstants.ReadInt(361220), IntConstants.ReadInt(361224) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(189320)),
                DataObject.DataSet.Tables[StringTable.Get(136485)], StringTable.Get(189293),
                StringTable.Get(189320), (ComboComType)IntConstants.ReadInt(361228), IntConstants.ReadInt(361232) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(19399)),
                IntConstants.ReadInt(361236) != 0, IntConstants.ReadInt(361240) != 0);
            // This column reuses the same lookup table and field names as the combo configured
            // earlier from that table, but with its own configured type and flag.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(936080)),
                DataObject.DataSet.Tables[StringTable.Get(136460)], StringTable.Get(184860),
                StringTable.Get(184837), (ComboComType)IntConstants.ReadInt(361244), IntConstants.ReadInt(361248) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(936113)),
                DataObject.DataSet.Tables[StringTable.Get(136572)], StringTable.Get(189185),
                StringTable.Get(189212), (ComboComType)IntConstants.ReadInt(361252), IntConstants.ReadInt(361256) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(943089)),
                DataObject.DataSet.Tables[StringTable.Get(136485)], StringTable.Get(189293),
                StringTable.Get(189320), (ComboComType)IntConstants.ReadInt(361260), IntConstants.ReadInt(361264) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(943159)),
                IntConstants.ReadInt(361268) != 0, IntConstants.ReadInt(361272) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(943184)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(933568)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(943215)), IntConstants.ReadInt(361276) != 0,
                IntConstants.ReadInt(361280) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934179)),
                IntConstants.ReadInt(361284) != 0, IntConstants.ReadInt(361288) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934158)),
                IntConstants.ReadInt(361292) != 0,
                IntConstants.ReadInt(361296) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934131)),
                IntConstants.ReadInt(361300) != 0, IntConstants.ReadInt(361304) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934105)), IntConstants.ReadInt(361308));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934118)), IntConstants.ReadInt(361312));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934204)),
                IntConstants.ReadInt(361316) != 0, IntConstants.ReadInt(361320) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(934231)),
                IntConstants.ReadInt(361324) != 0, IntConstants.ReadInt(361328) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(943248)),
                IntConstants.ReadInt(361332) != 0, IntConstants.ReadInt(361336) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(934256)), IntConstants.ReadInt(361340));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(612798)),
                DataObject.DataSet.Tables[StringTable.Get(146939)], StringTable.Get(915334),
                StringTable.Get(612798), (ComboComType)IntConstants.ReadInt(361344), IntConstants.ReadInt(361348) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(612827)),
                IntConstants.ReadInt(361352) != 0, IntConstants.ReadInt(361356) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3162)),
                DataObject.DataSet.Tables[StringTable.Get(3119)], StringTable.Get(3199),
                StringTable.Get(3162), (ComboComType)IntConstants.ReadInt(361360), IntConstants.ReadInt(361364) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(5273)),
                DataObject.DataSet.Tables[StringTable.Get(23615)], StringTable.Get(5304),
                StringTable.Get(5273), (ComboComType)IntConstants.ReadInt(361368), IntConstants.ReadInt(361372) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3463)),
                DataObject.DataSet.Tables[StringTable.Get(3486)], StringTable.Get(3509),
                StringTable.Get(3463), (ComboComType)IntConstants.ReadInt(361376), IntConstants.ReadInt(361380) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(940489)),
                DataObject.DataSet.Tables[StringTable.Get(955000)], StringTable.Get(940603),
                StringTable.Get(940489), (ComboComType)IntConstants.ReadInt(361384), IntConstants.ReadInt(361388) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(940660)),
                DataObject.DataSet.Tables[StringTable.Get(147013)], StringTable.Get(940695),
                StringTable.Get(940660), (ComboComType)IntConstants.ReadInt(361392), IntConstants.ReadInt(361396) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(940734)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(24457)), "", "");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(8230)),
                Hr_Candidates_Position_Status.GetStatusPosition(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(940774)),
                IntConstants.ReadInt(361400) != 0, IntConstants.ReadInt(361404) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10931)),
                IntConstants.ReadInt(361408) != 0, IntConstants.ReadInt(361412) != 0);
            // Binding happens only after every column is declared, so column settings are in place
            // when data is shown.
            grid.BindData();
        }

        /// <summary>
        /// Runs the base layout first, then overrides toolbar item visibility, the auto-filter row
        /// and per-column editability from configured values. Exceptions are rethrown unchanged to
        /// the caller.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            try
            {
                base.LoadLayout(ftsmain);
                base.ToolBar.SaveVisible = (BarItemVisibility)IntConstants.ReadInt(361416);
                base.ToolBar.SaveNewVisible = (BarItemVisibility) IntConstants.ReadInt(361420);
                base.ToolBar.SaveCloseVisible = (BarItemVisibility) IntConstants.ReadInt(361424);
                base.ToolBar.NewVisible = (BarItemVisibility) IntConstants.ReadInt(361428);
                base.ToolBar.ImportExcelVisible = (BarItemVisibility) IntConstants.ReadInt(361432);
                base.ToolBar.CopyVisible = (BarItemVisibility) IntConstants.ReadInt(361436);
                base.ToolBar.DeleteVisible = (BarItemVisibility) IntConstants.ReadInt(361440);
                this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.ReadInt(361444) != 0;
                // Applies one editability setting to every column, including the check column.
                foreach (GridColumn column in this.grid.ViewGrid.Columns)
                {
                    column.OptionsColumn.AllowEdit = IntConstants.ReadInt(361448) != 0;
                }
                // Runs after the loop, so the check column's position and editability override
                // what the loop set. The string indexer on the column collection returns null if
                // no column has that name, which would raise here.
                this.grid.ViewGrid.Columns[StringTable.Get(23236)].VisibleIndex = IntConstants.ReadInt(361452);
                this.grid.ViewGrid.Columns[StringTable.Get(23236)].OptionsColumn.AllowEdit = IntConstants.ReadInt(361456) != 0;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Handles a lookup only for one column: the field name is upper-cased before comparison,
        /// so the configured name must be stored in upper case to match. Any other column does
        /// nothing. Only GARRERIAException is caught and reported; other exceptions propagate.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, Int32 nrow, GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper() == StringTable.Get(23646))
                {
                    TableManager tablemanager = GARRERIAMain.TableManager;
                    DataSet ds = DataObject.DataSet;
                    string field_name1 = StringTable.Get(23669);
                    string table_name1 = StringTable.Get(23943);
                    // The filter is built by concatenating fixed pieces with the current row's
                    // values of two other fields. A null value gives null through ?., and
                    // string.Concat treats that as empty. For example, if the first field is null,
                    // its slot adds nothing between the surrounding fixed pieces.
                    string[] valores1 = { StringTable.Get(23946), grid.GetValue(nrow, StringTable.Get(5273))?.ToString(),
                        StringTable.Get(24180), grid.GetValue(nrow, StringTable.Get(3463))?.ToString(),
                        StringTable.Get(24223)};
                    // Loads the localized lookup table into the form's DataSet, filtered by the
                    // concatenated string.
                    DataTable dt = tablemanager.LoadLocalizedTable(ds, field_name1, table_name1, string.Concat(valores1));
                    string commandtext = StringTable.Get(8117);
                    int oldrow = nrow;
                    GridColumn oldcol = ncol;
                    string[] showcolumns = { StringTable.Get(23706) };
                    string[] resultcolumns = { StringTable.Get(23706) };
                    // Opens the lookup using the loaded field and command text, showing one column
                    // and writing that same column back into the cell being edited.
                    bool resulback = ProcessLookupColumn(gr, textbox, field_name1, commandtext, oldrow, oldcol, showcolumns, resultcolumns);
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

        /// <summary>
        /// A date editor that has a Tag and sits on a data row writes its value into the focused
        /// cell and commits it. Then, for every editor, the value is written to the focused cell,
        /// the binding's current edit is ended and the view ends its edit. This makes the data
        /// object hold the new value right away rather than on row change.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                var textEdit = gridview.ActiveEditor;
                if ((gridview.ActiveEditor as DevExpress.XtraEditors.LookUpEdit) == null)
                {
                    if ((gridview.ActiveEditor as DevExpress.XtraEditors.DateEdit) != null && textEdit != null)
                    {
                        if (textEdit.Tag != null)
                        {
                            if (gridview.FocusedColumn != null)
                            {
                                // DevExpress gives group and special rows negative handles, so
                                // this restricts the write to real data rows.
                                if (gridview.FocusedRowHandle >= 0)
                                {
                                    var hrmColumn = gridview.FocusedColumn;
                                    var iRow = gridview.FocusedRowHandle;
                                    grid.SetValue(iRow, hrmColumn.FieldName, e.Value);
                                    // Ending the CurrencyManager's current edit pushes the pending
                                    // value into the underlying DataRow before the view ends its
                                    // own edit.
                                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                                    _hr_candidates_info_view.EndEdit();
                                }
                            }
                        }
                    }
                }

                var gridColumn = gridview.FocusedColumn;
                var row = gridview.FocusedRowHandle;
                grid.SetValue(row, gridColumn.FieldName, e.Value);
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                _hr_candidates_info_view.EndEdit();
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

        #endregion
        /// <summary>
        /// Always reports ChangedStatus.ALL, whatever has been edited.
        /// </summary>
        protected override ChangedStatus CheckChanged()
        {
            return ChangedStatus.ALL;
        }

        /// <summary>
        /// Resolves the list form type for a lookup table through the shared UI helper, while
        /// edit-detail forms below come from the HRM helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Validates in order: date, then position and department, then at least one selected row.
        /// Each failure shows a localized error and returns. After a Yes confirmation, it calls
        /// InsertUpdateData under a wait dialog and sets DialogResult to OK. If that call throws a
        /// GARRERIAException, it is reported by the outer catch and DialogResult stays unset, so
        /// the dialog remains open.
        /// </summary>
        private void CmdSaveUser_Click(object sender, EventArgs e)
        {
            try
            {
                if (DTngayChon.DateTime.EditValue == null || DTngayChon.DateTime.EditValue == DBNull.Value)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(955047), StringTable.Get(955120)));
                    return;
                }
                // Null, DBNull and an empty string are all rejected. Short-circuit evaluation
                // means ToString only runs on values that passed the null checks.
                if (cboPosition.ComboBox.EditValue == null || cboPosition.ComboBox.EditValue == DBNull.Value ||
                   (cboPosition.ComboBox.EditValue.ToString().Equals("")) ||
                   cboDepartment.ComboBox.EditValue == null || cboDepartment.ComboBox.EditValue == DBNull.Value ||
                   (cboDepartment.ComboBox.EditValue.ToString().Equals("")))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(955191), StringTable.Get(955290)));
                    return;
                }
                int count = 0;
                // Count_Selects returns its result through the ref argument; count starts at 0 so
                // nothing selected gives the error below.
                _hr_candidates_info_view.Count_Selects(ref count);
                if (count == 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(955381), StringTable.Get(955440)));
                    return;
                }

                // The prompt is localized text followed by a fixed piece, the count, and another
                // fixed piece; with 3 selected rows, "3" sits between the two pieces. Only Yes
                // proceeds; No and Cancel leave the form unchanged.
                if (GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(28373), StringTable.Get(955485))
                    + StringTable.Get(955540) + count + StringTable.Get(955551)) == DialogResult.Yes)
                { 
                    // The wait dialog is shown while InsertUpdateData runs and hidden in the
                    // finally block below.
                    DevExpress.Utils.WaitDialogForm form = new DevExpress.Utils.WaitDialogForm(StringTable.Get(60086),
                        GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(197157), StringTable.Get(621958)), new Size(300, 50));
                    try
                    {
                        // Convert.ToDateTime is safe to reach here because null and DBNull were
                        // rejected above. The combo values are passed as strings.
                        _hr_candidates_info_view.InsertUpdateData(Convert.ToDateTime(DTngayChon.DateTime.EditValue), cboPosition.ComboBox.EditValue.ToString(), cboDepartment.ComboBox.EditValue.ToString());
                        // Setting DialogResult on a modally shown form closes it, handing OK back
                        // to the caller.
                        DialogResult = DialogResult.OK;
                    }
                    catch (GARRERIAException fe)
                    {
                        throw fe;
                    }
                    finally
                    {
                        // Runs on success and on failure, so the wait dialog never stays on screen
                        // after the save attempt.
                        form.Hide();
                    }
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

        /// <summary>
        /// Component container released in Dispose; the null check covers the case where no
        /// container was created.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Releases the container only on the managed disposal path, then always lets the base form
        /// dispose its own resources.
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

        /// <summary>
        /// Top-panel controls created in InitializeComponent; the save button's Click is wired to
        /// CmdSaveUser_Click there.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton CmdSaveUser;
        private GARRERIADateCom DTngayChon;
        private GARRERIAComboCom cboPosition;
        private GARRERIAComboCom cboDepartment;

        /// <summary>
        /// AUTO GENERATE METHOD BY GARRERIA FRAMEWORK TOOL
        /// INITIALIZE COMPONENT METHOD
        /// </summary>
        private void InitializeComponent()
        {
            this.CmdSaveUser = new GARRERIA.Base.Controls.GARRERIAButton();
            this.DTngayChon = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboPosition = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboDepartment = new GARRERIA.Base.Controls.GARRERIAComboCom();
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
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.ReadInt(361528) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.ReadInt(361532), IntConstants.ReadInt(361536));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.ReadInt(361540), IntConstants.ReadInt(361544));
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(IntConstants.ReadInt(361548), IntConstants.ReadInt(361552));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(361556), IntConstants.ReadInt(361560));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(361564), IntConstants.ReadInt(361568));
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.cboDepartment);
            this.groupTop.Controls.Add(this.cboPosition);
            this.groupTop.Controls.Add(this.DTngayChon);
            this.groupTop.Controls.Add(this.CmdSaveUser);
            this.groupTop.Size = new System.Drawing.Size(1160, 65);
            // 
            // CmdSaveUser
            // 
            this.CmdSaveUser.HelpText = "";
            this.CmdSaveUser.Location = new System.Drawing.Point(424, 40);
            this.CmdSaveUser.Name = StringTable.Get(28525);
            this.CmdSaveUser.Size = new System.Drawing.Size(105, 22);
            this.CmdSaveUser.TabIndex = 47;
            this.CmdSaveUser.Text = StringTable.Get(28544);
            this.CmdSaveUser.Click += new System.EventHandler(this.CmdSaveUser_Click);
            // 
            // DTngayChon
            // 
            this.DTngayChon.BackColor = System.Drawing.Color.Transparent;
            this.DTngayChon.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DTngayChon.HelpText = "";
            this.DTngayChon.IsChanged = true;
            this.DTngayChon.LabelLength = 120;
            this.DTngayChon.LabelText = StringTable.Get(28561);
            this.DTngayChon.Location = new System.Drawing.Point(424, 7);
            this.DTngayChon.Name = StringTable.Get(28590);
            this.DTngayChon.Size = new System.Drawing.Size(229, 25);
            this.DTngayChon.TabIndex = 48;
            this.DTngayChon.Text = StringTable.Get(28561);
            // 
            // cboPosition
            // 
            this.cboPosition.BackColor = System.Drawing.Color.Transparent;
            this.cboPosition.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPosition.HelpText = "";
            this.cboPosition.IsChanged = true;
            this.cboPosition.LabelLength = 145;
            this.cboPosition.LabelText = StringTable.Get(955572);
            this.cboPosition.Location = new System.Drawing.Point(11, 7);
            this.cboPosition.Name = StringTable.Get(955611);
            this.cboPosition.Size = new System.Drawing.Size(370, 25);
            this.cboPosition.TabIndex = 49;
            this.cboPosition.Text = StringTable.Get(955572);
            // 
            // cboDepartment
            // 
            this.cboDepartment.BackColor = System.Drawing.Color.Transparent;
            this.cboDepartment.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboDepartment.HelpText = "";
            this.cboDepartment.IsChanged = true;
            this.cboDepartment.LabelLength = 145;
            this.cboDepartment.LabelText = StringTable.Get(194910);
            this.cboDepartment.Location = new System.Drawing.Point(11, 39);
            this.cboDepartment.Name = StringTable.Get(955652);
            this.cboDepartment.Size = new System.Drawing.Size(370, 25);
            this.cboDepartment.TabIndex = 50;
            this.cboDepartment.Text = StringTable.Get(194910);
            // 
            // FrmHr_Candidates_Insert_Position
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 729);
            this.Name = StringTable.Get(955685);
            this.Text = StringTable.Get(28989);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
