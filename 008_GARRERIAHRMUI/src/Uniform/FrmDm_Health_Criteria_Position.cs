using System;
using System.Windows.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.ReportBase;
using GARRERIA.Base.Controls;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing.Drawing2D;
using GARRERIA.HRMBusiness.Uniform;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace GARRERIA.HRMUI.Uniform
{
    public class FrmDm_Health_Criteria_Position : FrmDataEditList
    {
        private Dm_Health_Criteria_Position_Temp dm_Health_Criteria_Position;
        private System.ComponentModel.IContainer components;

        #region Fields

        private string _healthPositionGroupID = String.Empty;        
        private string _healthPositionID = string.Empty;
        private string _healthCriteriaGroupID = string.Empty;
        private string _healthCriteriaID = string.Empty;
        private string _healthPositionLevelID = string.Empty;

        #endregion
        #region Constructors

        public FrmDm_Health_Criteria_Position()
            : base()
        {
            InitializeComponent();
        }

        public FrmDm_Health_Criteria_Position(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            _healthPositionGroupID = string.Empty;
            _healthPositionID = string.Empty;
            _healthCriteriaGroupID = string.Empty;
            _healthCriteriaID = string.Empty;
            _healthPositionLevelID = string.Empty;

            InitializeComponent();

            // Tree nodes and grid rows are linked by Position_ID. Position_Group_ID is the parent
            // key in the tree.
            RelTreeListIdField = "Position_ID";
            RelGridIdField = "Position_ID";
            ParentRelGridIdField = "Position_Group_ID";

            ShowTreeList = true;
            BindTreeList();
            ShowTextFooter = false;
            ConfigGrid();
            ConfigTreeList();
            // Guards against an empty tree, where Nodes[0] would throw.
            if (treeList.Nodes.Count > 0)
            {
                var i = treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            BindGrid();
            LoadLayout();
            SetControls();
            groupBox.BringToFront();
            groupGrid.BringToFront();
            this.WindowState = FormWindowState.Maximized;
        }

        #endregion

        #region Overrides

        ///<summary>
        ///this method is fired when Form is loaded garreriaMain -> GARRERIAMain
        ///</summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        ///<summary>
        ///this method is fired when the focused Node in TreeList changes
        ///</summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // The IDs are cleared before anything else. If reading the node's record fails,
                // they stay empty rather than keeping the previously focused position.
                _healthPositionID = string.Empty;
                _healthCriteriaGroupID = string.Empty;

                base.FocusedNodeChanged(node);

                // The tree row is read through RelTreeListIdField, the Position_ID key shared by
                // the tree and the grid.
                _healthPositionID = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                _healthCriteriaGroupID = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();

                // Called after the base handler, so the indicator width is based on the row count
                // the grid has at that point.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    

        ///<summary>
        ///this method is to create TreeList and Load Data in TreeList
        ///</summary>
        public override void BindTreeList()
        {
            // Builds the position tree from Dm_Position_Group_DT, with Position_ID as the node key
            // and Position_Group_ID as the parent key.
            treeList.CreateTreeList(dm_Health_Criteria_Position.DataSet.Tables["Dm_Position_Group_DT"], "Position_ID", "Position_Group_ID");

            treeList.SetTextColumn(this.DataObject.GetFieldInfo("Position_ID"), true);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo("Position_Group_ID"), false);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo("Position_Name"), true);

            treeList.BindData();
        }

        ///<summary>
        ///this method is to create Grid and Load Data in Grid
        ///</summary>
        public void BindGrid()
        {
            // Identifier columns are added first, then one tick-box column per criterion, and only
            // then is the data bound.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataSet.Tables["Dm_Health_Criteria_Group_Position"], "Dm_Health_Criteria_Group_Position");

            grid.SetTextColumn(this.DataObject.GetFieldInfo("Position_ID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Position_Name"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Health_Criteria_Group_ID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Health_Criteria_Group_Name"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Position_Group_ID"), false, false);

            // Each criterion row adds one tick-box column, named by its criterion ID. Deleted rows
            // are skipped because reading a field of a deleted DataRow throws.
            foreach (DataRow r in this.DataObject.DataSet.Tables["Dm_Health_Criteria_Position_All"].Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    grid.SetCheckColumn(this.DataObject.GetFieldInfo(r["Health_Criteria_ID"].ToString()));
                }
            }
                        
            grid.BindData();
        }

        ///<summary>
        ///this method is to set Buttons & Controls(button, textbox...) on this Form Status
        ///</summary>
        public override void SetControls()
        {
        }

        ///<summary>
        ///this method is to load Data on this Form
        ///</summary>
        public override void LoadData()
        {
            // On the first call, this creates the data object and keeps a typed reference to it.
            // Later calls reload the existing object. BindTreeList and LayoutGrid read data
            // through that reference.
            if (this.DataObject == null)
            {
                this.DataObject = new Dm_Health_Criteria_Position_Temp(this.GARRERIAMain);
                dm_Health_Criteria_Position = ((Dm_Health_Criteria_Position_Temp)(this.DataObject));
            }
            else
            {
                dm_Health_Criteria_Position.LoadData();
            }
        }

        private void Grid_ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
           
        }

        /// <summary>
        /// Custom Draw Header of Grid
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    // The four identifier columns keep the normal horizontal header. Every other
                    // column is a criterion and gets a vertical caption.
                    if (e.Column.FieldName == "Health_Criteria_Group_ID" || e.Column.FieldName == "Health_Criteria_Group_Name" || e.Column.FieldName == "Position_ID" || e.Column.FieldName == "Position_Name")
                        return;

                    Rectangle rect = e.Info.CaptionRect;
                    // The caption is cleared so the painter draws only the header background and
                    // border. The text is then drawn vertically inside the saved caption
                    // rectangle.
                    e.Info.Caption = "";
                    // draw the cell and give it a default background appearance
                    e.Painter.DrawObject(e.Info);
                    // The graphics state is saved and restored so the vertical text settings do
                    // not carry over to later header drawing.
                    GraphicsState gstate = e.Graphics.Save();
                    StringFormat format = new StringFormat();
                    // Captions that are too long for the header height end in an ellipsis. The
                    // full name stays readable in the tooltip set in LayoutGrid.
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.FormatFlags |= StringFormatFlags.DirectionVertical;
                    format.FormatFlags = format.FormatFlags | StringFormatFlags.LineLimit;
                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), rect, format);
                    e.Graphics.Restore(gstate);
                    // Marks the header as drawn, so the grid does not paint its default caption
                    // over the vertical text.
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        ///<summary>
        ///this method is to set LayoutGrid properties
        ///</summary>
        protected override void LayoutGrid()
        {
            // Entry buttons are hidden, so the screen can only view and update ticks.
            base.ToolBar.NewVisible = BarItemVisibility.Never;
            base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            base.ToolBar.DeleteVisible = BarItemVisibility.Never;
            base.ToolBar.EditVisible = BarItemVisibility.Never;
            base.ToolBar.CopyVisible = BarItemVisibility.Never;
            base.ToolBar.PreviousVisible = BarItemVisibility.Never;
            base.ToolBar.UndoVisible = BarItemVisibility.Never;

            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;

            foreach (GridColumn column in this.grid.ViewGrid.Columns)
            {
                column.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, "Dm_Health_Criteria_Group_Position", column.FieldName, column.AbsoluteIndex);
            }

            foreach (GridColumn column in this.grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo c = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "Dm_Health_Criteria_Group_Position", column.FieldName);
                column.VisibleIndex = c.VisibleIndex;
                column.Width = c.Width;
                column.OptionsColumn.AllowEdit = c.Enabled;
                column.OptionsFilter.AllowFilter = c.Filtered;

                // Criterion columns take the short criterion name as the caption and the full name
                // as the tooltip. The identifier columns use the display name from the stored
                // layout instead.
                if (column.FieldName != "Health_Criteria_Group_ID" && column.FieldName != "Health_Criteria_Group_Name" &&
                   column.FieldName != "Position_ID" && column.FieldName != "Position_Name")
                {
                    column.Caption = dm_Health_Criteria_Position.GetCriteria_Name_Short(column.FieldName);
                    column.ToolTip = dm_Health_Criteria_Position.GetCriteria_Name(column.FieldName);
                }
                else
                {
                    column.Caption = c.DisplayName;
                }
                column.Fixed = c.FixColumn ? FixedStyle.Left : FixedStyle.None;

                if (c.IsSum) grid.SetSummary(column, c.SumType);

                IRequire c1 = column as IRequire;

                if (c1 != null)
                {
                    c1.Require = c.Require;
                    if (c1.Require)
                    {
                        column.AppearanceCell.BackColor = SystemColors.Info;
                        column.AppearanceCell.Options.UseBackColor = true;
                    }
                }

                if (column.FieldName != "Health_Criteria_Group_ID" && column.FieldName != "Health_Criteria_Group_Name" &&
                   column.FieldName != "Position_ID" && column.FieldName != "Position_Name")
                {
                    // 220 is the fallback width if measuring the caption fails.
                    int h = 220;
                    try { h = Convert.ToInt32(this.CreateGraphics().MeasureString(column.Caption, grid.ViewGrid.Appearance.HeaderPanel.Font).Width); } catch { }

                    // The header panel is raised to fit the widest vertical caption plus a margin.
                    // For example, a caption measuring 150 px sets the height to 170 when it is
                    // below 172.
                    if (grid.ViewGrid.ColumnPanelRowHeight < (h + 22))
                    {
                        grid.ViewGrid.ColumnPanelRowHeight = h + 20;
                    }
                }

            }

            // Uses a font suited to the script when the interface language is Japanese or Lao.
            if (GARRERIAMain.Language == Language.JP) grid.SetFont("HGP創英角ｺﾞｼｯｸUB");
            if (GARRERIAMain.Language == Language.LAOS) grid.SetFont("Phetsarath OT");
            // These four columns are made read-only after the stored layout is applied. This
            // overrides the Enabled value set above, so only the criterion ticks can be edited.
            grid.ViewGrid.Columns["Position_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Position_Name"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Health_Criteria_Group_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Health_Criteria_Group_Name"].OptionsColumn.AllowEdit = false;

        }

        private void Grid_focusedrowchange(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Start Open Window for Picking Directively 
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        ///<summary>
        ///Get the type of the detail edit window for a table
        ///</summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        ///<summary>
        ///Update Data and Refresh Data on Grid after Update
        ///</summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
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

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Size = new System.Drawing.Size(1200, 400);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1200, 10);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Size = new System.Drawing.Size(1200, 100);
            // 
            // FrmDm_Health_Criteria_Position
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(133F, 133F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1250, 900);
            this.Name = "FrmDm_Health_Criteria_Position";
            this.Text = "FrmDm_Health_Criteria_Position";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
