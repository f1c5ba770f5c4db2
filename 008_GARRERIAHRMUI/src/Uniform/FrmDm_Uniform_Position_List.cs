/*
 * Shows the HRM_DM_UNIFORM_POSITION records as a list form: a tree of groups from the
 * GROUP_DM_UNIFORM_POSITION table beside a grid of the records, both built from the same data
 * object. The editing constructor first sets the relation field names, then builds the tree and
 * grid, focuses the first root node and loads the saved layout. Each time the focused tree node
 * changes, the form keeps that node's ID_NHOMGIANGVIEN and ID_PARENT values in fields. Add and
 * edit requests open the matching EditDetail form, passing a group id when one is given.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Controls;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.Uniform
{
    public class FrmDm_Uniform_Position_List : GARRERIA.Base.Forms.FrmDataList
    {
        #region Properties
        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private string iddepartment = string.Empty;
        /// <summary>
        /// ID_NHOMGIANGVIEN of the focused tree node as a string, cleared at the start of every
        /// focus change.
        /// </summary>
        private string sel_id = string.Empty;
        /// <summary>
        /// ID_PARENT of the focused tree node as a string, cleared together with sel_id.
        /// </summary>
        private string iddepartment_replace = string.Empty;
        #endregion
        #region Constructors
        /// <summary>
        /// Runs only the designer setup; no tree or grid data is bound.
        /// </summary>
        public FrmDm_Uniform_Position_List()
        {
            InitializeComponent();
        }
        public FrmDm_Uniform_Position_List(GARRERIAMain ftsmain)
            : base(ftsmain, "HRM_DM_UNIFORM_POSITION")
        {
            // These names must be set before BindTreeList and FocusedNodeChanged run, because both
            // read rows through them.
            RelTreeListIdField = "ID_NHOMGIANGVIEN";
            RelGridIdField = "ID_NHOMGIANGVIEN";
            ParentRelGridIdField = "ID_PARENT";
            InitializeComponent();

            // The setting counts as true for any nonzero value, so 0 gives false while 1 or 5 give
            // true.
            ShowTreeList = IntConstants.ReadInt(11444) != 0;
            // LoadLayout runs last, after the tree and grid columns have been created and
            // configured.
            BindTreeList();
            BindGrid();
            ConfigGrid();
            ConfigTreeList();

            // Focus goes to the first root node when the tree has one.
            if (this.treeList.Nodes.Count > 0)
            {
                int focus = this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }
            LoadLayout();
        }
        #endregion

        #region Methods

        public override void LoadData()
        {
            // In ALLOW_EDIT mode the data object is built over the form's existing DataSet and
            // TableName; otherwise it gets only the main object.
            if (Mode == MODE.ALLOW_EDIT)
                this.DataObject = new GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Position(GARRERIAMain, DataSet, TableName);
            else
                this.DataObject = new GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Position(GARRERIAMain);
        }

        /// <summary>
        /// Load dữ liệu treelist
        /// </summary>
        public override void BindTreeList()
        {
            // The tree uses the two given field names as key and parent key for the group table
            // rows.
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables["GROUP_DM_UNIFORM_POSITION"], "ID_NHOMGIANGVIEN", "ID_PARENT");
            // Each visibility flag comes from its own integer setting, where nonzero means true.
            this.treeList.SetTextColumn(DataObject.GetFieldInfo("ID_NHOMGIANGVIEN"), IntConstants.ReadInt(11240) != 0);
            this.treeList.SetTextColumn(DataObject.GetFieldInfo("ID_PARENT"), IntConstants.ReadInt(11244) != 0);
            this.treeList.SetTextColumn(DataObject.GetFieldInfo("TEN_NHOM"), IntConstants.ReadInt(11248) != 0);

            this.treeList.BindData();
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Both fields are cleared first, so if reading the node's row throws, they stay
                // empty instead of keeping the previous node's values.
                sel_id = String.Empty;
                iddepartment_replace = String.Empty;
                base.FocusedNodeChanged(node);
                // A DBNull value yields an empty string here through ToString.
                sel_id = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                iddepartment_replace = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                // The row indicator width is sized from the grid's row count after the base class
                // has handled the new node.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here, and any other exception reaches the
                // caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Hàm load dữ liệu DataGrid: Grid
        /// </summary>
        public override void BindGrid()
        {
            // Columns are configured after the grid is created, and each text column takes two
            // flags from separate integer settings.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("CODE"), IntConstants.ReadInt(11252) != 0, IntConstants.ReadInt(11256) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("TIME_UPDATE"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("ID_NHOMGIANGVIEN"), IntConstants.ReadInt(11260) != 0, IntConstants.ReadInt(11264) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("TEN_NHOM"), IntConstants.ReadInt(11268) != 0, IntConstants.ReadInt(11272) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ID_PARENT"), IntConstants.ReadInt(11276) != 0, IntConstants.ReadInt(11280) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("STATUS"), IntConstants.ReadInt(11284) != 0, IntConstants.ReadInt(11288) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ID"), IntConstants.ReadInt(11292) != 0, IntConstants.ReadInt(11296) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ID_ATTENDANCE"), IntConstants.ReadInt(11300) != 0, IntConstants.ReadInt(11304) != 0);
            // Number columns take the setting value itself as an int rather than as a nonzero
            // flag.
            grid.SetNumberColumn(DataObject.GetFieldInfo("SDS"), IntConstants.ReadInt(11308));
            grid.SetNumberColumn(DataObject.GetFieldInfo("NO_TIME"), IntConstants.ReadInt(11312));
            grid.SetTextColumn(DataObject.GetFieldInfo("NAME"), IntConstants.ReadInt(11316) != 0, IntConstants.ReadInt(11320) != 0);

            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_COUNT_STAFF"));

            grid.SetTextColumn(DataObject.GetFieldInfo("SORT_KEY"), IntConstants.ReadInt(11324) != 0, IntConstants.ReadInt(11328) != 0);

            // Data is bound only once every column has been configured.
            grid.BindData();
        }

        /// <summary>
        /// Gọi màn hình EditDetail nhập dữ liệu
        /// </summary>
        /// <param name="isnew">Thêm mới/Sửa</param>
        /// <param name="id">Id dòng dữ liệu</param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Without a group, an empty string is passed as the group id.
            frmDataEditDetail = new GARRERIA.HRMUI.Uniform.FrmDm_Uniform_Position_EditDetail(GARRERIAMain, this, isnew, IntConstants.ReadInt(11332) != 0, id, Condition, "");
        }
        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {

            // The group id is passed as a string; a null groupid makes ToString throw a
            // NullReferenceException.
            frmDataEditDetail = new GARRERIA.HRMUI.Uniform.FrmDm_Uniform_Position_EditDetail(GARRERIAMain, this, isnew, IntConstants.ReadInt(11336) != 0, id, Condition, groupid.ToString());
        }
        public override Type GetFrmDicEditList(String tablename)
        {
            // The editor form type for a dictionary table is looked up by its table name.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }
        #endregion

        #region Events
        /// <summary>
        /// Sắp xếp các thuộc tính hiển thị
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }
        /// <summary>
        /// Sự kiện đóng form
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        /// <summary>
        /// Giải phóng tài nguyên của form
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal; base.Dispose runs in both
            // cases.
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

        /// <summary>
        /// Khởi động dữ liệu cho form
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(740, 24);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(508, 284);
            this.split.Size = new System.Drawing.Size(6, 284);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Location = new System.Drawing.Point(0, 288);
            this.palBottom.Size = new System.Drawing.Size(740, 162);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(514, 24);
            this.palRight.Size = new System.Drawing.Size(226, 284);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(508, 24);
            this.splitRight.Size = new System.Drawing.Size(6, 284);
            // 
            // FrmDm_Uniform_Position_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 450);
            this.Name = "FrmDm_Uniform_Position_List";
            this.Text = "HRM_DM_UNIFORM_POSITION";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }

}
