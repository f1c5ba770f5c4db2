/*
 * Shows one database table in a grid as a selection dialog and returns either the focused row or
 * every row whose CHECKMARK column is 1. The main constructor fixes the order of work. LoadData
 * fills the cached fullDataSet and TableList, InitField builds the FieldInfo list, and BindGrid
 * looks up columns in that list. Multi-select is switched on after that, and only then do
 * MarkSelectedRows tick the rows named in the incoming ID string and GridSetCanEdit lock every
 * column except the checkbox. Column layouts exist only for the user table and the
 * TableManagerNameEVO table; any other table name gets a grid from CreateGrid with no per-column
 * setup. SelectRow closes the cell editor and turns the grid state into RetRow or RetRowList plus
 * a DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using CastHelpers;

namespace GARRERIA.Base.Security
{
    #region 员工选择界面
    /// <summary>
    /// Members used here without a declaration in this class come from FrmDataList. These include
    /// Mode, TableName, GARRERIAMain, grid, toolbar, treeList, RetRow and RetRowList, plus the
    /// overridden LoadData, BindGrid and SelectRow.
    /// </summary>
    public class FrmSelectEmployee : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Field metadata that InitField builds for the current TableName. BindGrid finds entries
        /// here by FieldName, so every name BindGrid asks for must be added in InitField. List.Find
        /// returns null when nothing matches, and that null is what the grid setter would receive.
        /// </summary>
        List<FieldInfo> listFields;
        /// <summary>
        /// Created on the first LoadData call and kept afterwards, so later reloads fill the same
        /// DataSet object that BindGrid handed to grid.CreateGrid.
        /// </summary>
        private DataSet fullDataSet;
        /// <summary>
        /// The table stored under TableName inside fullDataSet. MarkSelectedRows writes CHECKMARK
        /// into its rows and SelectRow reads them back. Both therefore work on all loaded rows, not
        /// just the rows the grid currently shows.
        /// </summary>
        private DataTable TableList;
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// IDs the caller wants pre-ticked. In single-select mode the value is compared as one
        /// whole string; in multi-select mode it is a semicolon-separated list. An empty string
        /// means MarkSelectedRows marks nothing.
        /// </summary>
        private string selectIDs = string.Empty;

        #region 构造函数
        /// <summary>
        /// Parameterless constructor that only applies the settings in InitializeComponent. It sets
        /// no table, loads no data and builds no grid, so TableList and listFields stay null.
        /// </summary>
        public FrmSelectEmployee()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="tablename"></param>
        /// <param name="allowempty"></param>
        /// <param name="isMultiSelect"></param>
        /// <param name="listID">已选择列表</param>
        public FrmSelectEmployee(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tablename, bool allowempty, bool isMultiSelect,
                               string listID = "")
        {
            // The field ends up holding listID. A caller that omits the argument gets the default
            // empty string, which makes MarkSelectedRows skip marking entirely.
            selectIDs = string.Empty;
            // Mode, TableName and GARRERIAMain are all assigned before LoadData runs, because
            // LoadData reads TableName and GARRERIAMain to build and run its query.
            Mode = ListMode.SELECT;
            TableName = tablename;
            selectIDs = listID;
            GARRERIAMain = ftsmain;

            // Data is loaded before the fields and grid are set up because BindGrid passes
            // fullDataSet and TableList to grid.CreateGrid. Without LoadData first, both would
            // still be null at that point.
            CreateStatusBar();
            LoadData();

            ShowInTaskbar = false;
            treeList.Visible = false;
            // When an empty result is not allowed, both close controls shown here are removed: the
            // toolbar close item and the title-bar control box.
            if (!allowempty)
            {
                toolbar.CloseVisible = BarItemVisibility.Never;
                ControlBox = false;
            }
            // The system variable is unboxed straight to bool, so it has to hold a boolean value.
            // A null or any other type throws here, before the grid is built.
            grid.LikeSearchForIDColumn =
                (bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.ReadInternedString(105388));
            //取得字段清单
            InitField();
            // InitializeComponent runs after LoadData and InitField but before the table check
            // below, because it assigns the form's Name and Text. If it ran after the check, it
            // would overwrite the suffix added for the TableManagerNameEVO table.
            InitializeComponent();

            // Only the TableManagerNameEVO table gets the extra suffix. The same interned string
            // is appended to both Name and Text, so the two stay in step.
            if (tablename == GARRERIAConst.TableName.TableManagerNameEVO)
            {
                this.Name = this.Name + StringTable.ReadInternedString(105439);
                this.Text = this.Text + StringTable.ReadInternedString(105439);
            }

            // BindGrid must come after InitField because its column lookups search listFields.
            // ConfigGrid, ConfigAction and LoadLayout run once the grid has been created and
            // bound.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();

            // Multi-select is switched on after the grid is bound and its layout loaded, and
            // before MarkSelectedRows and GridSetCanEdit. Both of those branch on
            // OptionsSelection.MultiSelect, so moving this block below them would make them behave
            // as in single-select mode.
            if (isMultiSelect)
            {
                // With CheckBoxRowSelect the view keeps its own row selection. SelectRow uses that
                // selection only for a null check and takes its result from the CHECKMARK column.
                grid.ViewGrid.OptionsSelection.MultiSelect = true;
                grid.ViewGrid.OptionsSelection.MultiSelectMode =
                    GridMultiSelectMode.CheckBoxRowSelect;
            }

            // Pre-ticks rows from selectIDs. GridSetCanEdit then opens the grid so the CHECKMARK
            // boxes can be toggled in multi-select mode.
            MarkSelectedRows();
            GridSetCanEdit();
        }
        #endregion

        #region 读取传入的表名所代表的数据源
        /// <summary>
        /// 读取传入的表名所代表的数据源
        /// 该数据源会被缓存
        /// </summary>
        public override void LoadData()
        {
            // The DataSet is created only when missing, so a second LoadData reuses the object the
            // grid was bound to instead of replacing it.
            if (fullDataSet == null)
                fullDataSet = new DataSet(StringTable.ReadInternedString(102442));

            string strSQL = string.Empty;
            DbCommand oleCommand = null;
            // The query text is assembled from an interned prefix, the table name, another
            // interned piece, and the string the IdManager returns for this table and the user's
            // OrganizationID. TableName and GARRERIAMain must therefore be set before this call.
            strSQL = StringTable.ReadInternedString(102481) + TableName + StringTable.ReadInternedString(102576) +
                     GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID);
            // The command is built from the concatenated text alone; no parameters are added to
            // it.
            oleCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            // On a repeat call the cached table is emptied first, so the following load starts
            // from no rows instead of adding to what the earlier load left. On the first call
            // TableList is still null and this step is skipped.
            if (TableList != null)
                TableList.Clear();

            // LoadDataSet fills the table named TableName in fullDataSet. TableList is then read
            // back by that name, so afterwards it refers to whatever table the fill stored under
            // it.
            GARRERIAMain.DbMain.LoadDataSet(oleCommand, fullDataSet, TableName);
            TableList = fullDataSet.Tables[TableName];
        }
        #endregion

        #region 初始化字段清单(扫瞄用)
        private void InitField()
        {
            // A new list is built on every call, replacing any earlier one. If TableName matches
            // neither branch below, the list stays empty, which lines up with BindGrid, whose own
            // branches also skip every other table.
            listFields = new List<FieldInfo>();

            // Each entry asks FieldManager for one column's FieldInfo, passing a DbType and a flag
            // read from embedded data. CHECKMARK and USERNAME are written as literals because
            // MarkSelectedRows, SelectRow and GridSetCanEdit refer to those columns directly by
            // name.
            if (TableName == GARRERIAConst.TableName.User)
            {
                // CHECKMARK is the column MarkSelectedRows sets to 1 and SelectRow reads back to
                // build the multi-select result. BindGrid shows it as a check column.
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECKMARK", (DbType)EmbeddedDataReader.ReadInt32(36440), EmbeddedDataReader.ReadInt32(36444) != 0));
                // USERNAME is the key MarkSelectedRows compares each selectIDs entry against in
                // the user table, after trimming the row's value.
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USERNAME", (DbType)EmbeddedDataReader.ReadInt32(36448), EmbeddedDataReader.ReadInt32(36452) != 0));
                // More fields are registered in this branch than BindGrid later configures. Those
                // without a SetTextColumn, SetDateColumn or SetNumberColumn call stay in
                // listFields but get no per-column setup.
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102657), (DbType)EmbeddedDataReader.ReadInt32(36456), EmbeddedDataReader.ReadInt32(36460) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102684), (DbType)EmbeddedDataReader.ReadInt32(36464), EmbeddedDataReader.ReadInt32(36468) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102715), (DbType)EmbeddedDataReader.ReadInt32(36472), EmbeddedDataReader.ReadInt32(36476) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102746), (DbType)EmbeddedDataReader.ReadInt32(36480), EmbeddedDataReader.ReadInt32(36484) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102773), (DbType)EmbeddedDataReader.ReadInt32(36488), EmbeddedDataReader.ReadInt32(36492) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102794), (DbType)EmbeddedDataReader.ReadInt32(36496), EmbeddedDataReader.ReadInt32(36500) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(7964), (DbType)EmbeddedDataReader.ReadInt32(36504), EmbeddedDataReader.ReadInt32(36508) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102813), (DbType)EmbeddedDataReader.ReadInt32(36512), EmbeddedDataReader.ReadInt32(36516) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102852), (DbType)EmbeddedDataReader.ReadInt32(36520), EmbeddedDataReader.ReadInt32(36524) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102859), (DbType)EmbeddedDataReader.ReadInt32(36528), EmbeddedDataReader.ReadInt32(36532) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102866), (DbType)EmbeddedDataReader.ReadInt32(36536), EmbeddedDataReader.ReadInt32(36540) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102887), (DbType)EmbeddedDataReader.ReadInt32(36544), EmbeddedDataReader.ReadInt32(36548) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102910), (DbType)EmbeddedDataReader.ReadInt32(36552), EmbeddedDataReader.ReadInt32(36556) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102935), (DbType)EmbeddedDataReader.ReadInt32(36560), EmbeddedDataReader.ReadInt32(36564) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102958), (DbType)EmbeddedDataReader.ReadInt32(36568), EmbeddedDataReader.ReadInt32(36572) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(102981), (DbType)EmbeddedDataReader.ReadInt32(36576), EmbeddedDataReader.ReadInt32(36580) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103020), (DbType)EmbeddedDataReader.ReadInt32(36584), EmbeddedDataReader.ReadInt32(36588) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103061), (DbType)EmbeddedDataReader.ReadInt32(36592), EmbeddedDataReader.ReadInt32(36596) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103108), (DbType)EmbeddedDataReader.ReadInt32(36600), EmbeddedDataReader.ReadInt32(36604) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103161), (DbType)EmbeddedDataReader.ReadInt32(36608), EmbeddedDataReader.ReadInt32(36612) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103184), (DbType)EmbeddedDataReader.ReadInt32(36616), EmbeddedDataReader.ReadInt32(36620) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103223), (DbType)EmbeddedDataReader.ReadInt32(36624), EmbeddedDataReader.ReadInt32(36628) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103264), (DbType)EmbeddedDataReader.ReadInt32(36632), EmbeddedDataReader.ReadInt32(36636) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103305), (DbType)EmbeddedDataReader.ReadInt32(36640), EmbeddedDataReader.ReadInt32(36644) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103332), (DbType)EmbeddedDataReader.ReadInt32(36648), EmbeddedDataReader.ReadInt32(36652) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103361), (DbType)EmbeddedDataReader.ReadInt32(36656), EmbeddedDataReader.ReadInt32(36660) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103406), (DbType)EmbeddedDataReader.ReadInt32(36664), EmbeddedDataReader.ReadInt32(36668) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103453), (DbType)EmbeddedDataReader.ReadInt32(36672), EmbeddedDataReader.ReadInt32(36676) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(54443), (DbType)EmbeddedDataReader.ReadInt32(36680), EmbeddedDataReader.ReadInt32(36684) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103474), (DbType)EmbeddedDataReader.ReadInt32(36688), EmbeddedDataReader.ReadInt32(36692) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103497), (DbType)EmbeddedDataReader.ReadInt32(36696), EmbeddedDataReader.ReadInt32(36700) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103524), (DbType)EmbeddedDataReader.ReadInt32(36704), EmbeddedDataReader.ReadInt32(36708) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103553), (DbType)EmbeddedDataReader.ReadInt32(36712), EmbeddedDataReader.ReadInt32(36716) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103582), (DbType)EmbeddedDataReader.ReadInt32(36720), EmbeddedDataReader.ReadInt32(36724) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103629), (DbType)EmbeddedDataReader.ReadInt32(36728), EmbeddedDataReader.ReadInt32(36732) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103674), (DbType)EmbeddedDataReader.ReadInt32(36736), EmbeddedDataReader.ReadInt32(36740) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103721), (DbType)EmbeddedDataReader.ReadInt32(36744), EmbeddedDataReader.ReadInt32(36748) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103754), (DbType)EmbeddedDataReader.ReadInt32(36752), EmbeddedDataReader.ReadInt32(36756) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103797), (DbType)EmbeddedDataReader.ReadInt32(36760), EmbeddedDataReader.ReadInt32(36764) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103842), (DbType)EmbeddedDataReader.ReadInt32(36768), EmbeddedDataReader.ReadInt32(36772) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103873), (DbType)EmbeddedDataReader.ReadInt32(36776), EmbeddedDataReader.ReadInt32(36780) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103892), (DbType)EmbeddedDataReader.ReadInt32(36784), EmbeddedDataReader.ReadInt32(36788) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103915), (DbType)EmbeddedDataReader.ReadInt32(36792), EmbeddedDataReader.ReadInt32(36796) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103950), (DbType)EmbeddedDataReader.ReadInt32(36800), EmbeddedDataReader.ReadInt32(36804) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(103983), (DbType)EmbeddedDataReader.ReadInt32(36808), EmbeddedDataReader.ReadInt32(36812) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104020), (DbType)EmbeddedDataReader.ReadInt32(36816), EmbeddedDataReader.ReadInt32(36820) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104041), (DbType)EmbeddedDataReader.ReadInt32(36824), EmbeddedDataReader.ReadInt32(36828) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104064), (DbType)EmbeddedDataReader.ReadInt32(36832), EmbeddedDataReader.ReadInt32(36836) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104093), (DbType)EmbeddedDataReader.ReadInt32(36840), EmbeddedDataReader.ReadInt32(36844) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104114), (DbType)EmbeddedDataReader.ReadInt32(36848), EmbeddedDataReader.ReadInt32(36852) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104135), (DbType)EmbeddedDataReader.ReadInt32(36856), EmbeddedDataReader.ReadInt32(36860) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104160), (DbType)EmbeddedDataReader.ReadInt32(36864), EmbeddedDataReader.ReadInt32(36868) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104189), (DbType)EmbeddedDataReader.ReadInt32(36872), EmbeddedDataReader.ReadInt32(36876) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104210), (DbType)EmbeddedDataReader.ReadInt32(36880), EmbeddedDataReader.ReadInt32(36884) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104241), (DbType)EmbeddedDataReader.ReadInt32(36888), EmbeddedDataReader.ReadInt32(36892) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104258), (DbType)EmbeddedDataReader.ReadInt32(36896), EmbeddedDataReader.ReadInt32(36900) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104289), (DbType)EmbeddedDataReader.ReadInt32(36904), EmbeddedDataReader.ReadInt32(36908) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104314), (DbType)EmbeddedDataReader.ReadInt32(36912), EmbeddedDataReader.ReadInt32(36916) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(11426), (DbType)EmbeddedDataReader.ReadInt32(36920), EmbeddedDataReader.ReadInt32(36924) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104351), (DbType)EmbeddedDataReader.ReadInt32(36928), EmbeddedDataReader.ReadInt32(36932) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104390), (DbType)EmbeddedDataReader.ReadInt32(36936), EmbeddedDataReader.ReadInt32(36940) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104425), (DbType)EmbeddedDataReader.ReadInt32(36944), EmbeddedDataReader.ReadInt32(36948) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104464), (DbType)EmbeddedDataReader.ReadInt32(36952), EmbeddedDataReader.ReadInt32(36956) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104501), (DbType)EmbeddedDataReader.ReadInt32(36960), EmbeddedDataReader.ReadInt32(36964) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104534), (DbType)EmbeddedDataReader.ReadInt32(36968), EmbeddedDataReader.ReadInt32(36972) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104561), (DbType)EmbeddedDataReader.ReadInt32(36976), EmbeddedDataReader.ReadInt32(36980) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104592), (DbType)EmbeddedDataReader.ReadInt32(36984), EmbeddedDataReader.ReadInt32(36988) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104621), (DbType)EmbeddedDataReader.ReadInt32(36992), EmbeddedDataReader.ReadInt32(36996) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104658), (DbType)EmbeddedDataReader.ReadInt32(37000), EmbeddedDataReader.ReadInt32(37004) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104703), (DbType)EmbeddedDataReader.ReadInt32(37008), EmbeddedDataReader.ReadInt32(37012) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104742), (DbType)EmbeddedDataReader.ReadInt32(37016), EmbeddedDataReader.ReadInt32(37020) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104781), (DbType)EmbeddedDataReader.ReadInt32(37024), EmbeddedDataReader.ReadInt32(37028) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104820), (DbType)EmbeddedDataReader.ReadInt32(37032), EmbeddedDataReader.ReadInt32(37036) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104859), (DbType)EmbeddedDataReader.ReadInt32(37040), EmbeddedDataReader.ReadInt32(37044) != 0));
                // This field name also appears in the TableManagerNameEVO list, and both BindGrid
                // layouts turn it into a check column.
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(2877), (DbType)EmbeddedDataReader.ReadInt32(37048), EmbeddedDataReader.ReadInt32(37052) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104898), (DbType)EmbeddedDataReader.ReadInt32(37056), EmbeddedDataReader.ReadInt32(37060) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104917), (DbType)EmbeddedDataReader.ReadInt32(37064), EmbeddedDataReader.ReadInt32(37068) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104942), (DbType)EmbeddedDataReader.ReadInt32(37072), EmbeddedDataReader.ReadInt32(37076) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104967), (DbType)EmbeddedDataReader.ReadInt32(37080), EmbeddedDataReader.ReadInt32(37084) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(104994), (DbType)EmbeddedDataReader.ReadInt32(37088), EmbeddedDataReader.ReadInt32(37092) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105021), (DbType)EmbeddedDataReader.ReadInt32(37096), EmbeddedDataReader.ReadInt32(37100) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105048), (DbType)EmbeddedDataReader.ReadInt32(37104), EmbeddedDataReader.ReadInt32(37108) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105065), (DbType)EmbeddedDataReader.ReadInt32(37112), EmbeddedDataReader.ReadInt32(37116) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105084), (DbType)EmbeddedDataReader.ReadInt32(37120), EmbeddedDataReader.ReadInt32(37124) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105109), (DbType)EmbeddedDataReader.ReadInt32(37128), EmbeddedDataReader.ReadInt32(37132) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105134), (DbType)EmbeddedDataReader.ReadInt32(37136), EmbeddedDataReader.ReadInt32(37140) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105161), (DbType)EmbeddedDataReader.ReadInt32(37144), EmbeddedDataReader.ReadInt32(37148) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105188), (DbType)EmbeddedDataReader.ReadInt32(37152), EmbeddedDataReader.ReadInt32(37156) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105215), (DbType)EmbeddedDataReader.ReadInt32(37160), EmbeddedDataReader.ReadInt32(37164) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105232), (DbType)EmbeddedDataReader.ReadInt32(37168), EmbeddedDataReader.ReadInt32(37172) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105253), (DbType)EmbeddedDataReader.ReadInt32(37176), EmbeddedDataReader.ReadInt32(37180) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105274), (DbType)EmbeddedDataReader.ReadInt32(37184), EmbeddedDataReader.ReadInt32(37188) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105303), (DbType)EmbeddedDataReader.ReadInt32(37192), EmbeddedDataReader.ReadInt32(37196) != 0));
            }
            else if (TableName == GARRERIAConst.TableName.TableManagerNameEVO)
            {
                // The TableManagerNameEVO list uses TABLENAME as the key MarkSelectedRows matches
                // against. USERNAME is still registered, but here it is an ordinary field.
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECKMARK", (DbType)EmbeddedDataReader.ReadInt32(37200), EmbeddedDataReader.ReadInt32(37204) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TABLENAME", (DbType)EmbeddedDataReader.ReadInt32(37208), EmbeddedDataReader.ReadInt32(37212) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(4782), (DbType)EmbeddedDataReader.ReadInt32(37216), EmbeddedDataReader.ReadInt32(37220) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(11407), (DbType)EmbeddedDataReader.ReadInt32(37224), EmbeddedDataReader.ReadInt32(37228) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USERNAME", (DbType)EmbeddedDataReader.ReadInt32(37232), EmbeddedDataReader.ReadInt32(37236) != 0));
                // Shared with the user list; BindGrid sets it up as a check column in both
                // layouts.
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(2877), (DbType)EmbeddedDataReader.ReadInt32(37240), EmbeddedDataReader.ReadInt32(37244) != 0));
                // Also shared with the user list; both BindGrid layouts make it a text column.
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(11426), (DbType)EmbeddedDataReader.ReadInt32(37248), EmbeddedDataReader.ReadInt32(37252) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(105336), (DbType)EmbeddedDataReader.ReadInt32(37256), EmbeddedDataReader.ReadInt32(37260) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(76601), (DbType)EmbeddedDataReader.ReadInt32(37264), EmbeddedDataReader.ReadInt32(37268) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(91041), (DbType)EmbeddedDataReader.ReadInt32(37272), EmbeddedDataReader.ReadInt32(37276) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(91064), (DbType)EmbeddedDataReader.ReadInt32(37280), EmbeddedDataReader.ReadInt32(37284) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(76529), (DbType)EmbeddedDataReader.ReadInt32(37288), EmbeddedDataReader.ReadInt32(37292) != 0));
                listFields.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(76560), (DbType)EmbeddedDataReader.ReadInt32(37296), EmbeddedDataReader.ReadInt32(37300) != 0));
            }
        }
        #endregion

        #region 生成动态表格
        /// <summary>
        /// Builds the grid from the cached DataSet, then gives each chosen field its editor kind
        /// according to the table. Text columns take two flags from embedded data, SetNumberColumn
        /// takes one integer, and date and check columns take only the field. Every lookup uses
        /// List.Find on listFields, so a FieldName absent from InitField reaches the setter as
        /// null. BindData runs last, after all column types are set.
        /// </summary>
        public override void BindGrid()
        {
            // CreateGrid needs both fullDataSet and TableList, so LoadData must have run first.
            // For table names outside the two branches below, this call and BindData are the only
            // grid setup performed.
            grid.CreateGrid(fullDataSet, TableList, TableName);
            if (TableName == GARRERIAConst.TableName.User)
            {
                // The literal CHECKMARK field becomes a check column first. GridSetCanEdit later
                // keeps only a column whose Name is CHECKMARK writable, so the grid's column
                // naming has to line up with this field name.
                grid.SetCheckColumn(listFields.Find(r => r.FieldName == "CHECKMARK"));
                grid.SetTextColumn(listFields.Find(r => r.FieldName == "USERNAME"), EmbeddedDataReader.ReadInt32(37304) != 0, EmbeddedDataReader.ReadInt32(37308) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(102773)), EmbeddedDataReader.ReadInt32(37312) != 0, EmbeddedDataReader.ReadInt32(37316) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(102794)), EmbeddedDataReader.ReadInt32(37320) != 0, EmbeddedDataReader.ReadInt32(37324) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(7964)), EmbeddedDataReader.ReadInt32(37328) != 0, EmbeddedDataReader.ReadInt32(37332) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(102852)), EmbeddedDataReader.ReadInt32(37336) != 0, EmbeddedDataReader.ReadInt32(37340) != 0);
                // Date fields go through SetDateColumn with no extra flags; this layout mixes
                // several of them in among the text columns.
                grid.SetDateColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(102859)));
                // SetNumberColumn is the only setter in this layout that takes a plain integer
                // from embedded data rather than two boolean flags.
                grid.SetNumberColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(102866)), EmbeddedDataReader.ReadInt32(37344));
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(102887)), EmbeddedDataReader.ReadInt32(37348) != 0, EmbeddedDataReader.ReadInt32(37352) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(102910)), EmbeddedDataReader.ReadInt32(37356) != 0, EmbeddedDataReader.ReadInt32(37360) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(102935)), EmbeddedDataReader.ReadInt32(37364) != 0, EmbeddedDataReader.ReadInt32(37368) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(102958)), EmbeddedDataReader.ReadInt32(37372) != 0, EmbeddedDataReader.ReadInt32(37376) != 0);
                grid.SetDateColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(102981)));
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103020)), EmbeddedDataReader.ReadInt32(37380) != 0, EmbeddedDataReader.ReadInt32(37384) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103061)), EmbeddedDataReader.ReadInt32(37388) != 0, EmbeddedDataReader.ReadInt32(37392) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103108)), EmbeddedDataReader.ReadInt32(37396) != 0, EmbeddedDataReader.ReadInt32(37400) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103161)), EmbeddedDataReader.ReadInt32(37404) != 0, EmbeddedDataReader.ReadInt32(37408) != 0);
                grid.SetDateColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103184)));
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103223)), EmbeddedDataReader.ReadInt32(37412) != 0, EmbeddedDataReader.ReadInt32(37416) != 0);
                grid.SetDateColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103264)));
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103305)), EmbeddedDataReader.ReadInt32(37420) != 0, EmbeddedDataReader.ReadInt32(37424) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103332)), EmbeddedDataReader.ReadInt32(37428) != 0, EmbeddedDataReader.ReadInt32(37432) != 0);
                grid.SetDateColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103361)));
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103406)), EmbeddedDataReader.ReadInt32(37436) != 0, EmbeddedDataReader.ReadInt32(37440) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103453)), EmbeddedDataReader.ReadInt32(37444) != 0, EmbeddedDataReader.ReadInt32(37448) != 0);
                grid.SetDateColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103497)));
                grid.SetDateColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103524)));
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103842)), EmbeddedDataReader.ReadInt32(37452) != 0, EmbeddedDataReader.ReadInt32(37456) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103873)), EmbeddedDataReader.ReadInt32(37460) != 0, EmbeddedDataReader.ReadInt32(37464) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103892)), EmbeddedDataReader.ReadInt32(37468) != 0, EmbeddedDataReader.ReadInt32(37472) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103915)), EmbeddedDataReader.ReadInt32(37476) != 0, EmbeddedDataReader.ReadInt32(37480) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103950)), EmbeddedDataReader.ReadInt32(37484) != 0, EmbeddedDataReader.ReadInt32(37488) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(103983)), EmbeddedDataReader.ReadInt32(37492) != 0, EmbeddedDataReader.ReadInt32(37496) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104020)), EmbeddedDataReader.ReadInt32(37500) != 0, EmbeddedDataReader.ReadInt32(37504) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104041)), EmbeddedDataReader.ReadInt32(37508) != 0, EmbeddedDataReader.ReadInt32(37512) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104064)), EmbeddedDataReader.ReadInt32(37516) != 0, EmbeddedDataReader.ReadInt32(37520) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104093)), EmbeddedDataReader.ReadInt32(37524) != 0, EmbeddedDataReader.ReadInt32(37528) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104114)), EmbeddedDataReader.ReadInt32(37532) != 0, EmbeddedDataReader.ReadInt32(37536) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104135)), EmbeddedDataReader.ReadInt32(37540) != 0, EmbeddedDataReader.ReadInt32(37544) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104160)), EmbeddedDataReader.ReadInt32(37548) != 0, EmbeddedDataReader.ReadInt32(37552) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104189)), EmbeddedDataReader.ReadInt32(37556) != 0, EmbeddedDataReader.ReadInt32(37560) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104241)), EmbeddedDataReader.ReadInt32(37564) != 0, EmbeddedDataReader.ReadInt32(37568) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(11426)), EmbeddedDataReader.ReadInt32(37572) != 0, EmbeddedDataReader.ReadInt32(37576) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104703)), EmbeddedDataReader.ReadInt32(37580) != 0, EmbeddedDataReader.ReadInt32(37584) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104742)), EmbeddedDataReader.ReadInt32(37588) != 0, EmbeddedDataReader.ReadInt32(37592) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104781)), EmbeddedDataReader.ReadInt32(37596) != 0, EmbeddedDataReader.ReadInt32(37600) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104820)), EmbeddedDataReader.ReadInt32(37604) != 0, EmbeddedDataReader.ReadInt32(37608) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(104859)), EmbeddedDataReader.ReadInt32(37612) != 0, EmbeddedDataReader.ReadInt32(37616) != 0);
                // The field shared with the TableManagerNameEVO list closes the user layout as a
                // second check column.
                grid.SetCheckColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(2877)));
            }
            else if (TableName == GARRERIAConst.TableName.TableManagerNameEVO)
            {
                // The same pattern for the TableManagerNameEVO layout: CHECKMARK comes first, then
                // TABLENAME, the key column this table is matched on. USERNAME here is just a text
                // column.
                grid.SetCheckColumn(listFields.Find(r => r.FieldName == "CHECKMARK"));
                grid.SetTextColumn(listFields.Find(r => r.FieldName == "TABLENAME"), EmbeddedDataReader.ReadInt32(37620) != 0, EmbeddedDataReader.ReadInt32(37624) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(4782)), EmbeddedDataReader.ReadInt32(37628) != 0, EmbeddedDataReader.ReadInt32(37632) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(11407)), EmbeddedDataReader.ReadInt32(37636) != 0, EmbeddedDataReader.ReadInt32(37640) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == "USERNAME"), EmbeddedDataReader.ReadInt32(37644) != 0, EmbeddedDataReader.ReadInt32(37648) != 0);
                grid.SetCheckColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(2877)));
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(11426)), EmbeddedDataReader.ReadInt32(37652) != 0, EmbeddedDataReader.ReadInt32(37656) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(105336)), EmbeddedDataReader.ReadInt32(37660) != 0, EmbeddedDataReader.ReadInt32(37664) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(76601)), EmbeddedDataReader.ReadInt32(37668) != 0, EmbeddedDataReader.ReadInt32(37672) != 0);
                // Together with CHECKMARK and the shared field above, this makes three check
                // columns in this layout, followed by its single date column.
                grid.SetCheckColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(91041)));
                grid.SetDateColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(91064)));
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(76529)), EmbeddedDataReader.ReadInt32(37676) != 0, EmbeddedDataReader.ReadInt32(37680) != 0);
                grid.SetTextColumn(listFields.Find(r => r.FieldName == StringTable.ReadInternedString(76560)), EmbeddedDataReader.ReadInt32(37684) != 0, EmbeddedDataReader.ReadInt32(37688) != 0);
            }
            // BindData runs after every column is typed, and it runs for every table name,
            // including names with no branch above.
            grid.BindData();
        }
        #endregion

        #region 根据传入的ID对列表进行标记
        /// <summary>
        /// Sets CHECKMARK to 1 on rows whose key matches selectIDs and never clears a mark, so rows
        /// already ticked in TableList stay ticked. It branches on the grid's MultiSelect setting,
        /// so it must run after the constructor has switched that on.
        /// </summary>
        private void MarkSelectedRows()
        {
            // An empty selectIDs skips all marking and leaves CHECKMARK as loaded.
            if (selectIDs != string.Empty)
            {
                // In single-select mode the whole selectIDs string is compared with each row's
                // trimmed key, without splitting. For example, 'A01;B02' only matches a row whose
                // key is exactly that text. Every matching row is marked, not just the first one.
                if (!grid.ViewGrid.OptionsSelection.MultiSelect)
                {
                    if (TableName == GARRERIAConst.TableName.User)
                    {
                        // Row values are trimmed but selectIDs is not, so trailing spaces in the
                        // key column still match, while spaces inside the passed ID make the
                        // comparison miss.
                        foreach (DataRow dr in TableList.Rows)
                            if (dr["USERNAME"].ToString().Trim() == selectIDs)
                                dr["CHECKMARK"] = 1;
                    }
                    else if (TableName == GARRERIAConst.TableName.TableManagerNameEVO)
                    {
                        foreach (DataRow dr in TableList.Rows)
                            if (dr["TABLENAME"].ToString().Trim() == selectIDs)
                                dr["CHECKMARK"] = 1;
                    }
                }
                else
                {
                    // In multi-select mode selectIDs is split on ';' and empty pieces are dropped,
                    // so 'A01;;B02;' gives ['A01', 'B02']. Each piece is then compared with every
                    // row's trimmed USERNAME using ordinal, case-sensitive string equality.
                    if (TableName == GARRERIAConst.TableName.User)
                    {
                        char[] splits = ";".ToCharArray();
                        List<string> useraccountarray =
                            selectIDs.Split(splits).Where(c => !string.Empty.Equals(c)).ToList();

                        // The nested loop makes pieces × rows comparisons. A piece listed twice
                        // simply writes 1 again to the same row, and a piece with no matching row
                        // changes nothing.
                        foreach (string str in useraccountarray)
                            foreach (DataRow dr in TableList.Rows)
                                if (dr["USERNAME"].ToString().Trim() == str)
                                    dr["CHECKMARK"] = 1;
                    }
                    else if (TableName == GARRERIAConst.TableName.TableManagerNameEVO)
                    {
                        // Same split and match as the user branch, keyed on TABLENAME instead of
                        // USERNAME.
                        char[] splits = ";".ToCharArray();
                        List<string> useraccountarray =
                            selectIDs.Split(splits).Where(c => !string.Empty.Equals(c)).ToList();

                        foreach (string str in useraccountarray)
                            foreach (DataRow dr in TableList.Rows)
                                if (dr["TABLENAME"].ToString().Trim() == str)
                                    dr["CHECKMARK"] = 1;
                    }
                }
            }
        }
        #endregion

        #region 重写ID号选择方法
        /// <summary>
        /// Turns the current grid state into the form's result. In multi-select mode the result is
        /// a list of every TableList row whose CHECKMARK equals 1; otherwise it is the DataRow
        /// under the focused row handle. DialogResult is set to OK or Cancel to match.
        /// </summary>
        protected override void SelectRow()
        {
            // Closing the editor first saves a checkbox that is still being edited into its
            // DataRow. Without this step the user's last click might not be in CHECKMARK yet when
            // it is read below.
            grid.ViewGrid.CloseEditor();

            // 多选
            // 单行记录选择
            if (grid.ViewGrid.OptionsSelection.MultiSelect)
            {
                // The result comes from the CHECKMARK column of TableList, not from
                // GetSelectedRows, which only serves as the null check here. Rows are collected in
                // table order and can include rows the grid currently hides by a filter.
                if (grid.ViewGrid.GetSelectedRows() != null)
                {
                    List<DataRow> dataRows = new List<DataRow>();
                    foreach (DataRow item in TableList.Rows)
                    {
                        // Convert.ToInt32 lets the test work whatever numeric or boolean type the
                        // column holds: true and 1 both give 1, while 0 and false are left out.
                        if (Convert.ToInt32(item["CHECKMARK"]) == 1)
                        {
                            dataRows.Add(item);
                        }
                    }
                    // When nothing is ticked the list is empty but the dialog still ends with OK,
                    // so callers must handle OK with zero rows.
                    RetRowList = dataRows;
                    DialogResult = DialogResult.OK;
                }
                else
                    DialogResult = DialogResult.Cancel;
            }
            else
            {
                // FocusedRowHandle may point at no data row, for instance when the grid is empty.
                // GetDataRow then gives null and the dialog ends as Cancel.
                RetRow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (RetRow == null)
                    DialogResult = DialogResult.Cancel;
                else
                    DialogResult = DialogResult.OK;
            }
        }
        #endregion

        /// <summary>
        /// In multi-select mode, makes the view editable so the CHECKMARK boxes can be toggled, and
        /// marks every other column read-only. In single-select mode nothing here changes the
        /// grid's settings.
        /// </summary>
        private void GridSetCanEdit()
        {
            if (grid.ViewGrid.OptionsSelection.MultiSelect)
            {
                grid.ViewGrid.OptionsBehavior.Editable = true;
                foreach (GridColumn col in grid.ViewGrid.Columns)
                {
                    // The match is on the column's Name property, not its field name, and is exact
                    // and case-sensitive; any column named differently is locked.
                    if (col.Name != "CHECKMARK")
                    {
                        col.OptionsColumn.ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// Releases the container created in InitializeComponent only when disposing is true, then
        /// always passes the call on to the base form's Dispose.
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
        /// Creates the container and sets AutoScaleMode, the client width and height, and one
        /// shared string for both Text and Name, all read from embedded data. Both constructors
        /// call it, and the main one does so after loading data, so any Name or Text set earlier
        /// would be replaced here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = (AutoScaleMode)EmbeddedDataReader.ReadInt32(37760);
            this.ClientSize = new Size(EmbeddedDataReader.ReadInt32(37764), EmbeddedDataReader.ReadInt32(37768));
            this.Text = StringTable.ReadInternedString(105353);
            this.Name = StringTable.ReadInternedString(105353);
        }
    }
    #endregion
}
