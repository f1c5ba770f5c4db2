/*
 * Loads records from a table named by the caller, holding name, contract, bank, tax and address
 * fields, into a grid where the user picks one row or, in multi-select mode, ticks several rows.
 * The parameterized constructor drives the whole setup. It queries the rows into a DataSet, builds
 * a list of field descriptors, and sets up grid columns from that list. Then it pre-ticks rows
 * whose ID appears in the passed list text and makes every column except the tick column
 * read-only. _ds, _dataTable and _fieldArray are shared across these steps. SelectRow returns the
 * choice through RetRow or RetRowList together with DialogResult.
 */
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness;
using Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PIT
{
    /// <summary>
    /// Fills in the FrmDataList overrides LoadData, BindGrid and SelectRow for this table. The
    /// Checked column is the link between pre-selection and the result: ReadOnStringList writes it,
    /// and SelectRow reads it back in multi-select mode.
    /// </summary>
    public class FrmSelectEmployee : FrmDataList
    {
        /// <summary>
        /// Field descriptors built by CreateColumnGrid, in the order they are added. BindGrid looks
        /// entries up by FieldName with List.Find, which compares with case-sensitive string
        /// equality and returns the first match.
        /// </summary>
        private List<FieldInfo> _fieldArray;

        /// <summary>
        /// Created on the first LoadData call and reused by later calls, so the loaded table always
        /// lives in this one DataSet under the name TableName.
        /// </summary>
        private DataSet _ds;
        /// <summary>
        /// The table named TableName inside _ds. It is passed to the grid, and ReadOnStringList and
        /// SelectRow touch its rows directly, so all three work on the same DataRow objects.
        /// </summary>
        private DataTable _dataTable;

        /// <summary>
        /// Created by InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// IDs to pre-tick, taken from the constructor. An empty value means nothing is pre-ticked.
        /// In single-select mode it is compared as one whole ID. In multi-select mode it is split
        /// on a separator character first.
        /// </summary>
        private string _listID = string.Empty;
        /// <summary>
        /// Runs only InitializeComponent. It sets no table name, no GARRERIAMain and no data, so
        /// the loading and binding steps of the other constructor do not happen here.
        /// </summary>
        public FrmSelectEmployee()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of these steps matters. TableName and GARRERIAMain must be set before LoadData,
        /// CreateColumnGrid and BindGrid, because all three read them. The data and field list must
        /// exist before BindGrid. The selection mode must be settled before ReadOnStringList and
        /// ConfigCheckBoxGrid, because both branch on MultiSelect.
        /// </summary>
        public FrmSelectEmployee(GARRERIAMain ftsmain, string tablename, bool allowempty, bool isMultiSelect, string listID = "")
        {
            _listID = string.Empty;
            Mode = ListMode.LIST;
            TableName = tablename;
            // The optional listID defaults to an empty string, which makes ReadOnStringList do
            // nothing at the end of this constructor.
            _listID = listID;
            // GARRERIAMain supplies the database, IdManager, FieldManager, UserInfo and SystemVars
            // that LoadData, CreateColumnGrid and the grid setup below all read.
            GARRERIAMain = ftsmain;

            CreateStatusBar();
            // In this constructor the data is loaded before InitializeComponent runs, so rows
            // already exist when the grid is bound a few steps later.
            LoadData();
            // Each IntConstants.Get(...) != 0 in this class turns a stored integer into a bool,
            // and any nonzero value counts as true.
            ShowInTaskbar = IntConstants.Get(209180) != 0;
            treeList.Visible = IntConstants.Get(209184) != 0;

            // When the caller does not allow an empty result, the toolbar close item is never
            // shown and the window control box follows a configured flag.
            if (!allowempty)
            {
                toolbar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ControlBox = IntConstants.Get(209192) != 0;
            }

            // The ID column's search mode comes from a system variable whose key is a StringTable
            // entry. It is set on the grid before the columns are created and bound.
            grid.LikeSearchForIDColumn = GARRERIAMain.SystemVars[StringTable.Get(364539)].ToBoolean();
            // Must run before BindGrid, because every column setup call in BindGrid searches
            // _fieldArray.
            CreateColumnGrid();
            // Creates components and sets the form size, text and name, after data and field
            // descriptors exist but before the grid is bound.
            InitializeComponent();
            // BindGrid, then the base ConfigGrid, ConfigAction and LoadLayout. LoadLayout
            // therefore runs after the columns exist.
            BindGrid();
            ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();

            // When isMultiSelect is false this block is skipped, and MultiSelect stays at whatever
            // the grid already has. ReadOnStringList, ConfigCheckBoxGrid and SelectRow all branch
            // on that same MultiSelect value. In multi-select mode rows are picked with a
            // check-box selector.
            if (isMultiSelect)
            {
                grid.ViewGrid.OptionsSelection.MultiSelect = IntConstants.Get(209196) != 0;
                grid.ViewGrid.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            }

            // Runs after BindGrid, so the Checked values it writes land in the rows of the table
            // the grid was created on.
            ReadOnStringList();

            // Runs last because it walks grid.ViewGrid.Columns, which exist only after BindGrid.
            ConfigCheckBoxGrid();
        }

        /// <summary>
        /// Builds one SQL text by joining a StringTable fragment, TableName, a second fragment, and
        /// the IdManager value for this table and the user's organization. It runs that text and
        /// fills _ds under the table name TableName. It can be called again to reload.
        /// </summary>
        public override void LoadData()
        {
            // Only the first call creates the DataSet. Later calls fill the same one, so the grid
            // keeps referring to the same container.
            if (_ds == null)
            {
                _ds = new DataSet(StringTable.Get(612134));
            }

            string strSQL = string.Empty;
            DbCommand cmd = null;

            // The text is assembled by plain concatenation. For table T and IdManager value V, the
            // result is fragment1 + T + fragment2 + V, so V is placed into the statement as text.
            strSQL = StringTable.Get(612173) + TableName + StringTable.Get(612268) + GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // On a reload, the rows from the earlier load are removed before the fill, so old and
            // new rows are not mixed in one table.
            if (_dataTable != null)
            {
                _dataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, _ds, TableName);

            // Read back after the fill, so _dataTable refers to the table inside _ds named
            // TableName on the first call and on every later call.
            _dataTable = _ds.Tables[TableName];
        }

        /// <summary>
        /// Replaces _fieldArray with a new list on each call. Each entry comes from
        /// FieldManager.GetFieldInfo with TableName, a field name, a DbType cast from a stored
        /// integer, and a flag. The list order is the order of the Add calls.
        /// </summary>
        private void CreateColumnGrid()
        {
            _fieldArray = new List<FieldInfo>();

            // Checked is the first entry. BindGrid makes it a check column, ReadOnStringList
            // writes it, and SelectRow reads it.
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Checked", (DbType)IntConstants.Get(208040), IntConstants.Get(208044) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", (DbType)IntConstants.Get(208048), IntConstants.Get(208052) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Constant", (DbType)IntConstants.Get(208056), IntConstants.Get(208060) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FirstName", (DbType)IntConstants.Get(208064), IntConstants.Get(208068) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastName", (DbType)IntConstants.Get(208072), IntConstants.Get(208076) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExtEmpCode", (DbType)IntConstants.Get(208080), IntConstants.Get(208084) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractID", (DbType)IntConstants.Get(208088), IntConstants.Get(208092) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CurrencyCode", (DbType)IntConstants.Get(208096), IntConstants.Get(208100) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary", (DbType)IntConstants.Get(208104), IntConstants.Get(208108) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LaborerType", (DbType)IntConstants.Get(208112), IntConstants.Get(208116) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractTypeID", (DbType)IntConstants.Get(208120), IntConstants.Get(208124) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractStart", (DbType)IntConstants.Get(208128), IntConstants.Get(208132) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DeclareOrdering", (DbType)IntConstants.Get(208136), IntConstants.Get(208140) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankAccount", (DbType)IntConstants.Get(208144), IntConstants.Get(208148) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankID", (DbType)IntConstants.Get(208152), IntConstants.Get(208156) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankName", (DbType)IntConstants.Get(208160), IntConstants.Get(208164) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankBranch", (DbType)IntConstants.Get(208168), IntConstants.Get(208172) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepenDadOrdering", (DbType)IntConstants.Get(208176), IntConstants.Get(208180) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PedID", (DbType)IntConstants.Get(208184), IntConstants.Get(208188) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PerID", (DbType)IntConstants.Get(208192), IntConstants.Get(208196) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateOfIssueOfIdentity", (DbType)IntConstants.Get(208200), IntConstants.Get(208204) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlaceOfIssueOfIdentity", (DbType)IntConstants.Get(208208), IntConstants.Get(208212) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Birthday", (DbType)IntConstants.Get(208216), IntConstants.Get(208220) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sex", (DbType)IntConstants.Get(208224), IntConstants.Get(208228) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Marital", (DbType)IntConstants.Get(208232), IntConstants.Get(208236) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nation", (DbType)IntConstants.Get(208240), IntConstants.Get(208244) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "State", (DbType)IntConstants.Get(208248), IntConstants.Get(208252) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nativewhy", (DbType)IntConstants.Get(208256), IntConstants.Get(208260) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Religion", (DbType)IntConstants.Get(208264), IntConstants.Get(208268) != 0));
            // Taxcode here and TaxCode further down differ only in letter case. Find in BindGrid
            // compares with ==, so a lookup for "Taxcode" matches only this entry.
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Taxcode", (DbType)IntConstants.Get(208272), IntConstants.Get(208276) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HousePerID", (DbType)IntConstants.Get(208280), IntConstants.Get(208284) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HouseholderFirstName", (DbType)IntConstants.Get(208288), IntConstants.Get(208292) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HouseholderLastName", (DbType)IntConstants.Get(208296), IntConstants.Get(208300) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nationality", (DbType)IntConstants.Get(208304), IntConstants.Get(208308) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxArea", (DbType)IntConstants.Get(208312), IntConstants.Get(208316) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxMethod", (DbType)IntConstants.Get(208320), IntConstants.Get(208324) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxCurrency", (DbType)IntConstants.Get(208328), IntConstants.Get(208332) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxExtraFeeCode", (DbType)IntConstants.Get(208336), IntConstants.Get(208340) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxExtraFee", (DbType)IntConstants.Get(208344), IntConstants.Get(208348) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SalaryCurrency", (DbType)IntConstants.Get(208352), IntConstants.Get(208356) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Telephone", (DbType)IntConstants.Get(208360), IntConstants.Get(208364) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Email", (DbType)IntConstants.Get(208368), IntConstants.Get(208372) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PedDay", (DbType)IntConstants.Get(208376), IntConstants.Get(208380) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlaceOfProvision", (DbType)IntConstants.Get(208384), IntConstants.Get(208388) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SalTyp", (DbType)IntConstants.Get(208392), IntConstants.Get(208396) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SalaryUnitPrice", (DbType)IntConstants.Get(208400), IntConstants.Get(208404) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Paid", (DbType)IntConstants.Get(208408), IntConstants.Get(208412) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PaidDay", (DbType)IntConstants.Get(208416), IntConstants.Get(208420) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Probation", (DbType)IntConstants.Get(208424), IntConstants.Get(208428) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProbationSalaryCoefficient", (DbType)IntConstants.Get(208432), IntConstants.Get(208436) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlaceOfPayment", (DbType)IntConstants.Get(208440), IntConstants.Get(208444) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateOfEstablishedIDCard", (DbType)IntConstants.Get(208448), IntConstants.Get(208452) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AdministrativeRegionCode", (DbType)IntConstants.Get(208456), IntConstants.Get(208460) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DistrictCode", (DbType)IntConstants.Get(208464), IntConstants.Get(208468) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CommuneCode", (DbType)IntConstants.Get(208472), IntConstants.Get(208476) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AdministrativeRegionName", (DbType)IntConstants.Get(208480), IntConstants.Get(208484) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DistrictName", (DbType)IntConstants.Get(208488), IntConstants.Get(208492) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CommuneName", (DbType)IntConstants.Get(208496), IntConstants.Get(208500) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlaceOfIssueOfIdentityCode", (DbType)IntConstants.Get(208504), IntConstants.Get(208508) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StateCode", (DbType)IntConstants.Get(208512), IntConstants.Get(208516) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DecisionReceiptDate", (DbType)IntConstants.Get(208520), IntConstants.Get(208524) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxCode", (DbType)IntConstants.Get(208528), IntConstants.Get(208532) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StateManagementWork", (DbType)IntConstants.Get(208536), IntConstants.Get(208540) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StateManagementTitles", (DbType)IntConstants.Get(208544), IntConstants.Get(208548) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PoliticalTheory", (DbType)IntConstants.Get(208552), IntConstants.Get(208556) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Expertise", (DbType)IntConstants.Get(208560), IntConstants.Get(208564) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContractTypeCode", (DbType)IntConstants.Get(208568), IntConstants.Get(208572) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FGGTrainingName", (DbType)IntConstants.Get(208576), IntConstants.Get(208580) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SignNumber", (DbType)IntConstants.Get(208584), IntConstants.Get(208588) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastContractNumber", (DbType)IntConstants.Get(208592), IntConstants.Get(208596) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastContractTypeCode", (DbType)IntConstants.Get(208600), IntConstants.Get(208604) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AllowanceCode", (DbType)IntConstants.Get(208608), IntConstants.Get(208612) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AllowanceAllo", (DbType)IntConstants.Get(208616), IntConstants.Get(208620) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkArea", (DbType)IntConstants.Get(208624), IntConstants.Get(208628) != 0));
            // The remaining field names come from StringTable entries. BindGrid looks some of them
            // up by the same StringTable keys, so a key changed in one method must be changed in
            // the other, or Find will not match.
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(422125), (DbType)IntConstants.Get(208632), IntConstants.Get(208636) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(422164), (DbType)IntConstants.Get(208640), IntConstants.Get(208644) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(11042), (DbType)IntConstants.Get(208648), IntConstants.Get(208652) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(189039), (DbType)IntConstants.Get(208656), IntConstants.Get(208660) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(189058), (DbType)IntConstants.Get(208664), IntConstants.Get(208668) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(612909), (DbType)IntConstants.Get(208672), IntConstants.Get(208676) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(189100), (DbType)IntConstants.Get(208680), IntConstants.Get(208684) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(189158), (DbType)IntConstants.Get(208688), IntConstants.Get(208692) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(189266), (DbType)IntConstants.Get(208696), IntConstants.Get(208700) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(189083), (DbType)IntConstants.Get(208704), IntConstants.Get(208708) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(612934), (DbType)IntConstants.Get(208712), IntConstants.Get(208716) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(612953), (DbType)IntConstants.Get(208720), IntConstants.Get(208724) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(612978), (DbType)IntConstants.Get(208728), IntConstants.Get(208732) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(613003), (DbType)IntConstants.Get(208736), IntConstants.Get(208740) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(613030), (DbType)IntConstants.Get(208744), IntConstants.Get(208748) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(613057), (DbType)IntConstants.Get(208752), IntConstants.Get(208756) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(244485), (DbType)IntConstants.Get(208760), IntConstants.Get(208764) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(613084), (DbType)IntConstants.Get(208768), IntConstants.Get(208772) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(613105), (DbType)IntConstants.Get(208776), IntConstants.Get(208780) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(613126), (DbType)IntConstants.Get(208784), IntConstants.Get(208788) != 0));
            _fieldArray.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(613155), (DbType)IntConstants.Get(208792), IntConstants.Get(208796) != 0));
        }

        /// <summary>
        /// Creates the grid on _ds and _dataTable, sets a column kind for each named field, then
        /// calls BindData. Text columns take two flags, date columns take two empty strings, and
        /// the number column takes one integer. Fields in _fieldArray that get no call here, such
        /// as FirstName or LastName, get no column setup from this method.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(_ds, _dataTable, TableName);
            // This check column is the one ReadOnStringList fills and SelectRow reads in
            // multi-select mode.
            grid.SetCheckColumn(_fieldArray.Find(r => r.FieldName == "Checked"));
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "ID"), IntConstants.Get(208800) != 0, IntConstants.Get(208804) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "ContractID"), IntConstants.Get(208808) != 0, IntConstants.Get(208812) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "CurrencyCode"), IntConstants.Get(208816) != 0, IntConstants.Get(208820) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "Salary"), IntConstants.Get(208824) != 0, IntConstants.Get(208828) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "ContractTypeID"), IntConstants.Get(208832) != 0, IntConstants.Get(208836) != 0);
            // A date column with both string arguments empty.
            grid.SetDateColumn(_fieldArray.Find(r => r.FieldName == "ContractStart"), string.Empty, string.Empty);
            // The one number column, with its setting taken from a stored integer.
            grid.SetNumberColumn(_fieldArray.Find(r => r.FieldName == "DeclareOrdering"), IntConstants.Get(208840));
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "BankAccount"), IntConstants.Get(208844) != 0, IntConstants.Get(208848) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "BankID"), IntConstants.Get(208852) != 0, IntConstants.Get(208856) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "BankName"), IntConstants.Get(208860) != 0, IntConstants.Get(208864) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "BankBranch"), IntConstants.Get(208868) != 0, IntConstants.Get(208872) != 0);
            grid.SetDateColumn(_fieldArray.Find(r => r.FieldName == "DepenDadOrdering"), string.Empty, string.Empty);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "PedID"), IntConstants.Get(208876) != 0, IntConstants.Get(208880) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "PerID"), IntConstants.Get(208884) != 0, IntConstants.Get(208888) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "DateOfIssueOfIdentity"), IntConstants.Get(208892) != 0, IntConstants.Get(208896) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "PlaceOfIssueOfIdentity"), IntConstants.Get(208900) != 0, IntConstants.Get(208904) != 0);
            grid.SetDateColumn(_fieldArray.Find(r => r.FieldName == "Birthday"), string.Empty, string.Empty);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "Sex"), IntConstants.Get(208908) != 0, IntConstants.Get(208912) != 0);
            grid.SetDateColumn(_fieldArray.Find(r => r.FieldName == "Marital"), string.Empty, string.Empty);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "Nation"), IntConstants.Get(208916) != 0, IntConstants.Get(208920) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "State"), IntConstants.Get(208924) != 0, IntConstants.Get(208928) != 0);
            grid.SetDateColumn(_fieldArray.Find(r => r.FieldName == "Nativewhy"), string.Empty, string.Empty);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "Religion"), IntConstants.Get(208932) != 0, IntConstants.Get(208936) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "Taxcode"), IntConstants.Get(208940) != 0, IntConstants.Get(208944) != 0);
            grid.SetDateColumn(_fieldArray.Find(r => r.FieldName == "HouseholderLastName"), string.Empty, string.Empty);
            grid.SetDateColumn(_fieldArray.Find(r => r.FieldName == "Nationality"), string.Empty, string.Empty);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "Email"), IntConstants.Get(208948) != 0, IntConstants.Get(208952) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "PedDay"), IntConstants.Get(208956) != 0, IntConstants.Get(208960) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "PlaceOfProvision"), IntConstants.Get(208964) != 0, IntConstants.Get(208968) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "SalTyp"), IntConstants.Get(208972) != 0, IntConstants.Get(208976) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "SalaryUnitPrice"), IntConstants.Get(208980) != 0, IntConstants.Get(208984) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "Paid"), IntConstants.Get(208988) != 0, IntConstants.Get(208992) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "PaidDay"), IntConstants.Get(208996) != 0, IntConstants.Get(209000) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "Probation"), IntConstants.Get(209004) != 0, IntConstants.Get(209008) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "ProbationSalaryCoefficient"), IntConstants.Get(209012) != 0, IntConstants.Get(209016) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "PlaceOfPayment"), IntConstants.Get(209020) != 0, IntConstants.Get(209024) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "DateOfEstablishedIDCard"), IntConstants.Get(209028) != 0, IntConstants.Get(209032) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "AdministrativeRegionCode"), IntConstants.Get(209036) != 0, IntConstants.Get(209040) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "DistrictCode"), IntConstants.Get(209044) != 0, IntConstants.Get(209048) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "CommuneCode"), IntConstants.Get(209052) != 0, IntConstants.Get(209056) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "DistrictName"), IntConstants.Get(209060) != 0, IntConstants.Get(209064) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "DecisionReceiptDate"), IntConstants.Get(209068) != 0, IntConstants.Get(209072) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "AllowanceCode"), IntConstants.Get(209076) != 0, IntConstants.Get(209080) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "AllowanceAllo"), IntConstants.Get(209084) != 0, IntConstants.Get(209088) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == "WorkArea"), IntConstants.Get(209092) != 0, IntConstants.Get(209096) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == StringTable.Get(422125)), IntConstants.Get(209100) != 0, IntConstants.Get(209104) != 0);
            grid.SetTextColumn(_fieldArray.Find(r => r.FieldName == StringTable.Get(422164)), IntConstants.Get(209108) != 0, IntConstants.Get(209112) != 0);

            // A second check column, for a field named by a StringTable entry that
            // CreateColumnGrid also added to _fieldArray.
            grid.SetCheckColumn(_fieldArray.Find(r => r.FieldName == StringTable.Get(11042)));

            // Called after all column setup calls, so the data is bound once the column kinds are
            // in place.
            grid.BindData();
        }

        /// <summary>
        /// Pre-ticks rows whose ID matches _listID by writing a configured value into their Checked
        /// field. It does nothing when _listID is empty, and it never clears a Checked value that
        /// is already set.
        /// </summary>
        private void ReadOnStringList()
        {
            if (_listID != string.Empty)
            {
                // Single-select mode compares the whole _listID with each row's trimmed ID text.
                // Every matching row is marked, so duplicate IDs are all marked. For example, an
                // ID stored as "E01  " matches "E01", but a _listID of " E01" matches nothing,
                // because _listID itself is not trimmed.
                if (!grid.ViewGrid.OptionsSelection.MultiSelect)
                {
                    foreach (DataRow r in _dataTable.Rows)
                    {
                        if (r["ID"].ToString().Trim() == _listID)
                        {
                            r["Checked"] = IntConstants.Get(209116);
                        }
                    }
                }
                else
                {
                    // The size of the separator array, the slot used and the separator character
                    // all come from stored integers. A doubled or trailing separator produces
                    // empty pieces, which the Where filter drops. The pieces themselves are not
                    // trimmed, so a space after a separator keeps that piece from matching.
                    char[] separators = new char[IntConstants.Get(209120)];
                    separators[IntConstants.Get(209124)] = (char)IntConstants.Get(209128);
                    string[] stringSeparators = _listID.Split(separators);
                    foreach (string v in stringSeparators.Where(r => r != string.Empty).ToList())
                    {
                        // Each piece scans all rows, so the work is the number of pieces times the
                        // number of rows. A piece that matches no row is ignored without error.
                        foreach (DataRow r in _dataTable.Rows)
                        {
                            if (r["ID"].ToString().Trim() == v)
                            {
                                r["Checked"] = IntConstants.Get(209132);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the result the caller reads: RetRowList in multi-select mode, RetRow otherwise.
        /// DialogResult is set to OK or Cancel in every branch.
        /// </summary>
        protected override void SelectRow()
        {
            // Closing the editor first commits a check box that is still being edited into its
            // row, so the Checked values read below include the user's last click.
            grid.ViewGrid.CloseEditor();
            if (grid.ViewGrid.OptionsSelection.MultiSelect)
            {
                // The test is only for a null array. The returned rows come from the Checked field
                // of _dataTable, not from the grid's selected rows.
                if (grid.ViewGrid.GetSelectedRows() != null)
                {
                    List<DataRow> dataRowList = new List<DataRow>();
                    foreach (DataRow r in _dataTable.Rows)
                    {
                        // Each row's Checked value is compared with a stored integer. A row whose
                        // Checked is DBNull makes Convert.ToInt32 throw InvalidCastException.
                        if (Convert.ToInt32(r["Checked"]) == IntConstants.Get(209136))
                        {
                            dataRowList.Add(r);
                        }
                    }

                    // The rows are in table order, not the order they were ticked. If none are
                    // ticked, the list is empty and DialogResult is still OK.
                    RetRowList = dataRowList;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                // Takes the focused row's DataRow. GetDataRow returns null when the handle does
                // not refer to a data row, for example in an empty grid, and that case becomes
                // Cancel.
                RetRow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (RetRow == null)
                {
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Acts only in multi-select mode. The view's Editable setting follows a flag, and every
        /// column except the tick column gets its ReadOnly setting from another flag. The test uses
        /// the column's Name, not its FieldName, so the tick column is exempt only if the grid
        /// named it "Checked".
        /// </summary>
        private void ConfigCheckBoxGrid()
        {
            if (grid.ViewGrid.OptionsSelection.MultiSelect)
            {
                grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(209156) != 0;
                foreach (GridColumn col in grid.ViewGrid.Columns)
                {
                    if (col.Name != "Checked")
                    {
                        col.OptionsColumn.ReadOnly = IntConstants.Get(209160) != 0;
                    }
                }
            }
        }

        /// <summary>
        /// Dispose những gì tạo ra
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, meaning a call from Dispose()
            // rather than from the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // The base class gets the call in both cases, so its own cleanup runs whether or not
            // components existed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();

            AutoScaleMode = AutoScaleMode.Font;

            ClientSize = new System.Drawing.Size(IntConstants.Get(209168), IntConstants.Get(209172));
            Text = "FrmSelectEmployee";
            Name = "FrmSelectEmployee";
        }
    }
}
