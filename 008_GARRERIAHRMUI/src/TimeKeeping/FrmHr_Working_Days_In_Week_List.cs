/*
 * Shows working-days-in-week records as a tree list beside an editable grid, both bound to tables
 * of one business object's DataSet. The constructor sets the relation field names, builds the
 * designer controls and attaches the context menu. It then runs BindTreeList, BindGrid, LoadData,
 * ConfigGrid and ConfigTreeList in that order, focuses a tree node, and applies saved and fixed
 * grid view options. When the focused tree node changes, its Id and parent values are cached in
 * fields for this form.
 */
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System;
using System.ComponentModel;
using System.Data;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using System.Drawing;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Working_Days_In_Week_List : FrmDataList
    {
        //Khai báo đối tượng xử lý business.
        private Hr_Working_Days_In_Week _objBus = null;

        private IContainer components = null;
        private ContextMenuStrip cmn2;
        private ToolStripMenuItem mnuItem1;
        private ToolStripMenuItem mnuItem2;
        private ToolStripMenuItem mnuItem3;
        private ToolStripSeparator mnuSeparator1;
        private ToolStripMenuItem mnuItem4;

        #region khai báo các biến 
        string _GroupId = string.Empty;
        /// <summary>
        /// Set by FocusedNodeChanged from the focused tree node's record; cleared first on every
        /// focus change.
        /// </summary>
        string _Id = string.Empty;
        string _Parent = string.Empty;
        #endregion
        public FrmHr_Working_Days_In_Week_List()
        {
            InitializeComponent();
        }

        public FrmHr_Working_Days_In_Week_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Working_Days_In_Week")
        {
            // The tree is keyed by "Id", and BindTreeList uses ParentRelGridIdField as its parent
            // key, so both names must match columns in the ViewTreeList table.
            RelTreeListIdField = "Id";
            RelGridIdField = Hr_Working_Days_In_Week.ID;
            ParentRelGridIdField = Hr_Working_Days_In_Week.PARENT_ID;
            InitializeComponent();
            grid.ContextMenuStrip = cmn2;
            ShowTreeList = IntConstants.ReadInt(317444) != 0;
            BindTreeList();
            BindGrid();
            LoadData();
            ConfigGrid();
            ConfigTreeList();
            // Indexes the tree's root node collection, so it needs at least that many root nodes
            // after BindTreeList.
            treeList.SetFocusedNode(treeList.Nodes[IntConstants.ReadInt(317448)]);
            // load layout 
            base.LoadLayout();
            // These are assigned after base.LoadLayout, so they replace anything that call set for
            // the same three options.
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = (ShowFilterPanelMode)IntConstants.ReadInt(317452);
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.ReadInt(317456) != 0;
            grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.ReadInt(317460) != 0;
        }

        /// <summary>
        /// Hàm gọi xử lý lấy dữ liệu.
        /// </summary>
        public override void LoadData()
        {
            // The first call builds the business object and publishes it through DataObject; later
            // calls reuse it and only ask it to reload.
            if (_objBus == null)
            {
                DataObject = new Hr_Working_Days_In_Week(GARRERIAMain, IntConstants.ReadInt(317172) != 0);
                _objBus = (Hr_Working_Days_In_Week)DataObject;
            }
            else
                _objBus.LoadData();
        }

        /// <summary>
        ///  Load cau truc Grid
        /// </summary>
        public override void BindGrid()
        {
            // Columns must be configured before BindData at the end, so new column setup belongs
            // between these two calls.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Working_Days_In_Week.PARENT_ID), IntConstants.ReadInt(317176) != 0, IntConstants.ReadInt(317180) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Working_Days_In_Week.ID), IntConstants.ReadInt(317184) != 0, IntConstants.ReadInt(317188) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Working_Days_In_Week.WORKING_DAY_ID), IntConstants.ReadInt(317192) != 0, IntConstants.ReadInt(317196) != 0);
            // The lookup tables come from the same DataSet as the main table, so they need to be
            // in that DataSet when BindGrid runs.
            grid.SetComboCheckList(DataObject.GetFieldInfo(Hr_Working_Days_In_Week.DAY_CODE), DataObject.DataSet.Tables["Ts_Catalog_Dd"], Ts_Catalog_Dd.DD_VALUE, Hr_Working_Days_In_Week.DAY_CODE, ComboComType.NameOnly, IntConstants.ReadInt(317204) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Working_Days_In_Week.IS_WORK_DAY));
            grid.SetComboCheckList(DataObject.GetFieldInfo(Hr_Working_Days_In_Week.SHIFT_ID), DataObject.DataSet.Tables[StringTable.Get(80253)], "Id", "Name", ComboComType.NameOnly, IntConstants.ReadInt(317212) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Working_Days_In_Week.NUMBER_WORKING), IntConstants.ReadInt(317216) != 0, IntConstants.ReadInt(317220) != 0);
            grid.BindData();
        }

        /// <summary>
        /// Load cấu trúc TreeList
        /// </summary>
        public override void BindTreeList()
        {
            // Rows of the ViewTreeList table form the hierarchy through their Id and parent-id
            // values.
            treeList.CreateTreeList(DataObject.DataSet.Tables["ViewTreeList"], RelTreeListIdField, ParentRelGridIdField);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Working_Days_In_Week.ID), IntConstants.ReadInt(317224) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Working_Days_In_Week.PARENT_ID), IntConstants.ReadInt(317228) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Working_Days_In_Week.WORKING_DAY_ID), IntConstants.ReadInt(317232) != 0);
            treeList.BindData();
        }

        /// <summary>
        /// Thiết lập các thực thi cho thành phần Grid
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Columns are looked up by field name, so this relies on the columns that BindGrid
            // created.
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns[Hr_Working_Days_In_Week.ID].OptionsColumn.AllowEdit = IntConstants.ReadInt(317236) != 0;
            grid.ViewGrid.Columns[Hr_Working_Days_In_Week.WORKING_DAY_ID].OptionsColumn.AllowEdit = IntConstants.ReadInt(317240) != 0;
            grid.ViewGrid.Columns[Hr_Working_Days_In_Week.PARENT_ID].OptionsColumn.AllowEdit = IntConstants.ReadInt(317244) != 0;
            grid.ViewGrid.Columns[Hr_Working_Days_In_Week.DAY_CODE].OptionsColumn.AllowEdit = IntConstants.ReadInt(317248) != 0;
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                _Id = string.Empty;
                _Parent = string.Empty;
                // The base handler runs before the ids are read, and the fields stay empty if
                // reading fails.
                base.FocusedNodeChanged(node);
                // A node with no data record gives a null row, and indexing it throws. Only
                // GARRERIAException is handled below, so that error propagates to the caller.
                _Id = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                _Parent = ((DataRowView)TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                // Resizes the row indicator to fit the current row count, which may have changed
                // after the base handler ran.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // General forms and edit forms are resolved through different lookup helpers, one
            // shared and one specific to HRM.
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Both overloads return at once, so this list opens no detail edit form for new or
            // existing rows.
            return;
        }

        #region GetParams
        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {
            return;
        }

        #endregion /GetParams

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and the base class then disposes its own
            // resources.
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
        /// Creates the grid context menu, which has four items and a separator; only the first item
        /// gets an image and text. Layout is suspended on the form, the panels and the menu while
        /// sizes are set, and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Working_Days_In_Week_List));
            this.cmn2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.cmn2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(317252), IntConstants.ReadInt(317256));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = IntConstants.ReadInt(317260) != 0;
            this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(317264), IntConstants.ReadInt(317268));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(317272), IntConstants.ReadInt(317276));
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(IntConstants.ReadInt(317280), IntConstants.ReadInt(317284));
            this.palBottom.Size = new System.Drawing.Size(IntConstants.ReadInt(317288), IntConstants.ReadInt(317292));
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(IntConstants.ReadInt(317296), IntConstants.ReadInt(317300));
            this.palRight.Size = new System.Drawing.Size(IntConstants.ReadInt(317304), IntConstants.ReadInt(317308));
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(IntConstants.ReadInt(317312), IntConstants.ReadInt(317316));
            this.splitRight.Size = new System.Drawing.Size(IntConstants.ReadInt(317320), IntConstants.ReadInt(317324));
            // 
            // cmn2
            // 
            this.cmn2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItem1,
            this.mnuItem2,
            this.mnuItem3,
            this.mnuSeparator1,
            this.mnuItem4});
            this.cmn2.Name = StringTable.Get(200924);
            this.cmn2.Size = new System.Drawing.Size(IntConstants.ReadInt(317352), IntConstants.ReadInt(317356));
            // 
            // mnuItem1
            // 
            this.mnuItem1.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(200951));
            this.mnuItem1.Name = StringTable.Get(200209);
            this.mnuItem1.Size = new System.Drawing.Size(IntConstants.ReadInt(317360), IntConstants.ReadInt(317364));
            this.mnuItem1.Text = StringTable.Get(201020);
            // 
            // mnuItem2
            // 
            this.mnuItem2.Name = StringTable.Get(200266);
            this.mnuItem2.Size = new System.Drawing.Size(IntConstants.ReadInt(317368), IntConstants.ReadInt(317372));
            // 
            // mnuItem3
            // 
            this.mnuItem3.Name = StringTable.Get(200295);
            this.mnuItem3.Size = new System.Drawing.Size(IntConstants.ReadInt(317376), IntConstants.ReadInt(317380));
            // 
            // mnuSeparator1
            // 
            this.mnuSeparator1.Name = StringTable.Get(201203);
            this.mnuSeparator1.Size = new System.Drawing.Size(IntConstants.ReadInt(317384), IntConstants.ReadInt(317388));
            // 
            // mnuItem4
            // 
            this.mnuItem4.Name = StringTable.Get(200352);
            this.mnuItem4.Size = new System.Drawing.Size(IntConstants.ReadInt(317392), IntConstants.ReadInt(317396));
            // 
            // FrmHr_Working_Days_In_Week_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(317400), IntConstants.ReadFloat(317404));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(317408);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(317412), IntConstants.ReadInt(317416));
            this.Name = StringTable.Get(762442);
            this.Text = StringTable.Get(201425);
            this.Controls.SetChildIndex(this.toolbar, IntConstants.ReadInt(317420));
            this.Controls.SetChildIndex(this.palBottom, IntConstants.ReadInt(317424));
            this.Controls.SetChildIndex(this.palMain, IntConstants.ReadInt(317428));
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(317432) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.cmn2.ResumeLayout(IntConstants.ReadInt(317436) != 0);
            this.ResumeLayout(IntConstants.ReadInt(317440) != 0);
        }
    }
}
