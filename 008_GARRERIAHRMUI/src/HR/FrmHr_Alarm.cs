/*
 * Lists rows of one database table in a grid form and reloads them on demand with a query that
 * depends on three check boxes and a month number. LoadData fills the form's DataSet and
 * DataTable, LoadFields describes the columns, and BindGrid attaches editors to them. Filter then
 * clears the table, builds one SQL string from StringTable fragments, reloads it, and shows or
 * hides grid columns for the chosen mode. After that it runs one parameterized query per employee
 * row to fill two text columns. DataSet, DataTable, TableName and SqlQuery are shared by all these
 * steps, so the constructor runs them in a fixed order, and Filter runs again from the filter
 * button and, depending on _firstLoad, on activation.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.ShareBusiness.HR;
using Lookups;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    ///  Báo cáo alarm
    /// </summary>
    public class FrmHr_Alarm : FrmBase2Listing
    {
        #region __________Construction__________
        /// <summary>
        /// Holds the stype argument of the full constructor; the parameterless constructor sets it
        /// to an empty string.
        /// </summary>
        private string _type;
        /// <summary>
        /// OnActivated runs Filter only while this is false, then overwrites it from a constant.
        /// The full constructor never assigns it, so it starts false there and the first activation
        /// of such a form reloads the data.
        /// </summary>
        private bool _firstLoad;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The three check boxes choose which SQL fragments Filter appends and which columns it
        /// shows. Their CheckedChanged handlers, wired in InitializeComponent, reassign all three
        /// boxes whenever one of them becomes checked.
        /// </summary>
        private GARRERIACheckCom cbexEmployee;
        private GARRERIACheckCom cbxShift;
        private GARRERIACheckCom cbxDepartment;
        /// <summary>
        /// Filter reads this control's text as the month number; empty text leaves Filter's default
        /// month in place.
        /// </summary>
        private GARRERIANumericCom cboMonth;
        private GARRERIAButton btnFilter;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHr_Alarm()
        {
            // This constructor only sets the two fields and builds the controls. It loads no data,
            // builds no grid columns and does not set TableName.
            _type = string.Empty;
            _firstLoad = IntConstants.Get(516668) != 0;
            InitializeComponent();
        }
        /// <summary>
        /// Contructor for default
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmHr_Alarm(GARRERIAMain ftsmain, string stype, bool Dialog)
            : base(ftsmain, null, string.Empty, string.Empty, Dialog)
        {
            // InitializeComponent has to come first because the Filter call at the end of this
            // constructor reads cboMonth and the check boxes. Those controls only exist after it
            // runs.
            InitializeComponent();
            _type = stype;
            // TableName is both the key of the DataSet table and a piece spliced into the SQL
            // built by LoadData and Filter, so it is set before any loading step.
            this.TableName = StringTable.Get(8084);
             // Load data source
            this.LoadData();
            // Load fields
            this.LoadFields();
            // Load grid
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
            // Filter is the last step because it clears DataTable and looks up grid columns by
            // name. DataTable exists only after LoadData, and the columns only after BindGrid.
            this.Filter();

            // Only a non-dialog form takes its WindowState from the constant table; a dialog keeps
            // the state set by InitializeComponent.
            if (!Dialog) { base.WindowState = (FormWindowState)IntConstants.Get(516676); }
        }

        /// <summary>
        /// Runs the base layout first, then sets the toolbar's New item visibility from a constant.
        /// It also places at fixed visible positions the two columns that Filter later fills with
        /// day-month-year text, so BindGrid must already have created them.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(515536);
            this.grid.ViewGrid.Columns[StringTable.Get(125088)].VisibleIndex = IntConstants.Get(515540);
            this.grid.ViewGrid.Columns[StringTable.Get(125127)].VisibleIndex = IntConstants.Get(515544);
        }

        #endregion

        #region __________Method__________

        /// <summary>
        /// Replaces the DataSet, fills the TableName table from a SQL string wrapped around
        /// TableName, and points DataTable at it. It then requests six localized lookup tables from
        /// TableManager, passing the same DataSet and the same last argument to each call.
        /// </summary>
        public override void LoadData()
        {
            // A new DataSet on each call means tables from an earlier load are not carried over.
            this.DataSet = new DataSet();
            this.SqlQuery = StringTable.Get(1513100) + this.TableName + StringTable.Get(639387);
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery), this.DataSet, this.TableName);
            // DataTable is the table that BindGrid binds and that Filter clears and reloads, so it
            // must refer to the table just loaded.
            this.DataTable = this.DataSet.Tables[this.TableName];
            DataTable listMuster = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(3486), StringTable.Get(716567), StringTable.Get(8117));
            DataTable listDepartment = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(3119), StringTable.Get(1513496), StringTable.Get(8117));
            DataTable listPosition = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(136170), StringTable.Get(1513571), StringTable.Get(8117));
            DataTable listEmLock = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(136291), StringTable.Get(1513618), StringTable.Get(8117));
            DataTable listEmLoact = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(45111), StringTable.Get(1513669), StringTable.Get(8117));
            DataTable listEmEvaluationType = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(136314), StringTable.Get(1513732), StringTable.Get(8117));
        }

        /// <summary>
        /// Builds a new FieldInfo list with one entry per column name. Each entry's DbType and flag
        /// come from a pair of IntConstants values, and any non-zero value makes the flag true.
        /// BindGrid asks GetFieldInfo for these same names, and the constructor calls this method
        /// before BindGrid.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(4996), (DbType)IntConstants.Get(515548), IntConstants.Get(515552) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1110), (DbType)IntConstants.Get(515556), IntConstants.Get(515560) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(3724), (DbType)IntConstants.Get(515564), IntConstants.Get(515568) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1271), (DbType)IntConstants.Get(515572), IntConstants.Get(515576) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49032), (DbType)IntConstants.Get(515580), IntConstants.Get(515584) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(28117), (DbType)IntConstants.Get(515588), IntConstants.Get(515592) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49055), (DbType)IntConstants.Get(515596), IntConstants.Get(515600) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(25718), (DbType)IntConstants.Get(515604), IntConstants.Get(515608) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(25741), (DbType)IntConstants.Get(515612), IntConstants.Get(515616) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(25780), (DbType)IntConstants.Get(515620), IntConstants.Get(515624) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(25821), (DbType)IntConstants.Get(515628), IntConstants.Get(515632) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49918), (DbType)IntConstants.Get(515636), IntConstants.Get(515640) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49078), (DbType)IntConstants.Get(515644), IntConstants.Get(515648) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(50049), (DbType)IntConstants.Get(515652), IntConstants.Get(515656) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49119), (DbType)IntConstants.Get(515660), IntConstants.Get(515664) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(50172), (DbType)IntConstants.Get(515668), IntConstants.Get(515672) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49148), (DbType)IntConstants.Get(515676), IntConstants.Get(515680) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49195), (DbType)IntConstants.Get(515684), IntConstants.Get(515688) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49226), (DbType)IntConstants.Get(515692), IntConstants.Get(515696) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49245), (DbType)IntConstants.Get(515700), IntConstants.Get(515704) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49268), (DbType)IntConstants.Get(515708), IntConstants.Get(515712) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49303), (DbType)IntConstants.Get(515716), IntConstants.Get(515720) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49336), (DbType)IntConstants.Get(515724), IntConstants.Get(515728) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49373), (DbType)IntConstants.Get(515732), IntConstants.Get(515736) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49394), (DbType)IntConstants.Get(515740), IntConstants.Get(515744) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(45140), (DbType)IntConstants.Get(515748), IntConstants.Get(515752) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49417), (DbType)IntConstants.Get(515756), IntConstants.Get(515760) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49438), (DbType)IntConstants.Get(515764), IntConstants.Get(515768) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49459), (DbType)IntConstants.Get(515772), IntConstants.Get(515776) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49484), (DbType)IntConstants.Get(515780), IntConstants.Get(515784) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49513), (DbType)IntConstants.Get(515788), IntConstants.Get(515792) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49534), (DbType)IntConstants.Get(515796), IntConstants.Get(515800) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49551), (DbType)IntConstants.Get(515804), IntConstants.Get(515808) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(3199), (DbType)IntConstants.Get(515812), IntConstants.Get(515816) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(10391), (DbType)IntConstants.Get(515820), IntConstants.Get(515824) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1513807), (DbType)IntConstants.Get(515828), IntConstants.Get(515832) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1513862), (DbType)IntConstants.Get(515836), IntConstants.Get(515840) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1513905), (DbType)IntConstants.Get(515844), IntConstants.Get(515848) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(3162), (DbType)IntConstants.Get(515852), IntConstants.Get(515856) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(3509), (DbType)IntConstants.Get(515860), IntConstants.Get(515864) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(3463), (DbType)IntConstants.Get(515868), IntConstants.Get(515872) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(196699), (DbType)IntConstants.Get(515876), IntConstants.Get(515880) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1210), (DbType)IntConstants.Get(515884), IntConstants.Get(515888) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1231), (DbType)IntConstants.Get(515892), IntConstants.Get(515896) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(10931), (DbType)IntConstants.Get(515900), IntConstants.Get(515904) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(48992), (DbType)IntConstants.Get(515908), IntConstants.Get(515912) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(49013), (DbType)IntConstants.Get(515916), IntConstants.Get(515920) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(665539), (DbType)IntConstants.Get(515924), IntConstants.Get(515928) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1485543), (DbType)IntConstants.Get(515932), IntConstants.Get(515936) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(196751), (DbType)IntConstants.Get(515940), IntConstants.Get(515944) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(188927), (DbType)IntConstants.Get(515948), IntConstants.Get(515952) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(196778), (DbType)IntConstants.Get(515956), IntConstants.Get(515960) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1513952), (DbType)IntConstants.Get(515964), IntConstants.Get(515968) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(31694), (DbType)IntConstants.Get(515972), IntConstants.Get(515976) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1513983), (DbType)IntConstants.Get(515980), IntConstants.Get(515984) != 0));
            // These two entries are the columns Filter overwrites with text built from each
            // employee's start and end values.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(125088), (DbType)IntConstants.Get(515988), IntConstants.Get(515992) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(125127), (DbType)IntConstants.Get(515996), IntConstants.Get(516000) != 0));
            // This is the third column whose visibility Filter switches for each check-box mode.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1513992), (DbType)IntConstants.Get(516004), IntConstants.Get(516008) != 0));
        }

        /// <summary>
        /// Creates the grid over DataSet, DataTable and TableName, then assigns each column an
        /// editor. Most columns are text columns with two flags taken from IntConstants. One column
        /// is a multi-column combo, and several are date columns given empty format strings. Data
        /// is bound only after every column has been set.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(this.DataSet, this.DataTable, this.TableName);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(516012) != 0, IntConstants.Get(516016) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(516020) != 0, IntConstants.Get(516024) != 0);
            // The combo's item list comes from Hr_Employee_Sex.GetEmployeeSexList at bind time, so
            // it holds the items present when the grid is built.
            grid.SetComboMultiColumn(this.GetFieldInfo(StringTable.Get(3724)), Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            grid.SetDateColumn(this.GetFieldInfo(StringTable.Get(1271)), "", "");
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49032)), IntConstants.Get(516028) != 0, IntConstants.Get(516032) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(28117)), IntConstants.Get(516036) != 0, IntConstants.Get(516040) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49055)), IntConstants.Get(516044) != 0, IntConstants.Get(516048) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(25718)), IntConstants.Get(516052) != 0, IntConstants.Get(516056) != 0);
            grid.SetDateColumn(this.GetFieldInfo(StringTable.Get(25741)), "", "");
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(25780)), IntConstants.Get(516060) != 0, IntConstants.Get(516064) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49268)), IntConstants.Get(516068) != 0, IntConstants.Get(516072) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49303)), IntConstants.Get(516076) != 0, IntConstants.Get(516080) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49336)), IntConstants.Get(516084) != 0, IntConstants.Get(516088) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49373)), IntConstants.Get(516092) != 0, IntConstants.Get(516096) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49394)), IntConstants.Get(516100) != 0, IntConstants.Get(516104) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(45140)), IntConstants.Get(516108) != 0, IntConstants.Get(516112) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49417)), IntConstants.Get(516116) != 0, IntConstants.Get(516120) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49438)), IntConstants.Get(516124) != 0, IntConstants.Get(516128) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49459)), IntConstants.Get(516132) != 0, IntConstants.Get(516136) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49484)), IntConstants.Get(516140) != 0, IntConstants.Get(516144) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49513)), IntConstants.Get(516148) != 0, IntConstants.Get(516152) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49534)), IntConstants.Get(516156) != 0, IntConstants.Get(516160) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(49551)), IntConstants.Get(516164) != 0, IntConstants.Get(516168) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(516172) != 0, IntConstants.Get(516176) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(516180) != 0, IntConstants.Get(516184) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(1513807)), IntConstants.Get(516188) != 0, IntConstants.Get(516192) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(516196) != 0, IntConstants.Get(516200) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(516204) != 0, IntConstants.Get(516208) != 0);
            grid.SetTextColumn(this.GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(516212) != 0, IntConstants.Get(516216) != 0);
            grid.SetDateColumn(this.GetFieldInfo(StringTable.Get(59693)), "", "");
            // These two date columns are the ones Filter later fills with day-month-year strings
            // for each employee.
            grid.SetDateColumn(this.GetFieldInfo(StringTable.Get(125088)), "", "");
            grid.SetDateColumn(this.GetFieldInfo(StringTable.Get(125127)), "", "");

            grid.BindData();
            // Recomputes grid summaries for the rows that were just bound.
            this.grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Filter
        /// </summary>
        public override void Filter()
        {
            // The month starts at a constant default. Non-empty control text replaces it through
            // int.Parse, which throws FormatException for text that is not an integer and
            // OverflowException outside the Int32 range.
            int month = IntConstants.Get(516220);
            if (!string.IsNullOrEmpty(this.cboMonth.NumericTextBox.EditValue.ToString()))
                month = int.Parse(this.cboMonth.NumericTextBox.EditValue.ToString());
            // The table is cleared before the reload so that rows from the previous filter do not
            // stay alongside the new result.
            this.DataTable.Clear();
            // The query is built by concatenating StringTable fragments. The month goes in as
            // plain integer text, so month 7 becomes the single character "7".
            this.SqlQuery = StringTable.Get(1514011);

            // The default fragment is used only when no box is checked. Every checked box appends
            // its own fragment, so if several are checked, all their fragments are joined in the
            // order shift, employee, department.
            if (!this.cbexEmployee.CheckBox.Checked && !this.cbxShift.CheckBox.Checked && !this.cbxDepartment.CheckBox.Checked)
                this.SqlQuery = this.SqlQuery + StringTable.Get(1514335) + this.TableName + StringTable.Get(1514348);
            if (this.cbxShift.CheckBox.Checked)
            {
                this.SqlQuery = this.SqlQuery + StringTable.Get(1514335) + this.TableName + StringTable.Get(1515352) + month.ToString() + StringTable.Get(1516152);
            }
            if (this.cbexEmployee.CheckBox.Checked)
            {
                this.SqlQuery = this.SqlQuery + StringTable.Get(1514335) + this.TableName + StringTable.Get(1516199) + month.ToString() + StringTable.Get(1516393) + month.ToString() + StringTable.Get(1516729);
            }
            if (this.cbxDepartment.CheckBox.Checked)
            {
                // Department mode appends an extra fragment before its main one. Its main
                // fragment, like the employee one, contains the month twice.
                this.SqlQuery = this.SqlQuery + StringTable.Get(1516770);
                this.SqlQuery = this.SqlQuery + StringTable.Get(1514335) + this.TableName + StringTable.Get(1516948) + month.ToString() + StringTable.Get(1517890) + month.ToString() + StringTable.Get(1518246);
            }
            // The closing fragment is appended in every mode, including the default one.
            this.SqlQuery = this.SqlQuery + StringTable.Get(1518430);
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery), this.DataSet, this.TableName);
            // DataTable is re-read from the DataSet by name after the load, so later steps work on
            // whatever table LoadDataSet left under TableName.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Column settings follow the first checked box in the order employee, department,
            // shift. When no box is checked, none of these columns are touched and they keep the
            // state left by an earlier call or by LoadLayout.
            if (this.cbexEmployee.CheckBox.Checked)
            {
                this.grid.ViewGrid.Columns[StringTable.Get(125088)].Visible = IntConstants.Get(516324) != 0;
                this.grid.ViewGrid.Columns[StringTable.Get(125127)].Visible = IntConstants.Get(516328) != 0;
                this.grid.ViewGrid.Columns[StringTable.Get(1513992)].Visible = IntConstants.Get(516332) != 0;
            }
            else if (this.cbxDepartment.CheckBox.Checked)
            {
                this.grid.ViewGrid.Columns[StringTable.Get(125088)].Visible = IntConstants.Get(516336) != 0;
                this.grid.ViewGrid.Columns[StringTable.Get(125127)].Visible = IntConstants.Get(516340) != 0;
                this.grid.ViewGrid.Columns[StringTable.Get(1513992)].Visible = IntConstants.Get(516344) != 0;
            }
            else if (this.cbxShift.CheckBox.Checked)
            {
                // Shift mode moves the two text columns to fixed positions instead of setting
                // their visibility. It also sets the visibility of a fourth column.
                this.grid.ViewGrid.Columns[StringTable.Get(125088)].VisibleIndex = IntConstants.Get(516348);
                this.grid.ViewGrid.Columns[StringTable.Get(125127)].VisibleIndex = IntConstants.Get(516352);
                this.grid.ViewGrid.Columns[StringTable.Get(1513992)].Visible = IntConstants.Get(516356) != 0;
                this.grid.ViewGrid.Columns[StringTable.Get(1210)].Visible = IntConstants.Get(516360) != 0;
            }
          
            // Each row with a non-empty employee id triggers its own query, so a result of N such
            // rows costs N further round trips.
            foreach (DataRow dt in this.DataSet.Tables[this.TableName].Rows)
            {
                var employeeid = dt[StringTable.Get(4996)].ToString();
                if (employeeid != string.Empty)
                {
                    // The employee id goes in as a named parameter built by BuildParameterName
                    // rather than being spliced into the SQL text.
                    this.SqlQuery = StringTable.Get(1518519) + this.GARRERIAMain.BuildParameterName(StringTable.Get(4996));
                    var Command = this.GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery);
                    this.GARRERIAMain.DbMain.AddInParameter(Command, StringTable.Get(4996), (DbType)IntConstants.Get(516364), employeeid);
                    // Every returned row that has both values overwrites the same two cells, so
                    // when several rows qualify, the last one returned wins. When none qualify,
                    // the cells keep the values loaded by the main query.
                    foreach (DataRow j in this.GARRERIAMain.DbMain.LoadDataTable(Command, StringTable.Get(179587)).Rows)
                    {
                        // The checks compare ToString() with an empty string. DBNull converts to
                        // an empty string, so rows with a null in either column are skipped.
                        if (j[StringTable.Get(1210)].ToString() != string.Empty)
                        {
                            if (j[StringTable.Get(1231)].ToString() != string.Empty)
                            {
                                // The text is Day, separator, Month, separator, Year, with no zero
                                // padding: day 5 and month 3 produce "5", the separator, "3", the
                                // separator, then the year. The casts to DateTime throw
                                // InvalidCastException if a column holds another type.
                                dt[StringTable.Get(125088)] = ((DateTime)j[StringTable.Get(1210)]).Day.ToString() + StringTable.Get(93624) + ((DateTime)j[StringTable.Get(1210)]).Month.ToString() + StringTable.Get(93624) + ((DateTime)j[StringTable.Get(1210)]).Year.ToString();
                                dt[StringTable.Get(125127)] = ((DateTime)j[StringTable.Get(1231)]).Day.ToString() + StringTable.Get(93624) + ((DateTime)j[StringTable.Get(1231)]).Month.ToString() + StringTable.Get(93624) + ((DateTime)j[StringTable.Get(1231)]).Year.ToString();
                            }
                        }
                    }
                }
            }
          
            // Summaries are recomputed after the loop because it changed cell values after the
            // load.
            this.grid.ViewGrid.UpdateSummary();
        }

        #region ___OnActivated___
        /// <summary>
        /// Tai lai du lieu khi form duoc kich hoat lai
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivated(EventArgs e)
        {

            // Filter runs only while _firstLoad is false. The flag is then set from a constant,
            // and that constant decides whether later activations reload as well.
            if (!this._firstLoad)
            {
                this.Filter();
            }
            this._firstLoad = IntConstants.Get(516416) != 0;
        }
        #endregion

        #region __________Event__________
        /// <summary>
        /// Re-runs Filter with the current month text and check-box states; any exception from
        /// Filter is not caught here.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            this.Filter();
        }

        /// <summary>
        /// Acts only when the box becomes checked; unchecking it does nothing. It then assigns its
        /// own Checked and the other two boxes' Checked from constants. Exceptions go to
        /// ExceptionManager instead of leaving the event handler.
        /// </summary>
        private void cbxShift_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cbxShift.CheckBox.Checked)
                {
                    this.cbxShift.CheckBox.Checked = IntConstants.Get(516420) != 0;
                    this.cbexEmployee.CheckBox.Checked = IntConstants.Get(516424) != 0;
                    this.cbxDepartment.CheckBox.Checked = IntConstants.Get(516428) != 0;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same pattern as the shift handler, with the employee box as the trigger; its three
        /// assignments use their own constants.
        /// </summary>
        private void cbexEmployee_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cbexEmployee.CheckBox.Checked)
                {
                    this.cbexEmployee.CheckBox.Checked = IntConstants.Get(516432) != 0;
                    this.cbxShift.CheckBox.Checked = IntConstants.Get(516436) != 0;
                    this.cbxDepartment.CheckBox.Checked = IntConstants.Get(516440) != 0;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same pattern again with the department box as the trigger, using a third set of
        /// constants for the three assignments.
        /// </summary>
        private void cbxDepartment_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cbxDepartment.CheckBox.Checked)
                {
                    this.cbxDepartment.CheckBox.Checked = IntConstants.Get(516444) != 0;
                    this.cbexEmployee.CheckBox.Checked = IntConstants.Get(516448) != 0;
                    this.cbxShift.CheckBox.Checked = IntConstants.Get(516452) != 0;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #endregion

        #region __________Designer__________
        /// <summary>
        /// Disposes the components container only when disposing and only if it exists, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three check boxes, the month box and the filter button, and adds them to
        /// groupControl. Sizes, positions, labels and tab order come from IntConstants and
        /// StringTable, and the button image comes from the form's resources. It wires the
        /// check-box and button events. The base groups are wrapped in BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout so that layout runs once after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Alarm));
            this.cbxShift = new GARRERIACheckCom();
            this.cbexEmployee = new GARRERIACheckCom();
            this.cbxDepartment = new GARRERIACheckCom();
            this.cboMonth = new GARRERIANumericCom();
            this.btnFilter = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Controls.Add(this.btnFilter);
            this.groupControl.Controls.Add(this.cboMonth);
            this.groupControl.Controls.Add(this.cbxDepartment);
            this.groupControl.Controls.Add(this.cbexEmployee);
            this.groupControl.Controls.Add(this.cbxShift);
            this.groupControl.NoBorderColor = IntConstants.Get(516456) != 0;
            this.groupControl.Size = new System.Drawing.Size(IntConstants.Get(516460), IntConstants.Get(516464));
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(516468), IntConstants.Get(516472));
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(516476), IntConstants.Get(516480));
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(516484), IntConstants.Get(516488));
            this.groupGrid.NoBorderColor = IntConstants.Get(516492) != 0;
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(516496), IntConstants.Get(516500));
            // 
            // groupBottom
            // 
            this.groupBottom.NoBorderColor = IntConstants.Get(516504) != 0;
            this.groupBottom.Size = new System.Drawing.Size(IntConstants.Get(516508), IntConstants.Get(516512));
            // 
            // cbxShift
            // 
            this.cbxShift.HelpText = "";
            this.cbxShift.LabelLenght = IntConstants.Get(516516);
            this.cbxShift.LabelText = StringTable.Get(1519133);
            this.cbxShift.Location = new System.Drawing.Point(IntConstants.Get(516520), IntConstants.Get(516524));
            this.cbxShift.Name = StringTable.Get(1519194);
            this.cbxShift.Size = new System.Drawing.Size(IntConstants.Get(516528), IntConstants.Get(516532));
            this.cbxShift.TabIndex = IntConstants.Get(516536);
            this.cbxShift.Text = StringTable.Get(1519133);
            this.cbxShift.CheckedChanged += new System.EventHandler(this.cbxShift_CheckStateChanged);
            // 
            // cbexEmployee
            // 
            this.cbexEmployee.HelpText = "";
            this.cbexEmployee.LabelLenght = IntConstants.Get(516540);
            this.cbexEmployee.LabelText = StringTable.Get(1519231);
            this.cbexEmployee.Location = new System.Drawing.Point(IntConstants.Get(516544), IntConstants.Get(516548));
            this.cbexEmployee.Name = StringTable.Get(1519272);
            this.cbexEmployee.Size = new System.Drawing.Size(IntConstants.Get(516552), IntConstants.Get(516556));
            this.cbexEmployee.TabIndex = IntConstants.Get(516560);
            this.cbexEmployee.Text = StringTable.Get(1519231);
            this.cbexEmployee.CheckedChanged += new System.EventHandler(this.cbexEmployee_CheckStateChanged);
            // 
            // cbxDepartment
            // 
            this.cbxDepartment.HelpText = "";
            this.cbxDepartment.LabelLenght = IntConstants.Get(516564);
            this.cbxDepartment.LabelText = StringTable.Get(1519303);
            this.cbxDepartment.Location = new System.Drawing.Point(IntConstants.Get(516568), IntConstants.Get(516572));
            this.cbxDepartment.Name = StringTable.Get(1519344);
            this.cbxDepartment.Size = new System.Drawing.Size(IntConstants.Get(516576), IntConstants.Get(516580));
            this.cbxDepartment.TabIndex = IntConstants.Get(516584);
            this.cbxDepartment.Text = StringTable.Get(1519303);
            this.cbxDepartment.CheckedChanged += new System.EventHandler(this.cbxDepartment_CheckStateChanged);
            // 
            // cboMonth
            // 
            this.cboMonth.HelpText = "";
            this.cboMonth.IsChanged = IntConstants.Get(516588) != 0;
            this.cboMonth.LabelLength = IntConstants.Get(516592);
            this.cboMonth.LabelText = StringTable.Get(1519381);
            this.cboMonth.Location = new System.Drawing.Point(IntConstants.Get(516596), IntConstants.Get(516600));
            this.cboMonth.Name = StringTable.Get(2254);
            this.cboMonth.Size = new System.Drawing.Size(IntConstants.Get(516604), IntConstants.Get(516608));
            this.cboMonth.TabIndex = IntConstants.Get(516612);
            this.cboMonth.Text = StringTable.Get(1519381);
            // 
            // btnFilter
            // 
            this.btnFilter.HelpText = "";
            this.btnFilter.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(11084));
            this.btnFilter.Location = new System.Drawing.Point(IntConstants.Get(516616), IntConstants.Get(516620));
            this.btnFilter.Name = StringTable.Get(11111);
            this.btnFilter.Size = new System.Drawing.Size(IntConstants.Get(516624), IntConstants.Get(516628));
            this.btnFilter.TabIndex = IntConstants.Get(516632);
            this.btnFilter.Text = StringTable.Get(30460);
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // FrmHr_Alarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(516636), IntConstants.FloatResources(516640));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(516644);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(516648), IntConstants.Get(516652));
            this.Name = StringTable.Get(1519420);
            this.Text = StringTable.Get(1519420);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(IntConstants.Get(516656) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.Get(516660) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.ResumeLayout(IntConstants.Get(516664) != 0);
        }
        #endregion
    }
}
