/*
 * Shows monthly skill assessment rows for a chosen report period in a grid, with an organization
 * tree beside it. The constructor stores the start and end dates and sets the tree-to-grid
 * relation fields. It then runs LoadData, BindGrid, BindCboTimePeriod, ConfigGrid, BindTreeList,
 * ConfigTreeList and LoadLayout in that order. The first LoadData call only creates the data
 * object. Later calls, including those from a period change in the combo, copy startDate and
 * endDate into that object and reload it.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Skill_Assessment_Month_ImportExcel : FrmDataList
    {
        /// <summary>
        /// Typed alias of the object held in DataObject. It is assigned only when LoadData creates
        /// that object, and the reload branch of LoadData depends on it being set.
        /// </summary>
        private Hr_Employee_Skill_Assessment_Month_ImportExcel hR_OT_Calculate_View;
        private IContainer components = null;
        private GARRERIAShadowPanel filterPanel;
        private GARRERIASingleComboCom cboTimePeriod;
        /// <summary>
        /// Both dates default to today and are replaced by the constructor arguments or by the
        /// selected period; LoadData reads them on every reload.
        /// </summary>
        private DateTime startDate = DateTime.Today;
        private DateTime endDate = DateTime.Today;

        /// <summary>
        /// Builds the controls only; it loads no data and binds neither grid nor tree.
        /// </summary>
        public FrmHr_Employee_Skill_Assessment_Month_ImportExcel()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Skill_Assessment_Month_ImportExcel(GARRERIAMain ftsmain, DateTime start_date, DateTime end_date) : base(ftsmain, "HR.SkillAssessment.500")
        {
            this.startDate = start_date;
            this.endDate = end_date;

            // Grid rows and tree nodes are related through HrTeamId, and tree parents are resolved
            // through ParentOrgId.
            this.RelTreeListIdField = "HrTeamId";
            this.RelGridIdField = "HrTeamId";
            this.ParentRelGridIdField = "ParentOrgId";
            // A nonzero lookup value shows the tree; zero hides it.
            ShowTreeList = Lookups.IntLookup.Get(667460) != 0;
            this.MdiParent = Lookups.MdiParentHolder.SharedForm;
            this.Name = "FrmHr_Employee_Skill_Assessment_Month_ImportExcel".ToUpper();

            // This must run before BindCboTimePeriod, because cboTimePeriod is only created inside
            // InitializeComponent.
            InitializeComponent();

            // LoadData must come first because BindGrid and BindTreeList read DataObject. On this
            // first call the data object is only constructed, so the dates are not passed to it
            // here.
            LoadData();
            BindGrid();
            BindCboTimePeriod(start_date, end_date);
            ConfigGrid();

            BindTreeList();
            ConfigTreeList();

            LoadLayout();

            // The guard avoids indexing an empty node collection when Hr_Org has no rows.
            if (this.treeList.Nodes.Count > 0)
            {
                this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Runs after the base layout is restored, so this footer setting is the one that
            // remains.
            this.grid.ViewGrid.OptionsView.ShowFooter = Lookups.IntLookup.Get(667048) != 0;
        }

        public override void LoadData()
        {
            // The create branch sets no dates and triggers no load. The reload branch assigns both
            // dates before calling DataObject.LoadData so the reload uses them.
            if (this.DataObject == null)
            {
                this.DataObject = new Hr_Employee_Skill_Assessment_Month_ImportExcel(GARRERIAMain, Lookups.IntLookup.Get(667052) != 0);
                hR_OT_Calculate_View = (DataObject as Hr_Employee_Skill_Assessment_Month_ImportExcel);
            }
            else
            {
                hR_OT_Calculate_View.Start_Date = startDate;
                hR_OT_Calculate_View.End_Date = endDate;

                this.DataObject.LoadData();
            }
        }

        /// <summary>
        /// Only end_date's month is compared, not its year, and only items at indexes 2, 5, 8 and
        /// so on are checked. For example, with seven items, indexes 2 and 5 are tested, and index
        /// 5 is selected if its DayEnd month matches. If no item matches, the selection is left
        /// unchanged.
        /// </summary>
        private void BindCboTimePeriod(DateTime start_date, DateTime end_date)
        {
            ArrayList times = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            cboTimePeriod.Set(times);
            int i = 2;
            while (i < cboTimePeriod.ComboBox.Properties.Items.Count)
            {
                if ((cboTimePeriod.ComboBox.Properties.Items[i] as ReportPeriod).DayEnd.Month == end_date.Month)
                {
                    cboTimePeriod.ComboBox.SelectedIndex = i;
                    break;
                }
                i += 3;
            }
        }

        public override void BindGrid()
        {
            // The grid is created from the data object's table before any column is configured,
            // and BindData runs only after all columns are set.
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // Each text column takes its field info plus two flags; each flag is true when its
            // lookup value is nonzero.
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(4996)), Lookups.IntLookup.Get(667064) != 0, Lookups.IntLookup.Get(667068) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1110)), Lookups.IntLookup.Get(667072) != 0, Lookups.IntLookup.Get(667076) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1617755)), Lookups.IntLookup.Get(667080) != 0, Lookups.IntLookup.Get(667084) != 0);

            // The date columns pass empty strings for their two remaining arguments.
            this.grid.SetDateColumn(DataObject.GetFieldInfo("DayStart"), "", "");
            this.grid.SetDateColumn(DataObject.GetFieldInfo("DayEnd"), "", "");

            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1723371)), Lookups.IntLookup.Get(667088) != 0, Lookups.IntLookup.Get(667092) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1723414)), Lookups.IntLookup.Get(667096) != 0, Lookups.IntLookup.Get(667100) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1723457)), Lookups.IntLookup.Get(667104) != 0, Lookups.IntLookup.Get(667108) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1723500)), Lookups.IntLookup.Get(667112) != 0, Lookups.IntLookup.Get(667116) != 0);

            // Number columns take an integer lookup value directly rather than a flag.
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1723543)), Lookups.IntLookup.Get(667120));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1723588)), Lookups.IntLookup.Get(667124));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1723633)), Lookups.IntLookup.Get(667128));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1723678)), Lookups.IntLookup.Get(667132));

            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1723723)), Lookups.IntLookup.Get(667136) != 0, Lookups.IntLookup.Get(667140) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1723750)), Lookups.IntLookup.Get(667144) != 0, Lookups.IntLookup.Get(667148) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1723777)), Lookups.IntLookup.Get(667152) != 0, Lookups.IntLookup.Get(667156) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1723804)), Lookups.IntLookup.Get(667160) != 0, Lookups.IntLookup.Get(667164) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(10931)), Lookups.IntLookup.Get(667168) != 0, Lookups.IntLookup.Get(667172) != 0);

            this.grid.SetDateColumn(DataObject.GetFieldInfo("StartDate"), "", "");
            this.grid.SetDateColumn(DataObject.GetFieldInfo("PerformedDate"), "", "");

            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(4591)), Lookups.IntLookup.Get(667176) != 0, Lookups.IntLookup.Get(667180) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(318599)), Lookups.IntLookup.Get(667184) != 0, Lookups.IntLookup.Get(667188) != 0);
            // HrTeamId and ParentOrgId are also configured here because the tree relation fields
            // set in the constructor point at them.
            this.grid.SetTextColumn(DataObject.GetFieldInfo("HrTeamId"), Lookups.IntLookup.Get(667192) != 0, Lookups.IntLookup.Get(667196) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("HrSectionId"), Lookups.IntLookup.Get(667200) != 0, Lookups.IntLookup.Get(667204) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ParentOrgId"), Lookups.IntLookup.Get(667208) != 0, Lookups.IntLookup.Get(667212) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(3463)), Lookups.IntLookup.Get(667216) != 0, Lookups.IntLookup.Get(667220) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(3509)), Lookups.IntLookup.Get(667224) != 0, Lookups.IntLookup.Get(667228) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(329986)), Lookups.IntLookup.Get(667232) != 0, Lookups.IntLookup.Get(667236) != 0);

            this.grid.BindData();
        }

        public override void BindTreeList()
        {
            // The tree reads the Hr_Org table of the same DataSet, using HrTeamId as the node key
            // and ParentOrgId as the parent key.
            this.treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Org"], "HrTeamId", "ParentOrgId");
            this.treeList.SetTextColumn(DataObject.GetFieldInfo("HrTeamId"), Lookups.IntLookup.Get(667240) != 0);
            this.treeList.SetTextColumn(DataObject.GetFieldInfo("ParentOrgId"), Lookups.IntLookup.Get(667244) != 0);
            this.treeList.SetTextColumn(DataObject.GetFieldInfo("HrSectionId"), Lookups.IntLookup.Get(667248) != 0);
            this.treeList.BindData();
        }

        /// <summary>
        /// This handler picks up the dates from the selected period and reloads the data. Only
        /// GARRERIAException is routed to the exception manager, and any other exception propagates.
        /// </summary>
        private void CboTimePeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // DayStart and DayEnd from the selected item replace both dates before LoadData
                // runs, so the reload queries the newly chosen period.
                ReportPeriod time = cboTimePeriod.ComboBox.SelectedItem as ReportPeriod;
                startDate = time.DayStart;
                endDate = time.DayEnd;
                this.LoadData();
            }
            catch (GARRERIAException fe)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The designer container is disposed only on an explicit dispose; base cleanup runs in
        /// both cases.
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
        /// Creates the filter panel holding the period combo and places it below the toolbar at the
        /// same position and size as palMain. It hooks ComboChange to the reload handler and adds
        /// the panel to the form. Because each SetChildIndex call moves its control to index 0,
        /// filterPanel, set last, ends up at the front.
        /// </summary>
        private void InitializeComponent()
        {
            this.filterPanel = new GARRERIAShadowPanel();
            this.cboTimePeriod = new GARRERIASingleComboCom();
            ((ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((ISupportInitialize)(this.palBottom)).BeginInit();
            ((ISupportInitialize)(this.palRight)).BeginInit();
            ((ISupportInitialize)(this.filterPanel)).BeginInit();
            this.filterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1024, 25);
            // 
            // palMain
            // 
            this.palMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.palMain.Location = new System.Drawing.Point(0, 25);
            this.palMain.Size = new System.Drawing.Size(1024, 65);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1024, 541);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 606);
            this.palBottom.Size = new System.Drawing.Size(1024, 30);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(604, 0);
            this.palRight.Size = new System.Drawing.Size(420, 541);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(598, 0);
            this.splitRight.Size = new System.Drawing.Size(6, 541);
            // 
            // filterPanel
            // 
            this.filterPanel.BorderColor = System.Drawing.Color.Empty;
            this.filterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.filterPanel.Controls.Add(this.cboTimePeriod);
            this.filterPanel.Location = new System.Drawing.Point(0, 25);
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.NoBorderColor = true;
            this.filterPanel.ShowCaption = false;
            this.filterPanel.Size = new System.Drawing.Size(1024, 65);
            this.filterPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.filterPanel.TabIndex = 12;
            this.filterPanel.Text = "filterPanel";
            // 
            // cboTimePeriod
            // 
            this.cboTimePeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboTimePeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTimePeriod.HelpText = "";
            this.cboTimePeriod.LabelLength = 50;
            this.cboTimePeriod.LabelText = "Chu k";
            this.cboTimePeriod.Location = new System.Drawing.Point(8, 8);
            this.cboTimePeriod.Name = "cboTimePeriod";
            this.cboTimePeriod.Size = new System.Drawing.Size(354, 20);
            this.cboTimePeriod.TabIndex = 10;
            this.cboTimePeriod.Text = "Chu k";
            this.cboTimePeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.CboTimePeriod_ComboChange);
            // 
            // FrmHr_Employee_Skill_Assessment_Month_ImportExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 636);
            this.Controls.Add(this.filterPanel);
            this.Name = "FrmHr_Employee_Skill_Assessment_Month_ImportExcel";
            this.Text = "FrmHr_Employee_Skill_Assessment_Month_ImportExcel";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.filterPanel, 0);
            ((ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((ISupportInitialize)(this.palBottom)).EndInit();
            ((ISupportInitialize)(this.palRight)).EndInit();
            ((ISupportInitialize)(this.filterPanel)).EndInit();
            this.filterPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
