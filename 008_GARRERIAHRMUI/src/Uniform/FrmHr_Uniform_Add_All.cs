/*
 * Shows uniform records from a Hr_Uniform_Info_View business object in an editable grid, on top of
 * the FrmDataEditList base form. Two constructors set it up in different ways. The one that takes
 * only ftsmain builds a tree list whose focused node sets Org_Id and Position_Id. The dialog
 * constructor takes org and position lists and a status, loads data through LoadData and appends
 * the status to the form Name. In both, BindGrid configures the columns before LoadLayout runs.
 * The LoadLayout(GARRERIAMain) override then sets column editability and toolbar visibility from
 * configuration, with a second set of flags for two statuses. Clicking btnXuong asks for
 * confirmation, saves through m_Object.InsertUpdateData and sets the dialog result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraBars;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;

using DevExpress.XtraWaitForm;
using GARRERIA.Base.Classes;
using DevExpress.XtraBars.Docking;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Uniform;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using DevExpress.XtraEditors.Popups;
using Resources;

namespace GARRERIA.HRMUI.Uniform
{
    /// <summary>
    /// Winforms form, provides list view page to the user for Hr_Uniform_Info
    /// </summary>
    public class FrmHr_Uniform_Add_All : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region variables .....................................................................

        /// <summary>
        /// Typed reference to the same object that LoadData assigns to DataObject, so the base
        /// class and this form work on one data set. While it is null, LoadData creates the view;
        /// once it is set, LoadData only pushes the filters and reloads.
        /// </summary>
        private GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Info_View m_Object = null;

        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// InitializeComponent wires its Click event to BtnApprove_Click.
        /// </summary>
        private GARRERIAButton btnXuong;
        private GARRERIADateCom garreRiaDateCom1;
        private GARRERIAButton btnCapPhat;
        private string Uniform_ID_Add = string.Empty;
        /// <summary>
        /// Org_Id and Position_Id are cleared and then refilled from the focused tree node's record
        /// in FocusedNodeChanged.
        /// </summary>
        private string Org_Id = string.Empty;
        private string Position_Id = string.Empty;
        private string Employee_Info_Id = string.Empty;
        /// <summary>
        /// Passed to the Hr_Uniform_Info_View constructor when LoadData first creates the view.
        /// </summary>
        private string employeeCode = string.Empty;
        /// <summary>
        /// The filter lists are copied into the view only on a LoadData call that finds m_Object
        /// already set. The List_Org_ID and List_Position_ID properties expose them.
        /// </summary>
        private string m_List_Org_ID = string.Empty;
        private string m_List_Position_ID = string.Empty;
        /// <summary>
        /// Set only by the dialog constructor. It feeds the view filter, the form Name, the status
        /// check in LoadLayout and the resource key of the confirmation prompt.
        /// </summary>
        private string Uniform_Info_Status;
        #endregion


        #region contructors ..................................................................
        /// <summary>
        /// default constructor method. 
        /// 
        /// </summary>
        public FrmHr_Uniform_Add_All()
        {
            // Only lays out the controls; it binds no data, tree or grid.
            this.InitializeComponent();
        }

        /// <summary>
        /// default constructor method. 
        /// 
        /// </summary>
        /// <param name="ftsmain"> Base class to process backgrounds like language, property,...</param>
        public FrmHr_Uniform_Add_All(GARRERIAMain ftsmain)
            : base(ftsmain)
        {

            Uniform_ID_Add = string.Empty;
            Org_Id = string.Empty;
            Position_Id = string.Empty;
            Employee_Info_Id = string.Empty;
            employeeCode = string.Empty;
            m_List_Org_ID = string.Empty;
            m_List_Position_ID = string.Empty;
            // Runs before the tree and grid setup below, which works on the groups this call lays
            // out.
            InitializeComponent();

            // The tree and the grid use the same key column for relating nodes to rows.
            // ParentRelGridIdField holds the column that BindTreeList uses as the parent key and
            // that FocusedNodeChanged reads into Position_Id.
            RelTreeListIdField = StringTable.Get(3162);
            RelGridIdField = StringTable.Get(3162);
            ParentRelGridIdField = StringTable.Get(10391);

            // A configured integer is read as a flag: any nonzero value means true.
            ShowTreeList = IntConstants.ReadInt(14192) != 0;
            // The tree is built before ConfigTreeList and before a node is focused, because both
            // need its nodes to exist.
            BindTreeList();

            ShowTextFooter = IntConstants.ReadInt(14196) != 0;
            ConfigGrid();
            ConfigTreeList();

            // A configured node index is focused only when the node count is above a configured
            // threshold. The index must stay below Nodes.Count, or the indexer throws.
            if (treeList.Nodes.Count > IntConstants.ReadInt(14200))
            {
                treeList.SetFocusedNode(treeList.Nodes[IntConstants.ReadInt(14204)]);
            }
            // The grid columns are created before LoadLayout, because the layout step looks
            // columns up by field name.
            BindGrid();
            this.LoadLayout();
            this.SetControls();
            groupBox.BringToFront();
            groupGrid.BringToFront();
            // The window state comes from a configured integer cast to FormWindowState.
            this.WindowState = (FormWindowState)IntConstants.ReadInt(14208);
        }

        /// <summary>
        /// Dialog variant. The org and position lists and the status must be stored before LoadData
        /// runs, since LoadData copies them into the view on a reload.
        /// </summary>
        public FrmHr_Uniform_Add_All(GARRERIAMain ftsmain, bool showdialog,string List_Org_ID, string List_Position_ID,string Uniform_Info_Status)
            : base(ftsmain, showdialog)
        {
            Uniform_ID_Add = string.Empty;
            Org_Id = string.Empty;
            Position_Id = string.Empty;
            Employee_Info_Id = string.Empty;
            employeeCode = string.Empty;
            m_List_Org_ID = string.Empty;
            m_List_Position_ID = string.Empty;
            m_List_Org_ID = List_Org_ID;
            m_List_Position_ID = List_Position_ID;
            
            this.Uniform_Info_Status = Uniform_Info_Status;
            InitializeComponent();

            // Appends a separator and the status to Name, so each status gives the form a
            // different Name.
            this.Name = StringConcatenator2.Concatenate(this.Name, StringTable.Get(6469), this.Uniform_Info_Status);

            ShowTextFooter = IntConstants.ReadInt(14212) != 0;
            ConfigGrid();
            // Must run before BindGrid, which dereferences m_Object. If m_Object is still null
            // here, this call only creates the view; the lists and status are pushed to it on
            // later LoadData calls.
            LoadData();
            BindGrid();
            this.LoadLayout();
            this.SetControls();
            groupBox.BringToFront();
            groupGrid.BringToFront();
            this.WindowState = (FormWindowState)IntConstants.ReadInt(14216);
        }

        /// <summary>
        /// A new value takes effect at the next LoadData that reloads an existing view.
        /// </summary>
        public string List_Org_ID
        {
            get { return m_List_Org_ID; }
            set { m_List_Org_ID = value; }
        }

        public string List_Position_ID
        {
            get { return m_List_Position_ID; }
            set { m_List_Position_ID = value; }
        }
        #endregion

        /// <summary>
        /// Both ids are cleared first, so they stay empty if reading the node's record fails. Only
        /// GARRERIAException is caught. A node without a data record casts to null, and the indexer
        /// then throws a NullReferenceException that propagates.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                Org_Id = string.Empty;
                Position_Id = string.Empty;

                base.FocusedNodeChanged(node);
                Org_Id = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                Position_Id = ((DataRowView)TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                // Sizes the row indicator for the grid's current row count after the base handler
                // has updated the grid.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);

            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Builds the tree from a table of DataObject.DataSet, using one column as the node key and
        /// another as the parent key. It then adds three text columns, each with a configured flag,
        /// and binds last.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(this.DataObject.DataSet.Tables[StringTable.Get(3119)],
                              StringTable.Get(3162), StringTable.Get(10391));

            treeList.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.ReadInt(13576) != 0);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.ReadInt(13580) != 0);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.ReadInt(13584) != 0);
            treeList.BindData();
        }

        /// <summary>
        /// overriden function. to Load object from definition of DataTable
        /// </summary>
        public override void LoadData()
        {
            // Lazy creation: the first call builds the view and keeps it in both DataObject and
            // m_Object; later calls reuse it.
            if (m_Object==null)
            {
                // The configured flag is read as nonzero means true, the same way as the other
                // IntConstants flags.
                DataObject = new GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Info_View(GARRERIAMain, employeeCode,
                                                               IntConstants.ReadInt(13588) != 0) ;
                m_Object = (GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Info_View)(DataObject);
            }
            else
            {
                // The filter lists and status are set before m_Object.LoadData, so the reload uses
                // the current values.
                m_Object.List_Org_ID = m_List_Org_ID ;
                m_Object.List_Position_ID = m_List_Position_ID ;
                m_Object.Uniform_Info_Status = Uniform_Info_Status;
                m_Object.LoadData();
            }
        }
        /// <summary>
        /// overriden function. No implementation.
        /// </summary>
        public override void SetControls()
        {
        }

        /// <summary>
        /// Creates the grid from m_Object's DataSet and table, then assigns an editor to each
        /// column, and calls BindData last. Combo columns take a lookup table from the same DataSet
        /// plus display and value fields. This method needs LoadData to have set m_Object first.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(m_Object.DataSet, m_Object.DataTable, m_Object.TableName);
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(StringTable.Get(11905)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.ReadInt(13592) != 0, IntConstants.ReadInt(13596) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.ReadInt(13600) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.ReadInt(13604) != 0, IntConstants.ReadInt(13608) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.ReadInt(13612) != 0, IntConstants.ReadInt(13616) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.ReadInt(13620) != 0, IntConstants.ReadInt(13624) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.ReadInt(13628) != 0, IntConstants.ReadInt(13632) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), 
                DataObject.DataSet.Tables[StringTable.Get(23615)],
                StringTable.Get(5304), StringTable.Get(5273), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(13636), IntConstants.ReadInt(13640) != 0);
            // The value in this column filters the lookup table that GridTextBoxLookup loads for
            // the column bound just below.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3463)),
                DataObject.DataSet.Tables[StringTable.Get(3486)],
                StringTable.Get(3509), StringTable.Get(3463), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(13644), IntConstants.ReadInt(13648) != 0);

            // GridTextBoxLookup reloads this column's lookup table for the edited row.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(20462)),
                DataObject.DataSet.Tables[StringTable.Get(22003)],
                StringTable.Get(20483), StringTable.Get(20462), (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(13652), IntConstants.ReadInt(13656) != 0);

            // Date columns are given empty strings for both format arguments.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(30014)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(30037)), IntConstants.ReadInt(13660) != 0, IntConstants.ReadInt(13664) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(30046)), IntConstants.ReadInt(13668));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(30069)), IntConstants.ReadInt(13672));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(23130)), IntConstants.ReadInt(13676));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(23151)), IntConstants.ReadInt(13680));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(23182)), IntConstants.ReadInt(13684));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(30096)), IntConstants.ReadInt(13688));

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.ReadInt(13692) != 0, IntConstants.ReadInt(13696) != 0);
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(StringTable.Get(30131)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(30154)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(26092)), "", "");
            grid.BindData();
        }

        /// <summary>
        /// Runs the base layout first, then overrides editability per column. The first ten
        /// assignments are outside the try, so a failure there propagates. Inside the try, any
        /// exception is caught and ignored: it skips the remaining assignments, including the
        /// toolbar visibility settings.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns[StringTable.Get(4761)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13700) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13704) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13708) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3199)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13712) != 0;
            grid.ViewGrid.Columns[StringTable.Get(10391)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13716) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3162)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13720) != 0;
            grid.ViewGrid.Columns[StringTable.Get(5273)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13724) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3463)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13728) != 0;
            grid.ViewGrid.Columns[StringTable.Get(26092)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13732) != 0;
            grid.ViewGrid.Columns[StringTable.Get(20462)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13736) != 0;
            try
            {
                grid.ViewGrid.Columns[StringTable.Get(30014)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13740) != 0;
                grid.ViewGrid.Columns[StringTable.Get(30037)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13744) != 0;
                grid.ViewGrid.Columns[StringTable.Get(30046)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13748) != 0;
                grid.ViewGrid.Columns[StringTable.Get(30069)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13752) != 0;
                grid.ViewGrid.Columns[StringTable.Get(23130)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13756) != 0;
                grid.ViewGrid.Columns[StringTable.Get(23151)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13760) != 0;
                grid.ViewGrid.Columns[StringTable.Get(23182)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13764) != 0;
                grid.ViewGrid.Columns[StringTable.Get(30096)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13768) != 0;
                grid.ViewGrid.Columns[StringTable.Get(10931)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13772) != 0;
                grid.ViewGrid.Columns[StringTable.Get(30131)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13776) != 0;
                grid.ViewGrid.Columns[StringTable.Get(30154)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13780) != 0;
                // For these two statuses, a second set of flags overwrites the editability of ten
                // of the eleven columns set above. The column in the third assignment of the try
                // block is not repeated, so it keeps its first flag.
                if (Resources.StringComparer.AreEqual(Uniform_Info_Status, Hr_Uniform_Info_Status.Not_Allocated)
                    || Resources.StringComparer.AreEqual(Uniform_Info_Status, Hr_Uniform_Info_Status.Expired))
                {
                    grid.ViewGrid.Columns[StringTable.Get(30014)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13784) != 0;
                    grid.ViewGrid.Columns[StringTable.Get(30037)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13788) != 0;
                    grid.ViewGrid.Columns[StringTable.Get(30069)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13792) != 0;
                    grid.ViewGrid.Columns[StringTable.Get(23130)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13796) != 0;
                    grid.ViewGrid.Columns[StringTable.Get(23151)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13800) != 0;
                    grid.ViewGrid.Columns[StringTable.Get(23182)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13804) != 0;
                    grid.ViewGrid.Columns[StringTable.Get(30096)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13808) != 0;
                    grid.ViewGrid.Columns[StringTable.Get(10931)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13812) != 0;
                    grid.ViewGrid.Columns[StringTable.Get(30131)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13816) != 0;
                    grid.ViewGrid.Columns[StringTable.Get(30154)].OptionsColumn.AllowEdit = IntConstants.ReadInt(13820) != 0;
                }
                // Each toolbar button's visibility is a configured integer cast to
                // BarItemVisibility.
                ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(13824);
                ToolBar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(13828);
                ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(13832);
                ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(13836);
                ToolBar.EditVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(13840);
                ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(13844);
                ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(13848);
                ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(13852);
            }
            catch (Exception)
            { 
            }
        }
        /// <summary>
        /// Process event when click item in grid
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="textbox"></param>
        /// <param name="nrow"></param>
        /// <param name="ncol"></param>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            // Acts only when the upper-cased field name of the edited column matches one key;
            // other columns get no lookup and the base method is not called.
            try
            {
                if (Resources.StringComparer.AreEqual(ncol.FieldName.ToUpper(), StringTable.Get(20462)))
                {
                    // Loads a localized lookup table into DataObject.DataSet, filtered by a
                    // condition that joins a prefix, the row's value in the column named at 211,
                    // and a suffix. The ?. operator passes null when that cell is empty.
                    DataTable tbQui_dinh = GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataObject.DataSet, StringTable.Get(22003), StringTable.Get(23943),
                        StringConcatenator2.Concatenate(StringTable.Get(30181), grid.GetValue(nrow, StringTable.Get(3463))?.ToString(), StringTable.Get(24223)));

                    // The array sizes and the index written come from configuration; each index
                    // must be below its array length. Source and target both map the same field.
                    string[] sourceFields = StringArrayFactory.CreateStringArray(IntConstants.ReadInt(13856));
                    sourceFields[IntConstants.ReadInt(13860)] = StringTable.Get(20483);
                    string[] targetFields = StringArrayFactory.CreateStringArray(IntConstants.ReadInt(13864));
                    targetFields[IntConstants.ReadInt(13868)] = StringTable.Get(20483);

                    // The base helper fills the cell from the freshly loaded table, using the
                    // field mapping above.
                    ProcessLookupColumn(gr, textbox, StringTable.Get(22003), StringTable.Get(8117), nrow, ncol, sourceFields, targetFields);
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void NewRecord()
        {
            base.NewRecord();
        }

        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        public override void CloseForm()
        {
            base.CloseForm();
        }

        /// <summary>
        /// Resolves dictionary list forms through the shared common resolver.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Edit-detail forms are resolved through the HRM-specific resolver instead.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// The prompt text is looked up with a key made from a prefix joined with
        /// Uniform_Info_Status, so each status has its own prompt. The answer is compared with two
        /// configured values; any other answer leaves DialogResult unchanged.
        /// </summary>
        private void BtnApprove_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult yesnoresult = GARRERIAMessageBox.ShowYesNoCancelMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringJoiner.Concat(StringTable.Get(30341), Uniform_Info_Status), StringTable.Get(30380)));
                if ((int)yesnoresult == IntConstants.ReadInt(13888))
                {
                    // Saves before DialogResult is set. If the save throws a GARRERIAException,
                    // DialogResult is never assigned and the form stays open.
                    m_Object.InsertUpdateData();

                    DialogResult = (DialogResult)IntConstants.ReadInt(13892);
                }
                else if ((int)yesnoresult == IntConstants.ReadInt(13896))
                {
                    // This answer sets a result without saving.
                    DialogResult = (DialogResult)IntConstants.ReadInt(13900);
                }
            }
            catch (GARRERIAException ex)
            { 
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                // After the exception manager has handled the error, OnError gives the form's own
                // error handling a turn.
                this.OnError(ex);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; the base class still runs on
            // both paths.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnXuong = new GARRERIAButton();
            this.garreRiaDateCom1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnCapPhat = new GARRERIAButton();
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
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.ReadInt(13904) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.ReadInt(13908), IntConstants.ReadInt(13912));
            this.groupGrid.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(13916), IntConstants.ReadInt(13920), IntConstants.ReadInt(13924), IntConstants.ReadInt(13928));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.ReadInt(13932), IntConstants.ReadInt(13936));
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(13940);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.ReadInt(13944), IntConstants.ReadInt(13948));
            this.groupBox.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(13952), IntConstants.ReadInt(13956), IntConstants.ReadInt(13960), IntConstants.ReadInt(13964));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(13968), IntConstants.ReadInt(13972));
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(13976), IntConstants.ReadInt(13980), IntConstants.ReadInt(13984), IntConstants.ReadInt(13988));
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(13992), IntConstants.ReadInt(13996));
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = IntConstants.ReadInt(14000) != 0;
            this.groupTop.Controls.Add(this.garreRiaDateCom1);
            this.groupTop.Controls.Add(this.btnCapPhat);
            this.groupTop.Controls.Add(this.btnXuong);
            this.groupTop.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(14004), IntConstants.ReadInt(14008), IntConstants.ReadInt(14012), IntConstants.ReadInt(14016));
            this.groupTop.Size = new System.Drawing.Size(IntConstants.ReadInt(14020), IntConstants.ReadInt(14024));
            // 
            // btnXuong
            // 
            this.btnXuong.HelpText = "";
            this.btnXuong.Location = new System.Drawing.Point(IntConstants.ReadInt(14028), IntConstants.ReadInt(14032));
            this.btnXuong.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(14036), IntConstants.ReadInt(14040), IntConstants.ReadInt(14044), IntConstants.ReadInt(14048));
            this.btnXuong.Name = StringTable.Get(30397);
            this.btnXuong.Size = new System.Drawing.Size(IntConstants.ReadInt(14052), IntConstants.ReadInt(14056));
            this.btnXuong.TabIndex = IntConstants.ReadInt(14060);
            this.btnXuong.Text = StringTable.Get(30380);
            this.btnXuong.Click += new System.EventHandler(this.BtnApprove_Click);
            // 
            // garreRiaDateCom1
            // 
            this.garreRiaDateCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom1.HelpText = "";
            this.garreRiaDateCom1.IsChanged = IntConstants.ReadInt(14064) != 0;
            this.garreRiaDateCom1.LabelLength = IntConstants.ReadInt(14068);
            this.garreRiaDateCom1.LabelText = StringTable.Get(30416);
            this.garreRiaDateCom1.Location = new System.Drawing.Point(IntConstants.ReadInt(14072), IntConstants.ReadInt(14076));
            this.garreRiaDateCom1.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(14080), IntConstants.ReadInt(14084), IntConstants.ReadInt(14088), IntConstants.ReadInt(14092));
            this.garreRiaDateCom1.Name = StringTable.Get(30433);
            this.garreRiaDateCom1.Size = new System.Drawing.Size(IntConstants.ReadInt(14096), IntConstants.ReadInt(14100));
            this.garreRiaDateCom1.TabIndex = IntConstants.ReadInt(14104);
            this.garreRiaDateCom1.Text = StringTable.Get(30416);
            // 
            // btnCapPhat
            // 
            this.btnCapPhat.HelpText = "";
            this.btnCapPhat.Location = new System.Drawing.Point(IntConstants.ReadInt(14108), IntConstants.ReadInt(14112));
            this.btnCapPhat.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(14116), IntConstants.ReadInt(14120), IntConstants.ReadInt(14124), IntConstants.ReadInt(14128));
            this.btnCapPhat.Name = StringTable.Get(11111);
            this.btnCapPhat.Size = new System.Drawing.Size(IntConstants.ReadInt(14132), IntConstants.ReadInt(14136));
            this.btnCapPhat.TabIndex = IntConstants.ReadInt(14140);
            this.btnCapPhat.Text = StringTable.Get(30460);
            // 
            // FrmHr_Uniform_Add_All
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(14144), IntConstants.ReadFloat(14148));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(14152);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(14156), IntConstants.ReadInt(14160));
            this.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(14164), IntConstants.ReadInt(14168), IntConstants.ReadInt(14172), IntConstants.ReadInt(14176));
            this.Name = StringTable.Get(30467);
            this.Text = StringTable.Get(28989);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(14180) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.ReadInt(14184) != 0);
            this.ResumeLayout(IntConstants.ReadInt(14188) != 0);

        }


        #endregion


    }
}
