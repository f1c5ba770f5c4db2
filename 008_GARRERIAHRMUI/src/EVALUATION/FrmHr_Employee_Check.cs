/*
 * Shows employees in an editable grid next to a tree of positions and departments, and shows three
 * counters from the business object in text boxes. The constructor sets the tree-to-grid link
 * field names and builds the controls, then binds the tree and loads the data. After that it
 * configures grid, tree, layout and toolbar from numeric settings, and fills the counters last.
 * dataObject is created by the first LoadData call, and later calls reload it. Two buttons each
 * flip one boolean column for every visible row, and a flag records which way the next click goes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI;
using GARRERIA.Base.Classes;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.HRMBusiness.EVALUATION;
using Resources;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class FrmHr_Employee_Check : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of the base DataObject. It is null until the first LoadData call, and after
        /// that it always refers to the same instance as DataObject.
        /// </summary>
        private Hr_Employee_Check dataObject = null;
        /// <summary>
        /// True when the last btnSelectNone click set Hr_Employee_Sale to true, so the next click
        /// clears it. It starts false, so the first click sets every row.
        /// </summary>
        private bool dem = false;
        /// <summary>
        /// Same toggle state as dem, but for Hr_Employee_Active and btn_OK.
        /// </summary>
        private bool ncln = false;

        /// <summary>
        /// Builds the controls only: no data is loaded, so dataObject stays null.
        /// </summary>
        public FrmHr_Employee_Check()
        {
            InitializeComponent();
        }

       
        /// <summary>
        /// Hold the focused tree node's position key and department parent key as text, refreshed
        /// in FocusedNodeChanged.
        /// </summary>
        string Hr_PositionMsg = string.Empty;
        string Hr_DepartmentMsg = string.Empty;
        string Hr_ParentIdMsg = string.Empty;
        public FrmHr_Employee_Check(GARRERIAMain ftsmain) : base(ftsmain)
        {

            Hr_PositionMsg = string.Empty;
            Hr_DepartmentMsg = string.Empty;
            Hr_ParentIdMsg = string.Empty;


            // The tree node key and the grid's position column share one field, and
            // ParentRelGridIdField is read again in BindGrid, LoadLayout and FocusedNodeChanged,
            // so these must be set before those run.
            RelTreeListIdField = "Hr_Position_CreRef";
            RelGridIdField = "Hr_Position_CreRef";
            ParentRelGridIdField = "Hr_Department_ParentId";


            // Must come before every control setting below, because it creates the controls they
            // touch.
            InitializeComponent();

            ShowTreeList = IntConstants.Get(463368) != 0;
            BindTreeList();
            SetControls();
            LoadData();
            ConfigGrid();
            ConfigTreeList();
            // Needs the tree to have at least one node, since Nodes[0] is indexed directly.
            treeList.SetFocusedNode(treeList.Nodes[0]);
            ShowContextMenu = IntConstants.Get(463376) != 0;
            ShowTextFooter = IntConstants.Get(463380) != 0;
            LoadLayout();
            groupBox.BringToFront();
            groupGrid.BringToFront();

            // Each looked-up integer is cast straight to the enum, so it has to match a defined
            // BarItemVisibility member.
            ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(463384);
            ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(463388);
            ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.Get(463392);
            ToolBar.EditVisible = (BarItemVisibility)IntConstants.Get(463396);
            ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(463400);
            ToolBar.PreviousVisible = (BarItemVisibility)IntConstants.Get(463404);
            ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.Get(463408);
            grid.ViewGrid.OptionsView.ShowFilterPanelMode
               = (ShowFilterPanelMode)IntConstants.Get(463412);
            grid.ViewGrid.OptionsView.ShowAutoFilterRow =
                    IntConstants.Get(463416) != 0;


            // Relies on LoadData above having created dataObject; the three values are shown as
            // plain ToString text.
            txt_Num_DLV.Textbox.EditValue = dataObject.Num_DLV.ToString();
            txt_Num_Eva.Textbox.EditValue = dataObject.Num_Eva.ToString();
            txt_Percent.Textbox.EditValue = dataObject.percent.ToString();

        }

      

        /// <summary>
        /// On the first call it creates the business object and stores it both in the base
        /// DataObject and in the typed alias. On later calls it reloads the existing object instead
        /// of replacing it, so both references keep pointing at one instance.
        /// </summary>
        public override void LoadData()
        {
            if (dataObject == null)
            {
                DataObject = new Hr_Employee_Check(GARRERIAMain, IntConstants.Get(462844) != 0);
                dataObject = (Hr_Employee_Check)DataObject;
            }
            else
            {
                dataObject.LoadData();
            }
        }


        /// <summary>
        /// Columns are created from DataObject's DataSet, and every combo column takes its lookup
        /// table from that same DataSet by name. For example, an Hr_Employee_AreaFrom value is
        /// shown as the matching Sys_Province_Name. BindData runs last, once every column is
        /// configured.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("hrp_fullname"), IntConstants.Get(462848) != 0, IntConstants.Get(462852) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Employee_Code"), IntConstants.Get(462856) != 0, IntConstants.Get(462860) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_Sex"), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo("Hr_Employee_BirthDay"), "", "");



            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_AreaFrom"),
                    DataObject.DataSet.Tables["MView_Sys_ProvinceAll_Combo"], "Sys_Province_Name", "Hr_Employee_AreaFrom", GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(462868) != 0);
            // Uses the same province table as AreaFrom, keyed by the AreaLive column instead.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_AreaLive"),
                    DataObject.DataSet.Tables["MView_Sys_ProvinceAll_Combo"], "Sys_Province_Name", "Hr_Employee_AreaLive", GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(462876) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Position_CreRef"),
                    DataObject.DataSet.Tables["MView_Hr_Position_Combo"], "Hr_Title_Name", "Hr_Position_CreRef", GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(462884) != 0);
            // Goes through ParentRelGridIdField, so this column follows whatever field the
            // constructor assigned.
            grid.SetTextColumn(DataObject.GetFieldInfo(ParentRelGridIdField), IntConstants.Get(462888) != 0, IntConstants.Get(462892) != 0);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_EducationTrainLevel"),
                    DataObject.DataSet.Tables["MView_Hr_Title_EducationTrainLevel_Combo"], "Hr_Title_Name", "Hr_Employee_EducationTrainLevel", GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(462900) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_EducationLevel"),
                    DataObject.DataSet.Tables["MView_Hr_Title_EducationLevel_Combo"], "Hr_Title_Name", "Hr_Employee_EducationLevel", GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(462908) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_EducationLearnLevel"),
                    DataObject.DataSet.Tables["MView_Hr_Title_EducationLearnLevel_Combo"], "Hr_Title_Name", "Hr_Employee_EducationLearnLevel", GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(462916) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Hr_Employee_Sale"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Hr_Employee_Active"));

            grid.SetTextColumn(DataObject.GetFieldInfo("Cre_DateTime"), IntConstants.Get(462920) != 0, IntConstants.Get(462924) != 0);
            grid.BindData();
        }

        /// <summary>
        /// Builds the tree from MView_Hr_Position_ListTre with Hr_Position_CreRef as the node key
        /// and Hr_Department_ParentId as the parent key. A row whose parent value equals another
        /// row's key nests under that row.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["MView_Hr_Position_ListTre"], "Hr_Position_CreRef", "Hr_Department_ParentId");
            treeList.SetTextColumn(DataObject.GetFieldInfo("Hr_Position_CreRef"), IntConstants.Get(462928) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Hr_Department_ParentId"), IntConstants.Get(462932) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Hr_Department_Name"), IntConstants.Get(462936) != 0);

            treeList.BindData();
        }


        public override void SetControls()
        {
        }

        /// <summary>
        /// Runs the base layout restore first, then reapplies edit permission for each column from
        /// settings, so a saved layout cannot override it. Each column name must exist in the grid,
        /// because the indexer result is used directly.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns["Hr_Employee_Name"].OptionsColumn.AllowEdit = IntConstants.Get(462940) != 0;
            grid.ViewGrid.Columns["Hr_Employee_Code"].OptionsColumn.AllowEdit = IntConstants.Get(462944) != 0;
            grid.ViewGrid.Columns["Hr_Employee_BirthDay"].OptionsColumn.AllowEdit = IntConstants.Get(462948) != 0;
            grid.ViewGrid.Columns["Hr_Employee_Sex"].OptionsColumn.AllowEdit = IntConstants.Get(462952) != 0;
            grid.ViewGrid.Columns["Hr_Employee_AreaFrom"].OptionsColumn.AllowEdit = IntConstants.Get(462956) != 0;
            grid.ViewGrid.Columns["Hr_Employee_AreaLive"].OptionsColumn.AllowEdit = IntConstants.Get(462960) != 0;
            grid.ViewGrid.Columns["Hr_Position_CreRef"].OptionsColumn.AllowEdit = IntConstants.Get(462964) != 0;
            grid.ViewGrid.Columns[ParentRelGridIdField].OptionsColumn.AllowEdit = IntConstants.Get(462968) != 0;
            grid.ViewGrid.Columns["Hr_Employee_EducationTrainLevel"].OptionsColumn.AllowEdit = IntConstants.Get(462972) != 0;
            grid.ViewGrid.Columns["Hr_Employee_EducationLevel"].OptionsColumn.AllowEdit = IntConstants.Get(462976) != 0;
            grid.ViewGrid.Columns["Hr_Employee_EducationLearnLevel"].OptionsColumn.AllowEdit = IntConstants.Get(462980) != 0;
        }

        /// <summary>
        /// Clears both messages before doing any work, so if the base call or the row lookup fails
        /// they stay empty instead of keeping the previous node's values. Only GARRERIAException is
        /// caught and passed to the exception manager; other exceptions propagate.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                Hr_PositionMsg = string.Empty;
                Hr_DepartmentMsg = string.Empty;
                base.FocusedNodeChanged(node);
                // The node's record is cast to DataRowView, which assumes the tree is bound to a
                // DataTable, as BindTreeList does.
                Hr_PositionMsg = ((DataRowView)treeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                Hr_DepartmentMsg = ((DataRowView)treeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                // Resizes the row indicator to the grid's current row count, so it is measured
                // after the base call has updated the grid.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }


        /// <summary>
        /// Delegates the mapping from a table name to a dictionary form type to the shared lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);

        }


        private void btnSelectAll_Click(object sender, EventArgs e)
        {
           
        }


        /// <summary>
        /// Toggles Hr_Employee_Sale for every row the view currently has, and rows filtered out of
        /// the view are untouched. Trace: with dem false, the else branch sets every row to true,
        /// sets the caption to the select-none text and sets dem to true. The next click clears
        /// every row and sets the caption back to the select-all text.
        /// </summary>
        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            if (dem)
            {
                // The localized text key is the button's name plus a table suffix, with the
                // resource key as the second argument.
                btnSelectNone.Text = GARRERIAMain.ResourceManager.GetLocalizedText(btnSelectNone.Name + StringTable.Get(60618),
                    "Resource_Btn_Select_All"); 
                // The row count is read once when the loop starts, and the loop writes cells
                // without adding or removing rows.
                for (int i = 0, count = grid.ViewGrid.RowCount; i < count; i++)
                {
                    grid.ViewGrid.SetRowCellValue(i, "Hr_Employee_Sale", false);

                }
                dem = false;

            }
            else
            {
                btnSelectNone.Text = GARRERIAMain.ResourceManager.GetLocalizedText(btnSelectNone.Name + StringTable.Get(60736),
                    "Resource_Btn_Select_None");
                
                for (int i = 0, count = grid.ViewGrid.RowCount; i < count; i++)
                {
                    grid.ViewGrid.SetRowCellValue(i, "Hr_Employee_Sale", true);
                  
                }
                dem = true;


            }
        }

        /// <summary>
        /// Same two-state toggle as btnSelectNone_Click, applied to Hr_Employee_Active with ncln as
        /// the state flag and the caption switching between OK and cancel texts.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (ncln)
            {
                
                btn_OK.Text = GARRERIAMain.ResourceManager.GetLocalizedText(btn_OK.Name + StringTable.Get(60618),
                    "Resource_Check_OvertimeCheck_Item_OK");
                for (int i = 0, count = grid.ViewGrid.RowCount; i < count; i++)
                {
                    grid.ViewGrid.SetRowCellValue(i, "Hr_Employee_Active", false);

                }
                ncln = false;

            }
            else
            {
                
                 btn_OK.Text = GARRERIAMain.ResourceManager.GetLocalizedText(btn_OK.Name + StringTable.Get(60736),
                    "Resource_Check_OvertimeCheck_Item_Cancel");
                for (int i = 0, count = grid.ViewGrid.RowCount; i < count; i++)
                {
                    grid.ViewGrid.SetRowCellValue(i, "Hr_Employee_Active", true);

                }
                ncln = true;


            }
        }

        /// <summary>
        /// Disposes the container that owns the context menu before the base form cleanup.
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
        /// Sizes, positions, names and texts all come from IntConstants and StringTable lookups.
        /// groupBox holds the two buttons, the three counter boxes and the note label. All four
        /// context menu items are wired to btnSelectAll_Click. The closing SetChildIndex calls fix
        /// the z-order of groupTop, groupBox and groupGrid, which the constructor adjusts again
        /// with BringToFront.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Check));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSelectNone = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_OK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txt_Num_DLV = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Num_Eva = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Percent = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.lblNote = new GARRERIA.Base.Controls.GARRERIALabel();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();

            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.Get(463048) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(463052), IntConstants.Get(463056));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(463060), IntConstants.Get(463064));

            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = IntConstants.Get(463068) != 0;
            this.groupBox.Controls.Add(this.lblNote);
            this.groupBox.Controls.Add(this.txt_Percent);
            this.groupBox.Controls.Add(this.txt_Num_Eva);
            this.groupBox.Controls.Add(this.txt_Num_DLV);
            this.groupBox.Controls.Add(this.btn_OK);
            this.groupBox.Controls.Add(this.btnSelectNone);
            this.groupBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(463072);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(463076), IntConstants.Get(463080));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(463084), IntConstants.Get(463088));

            this.split.Size = new System.Drawing.Size(IntConstants.Get(463092), IntConstants.Get(463096));

            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(463100), IntConstants.Get(463104));

            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripSeparator1,
            this.toolStripMenuItem4});
            this.contextMenuStrip.Name = StringTable.Get(200924);
            this.contextMenuStrip.Size = new System.Drawing.Size(IntConstants.Get(463132), IntConstants.Get(463136));

            this.toolStripMenuItem1.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(200951));
            this.toolStripMenuItem1.Name = StringTable.Get(200209);
            this.toolStripMenuItem1.Size = new System.Drawing.Size(IntConstants.Get(463140), IntConstants.Get(463144));
            this.toolStripMenuItem1.Text = StringTable.Get(201020);
            this.toolStripMenuItem1.Click += new System.EventHandler(this.btnSelectAll_Click);

            this.toolStripMenuItem2.Name = StringTable.Get(200266);
            this.toolStripMenuItem2.Size = new System.Drawing.Size(IntConstants.Get(463148), IntConstants.Get(463152));
            this.toolStripMenuItem2.Text = StringTable.Get(201071);
            this.toolStripMenuItem2.Click += new System.EventHandler(this.btnSelectAll_Click);

            this.toolStripMenuItem3.Name = StringTable.Get(200295);
            this.toolStripMenuItem3.Size = new System.Drawing.Size(IntConstants.Get(463156), IntConstants.Get(463160));
            this.toolStripMenuItem3.Text = StringTable.Get(201162);
            this.toolStripMenuItem3.Click += new System.EventHandler(this.btnSelectAll_Click);

            this.toolStripSeparator1.Name = StringTable.Get(201203);
            this.toolStripSeparator1.Size = new System.Drawing.Size(IntConstants.Get(463164), IntConstants.Get(463168));

            this.toolStripMenuItem4.Name = StringTable.Get(200352);
            this.toolStripMenuItem4.Size = new System.Drawing.Size(IntConstants.Get(463172), IntConstants.Get(463176));
            this.toolStripMenuItem4.Text = StringTable.Get(201242);
            this.toolStripMenuItem4.Click += new System.EventHandler(this.btnSelectAll_Click);

            this.btnSelectNone.HelpText = "";
            this.btnSelectNone.Location = new System.Drawing.Point(IntConstants.Get(463180), IntConstants.Get(463184));
            this.btnSelectNone.Name = StringTable.Get(1255858);
            this.btnSelectNone.Size = new System.Drawing.Size(IntConstants.Get(463188), IntConstants.Get(463192));
            this.btnSelectNone.TabIndex = IntConstants.Get(463196);
            this.btnSelectNone.Text = "Resource_Btn_Select_None";
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);

            this.btn_OK.HelpText = "";
            this.btn_OK.Location = new System.Drawing.Point(IntConstants.Get(463200), IntConstants.Get(463204));
            this.btn_OK.Name = StringTable.Get(1255881);
            this.btn_OK.Size = new System.Drawing.Size(IntConstants.Get(463208), IntConstants.Get(463212));
            this.btn_OK.TabIndex = IntConstants.Get(463216);
            this.btn_OK.Text = StringTable.Get(1255904);
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);

            this.txt_Num_DLV.BackColor = System.Drawing.Color.Transparent;
            this.txt_Num_DLV.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(463220);
            this.txt_Num_DLV.HelpText = "";
            this.txt_Num_DLV.LabelText = StringTable.Get(1255939);
            this.txt_Num_DLV.Location = new System.Drawing.Point(IntConstants.Get(463224), IntConstants.Get(463228));
            this.txt_Num_DLV.Name = StringTable.Get(197591);
            this.txt_Num_DLV.Size = new System.Drawing.Size(IntConstants.Get(463232), IntConstants.Get(463236));
            this.txt_Num_DLV.TabIndex = IntConstants.Get(463240);
            this.txt_Num_DLV.Text = StringTable.Get(1255939);

            this.txt_Num_Eva.BackColor = System.Drawing.Color.Transparent;
            this.txt_Num_Eva.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(463244);
            this.txt_Num_Eva.HelpText = "";
            this.txt_Num_Eva.LabelText = StringTable.Get(1255964);
            this.txt_Num_Eva.Location = new System.Drawing.Point(IntConstants.Get(463248), IntConstants.Get(463252));
            this.txt_Num_Eva.Name = StringTable.Get(1255993);
            this.txt_Num_Eva.Size = new System.Drawing.Size(IntConstants.Get(463256), IntConstants.Get(463260));
            this.txt_Num_Eva.TabIndex = IntConstants.Get(463264);
            this.txt_Num_Eva.Text = StringTable.Get(1255964);

            this.txt_Percent.BackColor = System.Drawing.Color.Transparent;
            this.txt_Percent.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(463268);
            this.txt_Percent.HelpText = "";
            this.txt_Percent.LabelLength = IntConstants.Get(463272);
            this.txt_Percent.LabelText = StringTable.Get(1256020);
            this.txt_Percent.Location = new System.Drawing.Point(IntConstants.Get(463276), IntConstants.Get(463280));
            this.txt_Percent.Name = StringTable.Get(1256067);
            this.txt_Percent.Size = new System.Drawing.Size(IntConstants.Get(463284), IntConstants.Get(463288));
            this.txt_Percent.TabIndex = IntConstants.Get(463292);
            this.txt_Percent.Text = StringTable.Get(1256020);

            this.lblNote.AutoSize = IntConstants.Get(463296) != 0;
            this.lblNote.HelpText = "";
            this.lblNote.Location = new System.Drawing.Point(IntConstants.Get(463300), IntConstants.Get(463304));
            this.lblNote.Name = StringTable.Get(25070);
            this.lblNote.Size = new System.Drawing.Size(IntConstants.Get(463308), IntConstants.Get(463312));
            this.lblNote.TabIndex = IntConstants.Get(463316);
            this.lblNote.Text = StringTable.Get(118168);

            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(463320), IntConstants.FloatResources(463324));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(463328);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(463332), IntConstants.Get(463336));
            this.Name = StringTable.Get(1256088);
            this.Text = StringTable.Get(201425);
            this.Controls.SetChildIndex(this.groupTop, IntConstants.Get(463340));
            this.Controls.SetChildIndex(this.groupBox, IntConstants.Get(463344));
            this.Controls.SetChildIndex(this.groupGrid, IntConstants.Get(463348));
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(463352) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.Get(463356) != 0);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.contextMenuStrip.ResumeLayout(IntConstants.Get(463360) != 0);
            this.ResumeLayout(IntConstants.Get(463364) != 0);
        }

        /// <summary>
        /// Owns contextMenuStrip, which is created with this container so that Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private GARRERIA.Base.Controls.GARRERIAButton btn_OK;
        private GARRERIA.Base.Controls.GARRERIAButton btnSelectNone;
        private GARRERIA.Base.Controls.GARRERIALabel lblNote;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Percent;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Num_Eva;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Num_DLV;
    }
}
