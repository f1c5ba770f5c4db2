/*
 * Shows an editable list of rows for a chosen date range, with a tree of records linked by id and
 * parent id beside a grid of editable rows. The constructor builds the controls and picks a report
 * period that covers today. It then creates the Hr_Training_Employee_Sm data object, binds the
 * tree and the grid, and focuses a tree node. The period combo and the date pickers feed Day_Start
 * and Day_End, which LoadData hands to the data object on later calls such as the one the Refresh
 * button makes. Edits in lookup and combo columns copy related values from other tables of the
 * same DataSet through GetValue, and a course combo filters the grid.
 */
#region using System
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
#endregion
#region using Firm
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using Resources;
#endregion

namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary> 
    /// Summary description for FrmHr_Training_Employee_Sm_EditList.
    /// </summary>
    public class FrmHr_Training_Employee_Sm_EditList : FrmDataEditList
    {
        #region Khai báo biến
        /// <summary>
        /// Typed reference to the same object as DataObject. It is assigned only when LoadData
        /// first creates the data object, so it stays null until then.
        /// </summary>
        private Hr_Training_Employee_Sm OBJ = null;
        /// <summary>
        /// Start and end of the date range that LoadData hands to the data object. The period combo
        /// and the Refresh button overwrite them.
        /// </summary>
        public DateTime Day_Start = DateTime.Today;
        public DateTime Day_End = DateTime.Today;
        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Toolbar controls placed in groupTop by InitializeComponent. Their handlers are wired
        /// there, so renaming a handler here needs the matching change in that method.
        /// </summary>
        private GARRERIAButton btn_Import;
        private GARRERIAButton btn_Refresh;
        private GARRERIADateCom dt_Start_Search;
        private GARRERIADateCom dt_End_Search;
        private GARRERIASingleComboCom txt_Period;
        private GARRERIASingleComboCom txt_Course_Search;
        #region constructor
        /// <summary>
        /// Parameterless constructor that only builds the controls. It skips data loading and
        /// binding, so the grid and tree stay empty.
        /// </summary>
        public FrmHr_Training_Employee_Sm_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Training_Employee_Sm_EditList(GARRERIAMain garreriaMain)
            : base(garreriaMain)
        {
            Day_Start = DateTime.Today;
            Day_End = DateTime.Today;

            // The same id key links tree nodes to grid rows. ParentRelGridIdField names the grid
            // column that refers back to the parent row.
            RelTreeListIdField = StringTable.Get(3162);
            RelGridIdField = StringTable.Get(3162);
            ParentRelGridIdField = StringTable.Get(10391);

            ShowTreeList = IntConstants.Get(397700) != 0;

            // The order matters: the controls must exist before LoadComboPeriod reads the date
            // pickers, and data must be loaded before BindTreeList and ConfigGrid read
            // DataObject's tables.
            InitializeComponent();
            LoadComboPeriod(Day_Start, Day_End);
            SetControls();
            LoadData();
            BindTreeList();
            ConfigTreeList();
            ConfigGrid();
            LoadLayout();
            // The first node, at a configured index, is focused only when the tree holds more
            // nodes than a configured threshold. This avoids indexing an empty Nodes collection.
            if (((DevExpress.XtraTreeList.TreeList)this.treeList).Nodes.Count > IntConstants.Get(397704))
            {
                int rs = ((DevExpress.XtraTreeList.TreeList)this.treeList).SetFocusedNode(((DevExpress.XtraTreeList.TreeList)this.treeList).Nodes[IntConstants.Get(397708)]);
            }
        }
        #endregion

        #region Load Data
        public override void LoadData()
        {
            // The first call only creates the data object and keeps a typed copy in OBJ. Later
            // calls copy the current Day_Start and Day_End into it and reload, so a date change
            // takes effect only on a later call.
            if (DataObject == null)
            {
                DataObject = new Hr_Training_Employee_Sm(GARRERIAMain, IntConstants.Get(397244) != 0);
                OBJ = (Hr_Training_Employee_Sm)DataObject;
            }
            else
            {
                OBJ.Start_Date = Day_Start;
                OBJ.End_Date = Day_End;
                OBJ.LoadData();
            }
        }
        #endregion

        #region Set onload properties for controls
        /// <summary>
        /// Fills the course search combo from a table in the data object's DataSet, using one
        /// column as id and another as name. The course filter handler compares against that id.
        /// </summary>
        public override void SetControls()
        {
            //Set sourse for dailog search
            txt_Course_Search.SetNameID(DataObject.DataSet.Tables[StringTable.Get(146131)], StringTable.Get(45202), StringTable.Get(50884), IntConstants.Get(397248) != 0);

        }
        #endregion

        #region Bind data Gridview
        /// <summary>
        /// CreateGrid must run first and BindData last. Each call in between sets the editor and
        /// flags for one column, so adding a column means adding a call before BindData.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(397252) != 0,
                IntConstants.Get(397256) != 0);

            grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)));

            // This combo takes its choices from a table in the same DataSet. GridComboChanged
            // later looks up the chosen key in that same table to fill the date and course
            // columns.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(995353)), DataObject.DataSet.Tables[StringTable.Get(146174)], StringTable.Get(995392),
                StringTable.Get(995353), ComboComType.NameOnly, IntConstants.Get(397264) != 0);

            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(995435)), "", "");

            // The choices for this column come from a list built by the business class, not from a
            // table in the DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(995462)),
                Hr_Training_Employee_Sm.List_Training_Result(GARRERIAMain));

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(995495)), IntConstants.Get(397268) != 0, IntConstants.Get(397272) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(995514)), IntConstants.Get(397276) != 0, IntConstants.Get(397280) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(995533)), IntConstants.Get(397284) != 0, IntConstants.Get(397288) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(995552)), IntConstants.Get(397292) != 0, IntConstants.Get(397296) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(995571)), IntConstants.Get(397300) != 0, IntConstants.Get(397304) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(995590)), IntConstants.Get(397308));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(995609)), IntConstants.Get(397312));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(995628)), IntConstants.Get(397316));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(995647)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(995664)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(995681)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(397320) != 0, IntConstants.Get(397324) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4606)), IntConstants.Get(397328) != 0, IntConstants.Get(397332) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4639)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4662)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4689)), IntConstants.Get(397336) != 0, IntConstants.Get(397340) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(397344) != 0, IntConstants.Get(397348) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(397352) != 0, IntConstants.Get(397356) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(397360) != 0, IntConstants.Get(397364) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(397368) != 0, IntConstants.Get(397372) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(397376) != 0, IntConstants.Get(397380) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(24457)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(93145)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(93164)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(50884)), IntConstants.Get(397384) != 0, IntConstants.Get(397388) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(45202)), IntConstants.Get(397392) != 0, IntConstants.Get(397396) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(995042)), IntConstants.Get(397400) != 0, IntConstants.Get(397404) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(397408) != 0,
                IntConstants.Get(397412) != 0);
            grid.BindData();
        }
        #endregion

        #region Load Data Combo formula search
        /// <summary>
        /// Loads the report periods into the combo and selects the first one, in loop order, whose
        /// range covers the whole of day_start to day_end. For example, with the periods Jan 1–31
        /// and Feb 1–28 and both dates set to Feb 10, January fails the DayEnd check, February
        /// matches, and the loop stops there.
        /// </summary>
        public void LoadComboPeriod(DateTime day_start, DateTime day_end)
        {
            ArrayList arr = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, IntConstants.Get(397416) != 0);
            txt_Period.Set(arr);
            //Chọn kỳ tính lương
            txt_Period.ComboBox.SelectedIndex = IntConstants.Get(397420);
            for (int i = IntConstants.Get(397424); i < this.txt_Period.ComboBox.Properties.Items.Count; i += IntConstants.Get(397428))
            {
                ReportPeriod item = (ReportPeriod)this.txt_Period.ComboBox.Properties.Items[i];
                if (item.DayStart <= day_start)
                {
                    if (item.DayEnd >= day_end)
                    {
                        this.txt_Period.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            // The range is read back from the date pickers, not from the chosen period. Whatever
            // the pickers hold once the selection is made becomes the search range.
            Day_Start = (DateTime)this.dt_Start_Search.DateTime.EditValue;
            Day_End = (DateTime)this.dt_End_Search.DateTime.EditValue;
        }
        #endregion

        #region Bind data TreeList
        /// <summary>
        /// Builds the tree from one table of the DataSet, using the same id and parent id keys that
        /// the constructor sets for the tree-grid relation.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[StringTable.Get(3119)],
                StringTable.Get(3162), StringTable.Get(10391));

            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(397432) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(397436) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(397440) != 0);

            treeList.BindData();
        }
        #endregion

        #region Method on Control
        /// <summary>
        /// After the base class adds the record, any filter on the parent-link column of the grid
        /// view is cleared.
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[StringTable.Get(10391)].ClearFilter();
        }
        #endregion

        #region Form list data
        /// <summary>
        /// Hands the choice of dictionary form for a table name to a shared lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #region Event Comboboxs

        /// <summary>
        /// Copies the chosen period's bounds into both date pickers and into Day_Start and Day_End
        /// without reloading. The new range is loaded on the next Refresh. Only GARRERIAException
        /// is handled here; any other exception propagates.
        /// </summary>
        private void txt_Period_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod rp = (ReportPeriod)this.txt_Period.ComboBox.SelectedItem;
                this.dt_Start_Search.DateTime.EditValue = rp.DayStart;
                this.dt_End_Search.DateTime.EditValue = rp.DayEnd;
                Day_Start = rp.DayStart;
                Day_End = rp.DayEnd;
            }
            catch (GARRERIAException fe)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }
        #endregion

        #region Event controls
        /// <summary>
        /// The picker values are cast straight to DateTime, so both pickers must hold a date.
        /// LoadData then passes the range to the data object and reloads it.
        /// </summary>
        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            Day_Start = (DateTime)this.dt_Start_Search.DateTime.EditValue;
            Day_End = (DateTime)this.dt_End_Search.DateTime.EditValue;
            LoadData();
        }

        /// <summary>
        /// The selected id is lowercased before it is compared with a string-table value. A match
        /// clears the filter on the course column; any other id filters that column with a filter
        /// string built from a prefix and Functions.PopulateString(key).
        /// </summary>
        private void txt_Course_Search_ComboChange(object sender, ComboChangedEventArgs e)
        {
            string key = ((ItemCombobox)((DevExpress.XtraEditors.BaseEdit)this.txt_Course_Search.ComboBox).EditValue).Id.ToString();
            if (key.ToLower() == StringTable.Get(995698))
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[StringTable.Get(50884)].ClearFilter();
            }
            else
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[StringTable.Get(50884)].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(StringTable.Get(995705) + Functions.PopulateString(key));
            }
        }

        /// <summary>
        /// Gán các giá trị theo combobox
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            // Acts only when the edited column's name, uppercased, equals the string-table value,
            // so the match requires that value to be upper case. It runs the base lookup and then
            // copies a related field from the lookup table into another column of the same row.
            // Any exception goes to the exception manager.
            try
            {
                DataRow row = ((DevExpress.XtraGrid.Views.Grid.GridView)gr.ViewGrid).GetDataRow(nrow);
                if (ncol.FieldName.ToUpper() == StringTable.Get(4996))
                {
                    bool rs = base.ProcessLookupColumn(gr, (DevExpress.XtraEditors.BaseEdit)textbox, StringTable.Get(285635), StringTable.Get(8117), nrow, ncol, (string[])null, (string[])null);
                    grid.SetValue(nrow, ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[StringTable.Get(1110)], GetValue(row[StringTable.Get(4996)], StringTable.Get(1110), StringTable.Get(285635)));
                }
            }
            catch (Exception e)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(e);
            }
        }

        public override void GridComboChanged(int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol, object row)
        {
            // Fires for combo edits in the grid. Only the combo column bound in BindGrid triggers
            // the copying below.
            try
            {
                DataRow rowGrid = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetDataRow(nrow);
                if (ncol.FieldName.ToUpper() == StringTable.Get(995353))
                {
                    // Each call looks up the chosen combo key in the source table through GetValue
                    // and writes one of its fields into the row.
                    grid.SetValue(nrow, ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[StringTable.Get(24457)], GetValue(rowGrid[StringTable.Get(995353)], StringTable.Get(24457), StringTable.Get(146174)));
                    grid.SetValue(nrow, ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[StringTable.Get(93145)], GetValue(rowGrid[StringTable.Get(995353)], StringTable.Get(93145), StringTable.Get(146174)));
                    grid.SetValue(nrow, ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[StringTable.Get(93164)], GetValue(rowGrid[StringTable.Get(995353)], StringTable.Get(93164), StringTable.Get(146174)));
                    grid.SetValue(nrow, ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[StringTable.Get(50884)], GetValue(rowGrid[StringTable.Get(995353)], StringTable.Get(50884), StringTable.Get(146174)));
                    // Reads back the value written a few lines earlier, so this line must stay
                    // after those SetValue calls.
                    grid.SetValue(nrow, ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[StringTable.Get(995435)], rowGrid[StringTable.Get(24457)]);
                    // The course-specific fields are filled only when the course value just copied
                    // into the row is longer, after trimming, than a configured threshold. Both
                    // are looked up by that course key in another table.
                    if (rowGrid[StringTable.Get(50884)].ToString().Trim().Length > IntConstants.Get(397444))
                    {
                        grid.SetValue(nrow, ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[StringTable.Get(45202)], GetValue(rowGrid[StringTable.Get(50884)], StringTable.Get(45202), StringTable.Get(146131)));
                        grid.SetValue(nrow, ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[StringTable.Get(995042)], GetValue(rowGrid[StringTable.Get(50884)], StringTable.Get(995042), StringTable.Get(146131)));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #region Hàm lấy giá trị
        /// <summary>
        /// Returns one field of the row in tablename whose key equals the given value. A null,
        /// empty or unmatched key leaves row1 null, so the final indexer throws, and a non-string
        /// key fails the string cast.
        /// </summary>
        private Object GetValue(Object row, string fieldname, string tablename)
        {
            // When tablename is missing from the DataSet, a localized table is loaded into it
            // first. The result is not kept; the table is then read back from the DataSet by name.
            if (DataObject.DataSet.Tables.IndexOf(tablename) < IntConstants.Get(397448))
            {
                DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, StringTable.Get(285635), StringTable.Get(23943), StringTable.Get(8117));
            }
            DataTable tbl = DataObject.DataSet.Tables[tablename];
            // The primary key is rebuilt on every call from the column at a configured position,
            // because Rows.Find needs a primary key set on the table.
            DataColumn[] keyColumns = new DataColumn[IntConstants.Get(397452)];
            keyColumns[IntConstants.Get(397456)] = DataObject.DataSet.Tables[tablename].Columns[IntConstants.Get(397460)];
            tbl.PrimaryKey = keyColumns;
            DataRow row1 = null;
            if (row != null)
            {
                if ((string)row != string.Empty)
                {
                    row1 = DataObject.DataSet.Tables[tablename].Rows.Find(row);
                }
            }
            return row1[fieldname];
        }
        #endregion
        #region Method Button Import Excel
        /// <summary>
        /// Import excel
        /// </summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            // Opens the import form modally. The grid is not reloaded afterwards, so imported rows
            // appear only after a refresh.
            DialogResult result = new FrmHr_Training_Employee_Sm_Recommend_ImportEx(GARRERIAMain).ShowDialog();
        }
        #endregion
        #endregion

        #region Methods Form (Dispose)
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, and the base form is
            // always disposed afterwards.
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Training_Employee_Sm_EditList));
            this.btn_Import = new GARRERIAButton();
            this.btn_Refresh = new GARRERIAButton();
            this.dt_End_Search = new GARRERIADateCom();
            this.dt_Start_Search = new GARRERIADateCom();
            this.txt_Period = new GARRERIASingleComboCom();
            this.txt_Course_Search = new GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(397464), IntConstants.Get(397468));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(397472), IntConstants.Get(397476));
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(397480);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(397484), IntConstants.Get(397488));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(397492), IntConstants.Get(397496));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.Get(397500), IntConstants.Get(397504));
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.txt_Course_Search);
            this.groupTop.Controls.Add(this.btn_Import);
            this.groupTop.Controls.Add(this.btn_Refresh);
            this.groupTop.Controls.Add(this.dt_End_Search);
            this.groupTop.Controls.Add(this.dt_Start_Search);
            this.groupTop.Controls.Add(this.txt_Period);
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(397508), IntConstants.Get(397512));

            this.btn_Import.Appearance.Options.UseTextOptions = IntConstants.Get(397516) != 0;
            this.btn_Import.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(397520);
            this.btn_Import.HelpText = "";
            this.btn_Import.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(995748))));
            this.btn_Import.Location = new System.Drawing.Point(IntConstants.Get(397524), IntConstants.Get(397528));
            this.btn_Import.Name = StringTable.Get(995793);
            this.btn_Import.Size = new System.Drawing.Size(IntConstants.Get(397532), IntConstants.Get(397536));
            this.btn_Import.TabIndex = IntConstants.Get(397540);
            this.btn_Import.Text = StringTable.Get(61853);
            this.btn_Import.ToolTip = StringTable.Get(61853);
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.HelpText = "";
            this.btn_Refresh.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(11084))));
            this.btn_Refresh.Location = new System.Drawing.Point(IntConstants.Get(397544), IntConstants.Get(397548));
            this.btn_Refresh.Name = StringTable.Get(11111);
            this.btn_Refresh.Size = new System.Drawing.Size(IntConstants.Get(397552), IntConstants.Get(397556));
            this.btn_Refresh.TabIndex = IntConstants.Get(397560);
            this.btn_Refresh.Text = StringTable.Get(754712);
            this.btn_Refresh.ToolTip = StringTable.Get(995826);
            this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // dt_Start_Search
            // 
            this.dt_Start_Search.BackColor = System.Drawing.Color.Transparent;
            this.dt_Start_Search.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dt_Start_Search.HelpText = "";
            this.dt_Start_Search.IsChanged = IntConstants.Get(397592) != 0;
            this.dt_Start_Search.LabelLength = IntConstants.Get(397596);
            this.dt_Start_Search.LabelText = StringTable.Get(56413);
            this.dt_Start_Search.Location = new System.Drawing.Point(IntConstants.Get(397600), IntConstants.Get(397604));
            this.dt_Start_Search.Name = StringTable.Get(11244);
            this.dt_Start_Search.Size = new System.Drawing.Size(IntConstants.Get(397608), IntConstants.Get(397612));
            this.dt_Start_Search.TabIndex = IntConstants.Get(397616);
            this.dt_Start_Search.Text = StringTable.Get(56413);
            // 
            // dt_End_Search
            // 
            this.dt_End_Search.BackColor = System.Drawing.Color.Transparent;
            this.dt_End_Search.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dt_End_Search.HelpText = "";
            this.dt_End_Search.IsChanged = IntConstants.Get(397564) != 0;
            this.dt_End_Search.LabelLength = IntConstants.Get(397568);
            this.dt_End_Search.LabelText = StringTable.Get(56430);
            this.dt_End_Search.Location = new System.Drawing.Point(IntConstants.Get(397572), IntConstants.Get(397576));
            this.dt_End_Search.Name = StringTable.Get(11204);
            this.dt_End_Search.Size = new System.Drawing.Size(IntConstants.Get(397580), IntConstants.Get(397584));
            this.dt_End_Search.TabIndex = IntConstants.Get(397588);
            this.dt_End_Search.Text = StringTable.Get(56430);
            // 
            // txt_Period
            // 
            this.txt_Period.BackColor = System.Drawing.Color.Transparent;
            this.txt_Period.HelpText = "";
            this.txt_Period.LabelLength = IntConstants.Get(397620);
            this.txt_Period.LabelText = StringTable.Get(56363);
            this.txt_Period.Location = new System.Drawing.Point(IntConstants.Get(397624), IntConstants.Get(397628));
            this.txt_Period.Name = StringTable.Get(56386);
            this.txt_Period.Size = new System.Drawing.Size(IntConstants.Get(397632), IntConstants.Get(397636));
            this.txt_Period.TabIndex = IntConstants.Get(397640);
            this.txt_Period.Text = StringTable.Get(56363);
            this.txt_Period.ComboChange += new ComboChangedEventHandler(this.txt_Period_ComboChange);
            // 
            // txt_Course_Search
            // 
            this.txt_Course_Search.HelpText = "";
            this.txt_Course_Search.LabelLength = IntConstants.Get(397644);
            this.txt_Course_Search.LabelText = StringTable.Get(995895);
            this.txt_Course_Search.Location = new System.Drawing.Point(IntConstants.Get(397648), IntConstants.Get(397652));
            this.txt_Course_Search.Name = StringTable.Get(995928);
            this.txt_Course_Search.Size = new System.Drawing.Size(IntConstants.Get(397656), IntConstants.Get(397660));
            this.txt_Course_Search.TabIndex = IntConstants.Get(397664);
            this.txt_Course_Search.Text = StringTable.Get(995895);
            this.txt_Course_Search.ComboChange += new ComboChangedEventHandler(this.txt_Course_Search_ComboChange);
            // 
            // FrmHr_Training_Employee_Sm_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(397668), IntConstants.FloatResources(397672));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(397676);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(397680), IntConstants.Get(397684));
            this.Name = StringTable.Get(995961);
            this.Text = StringTable.Get(995961);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(397688) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.Get(397692) != 0);
            this.ResumeLayout(IntConstants.Get(397696) != 0);
        }
        #endregion
    }
}
