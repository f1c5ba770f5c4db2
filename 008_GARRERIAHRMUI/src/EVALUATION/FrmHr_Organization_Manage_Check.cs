/*
 * Shows a tree of records beside an editable grid and lets the user set two check columns across
 * all grid rows at once. The constructor points the tree and grid key fields at shared column
 * names, binds the tree, loads data through Hr_Organization_Manage_Check, configures grid and
 * tree, focuses a tree node and then applies the saved layout, which also sets which grid columns
 * can be edited. Focusing a node keeps that node's id and parent id in two fields once the base
 * class has handled the change. Lookup cells go through ProcessLookupColumn with column pairs
 * chosen per cell, and each of the two buttons flips its own flag so that clicks alternate between
 * two values written to every row.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.EVALUATION;
using GARRERIA.HRMBusiness.HR;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class FrmHr_Organization_Manage_Check : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object stored in base.DataObject. It stays null until the
        /// first LoadData call, and LoadData uses that null to decide whether to create or reload.
        /// </summary>
        private Hr_Organization_Manage_Check Hr_Organization_Manage_CheckField;

        /// <summary>
        /// Chooses which branch the next btnAll click takes. Each click writes the value for the
        /// current branch into every row, then sets this flag for the following click.
        /// </summary>
        private bool check_naphanconguoc = false;

        /// <summary>
        /// Plays the same role as check_naphanconguoc, but for btndelete and the second check
        /// column.
        /// </summary>
        private bool check_nap = false;

        private IContainer components = null;

        private ContextMenuStrip context;

        private ToolStripMenuItem mniSaveLayout;

        private ToolStripMenuItem mniLoadLayout;

        private ToolStripMenuItem mniRestoreLayout;

        private ToolStripSeparator toolStripMenuItem1;

        private ToolStripMenuItem mniCopyCell;

        private GARRERIAButton btndelete;

        private GARRERIAButton btnAll;

        private string P_Hr_Assessment_Employee_Good_GIAM_SAT_EXISTS_Active = string.Empty;

        private string P_Hr_Assessment_Employee_Manage_Check_CHUC_DANG_EXISTS_Active = string.Empty;

        /// <summary>
        /// Holds the parent id of the focused node after FocusedNodeChanged. It is cleared before
        /// each change so that a failed read leaves it empty.
        /// </summary>
        private string P_Hr_Assessment_Employee_Manage_Check_CHUC_CHINH_QUYEN_EXISTS_Active = string.Empty;

        public FrmHr_Organization_Manage_Check()
        {
            InitializeComponent();
        }

        public FrmHr_Organization_Manage_Check(GARRERIAMain ftsmain) : base(ftsmain)
        {
            // These are reset before InitializeComponent and the loading calls below, so every
            // field starts empty whatever path ran before.
            P_Hr_Assessment_Employee_Good_GIAM_SAT_EXISTS_Active = string.Empty;
            P_Hr_Assessment_Employee_Manage_Check_CHUC_DANG_EXISTS_Active = string.Empty;
            P_Hr_Assessment_Employee_Manage_Check_CHUC_CHINH_QUYEN_EXISTS_Active = string.Empty;
            // The tree and the grid share the same id column, so a focused node can be matched to
            // grid rows. The parent field names the column that holds each node's parent id.
            base.RelTreeListIdField = StringTable.Get(3162);
            base.RelGridIdField = StringTable.Get(3162);
            base.ParentRelGridIdField = StringTable.Get(59603);
            InitializeComponent();
            base.ShowTreeList = ((IntConstants.Get(468740) != 0));
            // The order matters: LoadLayout runs after ConfigGrid because it indexes grid columns
            // by name, and those columns only exist once the grid has been built.
            BindTreeList();
            SetControls();
            LoadData();
            ConfigGrid();
            ConfigTreeList();
            treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(468744)]);
            base.ShowContextMenu = ((IntConstants.Get(468748) != 0));
            base.ShowTextFooter = ((IntConstants.Get(468752) != 0));
            LoadLayout();
            // Bringing groupBox and then groupGrid to the front keeps the buttons panel and the
            // grid above the docked tree area.
            groupBox.BringToFront();
            groupGrid.BringToFront();
            ToolBar.NewVisible = (BarItemVisibility)(IntConstants.Get(468756));
            ToolBar.SaveNewVisible = (BarItemVisibility)(IntConstants.Get(468760));
            ToolBar.DeleteVisible = (BarItemVisibility)(IntConstants.Get(468764));
            ToolBar.EditVisible = (BarItemVisibility)(IntConstants.Get(468768));
            ToolBar.CopyVisible = (BarItemVisibility)(IntConstants.Get(468772));
            ToolBar.PreviousVisible = (BarItemVisibility)(IntConstants.Get(468776));
            ToolBar.RefreshVisible = (BarItemVisibility)(IntConstants.Get(468780));
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = (DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode)(IntConstants.Get(468784));
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = (IntConstants.Get(468788) != 0);
            grid.ViewGrid.OptionsView.ShowGroupPanel = (IntConstants.Get(468792) != 0);
        }

        /// <summary>
        /// The first call only builds the data object, and returns without calling its LoadData.
        /// Every later call reloads that same object in place, so base.DataObject and the typed
        /// field never point at different objects.
        /// </summary>
        public override void LoadData()
        {
            if (Hr_Organization_Manage_CheckField == null)
            {
                base.DataObject = new Hr_Organization_Manage_Check(base.GARRERIAMain, IntConstants.Get(468300) != 0);

                Hr_Organization_Manage_CheckField = (Hr_Organization_Manage_Check)(object)base.DataObject;
                return;
            }
            ((ObjectBase)Hr_Organization_Manage_CheckField).LoadData();
        }

        /// <summary>
        /// Each GetFieldInfo name must match a column in DataObject.DataTable. The three lookup
        /// columns set here are the same names that GridTextBoxLookup branches on, and the two
        /// check columns are the ones the buttons fill.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(59603)), IntConstants.Get(468304) != 0, IntConstants.Get(468308) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(468312) != 0, IntConstants.Get(468316) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(468320) != 0, IntConstants.Get(468324) != 0);
            grid.SetLookupTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(4996)));
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(468328) != 0, IntConstants.Get(468332) != 0);
            grid.SetLookupTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(1262134)));
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(1262161)), IntConstants.Get(468336) != 0, IntConstants.Get(468340) != 0);
            grid.SetLookupTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(1262192)));
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(1262219)), IntConstants.Get(468344) != 0, IntConstants.Get(468348) != 0);
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(904124)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(907600)));
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(468352) != 0, IntConstants.Get(468356) != 0);
            grid.BindData();
        }

        public override void BindTreeList()
        {
            // The tree is built from a named table of the data set, using the id column as the key
            // and the parent column for nesting. RelTreeListIdField and ParentRelGridIdField in
            // the constructor refer to these same two names.
            treeList.CreateTreeList(base.DataObject.DataSet.Tables[StringTable.Get(3119)],
                StringTable.Get(3162), StringTable.Get(59603));
            treeList.SetTextColumn(
                base.DataObject.GetFieldInfo(StringTable.Get(3162)),
                IntConstants.Get(468360) != 0);
            treeList.SetTextColumn(
                base.DataObject.GetFieldInfo(StringTable.Get(59603)),
                IntConstants.Get(468364) != 0);
            treeList.SetTextColumn(
                base.DataObject.GetFieldInfo(StringTable.Get(3199)),
                IntConstants.Get(468368) != 0);
            treeList.BindData();
        }

        public override void SetControls()
        {
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The context menu is attached before base.LoadLayout so that the base sees it while
            // it applies the layout.
            grid.ContextMenuStrip = context;
            base.LoadLayout(ftsmain);
            // These run after the base layout so that these edit flags are the ones left in place.
            // A name that matches no grid column would make the indexer return no column and fail
            // here.
            grid.ViewGrid.Columns[
                StringTable.Get(3162)].OptionsColumn.AllowEdit = ((IntConstants.Get(468372) != 0));
            grid.ViewGrid.Columns[StringTable.Get(3199)].OptionsColumn.AllowEdit = ((IntConstants.Get(468376) != 0));
            grid.ViewGrid.Columns[
                StringTable.Get(59603)].OptionsColumn.AllowEdit = ((IntConstants.Get(468380) != 0));
            grid.ViewGrid.Columns[
                StringTable.Get(1110)].OptionsColumn.AllowEdit = ((IntConstants.Get(468384) != 0));
            grid.ViewGrid.Columns[StringTable.Get(1262161)].OptionsColumn.AllowEdit = ((IntConstants.Get(468388) != 0));
            grid.ViewGrid.Columns[StringTable.Get(1262219)].OptionsColumn.AllowEdit = ((IntConstants.Get(468392) != 0));
        }

        /// <summary>
        /// Only GARRERIAException is handled here, so any other failure while reading the node
        /// record goes up to the caller.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                P_Hr_Assessment_Employee_Manage_Check_CHUC_DANG_EXISTS_Active = string.Empty;
                P_Hr_Assessment_Employee_Manage_Check_CHUC_CHINH_QUYEN_EXISTS_Active = string.Empty;
                base.FocusedNodeChanged(node);
                // The node's record is read as a DataRowView, and its id column and parent column
                // are stored as strings for use elsewhere in the form.
                P_Hr_Assessment_Employee_Manage_Check_CHUC_DANG_EXISTS_Active = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[
                    base.RelTreeListIdField].ToString();
                P_Hr_Assessment_Employee_Manage_Check_CHUC_CHINH_QUYEN_EXISTS_Active = ((DataRowView)base.TreeList
                    .GetDataRecordByNode(node))[base.ParentRelGridIdField].ToString();
                // The row indicator is resized to fit the number of rows the grid shows after the
                // base has reacted to the new node.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // This id is read from the edited row before the column is checked, so it runs for
                // every lookup cell. A failure here is caught by the general handler below.
                string organizationId = grid.GetValue(nrow, StringTable.Get(3162)).ToString();
                string employeeIds = Hr_Employee_Infor.GetList_Employee_ID(base.GARRERIAMain, organizationId);

                // The field name is upper-cased before it is compared, so the StringTable names
                // must be upper case to match. A column matching none of the three names gets no
                // lookup.
                string fieldName = ncol.FieldName.ToUpper();
                if (!(fieldName == StringTable.Get(4996)))
                {
                    if (!(fieldName == StringTable.Get(1262134)))
                    {
                        if (fieldName == StringTable.Get(1262192))
                        {
                            // The array lengths and slots come from IntConstants. Each branch
                            // pairs its lookup column with a text column, passed in sourceFields
                            // and targetFields.
                            string[] sourceFields = new string[IntConstants.Get(468440)];
                            sourceFields[IntConstants.Get(468444)] = StringTable.Get(1262219);
                            string[] targetFields = new string[IntConstants.Get(468448)];
                            targetFields[IntConstants.Get(468452)] = StringTable.Get(1110);
                            base.ProcessLookupColumn(
                                gr, textbox, StringTable.Get(8084), StringTable.Get(8117), nrow, ncol,
                                sourceFields, targetFields);
                        }
                    }
                    else
                    {
                        // This branch reads the text column that BindGrid binds right after this
                        // lookup column, and passes the same target column as the branch above.
                        string[] sourceFields = new string[IntConstants.Get(468424)];
                        sourceFields[IntConstants.Get(468428)] = StringTable.Get(1262161);
                        string[] targetFields = new string[IntConstants.Get(468432)];
                        targetFields[IntConstants.Get(468436)] = StringTable.Get(1110);
                        base.ProcessLookupColumn(
                            gr, textbox, StringTable.Get(8084), StringTable.Get(8117), nrow, ncol,
                            sourceFields, targetFields);
                    }
                }
                else
                {
                    // In this branch the source and the target are the same column name.
                    string[] sourceFields = new string[IntConstants.Get(468408)];
                    sourceFields[IntConstants.Get(468412)] = StringTable.Get(1110);
                    string[] targetFields = new string[IntConstants.Get(468416)];
                    targetFields[IntConstants.Get(468420)] = StringTable.Get(1110);
                    base.ProcessLookupColumn(
                        gr, textbox, StringTable.Get(8084), StringTable.Get(8117), nrow, ncol,
                        sourceFields, targetFields);
                }
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex2)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex2);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves a list form type from the table name through the shared helper. The base
            // class can then open the dictionary list that matches a lookup table.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        private void mniCopyCell_Click(object sender, EventArgs e)
        {
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            // The caption is looked up by the button name plus a suffix, with the second string as
            // the fallback text. The else branch's fallback is the same string that
            // InitializeComponent sets as the starting caption.
            if (check_naphanconguoc)
            {
                btnAll.Text = base.GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(btnAll.Name, StringTable.Get(60618)),
                                StringTable.Get(1255666));
                // The row count is read once, before the loop, and the loop writes the constant
                // value into the first check column for each row index below it.
                for (int i = grid.ViewGrid.RowCount, j = IntConstants.Get(468456); j < i;
                          j += IntConstants.Get(468464))
                {
                    grid.ViewGrid.SetRowCellValue(j, StringTable.Get(904124),
                        IntConstants.Get(468460));
                }

                // The new flag value comes from a constant, so whether the next click takes the
                // other branch depends on that value.
                check_naphanconguoc = ((IntConstants.Get(468468) != 0));
                return;
            }

            btnAll.Text =
                base.GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(btnAll.Name, StringTable.Get(60736)),
                    StringTable.Get(1255717));
            for (int i = grid.ViewGrid.RowCount, j = IntConstants.Get(468472); j < i;
                      j += IntConstants.Get(468480))
            {
                grid.ViewGrid.SetRowCellValue(j, StringTable.Get(904124),
                    IntConstants.Get(468476));
            }

            check_naphanconguoc = ((IntConstants.Get(468484) != 0));
        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            // Mirrors btnAll_Click, but uses the check_nap flag and the second check column bound
            // in BindGrid.
            if (check_nap)
            {
                btndelete.Text = base.GARRERIAMain.ResourceManager.GetLocalizedText(
                    string.Concat(btndelete.Name, StringTable.Get(60618)), StringTable.Get(1255762));
                for (int i = grid.ViewGrid.RowCount, j = IntConstants.Get(468488); j < i;
                          j += IntConstants.Get(468496))
                {
                    grid.ViewGrid.SetRowCellValue(j, StringTable.Get(907600),
                        IntConstants.Get(468492));
                }

                check_nap = ((IntConstants.Get(468500) != 0));
                return;
            }

            // The suffixes match the ones in btnAll_Click, so both buttons build their localized
            // caption keys the same way.
            btndelete.Text = base.GARRERIAMain.ResourceManager.GetLocalizedText(
                string.Concat(btndelete.Name, StringTable.Get(60736)), StringTable.Get(1255813));
            for (int i = grid.ViewGrid.RowCount, j = IntConstants.Get(468504); j < i;
                      j += IntConstants.Get(468512))
            {
                grid.ViewGrid.SetRowCellValue(j, StringTable.Get(907600),
                    IntConstants.Get(468508));
            }

            check_nap = ((IntConstants.Get(468516) != 0));
        }

        /// <summary>
        /// The designer's components container owns the context menu, so disposing it here also
        /// frees the menu before the base form is disposed.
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
        /// Builds the five-item context menu and the two buttons inside groupBox, with layout
        /// suspended on each container until every size and child index is set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new ComponentResourceManager(typeof(FrmHr_Organization_Manage_Check));
            context = new System.Windows.Forms.ContextMenuStrip(components);
            mniSaveLayout = new System.Windows.Forms.ToolStripMenuItem();
            mniLoadLayout = new System.Windows.Forms.ToolStripMenuItem();
            mniRestoreLayout = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            mniCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            btnAll = new Base.Controls.GARRERIAButton();
            btndelete = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            context.SuspendLayout();
            SuspendLayout();
            // 
            // groupGrid
            // 
            groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            groupGrid.Appearance.Options.UseBackColor = ((IntConstants.Get(468520) != 0));
            groupGrid.Location = new System.Drawing.Point(IntConstants.Get(468524), IntConstants.Get(468528));
            groupGrid.Size = new System.Drawing.Size(IntConstants.Get(468532), IntConstants.Get(468536));
            // 
            // groupBox
            // 
            groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            groupBox.Appearance.Options.UseBackColor = ((IntConstants.Get(468540) != 0));
            groupBox.Controls.Add(btndelete);
            groupBox.Controls.Add(btnAll);
            groupBox.Dock = (DockStyle)(IntConstants.Get(468544));
            groupBox.Location = new System.Drawing.Point(IntConstants.Get(468548), IntConstants.Get(468552));
            groupBox.Size = new System.Drawing.Size(IntConstants.Get(468556), IntConstants.Get(468560));
            // 
            // split
            // 
            split.Size = new System.Drawing.Size(IntConstants.Get(468564), IntConstants.Get(468568));
            // 
            // groupTop
            // 
            groupTop.Size = new System.Drawing.Size(IntConstants.Get(468572), IntConstants.Get(468576));
            // 
            // context
            // 
            System.Windows.Forms.ToolStripItem[] contextItems = new System.Windows.Forms.ToolStripItem[IntConstants.Get(468580)];
            contextItems[IntConstants.Get(468584)] = this.mniSaveLayout;
            contextItems[IntConstants.Get(468588)] = this.mniLoadLayout;
            contextItems[IntConstants.Get(468592)] = this.mniRestoreLayout;
            contextItems[IntConstants.Get(468596)] = this.toolStripMenuItem1;
            contextItems[IntConstants.Get(468600)] = this.mniCopyCell;
            context.Items.AddRange(contextItems);
            context.Name = StringTable.Get(200924);
            context.Size = new System.Drawing.Size(IntConstants.Get(468604), IntConstants.Get(468608));
            // 
            // mniSaveLayout
            // 
            mniSaveLayout.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(200951))));
            mniSaveLayout.Name = StringTable.Get(200209);
            mniSaveLayout.Size = new System.Drawing.Size(IntConstants.Get(468612), IntConstants.Get(468616));
            mniSaveLayout.Text = StringTable.Get(201020);
            mniSaveLayout.Click += new System.EventHandler(mniCopyCell_Click);
            // 
            // mniLoadLayout
            // 
            mniLoadLayout.Name = StringTable.Get(200266);
            mniLoadLayout.Size = new System.Drawing.Size(IntConstants.Get(468620), IntConstants.Get(468624));
            mniLoadLayout.Text = StringTable.Get(201071);
            mniLoadLayout.Click += new System.EventHandler(mniCopyCell_Click);
            // 
            // mniRestoreLayout
            // 
            mniRestoreLayout.Name = StringTable.Get(200295);
            mniRestoreLayout.Size = new System.Drawing.Size(IntConstants.Get(468628), IntConstants.Get(468632));
            mniRestoreLayout.Text = StringTable.Get(201162);
            mniRestoreLayout.Click += new System.EventHandler(mniCopyCell_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = StringTable.Get(201203);
            toolStripMenuItem1.Size = new System.Drawing.Size(IntConstants.Get(468636), IntConstants.Get(468640));
            // 
            // mniCopyCell
            // 
            mniCopyCell.Name = StringTable.Get(200352);
            mniCopyCell.Size = new System.Drawing.Size(IntConstants.Get(468644), IntConstants.Get(468648));
            mniCopyCell.Text = StringTable.Get(201242);
            mniCopyCell.Click += new System.EventHandler(mniCopyCell_Click);
            // 
            // btnAll
            // 
            btnAll.HelpText = "";
            btnAll.Location = new System.Drawing.Point(IntConstants.Get(468652), IntConstants.Get(468656));
            btnAll.Name = StringTable.Get(1255858);
            btnAll.Size = new System.Drawing.Size(IntConstants.Get(468660), IntConstants.Get(468664));
            btnAll.TabIndex = IntConstants.Get(468668);
            btnAll.Text = StringTable.Get(1255717);
            btnAll.Click += new System.EventHandler(btnAll_Click);
            // 
            // btndelete
            // 
            btndelete.HelpText = "";
            btndelete.Location = new System.Drawing.Point(IntConstants.Get(468672), IntConstants.Get(468676));
            btndelete.Name = StringTable.Get(1255881);
            btndelete.Size = new System.Drawing.Size(IntConstants.Get(468680), IntConstants.Get(468684));
            btndelete.TabIndex = IntConstants.Get(468688);
            btndelete.Text = StringTable.Get(1255904);
            btndelete.Click += new System.EventHandler(btndelete_Click);
            // 
            // FrmHr_Organization_Manage_Check
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(468692), IntConstants.FloatResources(468696));
            AutoScaleMode = (AutoScaleMode)(IntConstants.Get(468700));
            ClientSize = new System.Drawing.Size(IntConstants.Get(468704), IntConstants.Get(468708));
            Name = StringTable.Get(1262250);
            this.Text = StringTable.Get(201425);
            Controls.SetChildIndex(groupTop, IntConstants.Get(468712));
            Controls.SetChildIndex(this.groupBox, IntConstants.Get(468716));
            Controls.SetChildIndex(this.groupGrid, IntConstants.Get(468720));
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            groupGrid.ResumeLayout(IntConstants.Get(468724) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            groupBox.ResumeLayout(IntConstants.Get(468728) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            context.ResumeLayout(IntConstants.Get(468732) != 0);
            ResumeLayout(IntConstants.Get(468736) != 0);
        }
    }
}
