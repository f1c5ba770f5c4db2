/*
 * Edits a list of uniform position records, with a tree of all records beside a grid of the
 * records being edited. The constructor wires the tree and grid to the ObjectID and ParentID
 * fields, builds the tree, configures both controls, focuses a node and loads the layout. LoadData
 * creates the Dm_Uniform_Position business object and keeps a typed reference to it. Focusing a
 * tree node records that node's object and parent IDs, and NewRecord passes the object ID to
 * Check_Uniform to decide whether a row may be added. Editing the group, grade or ObjectID columns
 * opens a lookup against a named table.
 */
#region Using

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

// Using Base
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;

//Using ShareUI

// Using Business
using GARRERIA.HRMBusiness.Uniform;

using DevExpress.XtraGrid.Columns;

using Resources;
#endregion
namespace GARRERIA.HRMUI.Uniform
{
    public class FrmDm_Uniform_Position_EditList : FrmDataEditList
    {
        /// <summary>
        /// Same instance as DataObject, cast once in LoadData so NewRecord can call Check_Uniform
        /// on it.
        /// </summary>
        private Dm_Uniform_Position _objBusiness;
        /// <summary>
        /// Holds designer components; released in Dispose when not null.
        /// </summary>
        private IContainer components;
        private string _functionPos = string.Empty;
        /// <summary>
        /// ObjectID of the focused tree node, or empty before any node is focused or when reading
        /// the node fails; NewRecord checks permission against it.
        /// </summary>
        private string _objectID = string.Empty;
        /// <summary>
        /// ParentID of the focused tree node, kept in step with _objectID.
        /// </summary>
        private string _parentID = string.Empty;
		#region Khởi tạo init
		/// <summary>
		/// Only builds the controls; it binds no data and sets no relation fields.
		/// </summary>
		public FrmDm_Uniform_Position_EditList()
		{
			InitializeComponent();
		}
		public FrmDm_Uniform_Position_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            _functionPos = string.Empty;
            _objectID = string.Empty;
            _parentID = string.Empty;
            // The tree and the grid are related through ObjectID, and grid rows point to their
            // parent through ParentID.
            this.RelTreeListIdField = CommonData.ObjectID;
            this.RelGridIdField = CommonData.ObjectID;
            this.ParentRelGridIdField = CommonData.ParentID;
			InitializeComponent();

            // Each display flag is on when the value read from IntConstants is nonzero.
            ShowTextFooter = IntConstants.ReadInt(11224) != 0;
            ShowTreeList = IntConstants.ReadInt(11228) != 0;
          
            // BindTreeList reads DataObject, so DataObject must already be set when the
            // constructor reaches this call.
            this.BindTreeList();
            this.ConfigGrid();
            this.ConfigTreeList();
            // An empty tree has no node to focus, so indexing Nodes is skipped in that case.
            if (treeList.Nodes.Count > 0)
                treeList.SetFocusedNode(treeList.Nodes[IntConstants.ReadInt(11232)]);
            this.LoadLayout();

        }		
		#endregion
		#region Xu ly du lieu
		/// <summary>
		/// Nạp dữ liệu vào data object
		/// </summary>
		public override void LoadData()
		{
			// LoadData is the one place where both DataObject and _objBusiness are assigned, so
			// the two always point to the same instance.
			this.DataObject = new Dm_Uniform_Position(this.GARRERIAMain);
            this._objBusiness = (Dm_Uniform_Position)this.DataObject;
		}
        #endregion

        #region Xu ly treelist

        /// <summary>
        /// Khởi tạo treelist
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built from the "ALL" + TableName table, so it shows every record, linked
            // from child to parent by ObjectID and ParentID.
            treeList.CreateTreeList(this.DataObject.DataSet.Tables["ALL" + this.DataObject.TableName], CommonData.ObjectID, CommonData.ParentID);

