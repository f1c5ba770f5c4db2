/*
 * Shows one building table in a grid, lets the user narrow it by a date range and an ID lookup,
 * and opens, creates or deletes records through FrmHr_Building and Hr_Building_Manager. Each data
 * constructor runs a fixed sequence: Initform builds m_contractids from a query keyed on the
 * form's Name, LoadData splices that list into the main query, LoadFields and BindGrid define the
 * columns, and SetControls fills the filter controls. Filter, LoadData and FrmLoad each rebuild
 * the inherited DataSet/DataTable pair under TableName, which the grid, the footer lookups and the
 * row-picking handler all read. In pick mode, cmdChose_Click copies the ticked rows into
 * tblIssueTran and closes the form, and the caller then reads that table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using GARRERIA.Base.Layout;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.Building;
using Resources;

namespace GARRERIA.HRMUI.Building
{
    /// <summary>
    /// Listing form built on FrmBase2Listing. grid, toolbar, groupBox, groupControl, groupBottom,
    /// DataSet, DataTable, TableName, Tran_Id and Mode are not declared here and come from the base
    /// class, so their lifetime is managed there.
    /// </summary>
    public class FrmHr_Building_Listing : FrmBase2Listing
    {
        /// <summary>
        /// Edit mode flag. The second and third constructors set it from a constant, and the first
        /// leaves it false. SetControls reads it to decide whether grid cells can be edited and
        /// whether groupBottom is shown.
        /// </summary>
        private bool m_edit;
        private bool m_showSearch;
        /// <summary>
        /// Controls whether choosing a period in cboPeriod rewrites the dates and may refilter. The
        /// constructors assign it only after SetControls has run, so it is still false while
        /// SetControls sets the combo's initial index.
        /// </summary>
        private bool m_auto_loadfilter;

        IContainer components;

        private GARRERIADateCom dteDate_To;
        private GARRERIASingleComboCom cboPeriod;
        private GARRERIADateCom dteDate_From;
        private GARRERIAButton cmdFilter;
        protected GARRERIAShadowPanel groupFilter;
        protected GARRERIANameIDCom txtHr_Building_ID;
        private GARRERIAButton cmdRefresh;
        private GARRERIACheckCom chkFilter;

        /// <summary>
        /// The constructors append this to the form Name when tran_id is empty. Initform queries
        /// with that Name, so this value decides which rows feed m_contractids.
        /// </summary>
        private string m_sub_class = string.Empty; 
        private string m_filter = string.Empty;
                
        /// <summary>
        /// Receives the rows ticked by the user when cmdChose_Click runs. It stays an empty table
        /// with no columns until then, so a caller must read it only after the form has closed
        /// through that handler.
        /// </summary>
        public DataTable tblIssueTran = new DataTable();

        private string m_prdetailid = string.Empty;
        /// <summary>
        /// Text list that Initform builds and LoadData splices into the main SQL. Initform must
        /// therefore run before LoadData, or the query gets an empty list.
        /// </summary>
        private string m_contractids = string.Empty;

        /// <summary>
        /// Builds the controls only. None of Initform, LoadData, LoadFields, BindGrid or
        /// SetControls runs here, so the grid and the filter controls stay unfilled.
        /// </summary>
        public FrmHr_Building_Listing()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Each call in this sequence depends on the one before it. Initform fills m_contractids
        /// for LoadData, LoadFields must exist before BindGrid looks fields up by name, and
        /// BindGrid must create the columns before SetControls walks them in edit mode.
        /// </summary>
        public FrmHr_Building_Listing(GARRERIAMain ftsmain, Hr_Building_Manager hr_building_manager, string tran_class, string tran_sub_class, string tran_id, bool Dialog)
            : base(ftsmain, hr_building_manager, tran_class, tran_id, Dialog)
        {
            // Stored before InitializeComponent so that it is already set when the Name suffix is
            // chosen a few lines below.
            m_sub_class = tran_sub_class;

            InitializeComponent();
            // TableName must be set before Initform and LoadData, because LoadData uses it both as
            // a piece of the SQL and as the DataSet table name.
            this.TableName = StringTable.Get(1160187);
            // InitializeComponent sets Name at its end, and this line upper-cases it and appends a
            // separator plus tran_id, or plus m_sub_class when tran_id is empty. For example, a
            // Name of "frmA" with tran_id "T1" becomes "FRMA", then the separator, then "T1".
            // Initform's query and the grid column settings are keyed on this Name, so each
            // variant keeps its own settings.
            if (!string.IsNullOrEmpty(tran_id))
            {
                this.Name = this.Name.ToUpper() + StringTable.Get(6469) + tran_id;
            }
            else if (!string.IsNullOrEmpty(m_sub_class))
            {
                this.Name = this.Name.ToUpper() + StringTable.Get(6469) + m_sub_class;
            }
            Initform();
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();
            LayoutItems();

            // Assigned only after SetControls, so a ComboChange raised while the period index is
            // first set cannot override the default dates or trigger a filter.
            m_auto_loadfilter = IntConstants.Get(420812) != 0;
            // The grid is reloaded through Filter at startup only when this system variable is
            // true. Otherwise it keeps the rows loaded by LoadData.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(639261)]))
            {
                Filter();
            }
        }

        /// <summary>
        /// Same sequence as the constructor above, but it also turns on edit mode from a constant,
        /// stores the filter text, and reads a different constant for m_auto_loadfilter.
        /// </summary>
        public FrmHr_Building_Listing(GARRERIAMain ftsmain, Hr_Building_Manager hr_building_manager, string tran_class, string tran_sub_class, string tran_id, string filter, bool Dialog)
            : base(ftsmain, hr_building_manager, tran_class, tran_id, Dialog)
        {
            // Set before InitializeComponent and the load sequence, because SetControls reads it
            // near the end of the sequence.
            m_edit = IntConstants.Get(420816) != 0;
            m_sub_class = tran_sub_class;
            m_filter = filter;
            InitializeComponent();
            this.TableName = StringTable.Get(1160187);
            if (!string.IsNullOrEmpty(tran_id))
            {
                this.Name = this.Name.ToUpper() + StringTable.Get(6469) + tran_id;
            }
            else if (!string.IsNullOrEmpty(m_sub_class))
            {
                this.Name = this.Name.ToUpper() + StringTable.Get(6469) + m_sub_class;
            }
            Initform();
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();
            LayoutItems();

            // Same role as in the first constructor, but read from its own constant, so each entry
            // point can enable or disable period-driven reloads separately.
            m_auto_loadfilter = IntConstants.Get(420820) != 0;
            if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(639261)]))
            {
                Filter();
            }
        }

        /// <summary>
        /// Entry point for linking to a purchase detail. It stores prdetailid and linkPurchase, and
        /// it names the form differently from the other two constructors when tran_id is given.
        /// </summary>
        public FrmHr_Building_Listing(GARRERIAMain ftsmain, Hr_Building_Manager hr_building_manager, string tran_class, string tran_sub_class, string tran_id, bool Dialog, bool linkPurchase, string prdetailid)
            : base(ftsmain, hr_building_manager, tran_class, tran_id, Dialog)
        {
            m_prdetailid = prdetailid;
            m_showSearch = linkPurchase;
            // Edit mode here comes from its own constant, separate from the second constructor's.
            m_edit = IntConstants.Get(420824) != 0;
            m_sub_class = tran_sub_class;
            InitializeComponent();
            this.TableName = StringTable.Get(1160187);
            if (!string.IsNullOrEmpty(tran_id))
            {
                // Unlike the other constructors, tran_id is not appended here. Every non-empty
                // tran_id therefore gives the same upper-cased Name, and so the same Initform
                // query and the same column settings.
                this.Name = this.Name.ToUpper();
            }
            else if (!string.IsNullOrEmpty(m_sub_class))
            {
                this.Name = this.Name.ToUpper() + StringTable.Get(6469) + m_sub_class;
            }
            Initform();
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();
            LayoutItems();

            // Set after SetControls for the same reason as in the other constructors.
            m_auto_loadfilter = IntConstants.Get(420828) != 0;
            if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(639261)]))
            {
                Filter();
            }
        }
        
        /// <summary>
        /// Builds m_contractids from the rows that a query on this form's Name returns. It starts
        /// from a fixed seed string and, for each row whose value in one column differs from all
        /// four excluded strings, appends a separator and the trimmed value. For example, with seed
        /// S and rows "A ", "B" plus one excluded row, the result is S, sep, "A", sep, "B".
        /// </summary>
        private void Initform()
        {
            // The form Name is concatenated straight into the SQL text between two fixed pieces,
            // so the Name suffix chosen in the constructor changes which rows come back.
            DataTable tblIssue = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(StringTable.Get(1160220) + this.Name + StringTable.Get(6511)), StringTable.Get(313705));
            // Reset to the seed on every call, so calling Initform again rebuilds the list instead
            // of adding to it.
            m_contractids = StringTable.Get(1160337);
            foreach (DataRow dr in tblIssue.Rows)
            {
                // The four nested checks act as one rule: a value is appended only when it matches
                // none of the four excluded strings. Row order is kept in the output.
                if (dr[StringTable.Get(383861)].ToString() != StringTable.Get(56342))
                {
                    if (dr[StringTable.Get(383861)].ToString() != StringTable.Get(51618))
                    {
                        if (dr[StringTable.Get(383861)].ToString() != StringTable.Get(11042))
                        {
                            if (dr[StringTable.Get(383861)].ToString() != StringTable.Get(1160374))
                            {
                                m_contractids = m_contractids + StringTable.Get(11829) + dr[StringTable.Get(383861)].ToString().Trim();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the base layout first and then overrides toolbar and panel visibility, so these
        /// settings win over anything the base layout set.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // The New and Delete visibility comes from constants unless this is the CONTRACT
            // transaction outside FIND mode. In that case only New visibility and the window state
            // are set, and Delete keeps whatever the base layout gave it.
            if (this.Tran_Id != Hr_Building_Tran_Type.CONTRACT || this.Mode == FindMode.FIND)
            {
                toolbar.NewVisible = (BarItemVisibility)IntConstants.Get(419156);
                toolbar.DeleteVisible = (BarItemVisibility)IntConstants.Get(419160);
            }
            else
            {
                toolbar.NewVisible = (BarItemVisibility)IntConstants.Get(419164);
                this.WindowState = (FormWindowState)IntConstants.Get(419168);
            }

            // These three panel visibilities apply in both branches. SetControls later sets
            // groupBottom separately.
            this.groupControl.Visible = IntConstants.Get(419172) != 0;
            this.groupFilter.Visible = IntConstants.Get(419176) != 0;
            this.cmdRefresh.Visible = IntConstants.Get(419180) != 0;
        }

        #region LayoutItems

        /// <summary>
        /// Attaches a FlowLayout to each of groupBox, groupFilter and groupControl through
        /// ContainerControl. All three get the same set of properties, and only the constants
        /// differ, so changing one panel's spacing means changing its own constants.
        /// </summary>
        public override void LayoutItems()
        {
            //groupBox FlowLayout
            FlowLayout FlowLayout_1 = new FlowLayout();
            FlowLayout_1.Alignment = (FlowAlignment)IntConstants.Get(419184);
            FlowLayout_1.TopMargin = IntConstants.Get(419188);
            FlowLayout_1.BottomMargin = IntConstants.Get(419192);
            FlowLayout_1.HorzNearMargin = IntConstants.Get(419196);
            FlowLayout_1.VGap = IntConstants.Get(419200);
            FlowLayout_1.HGap = IntConstants.Get(419204);
            FlowLayout_1.ContainerControl = groupBox;
            FlowLayout_1.AutoHeight = IntConstants.Get(419208) != 0;
            FlowLayout_1.AutoLayout = IntConstants.Get(419212) != 0;

            //groupFilter FlowLayout
            FlowLayout FlowLayout_2 = new FlowLayout();
            FlowLayout_2.Alignment = (FlowAlignment)IntConstants.Get(419216);
            FlowLayout_2.TopMargin = IntConstants.Get(419220);
            FlowLayout_2.BottomMargin = IntConstants.Get(419224);
            FlowLayout_2.HorzNearMargin = IntConstants.Get(419228);
            FlowLayout_2.VGap = IntConstants.Get(419232);
            FlowLayout_2.HGap = IntConstants.Get(419236);
            FlowLayout_2.ContainerControl = groupFilter;
            FlowLayout_2.AutoHeight = IntConstants.Get(419240) != 0;
            FlowLayout_2.AutoLayout = IntConstants.Get(419244) != 0;

            //groupControl FlowLayout
            FlowLayout FlowLayout_3 = new FlowLayout();
            FlowLayout_3.Alignment = (FlowAlignment)IntConstants.Get(419248);
            FlowLayout_3.TopMargin = IntConstants.Get(419252);
            FlowLayout_3.BottomMargin = IntConstants.Get(419256);
            FlowLayout_3.HorzNearMargin = IntConstants.Get(419260);
            FlowLayout_3.VGap = IntConstants.Get(419264);
            FlowLayout_3.HGap = IntConstants.Get(419268);
            FlowLayout_3.ContainerControl = groupControl;
            FlowLayout_3.AutoHeight = IntConstants.Get(419272) != 0;
            FlowLayout_3.AutoLayout = IntConstants.Get(419276) != 0;
        }
        #endregion

        #region LoadData
        /// <summary>
        /// Rebuilds DataSet from scratch, loads the main table with m_contractids spliced into the
        /// query, and then adds copies of two lookup tables plus a localized table. SetTextFooter
        /// and the ID lookup later read these tables by name.
        /// </summary>
        public override void LoadData()
        {
            DataSet = new DataSet();
            // Each piece goes into an index taken from IntConstants. The order of the pieces in
            // the final SQL is therefore set by those constants, not by the order of these lines.
            string[] listSqlQuery = new string[IntConstants.Get(419280)];
            listSqlQuery[IntConstants.Get(419284)] = StringTable.Get(812263);
            listSqlQuery[IntConstants.Get(419288)] = m_contractids;
            listSqlQuery[IntConstants.Get(419292)] = StringTable.Get(1160385);
            listSqlQuery[IntConstants.Get(419296)] = this.TableName;
            listSqlQuery[IntConstants.Get(419300)] = StringTable.Get(1160398);
            // Kept in the inherited SqlQuery. FrmLoad later overwrites it with a query that does
            // not include m_contractids.
            SqlQuery = string.Concat(listSqlQuery);

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery), DataSet, this.TableName);
            // DataTable must be re-read from DataSet after each load, because the grid and Filter
            // work on this reference.
            this.DataTable = DataSet.Tables[TableName];

            // The lookup tables are added only when a manager was passed in. Each one is copied
            // because an ADO.NET DataTable can belong to only one DataSet. SetTextFooter looks
            // both tables up by these same names.
            if (this.ObjectManager != null)
            {
                DataTable _tblIssueTran = this.ObjectManager.GetDmNoLoad(StringTable.Get(148447));
                if (_tblIssueTran != null)
                    DataSet.Tables.Add(_tblIssueTran.Copy());

                DataTable _tblIssue = this.ObjectManager.GetDmNoLoad(StringTable.Get(148399));
                if (_tblIssue != null)
                    DataSet.Tables.Add(_tblIssue.Copy());
            }

            // Loads a localized table into the same DataSet, filtered by a condition built around
            // Tran_Class, so its rows depend on which transaction class opened the form.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(55692),
                StringTable.Get(639410), StringTable.Get(1160421) + this.Tran_Class + StringTable.Get(6511));
        }

        /// <summary>
        /// Reacts only to one table name and loads it into DataSet by a fixed filter. Any other
        /// name is ignored. The same name is the one txtHr_Building_ID is bound to in SetControls.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            if (tablename == StringTable.Get(155913))
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, StringTable.Get(155913), StringTable.Get(55744));
            }
        }

        #endregion

        #region LoadFields
        /// <summary>
        /// Replaces FieldCollection with one FieldInfo per column, each with a DbType and a flag
        /// taken from constants. BindGrid fetches these by the same names through GetFieldInfo, so
        /// a column added to BindGrid needs a matching entry here first.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(56342), (DbType)IntConstants.Get(419304), IntConstants.Get(419308) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(51618), (DbType)IntConstants.Get(419312), IntConstants.Get(419316) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(8911), (DbType)IntConstants.Get(419320), IntConstants.Get(419324) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(51633), (DbType)IntConstants.Get(419328), IntConstants.Get(419332) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158100), (DbType)IntConstants.Get(419336), IntConstants.Get(419340) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1152601), (DbType)IntConstants.Get(419344), IntConstants.Get(419348) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158123), (DbType)IntConstants.Get(419352), IntConstants.Get(419356) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(443730), (DbType)IntConstants.Get(419360), IntConstants.Get(419364) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1152998), (DbType)IntConstants.Get(419368), IntConstants.Get(419372) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1152955), (DbType)IntConstants.Get(419376), IntConstants.Get(419380) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158168), (DbType)IntConstants.Get(419384), IntConstants.Get(419388) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158211), (DbType)IntConstants.Get(419392), IntConstants.Get(419396) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158232), (DbType)IntConstants.Get(419400), IntConstants.Get(419404) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1152910), (DbType)IntConstants.Get(419408), IntConstants.Get(419412) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158257), (DbType)IntConstants.Get(419416), IntConstants.Get(419420) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158310), (DbType)IntConstants.Get(419424), IntConstants.Get(419428) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1152857), (DbType)IntConstants.Get(419432), IntConstants.Get(419436) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158349), (DbType)IntConstants.Get(419440), IntConstants.Get(419444) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1153033), (DbType)IntConstants.Get(419448), IntConstants.Get(419452) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(200178), (DbType)IntConstants.Get(419456), IntConstants.Get(419460) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158378), (DbType)IntConstants.Get(419464), IntConstants.Get(419468) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158403), (DbType)IntConstants.Get(419472), IntConstants.Get(419476) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158438), (DbType)IntConstants.Get(419480), IntConstants.Get(419484) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158465), (DbType)IntConstants.Get(419488), IntConstants.Get(419492) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158506), (DbType)IntConstants.Get(419496), IntConstants.Get(419500) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158547), (DbType)IntConstants.Get(419504), IntConstants.Get(419508) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158568), (DbType)IntConstants.Get(419512), IntConstants.Get(419516) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158597), (DbType)IntConstants.Get(419520), IntConstants.Get(419524) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158626), (DbType)IntConstants.Get(419528), IntConstants.Get(419532) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158659), (DbType)IntConstants.Get(419536), IntConstants.Get(419540) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158702), (DbType)IntConstants.Get(419544), IntConstants.Get(419548) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158753), (DbType)IntConstants.Get(419552), IntConstants.Get(419556) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158806), (DbType)IntConstants.Get(419560), IntConstants.Get(419564) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158845), (DbType)IntConstants.Get(419568), IntConstants.Get(419572) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158908), (DbType)IntConstants.Get(419576), IntConstants.Get(419580) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158937), (DbType)IntConstants.Get(419584), IntConstants.Get(419588) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1158992), (DbType)IntConstants.Get(419592), IntConstants.Get(419596) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159049), (DbType)IntConstants.Get(419600), IntConstants.Get(419604) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159126), (DbType)IntConstants.Get(419608), IntConstants.Get(419612) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159175), (DbType)IntConstants.Get(419616), IntConstants.Get(419620) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159226), (DbType)IntConstants.Get(419624), IntConstants.Get(419628) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159297), (DbType)IntConstants.Get(419632), IntConstants.Get(419636) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159356), (DbType)IntConstants.Get(419640), IntConstants.Get(419644) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159379), (DbType)IntConstants.Get(419648), IntConstants.Get(419652) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159402), (DbType)IntConstants.Get(419656), IntConstants.Get(419660) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159429), (DbType)IntConstants.Get(419664), IntConstants.Get(419668) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159462), (DbType)IntConstants.Get(419672), IntConstants.Get(419676) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(403765), (DbType)IntConstants.Get(419680), IntConstants.Get(419684) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159507), (DbType)IntConstants.Get(419688), IntConstants.Get(419692) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159540), (DbType)IntConstants.Get(419696), IntConstants.Get(419700) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159575), (DbType)IntConstants.Get(419704), IntConstants.Get(419708) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159632), (DbType)IntConstants.Get(419712), IntConstants.Get(419716) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159675), (DbType)IntConstants.Get(419720), IntConstants.Get(419724) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159706), (DbType)IntConstants.Get(419728), IntConstants.Get(419732) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159735), (DbType)IntConstants.Get(419736), IntConstants.Get(419740) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159774), (DbType)IntConstants.Get(419744), IntConstants.Get(419748) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159829), (DbType)IntConstants.Get(419752), IntConstants.Get(419756) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159874), (DbType)IntConstants.Get(419760), IntConstants.Get(419764) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(8230), (DbType)IntConstants.Get(419768), IntConstants.Get(419772) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(5273), (DbType)IntConstants.Get(419776), IntConstants.Get(419780) != 0));
            // This field also serves as the tick column: BindGrid shows it as a check column,
            // cmdChose_Click selects rows by it, SetControls gives it its own edit rule, and
            // Initform excludes it.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(11042), (DbType)IntConstants.Get(419784), IntConstants.Get(419788) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(4591), (DbType)IntConstants.Get(419792), IntConstants.Get(419796) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159917), (DbType)IntConstants.Get(419800), IntConstants.Get(419804) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1149165), (DbType)IntConstants.Get(419808), IntConstants.Get(419812) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159944), (DbType)IntConstants.Get(419816), IntConstants.Get(419820) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159975), (DbType)IntConstants.Get(419824), IntConstants.Get(419828) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1159998), (DbType)IntConstants.Get(419832), IntConstants.Get(419836) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1160023), (DbType)IntConstants.Get(419840), IntConstants.Get(419844) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1160048), (DbType)IntConstants.Get(419848), IntConstants.Get(419852) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1160067), (DbType)IntConstants.Get(419856), IntConstants.Get(419860) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(10931), (DbType)IntConstants.Get(419864), IntConstants.Get(419868) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(19399), (DbType)IntConstants.Get(419872), IntConstants.Get(419876) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1160084), (DbType)IntConstants.Get(419880), IntConstants.Get(419884) != 0));
        }

        #endregion LoadFields

        #region Grid Methods

        /// <summary>
        /// Creates the grid on DataSet/DataTable and then sets each column's editor kind: text,
        /// date, number or check. BindData runs only after every column is configured. decGrid is
        /// the one value shared by most number columns.
        /// </summary>
        public override void BindGrid()
        {
            int decGrid = IntConstants.Get(419888);
            // CreateGrid must come first, because the column setters below work on the grid it
            // builds from the current DataTable.
            grid.CreateGrid(DataSet, DataTable, TableName);
            grid.SetTextColumn(GetFieldInfo(StringTable.Get(56342)),
                IntConstants.Get(419892) != 0,
                IntConstants.Get(419896) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(51618)),
                IntConstants.Get(419900) != 0,
                IntConstants.Get(419904) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(8911)),
                IntConstants.Get(419908) != 0,
                IntConstants.Get(419912) != 0);

            // Date columns get two empty strings for both format arguments.
            grid.SetDateColumn(GetFieldInfo(StringTable.Get(51633)), "", "");

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158100)),
                IntConstants.Get(419916) != 0,
                IntConstants.Get(419920) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1152601)),
                IntConstants.Get(419924) != 0,
                IntConstants.Get(419928) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158123)),
                IntConstants.Get(419932) != 0,
                IntConstants.Get(419936) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(443730)),
                IntConstants.Get(419940) != 0,
                IntConstants.Get(419944) != 0);

            // The number columns from here on receive decGrid, so changing that single constant
            // changes all of them at once.
            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1152998)), decGrid);

            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1152955)), decGrid);

            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1158168)), decGrid);

            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1158211)), decGrid);

            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1158232)), decGrid);

            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1152910)), decGrid);

            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1158257)), decGrid);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158310)),
                IntConstants.Get(419948) != 0,
                IntConstants.Get(419952) != 0);

            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1152857)), decGrid);

            grid.SetDateColumn(GetFieldInfo(StringTable.Get(1158349)), "", "");

            grid.SetDateColumn(GetFieldInfo(StringTable.Get(1153033)), "", "");

            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(200178)), decGrid);

            grid.SetDateColumn(GetFieldInfo(StringTable.Get(1158378)), "", "");

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158403)),
                IntConstants.Get(419956) != 0,
                IntConstants.Get(419960) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158438)),
                IntConstants.Get(419964) != 0,
                IntConstants.Get(419968) != 0);

            grid.SetDateColumn(GetFieldInfo(StringTable.Get(1158465)), "", "");

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158506)),
                IntConstants.Get(419972) != 0,
                IntConstants.Get(419976) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158547)),
                IntConstants.Get(419980) != 0,
                IntConstants.Get(419984) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158568)),
                IntConstants.Get(419988) != 0,
                IntConstants.Get(419992) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158597)),
                IntConstants.Get(419996) != 0,
                IntConstants.Get(420000) != 0);

            grid.SetDateColumn(GetFieldInfo(StringTable.Get(1158626)), "", "");

            grid.SetDateColumn(GetFieldInfo(StringTable.Get(1158659)), "", "");

            grid.SetDateColumn(GetFieldInfo(StringTable.Get(1158702)), "", "");

            grid.SetDateColumn(GetFieldInfo(StringTable.Get(1158753)), "", "");

            grid.SetCheckColumn(GetFieldInfo(StringTable.Get(1158806)));

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158845)),
                IntConstants.Get(420004) != 0,
                IntConstants.Get(420008) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158908)),
                IntConstants.Get(420012) != 0,
                IntConstants.Get(420016) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158937)),
                IntConstants.Get(420020) != 0,
                IntConstants.Get(420024) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158992)),
                IntConstants.Get(420028) != 0,
                IntConstants.Get(420032) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159049)),
                IntConstants.Get(420036) != 0,
                IntConstants.Get(420040) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159126)),
                IntConstants.Get(420044) != 0,
                IntConstants.Get(420048) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159175)),
                IntConstants.Get(420052) != 0,
                IntConstants.Get(420056) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159226)),
                IntConstants.Get(420060) != 0,
                IntConstants.Get(420064) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159297)),
                IntConstants.Get(420068) != 0,
                IntConstants.Get(420072) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159356)),
                IntConstants.Get(420076) != 0,
                IntConstants.Get(420080) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159379)),
                IntConstants.Get(420084) != 0,
                IntConstants.Get(420088) != 0);

            grid.SetDateColumn(GetFieldInfo(StringTable.Get(1159402)), "", "");

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159429)),
                IntConstants.Get(420092) != 0,
                IntConstants.Get(420096) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159462)),
                IntConstants.Get(420100) != 0,
                IntConstants.Get(420104) != 0);

            grid.SetDateColumn(GetFieldInfo(StringTable.Get(403765)), "", "");

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159507)),
                IntConstants.Get(420108) != 0,
                IntConstants.Get(420112) != 0);

            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1159540)), decGrid);

            grid.SetDateColumn(GetFieldInfo(StringTable.Get(1159575)), "", "");

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159632)),
                IntConstants.Get(420116) != 0,
                IntConstants.Get(420120) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159675)),
                IntConstants.Get(420124) != 0,
                IntConstants.Get(420128) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159706)),
                IntConstants.Get(420132) != 0,
                IntConstants.Get(420136) != 0);

            grid.SetDateColumn(GetFieldInfo(StringTable.Get(1159735)), "", "");

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159774)),
                IntConstants.Get(420140) != 0,
                IntConstants.Get(420144) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159829)),
                IntConstants.Get(420148) != 0,
                IntConstants.Get(420152) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159874)),
                IntConstants.Get(420156) != 0,
                IntConstants.Get(420160) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(8230)),
                IntConstants.Get(420164) != 0,
                IntConstants.Get(420168) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(5273)),
                IntConstants.Get(420172) != 0,
                IntConstants.Get(420176) != 0);

            grid.SetCheckColumn(GetFieldInfo(StringTable.Get(11042)));

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(4591)),
                IntConstants.Get(420180) != 0,
                IntConstants.Get(420184) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159917)),
                IntConstants.Get(420188) != 0,
                IntConstants.Get(420192) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1149165)),
                IntConstants.Get(420196) != 0,
                IntConstants.Get(420200) != 0);

            // These three number columns take their own constants instead of decGrid, so they can
            // be formatted separately.
            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1159944)), IntConstants.Get(420204));

            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1159975)), IntConstants.Get(420208));

            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1159998)), IntConstants.Get(420212));

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1160023)),
                IntConstants.Get(420216) != 0,
                IntConstants.Get(420220) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1160048)),
                IntConstants.Get(420224) != 0,
                IntConstants.Get(420228) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1160067)),
                IntConstants.Get(420232) != 0,
                IntConstants.Get(420236) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(10931)),
                IntConstants.Get(420240) != 0,
                IntConstants.Get(420244) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(19399)),
                IntConstants.Get(420248) != 0,
                IntConstants.Get(420252) != 0);

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1160084)),
                IntConstants.Get(420256) != 0,
                IntConstants.Get(420260) != 0);

            grid.SetCheckColumn(GetFieldInfo(StringTable.Get(11042)));

            grid.SetTextColumn(GetFieldInfo(StringTable.Get(4591)),
                IntConstants.Get(420264) != 0,
                IntConstants.Get(420268) != 0);

            // Binds only after all columns are set, then refreshes footer summaries so that the
            // totals match the loaded rows.
            grid.BindData();
            grid.ViewGrid.UpdateSummary();
        }

        #endregion

        #region [SetControls]
        /// <summary>
        /// Fills the period combo, picks the default date range, applies edit mode to the grid, and
        /// binds the ID lookup to its DataSet table. It must run after BindGrid, because in edit
        /// mode it walks the grid's columns.
        /// </summary>
        public void SetControls()
        {
            // The period list comes from ReportPeriod. cboPeriod_ComboChange later casts the
            // selected item back to ReportPeriod to read its start and end days.
            ArrayList tputcollection = ReportPeriod.LoadReportPeriod(GARRERIAMain, IntConstants.Get(420272) != 0);
            this.cboPeriod.Set(tputcollection);
            // If setting the index raises ComboChange here, the handler does nothing, because
            // m_auto_loadfilter is still false until the constructor assigns it.
            this.cboPeriod.ComboBox.SelectedIndex = IntConstants.Get(420276);

            // Picks the default dates in order of priority. A constant can force a range offset
            // from DayStartOfFirstYear, with years added for the start and days added for the end.
            // Otherwise a system variable selects the current year's bounds. Otherwise the current
            // month's bounds from Functions are used.
            if (IntConstants.Get(420280) != 0)
            {
                this.dteDate_From.DateTime.EditValue = GARRERIAMain.DayStartOfFirstYear.AddYears(IntConstants.Get(420284));
                this.dteDate_To.DateTime.EditValue = GARRERIAMain.DayStartOfFirstYear.AddDays(IntConstants.GetDouble(420288));
            }
            else if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(56211)]))
            {
                this.dteDate_From.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
                this.dteDate_To.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
            }
            else
            {
                this.dteDate_From.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                this.dteDate_To.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            }

            // In edit mode groupBottom visibility and grid editability come from constants, and
            // every column gets an edit permission. The one column named like the tick field gets
            // one constant, and all others get another.
            if (m_edit)
            {
                this.groupBottom.Visible = IntConstants.Get(420296) != 0;
                this.grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(420300) != 0;

                foreach (GridColumn clm in grid.ViewGrid.Columns)
                {
                    GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, StringTable.Get(24628), clm.FieldName);
                    // Only FieldName is upper-cased, so this matches only if the looked-up string
                    // is itself in upper case.
                    if (clm.FieldName.ToUpper() != StringTable.Get(11042))
                    {
                        clm.OptionsColumn.AllowEdit = IntConstants.Get(420304) != 0;
                    }
                    else
                        clm.OptionsColumn.AllowEdit = IntConstants.Get(420308) != 0;
                }
            }
            else
            {
                // Outside edit mode only groupBottom visibility is set, and the grid keeps the
                // editability it got from the base class.
                this.groupBottom.Visible = IntConstants.Get(420312) != 0;
            }

            // Binds the ID lookup to the same DataSet table that LoadDm refreshes, so a lookup
            // reads whatever LoadData or LoadDm last put there.
            txtHr_Building_ID.Set(GARRERIAMain,DataSet, StringTable.Get(155913), IntConstants.Get(420316) != 0);
        }

		#endregion

        #region Filter
        /// <summary>
        /// Reloads the main table from a base query, adding a date-range condition when chkFilter
        /// is ticked and an ID condition when the lookup box has text. Both date parameters are
        /// added in every case. Because chkFilter has no event handler, a change to it takes effect
        /// only on the next call.
        /// </summary>
        public override void Filter()
        {
            // Cleared first so that reloaded rows replace the previous ones instead of joining
            // them in the same table.
            DataTable.Clear();
            string sql = StringTable.Get(1160472) + this.TableName + StringTable.Get(1160503);
            if (chkFilter.CheckBox.Checked)
            {
                string[] listSqlQuery = new string[IntConstants.Get(420320)];
                listSqlQuery[IntConstants.Get(420324)] = sql;
                listSqlQuery[IntConstants.Get(420328)] = StringTable.Get(1160528);
                // BuildParameterName formats the same two names that AddInParameter uses below, so
                // the placeholders in the SQL match the parameters by name.
                listSqlQuery[IntConstants.Get(420332)] = GARRERIAMain.BuildParameterName(StringTable.Get(1210));
                listSqlQuery[IntConstants.Get(420336)] = StringTable.Get(253704);
                listSqlQuery[IntConstants.Get(420340)] = GARRERIAMain.BuildParameterName(StringTable.Get(1231));
                sql = string.Concat(listSqlQuery);
            }
            if (this.txtHr_Building_ID.txtID.EditValue.ToString().Trim() != string.Empty)
            {
                // Single quotes are doubled before the ID goes into a quoted SQL literal, so an
                // input of A'B is sent as A''B.
                sql = sql + StringTable.Get(1160577) + this.txtHr_Building_ID.txtID.EditValue.ToString().Trim().Replace("'", "''") + StringTable.Get(6511);
            }
            DbCommand dbrevenue = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Each date editor's EditValue is passed as it stands, with a DbType taken from a
            // constant.
            GARRERIAMain.DbMain.AddInParameter(dbrevenue, StringTable.Get(1210), (DbType)IntConstants.Get(420344), this.dteDate_From.DateTime.EditValue);
            GARRERIAMain.DbMain.AddInParameter(dbrevenue, StringTable.Get(1231), (DbType)IntConstants.Get(420348), this.dteDate_To.DateTime.EditValue);
            GARRERIAMain.DbMain.LoadDataSet(dbrevenue, DataSet, this.TableName);
            // The DataTable reference is re-read after the load so that the grid and later calls
            // see the current table.
            DataTable = DataSet.Tables[TableName];
            grid.ViewGrid.UpdateSummary();
        }
        #endregion Filter

        #region LoadTransaction
        /// <summary>
        /// Opens the record for the given key in a modal FrmHr_Building built from the form's own
        /// Tran_Id. After it closes, Filter runs whatever the dialog result was, so any edits show
        /// in the grid.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            FrmHr_Building objTran = new FrmHr_Building(GARRERIAMain, Tran_Id, key);
            // The dialog is owned by the shared main form, not by this listing.
            objTran.Owner = MainFormHolder.SharedForm;
            objTran.UpdateInfo();
            DialogResult res = objTran.ShowDialog();
            Filter();
        }

        /// <summary>
        /// Calls RefreshList and sends any exception to ExceptionManager, so a failed refresh is
        /// reported instead of escaping the event.
        /// </summary>
        private void tran_RefreshListingHandler(object sender, RefreshListEventArgs e)
        {
            try
            {
                RefreshList(e);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Does nothing when Tran_Id is empty. Otherwise it opens a blank record through NewRecord
        /// before showing the dialog, then runs Filter so that a saved record appears in the list.
        /// </summary>
        public override void NewTransaction()
        {
            if (Tran_Id != String.Empty)
            {
                FrmHr_Building objTran = new FrmHr_Building(GARRERIAMain, Tran_Id, Tran_Id);
                objTran.Owner = MainFormHolder.SharedForm;
                objTran.NewRecord();
                DialogResult res = objTran.ShowDialog();
                Filter();
            }
        }

        /// <summary>
        /// Empty override. base.OnActivated is not called, so the base class's activation behaviour
        /// and the Activated event are skipped for this form.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
        }

        /// <summary>
        /// Asks for confirmation and continues only when the integer form of the answer equals a
        /// constant. It then loads the record by key into a new manager and deletes it only if the
        /// indexed object's table has more rows than a constant.
        /// </summary>
        public override void DeleteTransaction(string tranid, object key)
        {
            if ((int)GARRERIAMessageBox.ShowYesNoMessage(
                GARRERIAMain.MsgManager.Localize(StringTable.Get(56252))) == IntConstants.Get(420352))
            {
                Hr_Building_Manager objHr_Building_Manager = new Hr_Building_Manager(GARRERIAMain, tranid);
                objHr_Building_Manager.LoadRecordWithPrkey(key);
                if (objHr_Building_Manager.ObjectList[IntConstants.Get(420356)].DataTable.Rows.Count > IntConstants.Get(420360))
                {
                    // Filter runs only after an actual delete, so declining or finding no rows
                    // leaves the grid untouched.
                    objHr_Building_Manager.DeleteData();
                    Filter();
                }
                // The manager built for this delete is disposed here whether or not anything was
                // deleted.
                objHr_Building_Manager.Dispose();
                objHr_Building_Manager = BuildingManagerHolder.Manager;
            }
        }

        /// <summary>
        /// Sets the grid footer to a descriptive value for the current cell when its column is one
        /// of four known names, looking the value up in the DataSet table of the same name. Any
        /// other column clears the footer. A null cell value makes ToString throw, and that
        /// exception, like any other here, goes to ExceptionManager.
        /// </summary>
        public override void SetTextFooter()
        {
            try
            {
                String sCurColumn = this.grid.CurrentColumnName.ToUpper();
                String sCurValue = this.grid.CurrentCellValue.ToString();

                if (sCurColumn == StringTable.Get(5273))
                {
                    // The table name and the key column share one string, so each lookup table
                    // must have a column named like the table itself.
                    this.grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(DataSet.Tables[StringTable.Get(23615)], StringTable.Get(23615), sCurValue));
                }
                else if (sCurColumn == StringTable.Get(277135))
                {
                    // This table and the one checked two branches below are the copies LoadData
                    // adds from ObjectManager, so when no manager was given they are absent from
                    // DataSet.
                    this.grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(DataSet.Tables[StringTable.Get(148399)], StringTable.Get(148399), sCurValue));
                }
                else if (sCurColumn == StringTable.Get(1160620))
                {
                    this.grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(DataSet.Tables[StringTable.Get(1160649)], StringTable.Get(1160649), sCurValue));
                }
                else if (sCurColumn == StringTable.Get(311275))
                {
                    this.grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(DataSet.Tables[StringTable.Get(148447)], StringTable.Get(148447), sCurValue));
                }
                else
                {
                    this.grid.SetTextFooter(String.Empty);
                }
                this.grid.Refresh();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion LoadTransaction

        /// <summary>
        /// List forms for dictionary tables come from the shared UI helper, while edit-detail forms
        /// come from the HRM helper just below.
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
        /// After the base layout, one column's position is chosen by whether the system runs with
        /// several organizations. The null check skips this when that column is absent from the
        /// view.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            if (((ColumnView)this.grid.ViewGrid).Columns[StringTable.Get(5273)] != null)
            {
                if (GARRERIAMain.IsMultiOrganization)
                    ((ColumnView)this.grid.ViewGrid).Columns[StringTable.Get(5273)].VisibleIndex = IntConstants.Get(420364);
                else
                    ((ColumnView)this.grid.ViewGrid).Columns[StringTable.Get(5273)].VisibleIndex = IntConstants.Get(420368);
            }
        }

        /// <summary>
        /// When a period at or above a constant index is chosen and m_auto_loadfilter is on, the
        /// period's start and end days are copied into the date editors, and the grid is refiltered
        /// if the system variable allows it. Errors go to ExceptionManager.
        /// </summary>
        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (this.cboPeriod != null)
                {
                    if (this.cboPeriod.ComboBox.SelectedIndex >= IntConstants.Get(420372) && m_auto_loadfilter)
                    {
                        // The cast is valid because SetControls fills the combo from
                        // ReportPeriod.LoadReportPeriod.
                        ReportPeriod objreportperiod = (ReportPeriod)(this.cboPeriod.ComboBox.SelectedItem);
                        dteDate_From.DateTime.EditValue = objreportperiod.DayStart;
                        dteDate_To.DateTime.EditValue = objreportperiod.DayEnd;
                        if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(639261)]))
                        {
                            Filter();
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
        /// Refilters on leaving the start date only when the editor reports a change and the same
        /// system variable used at startup is true. The end-date handler below follows the same
        /// rule.
        /// </summary>
        private void dteDate_From_Leave(object sender, EventArgs e)
        {
            if (dteDate_From.IsChanged)
            {
                if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(639261)]))
                {
                    Filter();
                }
            }
        }

        private void dteDate_To_Leave(object sender, EventArgs e)
        {
            if (dteDate_To.IsChanged)
            {
                if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(639261)]))
                {
                    Filter();
                }
            }
        }

        /// <summary>
        /// Builds tblIssueTran with the grid table's schema and copies each row whose tick column
        /// converts to a 16-bit integer equal to a constant, then closes the form.
        /// InitializeComponent attaches this to cmdFilter's Click. A DBNull tick value makes
        /// Convert.ToInt16 throw, which stops the copy and skips Close.
        /// </summary>
        private void cmdChose_Click(object sender, EventArgs e)
        {
            try
            {
                tblIssueTran = base.DataTable.Clone();
                foreach (DataRow dr in base.DataTable.Rows)
                {
                    if (Convert.ToInt16(dr[StringTable.Get(11042)]) == IntConstants.Get(420376))
                    {
                        DataRow drTran = tblIssueTran.NewRow();
                        // ItemArray is cloned so that the new row gets its own array of values,
                        // while the grid's row stays attached to DataTable.
                        drTran.ItemArray = (object[])dr.ItemArray.Clone();
                        tblIssueTran.Rows.Add(drTran);
                    }
                }
                Close();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// InitializeComponent attaches this to cmdRefresh's Click. It runs Filter without checking
        /// the system variable that gates the automatic reloads.
        /// </summary>
        private void cmdFilter_Click(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs the control's lookup and refilters only when the lookup changed the value. Unlike
        /// the date handlers, this refilter does not check the system variable.
        /// </summary>
        private void txtHr_Building_ID_Lookup(object sender, EventArgs e)
        {

            try
            {
                GARRERIANameIDCom objGARRERIA = (GARRERIANameIDCom)sender;
                objGARRERIA.ProcessLookup();
                if (objGARRERIA.IsChanged)
                {
                    Filter();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// On leaving the ID box the control processes the typed value, but no Filter runs, so the
        /// grid updates only on the next lookup, refresh or date change.
        /// </summary>
        private void txtHr_Building_ID_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        
        /// <summary>
        /// Before showing the customization form, the table is reloaded through FrmLoad, all grid
        /// columns are dropped, rebound and laid out again. FrmLoad must run first because BindGrid
        /// builds the grid from the current DataTable.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            FrmLoad();
            ((ColumnView)this.grid.ViewGrid).Columns.Clear();
            BindGrid();
            LayoutGrid();
            return new CustomizationForm(this, grid, ftsmain);
        }

        /// <summary>
        /// Reloads the main table with a query that uses TableName twice and does not include
        /// m_contractids. The old table is removed from DataSet first so that the load builds a
        /// fresh one under TableName, which is then re-read and used to size the row indicator.
        /// </summary>
        private void FrmLoad()
        {
            DataTable.Clear();
            DataSet.Tables.Remove(DataTable);
            string[] listSqlQuery = new string[IntConstants.Get(420380)];
            listSqlQuery[IntConstants.Get(420384)] = StringTable.Get(812263);
            listSqlQuery[IntConstants.Get(420388)] = this.TableName;
            listSqlQuery[IntConstants.Get(420392)] = StringTable.Get(1160678);
            listSqlQuery[IntConstants.Get(420396)] = this.TableName;
            listSqlQuery[IntConstants.Get(420400)] = StringTable.Get(1160398);
            SqlQuery = string.Concat(listSqlQuery);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery), DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
            grid.SetIndicatorWidth(DataTable.Rows.Count);
            grid.ViewGrid.UpdateSummary();
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and base.Dispose runs in both
            // cases.
            if (disposing) {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Initialize
        /// <summary>
        /// Creates the filter controls, suspends layout on the inherited panels while their sizes
        /// and children are set, wires the handlers and resumes layout. The date editors' Leave
        /// events, the period ComboChange, the ID Lookup and Leave, cmdFilter to cmdChose_Click,
        /// and cmdRefresh to cmdFilter_Click are wired here. Name is set at the end, and the
        /// constructors then extend it.
        /// </summary>
        private void InitializeComponent()
        {
            this.dteDate_From = new GARRERIADateCom();
            this.dteDate_To = new GARRERIADateCom();
            this.cboPeriod = new GARRERIASingleComboCom();
            cmdFilter = new GARRERIAButton();
            this.groupFilter = new GARRERIAShadowPanel();
            this.txtHr_Building_ID = new GARRERIANameIDCom();
            this.cmdRefresh = new GARRERIAButton();
            this.chkFilter = new GARRERIACheckCom();
            ((ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((ISupportInitialize)(this.palLeft)).BeginInit();
            ((ISupportInitialize)(this.groupFilter)).BeginInit();
            this.groupFilter.SuspendLayout();
            this.SuspendLayout();
            //
            // groupControl
            //
            this.groupControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl.Appearance.Options.UseBackColor = IntConstants.Get(420404) != 0;
            this.groupControl.BorderStyle = (BorderStyles)IntConstants.Get(420408);
            this.groupControl.Controls.Add(this.chkFilter);
            this.groupControl.Controls.Add(this.cboPeriod);
            this.groupControl.Controls.Add(this.dteDate_From);
            this.groupControl.Controls.Add(this.dteDate_To);
            this.groupControl.Controls.Add(this.cmdRefresh);
            this.groupControl.NoBorderColor = IntConstants.Get(420412) != 0;
            this.groupControl.Size = new System.Drawing.Size(IntConstants.Get(420416), IntConstants.Get(420420));
            //
            // toolbar
            //
            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(420424), IntConstants.Get(420428));
            //
            // groupGrid
            //
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(420432), IntConstants.Get(420436));
            //
            // palMain
            //
            this.palMain.Size = new System.Drawing.Size(IntConstants.Get(420440), IntConstants.Get(420444));
            //
            // palFill
            //
            this.palFill.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palFill.Appearance.Options.UseBackColor = IntConstants.Get(420448) != 0;
            this.palFill.Size = new System.Drawing.Size(IntConstants.Get(420452), IntConstants.Get(420456));
            //
            // groupBottom
            //
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = IntConstants.Get(420460) != 0;
            this.groupBottom.Controls.Add(this.cmdFilter);
            this.groupBottom.Location = new System.Drawing.Point(IntConstants.Get(420464), IntConstants.Get(420468));
            this.groupBottom.Size = new System.Drawing.Size(IntConstants.Get(420472), IntConstants.Get(420476));
            //
            //groupBox
            //
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = IntConstants.Get(420480) != 0;
            this.groupBox.Controls.Add(this.groupFilter);
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(420484), IntConstants.Get(420488));
            this.groupBox.Controls.SetChildIndex(this.groupFilter, IntConstants.Get(420492));
            this.groupBox.Controls.SetChildIndex(this.groupControl, IntConstants.Get(420496));
            //
            // palLeft
            //
            this.palLeft.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palLeft.Size = new System.Drawing.Size(IntConstants.Get(420500), IntConstants.Get(420504));
            //
            // dteDate_To
            //
            this.dteDate_To.BackColor = System.Drawing.Color.Transparent;
            this.dteDate_To.HelpText = "";
            this.dteDate_To.IsChanged = IntConstants.Get(420508) != 0;
            this.dteDate_To.LabelLength = IntConstants.Get(420512);
            this.dteDate_To.LabelText = StringTable.Get(188441);
            this.dteDate_To.Location = new System.Drawing.Point(IntConstants.Get(420516), IntConstants.Get(420520));
            this.dteDate_To.Name = StringTable.Get(11204);
            this.dteDate_To.Size = new System.Drawing.Size(IntConstants.Get(420524), IntConstants.Get(420528));
            this.dteDate_To.TabIndex = IntConstants.Get(420532);
            this.dteDate_To.Text = StringTable.Get(188441);
            this.dteDate_To.Leave += new EventHandler(this.dteDate_To_Leave);
            //
            // dteDate_From
            //
            this.dteDate_From.BackColor = System.Drawing.Color.Transparent;
            this.dteDate_From.HelpText = "";
            this.dteDate_From.IsChanged = IntConstants.Get(420536) != 0;
            this.dteDate_From.LabelLength = IntConstants.Get(420540);
            this.dteDate_From.LabelText = StringTable.Get(188424);
            this.dteDate_From.Location = new System.Drawing.Point(IntConstants.Get(420544), IntConstants.Get(420548));
            this.dteDate_From.Name = StringTable.Get(11244);
            this.dteDate_From.Size = new System.Drawing.Size(IntConstants.Get(420552), IntConstants.Get(420556));
            this.dteDate_From.TabIndex = IntConstants.Get(420560);
            this.dteDate_From.Text = StringTable.Get(188424);
            this.dteDate_From.Leave += new EventHandler(this.dteDate_From_Leave);
            //
            // cboPeriod
            //
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelLength = IntConstants.Get(420564);
            this.cboPeriod.LabelText = StringTable.Get(11269);
            this.cboPeriod.Location = new System.Drawing.Point(IntConstants.Get(420568), IntConstants.Get(420572));
            this.cboPeriod.Name = StringTable.Get(56386);
            this.cboPeriod.Size = new System.Drawing.Size(IntConstants.Get(420576), IntConstants.Get(420580));
            this.cboPeriod.TabIndex = IntConstants.Get(420584);
            this.cboPeriod.Text = StringTable.Get(11269);
            this.cboPeriod.ComboChange+=new ComboChangedEventHandler(this.cboPeriod_ComboChange);
            //
            // cmdChose
            //
            this.cmdFilter.Anchor = (AnchorStyles)IntConstants.Get(420588);
            this.cmdFilter.Appearance.BackColor = System.Drawing.Color.FromArgb(IntConstants.Get(420592), IntConstants.Get(420596), IntConstants.Get(420600), IntConstants.Get(420604));
            this.cmdFilter.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(420608));
            this.cmdFilter.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdFilter.Appearance.Options.UseBackColor = IntConstants.Get(420612) != 0;
            this.cmdFilter.Appearance.Options.UseFont = IntConstants.Get(420616) != 0;
            this.cmdFilter.Appearance.Options.UseForeColor = IntConstants.Get(420620) != 0;
            this.cmdFilter.HelpText = "";
            this.cmdFilter.Location = new System.Drawing.Point(IntConstants.Get(420624), IntConstants.Get(420628));
            this.cmdFilter.Name = StringTable.Get(1104114);
            this.cmdFilter.Size = new System.Drawing.Size(IntConstants.Get(420632), IntConstants.Get(420636));
            this.cmdFilter.TabIndex = IntConstants.Get(420640);
            this.cmdFilter.Text = StringTable.Get(1160695);
            this.cmdFilter.Click += new EventHandler(this.cmdChose_Click);
            //
            // groupFilter
            //
            this.groupFilter.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupFilter.Appearance.Options.UseBackColor = IntConstants.Get(420644) != 0;
            this.groupFilter.BorderColor = System.Drawing.Color.Empty;
            this.groupFilter.BorderStyle = (BorderStyles)IntConstants.Get(420648);
            this.groupFilter.Controls.Add(this.txtHr_Building_ID);
            this.groupFilter.Dock = (DockStyle)IntConstants.Get(420652);
            this.groupFilter.Location = new System.Drawing.Point(IntConstants.Get(420656), IntConstants.Get(420660));
            this.groupFilter.Name = StringTable.Get(197323);
            this.groupFilter.RoundedSize = new System.Drawing.Size(IntConstants.Get(420664), IntConstants.Get(420668));
            this.groupFilter.Size = new System.Drawing.Size(IntConstants.Get(420672), IntConstants.Get(420676));
            this.groupFilter.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupFilter.TabIndex = IntConstants.Get(420680);
            
            //
            // txtHr_Building_ID
            //
            this.txtHr_Building_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtHr_Building_ID.DisplayName = "";
            this.txtHr_Building_ID.HelpText = "";
            this.txtHr_Building_ID.IsChanged = IntConstants.Get(420684) != 0;
            this.txtHr_Building_ID.LabelText = StringTable.Get(1160714);
            this.txtHr_Building_ID.Location = new System.Drawing.Point(IntConstants.Get(420688), IntConstants.Get(420692));
            this.txtHr_Building_ID.Name = StringTable.Get(1160731);
            this.txtHr_Building_ID.Size = new System.Drawing.Size(IntConstants.Get(420696), IntConstants.Get(420700));
            this.txtHr_Building_ID.TabIndex = IntConstants.Get(420704);
            this.txtHr_Building_ID.Text = StringTable.Get(1160714);
            this.txtHr_Building_ID.TextIDLength = IntConstants.Get(420708);
            this.txtHr_Building_ID.TextNameLength = IntConstants.Get(420712);
            this.txtHr_Building_ID.Lookup+=new LookupEventHandler(this.txtHr_Building_ID_Lookup);
            this.txtHr_Building_ID.Leave+=new EventHandler(this.txtHr_Building_ID_Leave);
            //
            // cmdRefresh
            //
            this.cmdRefresh.HelpText = "";
            this.cmdRefresh.Location = new System.Drawing.Point(IntConstants.Get(420716), IntConstants.Get(420720));
            this.cmdRefresh.Name = StringTable.Get(1160766);
            this.cmdRefresh.Size = new System.Drawing.Size(IntConstants.Get(420724), IntConstants.Get(420728));
            this.cmdRefresh.TabIndex = IntConstants.Get(420732);
            this.cmdRefresh.Text = StringTable.Get(669112);
            this.cmdRefresh.Click += new EventHandler(this.cmdFilter_Click);
            //
            // chkFilter
            //
            this.chkFilter.BackColor = System.Drawing.Color.Transparent;
            this.chkFilter.HelpText = "";
            this.chkFilter.LabelLenght = IntConstants.Get(420736);
            this.chkFilter.LabelText = StringTable.Get(31144);
            this.chkFilter.Location = new System.Drawing.Point(IntConstants.Get(420740), IntConstants.Get(420744));
            this.chkFilter.Name = StringTable.Get(1160785);
            this.chkFilter.Size = new System.Drawing.Size(IntConstants.Get(420748), IntConstants.Get(420752));
            this.chkFilter.TabIndex = IntConstants.Get(420756);
            this.chkFilter.Text = StringTable.Get(31144);
            
            //
            //frmHr_Building_Listing
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(420760), IntConstants.FloatResources(420764));
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(420768), IntConstants.Get(420772));
            this.ControlBox = IntConstants.Get(420776) != 0;
            this.Name = StringTable.Get(1160808);
            ((ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(IntConstants.Get(420780) != 0);
            ((ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(420784) != 0);
            ((ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.Get(420788) != 0);
            ((ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(IntConstants.Get(420792) != 0);
            ((ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(IntConstants.Get(420796) != 0);
            ((ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.Get(420800) != 0);
            ((ISupportInitialize)(this.palLeft)).EndInit();
            ((ISupportInitialize)(this.groupFilter)).EndInit();
            this.groupFilter.ResumeLayout(IntConstants.Get(420804) != 0);
            this.ResumeLayout(IntConstants.Get(420808) != 0);
        }
        #endregion Initialize
    }
}
