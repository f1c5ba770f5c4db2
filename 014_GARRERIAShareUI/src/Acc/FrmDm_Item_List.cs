/*
 * Shows the item catalogue as a list form: a data grid of items, an optional side tree of item
 * groups, and an optional current-balance column. Each constructor follows the same order: build
 * the designer controls, configure grid columns from DataObject's field info, apply base grid
 * settings and actions, then restore the saved layout. LoadData builds the Dm_Item data object,
 * after LoadExtraFields has collected extra field names from a database query. LayoutGrid then
 * hides or shows columns based on showBalance and a system variable. CreateCustomizationForm
 * rebuilds the grid over empty data before opening the column customizer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;
using TypeHandles;

using DevExpress.XtraGrid.Columns;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Item_List : FrmDataList
    {
        /// <summary>
        /// Read by LayoutGrid to set the balance column's visibility; only the constructor taking
        /// showbalance sets it, so every other constructor leaves it false.
        /// </summary>
        private bool showBalance;
        /// <summary>
        /// Field names joined into one string by LoadExtraFields and passed to Dm_Item by LoadData;
        /// empty when the query returns no usable rows.
        /// </summary>
        private string extraFields = string.Empty;

        /// <summary>
        /// Plain list form with no tree list. BindGrid reads DataObject, so DataObject must already
        /// be populated when this body runs.
        /// </summary>
        public FrmDm_Item_List(GARRERIAMain ftsmain) : base(ftsmain, StringTable.Get(279441))
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// Same setup as the plain form, plus the tree list. The tree list is bound and configured
        /// after the grid and before the side-bar options, and the layout is loaded last.
        /// </summary>
        public FrmDm_Item_List(GARRERIAMain ftsmain, bool showtreelist) : base(ftsmain, StringTable.Get(279441), NumberTable.GetInt(68028) != 0, showtreelist)
        {
            InitializeComponent();
            BindGrid();
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();

            ConfigSideBar();
            this.ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// showBalance is set before the binding and layout steps because LayoutGrid reads it to
        /// decide whether the balance column is shown. The balance is loaded only after the layout
        /// is restored, and DataObject must actually be a Dm_Item or the cast throws.
        /// </summary>
        public FrmDm_Item_List(GARRERIAMain ftsmain, bool showtreelist, bool showbalance) : base(ftsmain, StringTable.Get(279441), NumberTable.GetInt(68032) != 0, showtreelist)
        {
            InitializeComponent();
            showBalance = showbalance;
            BindGrid();
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();

            ConfigSideBar();
            this.ConfigAction();
            this.LoadLayout();
            if (showbalance)
            {
                ((Dm_Item)this.DataObject).LoadCurrentBalance();
            }
        }

        /// <summary>
        /// Lookup variant built over a caller-supplied DataSet, table, condition and value. The
        /// system variable is unboxed straight to bool, so a value of any other type throws
        /// InvalidCastException here.
        /// </summary>
        public FrmDm_Item_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(304464)))
            {
                grid.ViewGrid.FocusedRowHandle = NumberTable.GetInt(68036);
            }
        }

        /// <summary>
        /// Lookup variant that can also filter the ID column on FilterValue. Unlike the previous
        /// overload, the focused row handle is set on every call, not only when a system variable
        /// allows it.
        /// </summary>
        public FrmDm_Item_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty, bool ismultiplefilter) : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            grid.ViewGrid.FocusedRowHandle = NumberTable.GetInt(68040);
            // A null FilterValue also passes this test, because null is not equal to string.Empty.
            // string.Concat then treats the null pieces as empty text.
            if (FilterValue != string.Empty && ismultiplefilter)
            {
                GridColumn gc = grid.ViewGrid.Columns[StringTable.Get(954)];
                // The filter text is built from fixed table strings with FilterValue inserted
                // three times between them. The slot positions and the array length also come from
                // the number table.
                string[] apad = new string[NumberTable.GetInt(68044)];
                apad[NumberTable.GetInt(68048)] = StringTable.Get(304509);
                apad[NumberTable.GetInt(68052)] = FilterValue;
                apad[NumberTable.GetInt(68056)] = StringTable.Get(304544);
                apad[NumberTable.GetInt(68060)] = FilterValue;
                apad[NumberTable.GetInt(68064)] = StringTable.Get(304599);
                apad[NumberTable.GetInt(68068)] = FilterValue;
                apad[NumberTable.GetInt(68072)] = StringTable.Get(304646);
                // The filter is attached to the same column that BindGrid sets up as the ID
                // column, so it takes effect on the already-bound grid.
                gc.FilterInfo = new ColumnFilterInfo(string.Concat(apad), string.Empty, FilterValue, (ColumnFilterType)NumberTable.GetInt(68076));
            }
        }

        /// <summary>
        /// Condition-only variant. Mode and MdiParent are set before the grid is bound, so anything
        /// in BindGrid or the layout that checks Mode sees the new value.
        /// </summary>
        public FrmDm_Item_List(GARRERIAMain ftsmain, string condition) : base(ftsmain, StringTable.Get(279441), condition)
        {
            InitializeComponent();
            this.Mode = (ListMode)NumberTable.GetInt(68080);
            this.MdiParent = ParentFormHolder.ParentForm;

            BindGrid();
            ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// Applies tree-list behaviour, menu and row-appearance options from table values. It runs
        /// after ConfigTreeList, so these settings override any overlapping ones made there.
        /// </summary>
        private void ConfigSideBar()
        {
            this.TreeList.OptionsBehavior.Editable = NumberTable.GetInt(67376) != 0;
            this.TreeList.RootValue = StringTable.Get(304073);
            this.TreeList.OptionsMenu.EnableColumnMenu = NumberTable.GetInt(67380) != 0;
            this.TreeList.OptionsMenu.EnableFooterMenu = NumberTable.GetInt(67384) != 0;
            this.TreeList.OptionsView.EnableAppearanceEvenRow = NumberTable.GetInt(67388) != 0;
            this.TreeList.OptionsView.EnableAppearanceOddRow = NumberTable.GetInt(67392) != 0;
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(); components stays null
        /// here, so the null check is what stops the call from throwing.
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

        #region Windows Form Designer generated code

        private GARRERIAButton btnSearch;
        private GARRERIADateCom dateCreated;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Designer layout: adds the date box and search button to the bottom panel, wires the
        /// button's Click to btnSearch_Click, and sizes the inherited panels. Sizes and flags all
        /// come from the number table.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dateCreated = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(NumberTable.GetInt(67396), NumberTable.GetInt(67400));
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(NumberTable.GetInt(67404), NumberTable.GetInt(67408));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(NumberTable.GetInt(67412), NumberTable.GetInt(67416));
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(dateCreated);
            this.palBottom.Controls.Add(btnSearch);
            this.palBottom.Location = new System.Drawing.Point(NumberTable.GetInt(67420), NumberTable.GetInt(67424));
            this.palBottom.Size = new System.Drawing.Size(NumberTable.GetInt(67428), NumberTable.GetInt(67432));
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(NumberTable.GetInt(67436), NumberTable.GetInt(67440));
            this.palRight.Size = new System.Drawing.Size(NumberTable.GetInt(67444), NumberTable.GetInt(67448));
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(NumberTable.GetInt(67452), NumberTable.GetInt(67456));
            this.splitRight.Size = new System.Drawing.Size(NumberTable.GetInt(67460), NumberTable.GetInt(67464));
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance.BackColor = System.Drawing.Color.FromArgb(NumberTable.GetInt(67468), NumberTable.GetInt(67472), NumberTable.GetInt(67476), NumberTable.GetInt(67480));
            this.btnSearch.Appearance.Font = new System.Drawing.Font(StringTable.Get(242155), NumberTable.GetFloat(67484));
            this.btnSearch.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Appearance.Options.UseBackColor = NumberTable.GetInt(67488) != 0;
            this.btnSearch.Appearance.Options.UseFont = NumberTable.GetInt(67492) != 0;
            this.btnSearch.Appearance.Options.UseForeColor = NumberTable.GetInt(67496) != 0;
            this.btnSearch.HelpText = "";
            this.btnSearch.Location = new System.Drawing.Point(NumberTable.GetInt(67500), NumberTable.GetInt(67504));
            this.btnSearch.Name = StringTable.Get(304076);
            this.btnSearch.Size = new System.Drawing.Size(NumberTable.GetInt(67508), NumberTable.GetInt(67512));
            this.btnSearch.TabIndex = NumberTable.GetInt(67516);
            this.btnSearch.Text = StringTable.Get(304093);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dateCreated
            // 
            this.dateCreated.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCreated.HelpText = "";
            this.dateCreated.IsChanged = NumberTable.GetInt(67520) != 0;
            this.dateCreated.LabelText = StringTable.Get(304112);
            this.dateCreated.Location = new System.Drawing.Point(NumberTable.GetInt(67524), NumberTable.GetInt(67528));
            this.dateCreated.Name = StringTable.Get(297023);
            this.dateCreated.Size = new System.Drawing.Size(NumberTable.GetInt(67532), NumberTable.GetInt(67536));
            this.dateCreated.TabIndex = NumberTable.GetInt(67540);
            this.dateCreated.Text = StringTable.Get(304112);
            // 
            // FrmDm_Item_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(NumberTable.GetFloat(67544), NumberTable.GetFloat(67548));
            this.ClientSize = new System.Drawing.Size(NumberTable.GetInt(67552), NumberTable.GetInt(67556));
            this.Name = StringTable.Get(304135);
            this.Text = StringTable.Get(304135);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(NumberTable.GetInt(67560) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(NumberTable.GetInt(67564) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(NumberTable.GetInt(67568) != 0);

        }

        #endregion

        /// <summary>
        /// Builds extraFields from one column of a table returned by a SQL command. Eight specific
        /// names are skipped. Five of them are fields that BindGrid or the tree list already
        /// configure by the same table keys, including the balance field.
        /// </summary>
        private void LoadExtraFields()
        {
            // Reset first, so repeated calls do not append to the previous result.
            extraFields = string.Empty;
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(StringTable.Get(304166)), StringTable.Get(304326));
            // No rows leaves the list empty, and the Substring step below is skipped.
            foreach (DataRow drow in dt.Rows)
            {
                if (drow[StringTable.Get(79162)].ToString() != StringTable.Get(304351))
                {
                    if (drow[StringTable.Get(79162)].ToString() != StringTable.Get(291771))
                    {
                        if (drow[StringTable.Get(79162)].ToString() != StringTable.Get(289368))
                        {
                            if (drow[StringTable.Get(79162)].ToString() != StringTable.Get(304382))
                            {
                                if (drow[StringTable.Get(79162)].ToString() != StringTable.Get(76740))
                                {
                                    if (drow[StringTable.Get(79162)].ToString() != StringTable.Get(301539))
                                    {
                                        if (drow[StringTable.Get(79162)].ToString() != StringTable.Get(76753))
                                        {
                                            if (drow[StringTable.Get(79162)].ToString() != StringTable.Get(304417))
                                            {
                                                // Each accepted name is trimmed and appended after a
                                                // separator string, so the result starts with that
                                                // separator before the leading part is cut off
                                                // below.
                                                extraFields = string.Concat(extraFields, StringTable.Get(654), drow[StringTable.Get(79162)].ToString().Trim());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (extraFields != string.Empty)
            {
                // Removes a table-supplied count of characters from the start of the joined text.
                // This runs only when at least one name was appended.
                extraFields = extraFields.Substring(NumberTable.GetInt(67572));
            }
        }

        /// <summary>
        /// LoadExtraFields runs on every call, even on the branch that does not use its result.
        /// </summary>
        public override void LoadData()
        {
            LoadExtraFields();
            // When Mode matches the table value, the item object is built over the form's existing
            // DataSet with Condition. Otherwise it is built from Condition and the extra field
            // list, so the extra fields reach only that constructor.
            if ((int)this.Mode == NumberTable.GetInt(67576))
            {
                DataObject = new Dm_Item(GARRERIAMain, DataSet, Condition);
            }
            else
            {
                DataObject = new Dm_Item(GARRERIAMain, Condition, extraFields);
            }
        }

        /// <summary>
        /// Creates the grid on DataObject's DataSet and table, then gives each known field an
        /// editor type: ID, text, number, check, date, lookup or multi-column combo. Combo sources
        /// are either related tables in the same DataSet or lists from ItemType and CostMethod.
        /// Numeric precision comes from table values or from GARRERIAMain's TPDGNTE, TPDGVND and
        /// TPSL settings.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetIDTextColumn(DataObject.GetFieldInfo(StringTable.Get(954)));
            grid.SetTextColumnAdvanceSearch(DataObject.GetFieldInfo(StringTable.Get(969)), NumberTable.GetInt(67580) != 0, this.GARRERIAMain.UseAdvanceFilter);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(292351)), ItemType.GetItemTypeList(this.GARRERIAMain));
            // Reads the same related table that BindTreeList uses for the group tree, with the
            // same two fields, so grid combo and tree show matching groups.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(291744)), DataObject.DataSet.Tables[StringTable.Get(70842)], StringTable.Get(291771), StringTable.Get(291744), (ComboComType)NumberTable.GetInt(67584), NumberTable.GetInt(67588) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(293721)), DataObject.DataSet.Tables[StringTable.Get(293750)], StringTable.Get(293779), StringTable.Get(293721), (ComboComType)NumberTable.GetInt(67592), NumberTable.GetInt(67596) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(49624)), DataObject.DataSet.Tables[StringTable.Get(49609)], StringTable.Get(49639), StringTable.Get(49624), (ComboComType)NumberTable.GetInt(67600), NumberTable.GetInt(67604) != 0);
            // Uses the same lookup table and the same value and display fields as the previous
            // line, but for a different grid field.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(293812)), DataObject.DataSet.Tables[StringTable.Get(49609)], StringTable.Get(49639), StringTable.Get(49624), (ComboComType)NumberTable.GetInt(67608), NumberTable.GetInt(67612) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(291698)), NumberTable.GetInt(67616) != 0, NumberTable.GetInt(67620) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293839)), NumberTable.GetInt(67624));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293870)), NumberTable.GetInt(67628));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293901)), NumberTable.GetInt(67632));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293932)), NumberTable.GetInt(67636));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(293963)), NumberTable.GetInt(67640) != 0, NumberTable.GetInt(67644) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(293994)), NumberTable.GetInt(67648) != 0, NumberTable.GetInt(67652) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(294035)), NumberTable.GetInt(67656) != 0, NumberTable.GetInt(67660) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(294070)), NumberTable.GetInt(67664) != 0, NumberTable.GetInt(67668) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(2558)), CostMethod.GetCostMethodList(this.GARRERIAMain));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(294105)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1487)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1472)), NumberTable.GetInt(67672) != 0, NumberTable.GetInt(67676) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(294146)), NumberTable.GetInt(67680) != 0, NumberTable.GetInt(67684) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(284152)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(294159)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(304417)), NumberTable.GetInt(67688) != 0, NumberTable.GetInt(67692) != 0);
            // Unlike the other combos here, this source comes from DataObject.GetDm instead of a
            // table already in the DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(294184)), DataObject.GetDm(StringTable.Get(76897)), StringTable.Get(76711), StringTable.Get(76686), (ComboComType)NumberTable.GetInt(67696), NumberTable.GetInt(67700) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(289463)), DataObject.DataSet.Tables[StringTable.Get(289488)], StringTable.Get(289513), StringTable.Get(289463), (ComboComType)NumberTable.GetInt(67704), NumberTable.GetInt(67708) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(289542)), DataObject.DataSet.Tables[StringTable.Get(289569)], StringTable.Get(289596), StringTable.Get(289542), (ComboComType)NumberTable.GetInt(67712), NumberTable.GetInt(67716) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(294223)), NumberTable.GetInt(67720) != 0, NumberTable.GetInt(67724) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(294254)), this.GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(294295)), this.GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(294344)), this.GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(294393)), this.GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(292291)), NumberTable.GetInt(67728));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(294458)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(294473)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(294522)), NumberTable.GetInt(67732) != 0, NumberTable.GetInt(67736) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(294559)), NumberTable.GetInt(67740) != 0, NumberTable.GetInt(67744) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(294596)), NumberTable.GetInt(67748));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302584)), this.GARRERIAMain.TPDGVND);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(302623)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(302644)), NumberTable.GetInt(67752) != 0, NumberTable.GetInt(67756) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302671)), NumberTable.GetInt(67760));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302692)), NumberTable.GetInt(67764));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302715)), NumberTable.GetInt(67768));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302736)), NumberTable.GetInt(67772));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(302755)), NumberTable.GetInt(67776) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(302790)), NumberTable.GetInt(67780) != 0, NumberTable.GetInt(67784) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(302210)), NumberTable.GetInt(67788) != 0, NumberTable.GetInt(67792) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(302121)), NumberTable.GetInt(67796) != 0, NumberTable.GetInt(67800) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(301399)), DataObject.DataSet.Tables[StringTable.Get(301380)], StringTable.Get(301418), StringTable.Get(301399), (ComboComType)NumberTable.GetInt(67804), NumberTable.GetInt(67808) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(301350)), NumberTable.GetInt(67812) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(302813)), NumberTable.GetInt(67816) != 0, NumberTable.GetInt(67820) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(301464)), NumberTable.GetInt(67824) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(289368)), NumberTable.GetInt(67828) != 0, NumberTable.GetInt(67832) != 0);

            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(304382)), this.GARRERIAMain.TPDGVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302832)), NumberTable.GetInt(67836));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302863)), NumberTable.GetInt(67840));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302904)), NumberTable.GetInt(67844));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(302923)), NumberTable.GetInt(67848) != 0, NumberTable.GetInt(67852) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302938)), NumberTable.GetInt(67856));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302963)), NumberTable.GetInt(67860));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(302264)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302524)), NumberTable.GetInt(67864));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(302237)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302394)), NumberTable.GetInt(67868));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(303017)), NumberTable.GetInt(67872) != 0, NumberTable.GetInt(67876) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302988)), NumberTable.GetInt(67880));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(303046)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(303067)), NumberTable.GetInt(67884) != 0, NumberTable.GetInt(67888) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(303086)), "", "");
            // The balance field is configured here even when showBalance is false. LayoutGrid
            // decides afterwards whether it is visible.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(304351)), this.GARRERIAMain.TPSL);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(294725)), DataObject.DataSet.Tables[StringTable.Get(301593)], StringTable.Get(294750), StringTable.Get(294725), (ComboComType)NumberTable.GetInt(67892), NumberTable.GetInt(67896) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(301645)), DataObject.DataSet.Tables[StringTable.Get(301618)], StringTable.Get(301672), StringTable.Get(301645), (ComboComType)NumberTable.GetInt(67900), NumberTable.GetInt(67904) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(301728)), DataObject.DataSet.Tables[StringTable.Get(301703)], StringTable.Get(301753), StringTable.Get(301728), (ComboComType)NumberTable.GetInt(67908), NumberTable.GetInt(67912) != 0);

            // Binding runs after every column has been configured, so each column's editor
            // settings are in place before data is attached.
            grid.BindData();
        }

        /// <summary>
        /// Opens the item edit form with no group, passing the current Condition through to it.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Item_EditDetail(this.GARRERIAMain, (FrmDataList)(this), isnew, NumberTable.GetInt(67916) != 0, null, id, Condition);
        }

        /// <summary>
        /// Group-aware overload: the given group id reaches the edit form along with the item id
        /// and Condition.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {
            frmDataEditDetail = new FrmDm_Item_EditDetail(this.GARRERIAMain, (FrmDataList)(this), isnew, NumberTable.GetInt(67920) != 0, groupid, id, Condition);
        }

        /// <summary>
        /// Delegates the choice of dictionary edit-list form type for a table name to GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Runs the base layout first, then overrides visibility. Each column is looked up and
        /// null-checked first, because a column may be missing from the grid's column set.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Both branches set the balance column from a table flag, so the shown state depends
            // on showBalance.
            if (showBalance)
            {
                if (grid.ViewGrid.Columns[StringTable.Get(304351)] != null)
                {
                    grid.ViewGrid.Columns[StringTable.Get(304351)].Visible = NumberTable.GetInt(67924) != 0;
                }
            }
            else
            {
                if (grid.ViewGrid.Columns[StringTable.Get(304351)] != null)
                {
                    grid.ViewGrid.Columns[StringTable.Get(304351)].Visible = NumberTable.GetInt(67928) != 0;
                }
            }
            // When this system variable's text equals the given table string, eight columns have
            // their visibility set from table flags. These include the cost-method combo and the
            // four numeric columns bound next to each other in BindGrid.
            if (this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(294627)).ToString() == StringTable.Get(294652))
            {
                if (grid.ViewGrid.Columns[StringTable.Get(2558)] != null)
                {
                    grid.ViewGrid.Columns[StringTable.Get(2558)].Visible = NumberTable.GetInt(67932) != 0;
                }
                if (grid.ViewGrid.Columns[StringTable.Get(293994)] != null)
                {
                    grid.ViewGrid.Columns[StringTable.Get(293994)].Visible = NumberTable.GetInt(67936) != 0;
                }
                if (grid.ViewGrid.Columns[StringTable.Get(293812)] != null)
                {
                    grid.ViewGrid.Columns[StringTable.Get(293812)].Visible = NumberTable.GetInt(67940) != 0;
                }
                if (grid.ViewGrid.Columns[StringTable.Get(294105)] != null)
                {
                    grid.ViewGrid.Columns[StringTable.Get(294105)].Visible = NumberTable.GetInt(67944) != 0;
                }
                if (grid.ViewGrid.Columns[StringTable.Get(293839)] != null)
                {
                    grid.ViewGrid.Columns[StringTable.Get(293839)].Visible = NumberTable.GetInt(67948) != 0;
                }
                if (grid.ViewGrid.Columns[StringTable.Get(293870)] != null)
                {
                    grid.ViewGrid.Columns[StringTable.Get(293870)].Visible = NumberTable.GetInt(67952) != 0;
                }
                if (grid.ViewGrid.Columns[StringTable.Get(293901)] != null)
                {
                    grid.ViewGrid.Columns[StringTable.Get(293901)].Visible = NumberTable.GetInt(67956) != 0;
                }
                if (grid.ViewGrid.Columns[StringTable.Get(293932)] != null)
                {
                    grid.ViewGrid.Columns[StringTable.Get(293932)].Visible = NumberTable.GetInt(67960) != 0;
                }
            }
        }

        /// <summary>
        /// Builds the side tree from the related table keyed on the group field. The same field is
        /// then set as both the tree-side and grid-side relation field, linking tree nodes to grid
        /// rows by that one field name.
        /// </summary>
        public override void BindTreeList()
        {
            this.TreeList.Visible = NumberTable.GetInt(67964) != 0;
            TreeList.CreateTreeList(DataObject.DataSet.Tables[StringTable.Get(70842)], StringTable.Get(291744), "");
            TreeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(291744)), NumberTable.GetInt(67968) != 0);
            TreeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(291771)), NumberTable.GetInt(67972) != 0);
            TreeList.BindData();


            this.ClearFilter = NumberTable.GetInt(67976) != 0;
            this.RelTreeListIdField = StringTable.Get(291744);
            this.RelGridIdField = StringTable.Get(291744);
            // The count check guards the by-name lookup below, so the column order is changed only
            // when the tree has enough columns.
            if (this.TreeList.Columns.Count > NumberTable.GetInt(67980))
            {
                this.TreeList.Columns[StringTable.Get(291771)].VisibleIndex = NumberTable.GetInt(67984);
            }
        }

        #region "Su kien ribbon"

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                int vt = DataObject.DataTable.Columns.IndexOf(StringTable.Get(954));
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Three cases. When Mode matches the table value, the base customizer is used. With the
        /// tree list shown, a grid-only customizer opens on the current grid. Otherwise the grid is
        /// rebuilt over empty data and a customizer covering both grid and tree list is returned.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            if ((int)this.Mode == NumberTable.GetInt(68024))
            {
                return base.CreateCustomizationForm(ftsmain);
            }
            if (this.ShowTreeList)
            {
                return new CustomizationForm((ContainerControl)this, grid, ftsmain);
            }
            // Order matters: data is emptied first, columns are cleared so BindGrid starts from
            // none, then the layout is reapplied so the visibility rules above still hold.
            LoadEmptyData();
            grid.ViewGrid.Columns.Clear();
            BindGrid();
            LayoutGrid();
            return new CustomizationForm((ContainerControl)this, grid, TreeList, ftsmain);
        }

        /// <summary>
        /// Delegates to DataObject so the grid can be rebuilt on an empty table without reloading
        /// rows.
        /// </summary>
        private void LoadEmptyData()
        {
            DataObject.LoadEmptyData();
        }
    }
}