            // Each call adds a text column for one field, and its flag comes from a nonzero
            // IntConstants value.
            treeList.SetTextColumn(this.DataObject.GetFieldInfo(CommonData.ObjectID), (IntConstants.ReadInt(10980) != 0));
            treeList.SetTextColumn(this.DataObject.GetFieldInfo(CommonData.ParentID), (IntConstants.ReadInt(10984) != 0));
            treeList.SetTextColumn(this.DataObject.GetFieldInfo(CommonData.Name), (IntConstants.ReadInt(10988) != 0));
            // BindData runs after all columns are defined.
            treeList.BindData();            
        }
        #endregion

        #region Xu ly su kien
        
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                // The IDs are cleared first, so a failed read leaves them empty instead of holding
                // the previous node's values.
                this._objectID = string.Empty;
                this._parentID = string.Empty;
                // Only GARRERIAException is caught below; any other exception raised here goes
                // back to the caller.
                base.FocusedNodeChanged(node);
                // Reads the node's underlying row, using ObjectID for the object ID and ParentID
                // for the parent ID.
                this._objectID = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                this._parentID = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();
                // The row indicator is resized to the grid's current row count, so row numbers fit
                // after the grid refreshes for the new node.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion

        #region Grid
        /// <summary>
        /// Đổ dữ liệu vào grid
        /// </summary>
        public override void BindGrid()
        {
            // The grid is created on the DataObject table, and each column set up below needs that
            // grid to exist.
            grid.CreateGrid(this.DataObject.DataSet,
                                this.DataObject.DataTable,
                                this.DataObject.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Position_Name.Name), 
                IntConstants.ReadInt(10992) != 0, IntConstants.ReadInt(10996) != 0);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Position_Name.StartDate), "", "");
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(CommonData.ObjectID),
                IntConstants.ReadInt(11000) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CommonData.Name), 
                IntConstants.ReadInt(11004) != 0, IntConstants.ReadInt(11008) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CommonData.ParentID), IntConstants.ReadInt(11012) != 0, IntConstants.ReadInt(11016) != 0);
            // The group and grade choices come from tables in the same DataSet, keyed by their ID
            // fields.
            grid.SetComboCheckList(this.DataObject.GetFieldInfo(Position_Name.Position_GroupID),
                this.DataObject.DataSet.Tables["Dm_Uniform_Position_Group"], Position_Group.Position_GroupID, Position_Name.Position_GroupID,
                ComboComType.NameOnly, IntConstants.ReadInt(11024) != 0);
            grid.SetComboCheckList(this.DataObject.GetFieldInfo(Position_Name.Cat_NgachID),
               this.DataObject.DataSet.Tables["Dm_Uniform_Cat_Ngach"], Cat_Ngach.Cat_NgachID, Position_Name.Cat_NgachID,
               ComboComType.NameOnly, IntConstants.ReadInt(11032) != 0);
            // The sex choices come from the shared HR list rather than from this DataSet.
            grid.SetComboCheckList(this.DataObject.GetFieldInfo(Position_Name.Hr_Employee_SexID), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Position_Name.Level_Min), IntConstants.ReadInt(11036));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Position_Name.Rank), IntConstants.ReadInt(11040));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Position_Name.Level_Max), IntConstants.ReadInt(11044));
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Position_Name.Qualification), IntConstants.ReadInt(11048) != 0, IntConstants.ReadInt(11052) != 0);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Position_Name.Display));
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Position_Name.Note), IntConstants.ReadInt(11056) != 0, IntConstants.ReadInt(11060) != 0);
            // Data cho grid
            grid.BindData();

        }

        /// <summary>
        /// Phương thức thiết lập
        /// </summary>        
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Applied after the base layout, so these column edit settings are the ones left in
            // place.
            base.LoadLayout(ftsmain);
            this.grid.ViewGrid.Columns[CommonData.ObjectID].OptionsColumn.ReadOnly = IntConstants.ReadInt(11064) != 0;
            this.grid.ViewGrid.Columns[CommonData.Name].OptionsColumn.AllowEdit = IntConstants.ReadInt(11068) != 0;
            this.grid.ViewGrid.Columns[CommonData.ParentID].OptionsColumn.AllowEdit = IntConstants.ReadInt(11072) != 0;
            this.grid.ViewGrid.Columns[CommonData.Note].OptionsColumn.AllowEdit = IntConstants.ReadInt(11076) != 0;
        }

        #endregion

        #region Xử lý lookup
        /// <summary>
        /// Sử lý các trường cần dịch tiếng việt hoặc sự dụng lookupedit
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="textbox"></param>
        /// <param name="nrow"></param>
        /// <param name="ncol"></param>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // FieldName is upper-cased before matching. Columns with no case here get no
                // lookup.
                string colname = ncol.FieldName.ToUpper();
                switch (colname)
                {
                    case Position_Name.Position_GroupID:
                        // Each case names a lookup table and passes two string arrays of equal
                        // length. In the ObjectID case, the third entry of the second array comes
                        // from StringTable.Get instead of a field constant.
                        bool finish = this.ProcessLookupColumn(gr, textbox, "Dm_Uniform_Position_Group",
                                             CommonData.TableName,
                                             nrow, ncol,
                                             new string[] { Position_Group.Position_GroupID },
                                             new string[] { Position_Group.Position_GroupID });
                        break;
                    case Position_Name.Cat_NgachID:
                        bool finish1 = this.ProcessLookupColumn(gr, textbox, "Dm_Uniform_Cat_Ngach",
                                            CommonData.TableName,
                                            nrow, ncol,
                                            new string[] { Cat_Ngach.Cat_NgachID },
                                            new string[] { Cat_Ngach.Cat_NgachID });
                        break;
                    case CommonData.ObjectID:
                        bool finish2 = this.ProcessLookupColumn(gr, textbox, "Dm_Hr_Employee_Gird_Lookup",
                                            CommonData.TableName,
                                            nrow, ncol,
                                            new string[] { CommonData.Name, Position_Name.Level_Min, Position_Name.Rank, Position_Name.Level_Max },
                                            new string[] { CommonData.Name, Position_Name.Level_Min, StringTable.Get(23105), Position_Name.Level_Max });
                        break;
                }

            }
            catch (GARRERIAException exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion


        #region Các sự kiện trên Grid
        #region Xử lý phần thêm bớt cột
        /// <summary>
        /// Xet quyền khi thêm mới dữ liệu cho grid
        /// </summary>
        public override void NewRecord()
        {
            // With no node focused yet, _objectID is empty and is passed to Check_Uniform as it
            // is. When the check fails, no row is added and a localized message is shown instead.
            if (this._objBusiness.Check_Uniform(this._objectID))
                base.NewRecord();
            else 
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(Position_Name.TableName));
        }
        #endregion
        #endregion


        /// <summary>
        /// Resolves the list form type for a table name through the shared dictionary helper.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Resolves the edit-detail form type through the HRM dictionary helper.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base release
        /// its own resources.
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
        /// Init and layout are suspended around the size changes so they apply in one pass, and
        /// every size and flag is read from IntConstants.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            ((ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.ReadInt(11152) != 0;
            this.groupGrid.Location = new Point(IntConstants.ReadInt(11156), IntConstants.ReadInt(11160));
            this.groupGrid.Size = new Size(IntConstants.ReadInt(11164), IntConstants.ReadInt(11168));
            // 
            // groupBox
            // 
            this.groupBox.Size = new Size(IntConstants.ReadInt(11172), IntConstants.ReadInt(11176));
            // 
            // split
            // 
            this.split.Size = new Size(IntConstants.ReadInt(11180), IntConstants.ReadInt(11184));
            // 
            // groupTop
            // 
            this.groupTop.Size = new Size(IntConstants.ReadInt(11188), IntConstants.ReadInt(11192));
            // 
            // FrmDm_Uniform_Position_EditList
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.ReadFloat(11196), IntConstants.ReadFloat(11200));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.ReadInt(11204);
            this.ClientSize = new Size(IntConstants.ReadInt(11208), IntConstants.ReadInt(11212));
            this.Name = StringTable.Get(25412);
            this.Text = StringTable.Get(25475);
            ((ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(11216) != 0);
            ((ISupportInitialize)(this.groupBox)).EndInit();
            ((ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(IntConstants.ReadInt(11220) != 0);
        }
    }
}
