/*
 * Shows a grid of employees for a date range, each with an editable Selected check box, filtered
 * by an organization combo, and returns the grid's table to the caller. The constructor stores the
 * two dates and then loads the data object, builds and lays out the grid, fills the combo and sets
 * the toolbar. Changing the organization reloads the same data object. Save exposes its table
 * through tblList_Employee and sets DialogResult to OK.
 */
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR_ITEM;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmSelectEmployee : FrmDataList
    {
        private List<FieldInfo> fields;
        private DateTime reportOptionTwo = DateTime.Today;
        private DateTime reportPeriodDate = DateTime.Today;
        private DataSet dataSet;
        private DataTable dtBonusitem_ID;
        /// <summary>
        /// Stays empty until the user picks an organization in the combo.
        /// </summary>
        public string mOrganization_ID = string.Empty;
        private Pr_Item_Selected_Employee mEmployee_CheckinSum;
        public DataTable tblList_Employee;
        private IContainer components;
        private GARRERIAComboCom cbOrganization;
        private GARRERIAButton btSave;

        public FrmSelectEmployee()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The call order matters: LoadData creates the data object that BindGrid and dynamicCombo
        /// read, so neither can run before it.
        /// </summary>
        public FrmSelectEmployee(GARRERIAMain p_garreriaMain, DateTime day_start, DateTime day_end)
            : base(p_garreriaMain, Constants.House_ChooseItemEmployeeSelect, true)
        {
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;

            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            dynamicCombo();
            // Editing is turned on so the Selected check boxes can be ticked in the grid.
            grid.ViewGrid.OptionsBehavior.Editable = true;
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.EditListVisible = BarItemVisibility.Never;
            toolbar.EditVisible = BarItemVisibility.Never;
            toolbar.DeleteVisible = BarItemVisibility.Never;
            // NewVisible is assigned three times here. Only the last assignment, Never, takes
            // effect.
            toolbar.ChoiceVisible = BarItemVisibility.Always;
            toolbar.NewVisible = BarItemVisibility.Always;
            toolbar.NewVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// The first call builds the data object with an empty organization ID and the stored
        /// dates, then returns without calling its LoadData. Later calls copy the dates onto the
        /// existing object and reload it.
        /// </summary>
        public override void LoadData()
        {

            if (mEmployee_CheckinSum == null)
            {
                DataObject = new Pr_Item_Selected_Employee(GARRERIAMain, "", reportOptionTwo, reportPeriodDate);
                mEmployee_CheckinSum = (Pr_Item_Selected_Employee)DataObject;
                return;
            }

            mEmployee_CheckinSum.Day_Start = reportOptionTwo;
            mEmployee_CheckinSum.Day_End = reportPeriodDate;
            mEmployee_CheckinSum.LoadData();
        }
        private void dynamicCombo()
        {
            // The combo reads the HR_Organization table from the same DataSet that feeds the grid.
            // It shows Name and uses OrganizationID as its value.
            cbOrganization.Set(GARRERIAMain, "HR_Organization", mEmployee_CheckinSum.DataSet, "Name", "OrganizationID", ComboComType.NameOnly, true);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_NAME"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CARD_NUMBER"), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Selected"));
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id) { }

        public override Type GetFrmDicEditList(string tablename)
        {
            return null;
        }

        /// <summary>
        /// The base layout runs first, so these column positions override it: name first, card
        /// number second.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.Columns["EMPLOYEE_NAME"].VisibleIndex = 0;
            grid.ViewGrid.Columns["CARD_NUMBER"].VisibleIndex = 1;

        }
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// Wired to ComboChange. It sets the chosen organization ID and reapplies the stored dates
        /// before reloading.
        /// </summary>
        private void cblOrganization_CheckedChange(object sender, EventArgs e)
        {
            mOrganization_ID = cbOrganization.ComboBox.EditValue.ToString();
            mEmployee_CheckinSum.OrganizationID = mOrganization_ID;
            mEmployee_CheckinSum.Day_Start = reportOptionTwo;
            mEmployee_CheckinSum.Day_End = reportPeriodDate;
            mEmployee_CheckinSum.LoadData();
        }

        /// <summary>
        /// This passes a reference to the data object's table, not a copy. The caller therefore
        /// sees the Selected values ticked in the grid.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            tblList_Employee = mEmployee_CheckinSum.DataTable;
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager ResourceLookup = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectEmployee));
            cbOrganization = new GARRERIAComboCom();
            btSave = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)palBottom).BeginInit();
            palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)palRight).BeginInit();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            toolbar.Size = new System.Drawing.Size(1400, 64);
            // 
            // palMain
            // 
            palMain.Location = new System.Drawing.Point(4, 108);
            palMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            palMain.Size = new System.Drawing.Size(1066, 604);
            // 
            // split
            // 
            split.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            split.Size = new System.Drawing.Size(1400, 720);
            // 
            // palBottom
            // 
            palBottom.Controls.Add(btSave);
            palBottom.Controls.Add(cbOrganization);
            palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            palBottom.Location = new System.Drawing.Point(0, 615);
            palBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            palBottom.Size = new System.Drawing.Size(1076, 105);
            // 
            // palRight
            // 
            palRight.Location = new System.Drawing.Point(1083, 108);
            palRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            palRight.Size = new System.Drawing.Size(313, 604);
            // 
            // splitRight
            // 
            splitRight.Location = new System.Drawing.Point(1077, 108);
            splitRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            splitRight.Size = new System.Drawing.Size(4, 604);
            // 
            // cbOrganization
            // 
            cbOrganization.BackColor = System.Drawing.Color.Transparent;
            cbOrganization.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            cbOrganization.HelpText = "";
            cbOrganization.IsChanged = false;
            cbOrganization.LabelLength = 70;
            cbOrganization.LabelText = "Organization";
            cbOrganization.Location = new System.Drawing.Point(20, 7);
            cbOrganization.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            cbOrganization.Name = "cbOrganization";
            cbOrganization.Size = new System.Drawing.Size(473, 20);
            cbOrganization.TabIndex = 0;
            cbOrganization.Text = "Organization";
            cbOrganization.ComboChange += new System.EventHandler(this.cblOrganization_CheckedChange);
            // 
            // btSave
            // 
            btSave.HelpText = "";
            btSave.Image = (System.Drawing.Image)ResourceLookup.GetObject("btSave.Image");
            btSave.Location = new System.Drawing.Point(521, 4);
            btSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btSave.Name = "btSave";
            btSave.Size = new System.Drawing.Size(120, 26);
            btSave.TabIndex = 1;
            btSave.Text = "Save";
            btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // FrmSelectEmployee
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1400, 720);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "FrmSelectEmployee";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Select Cluster member";
            ((System.ComponentModel.ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)palBottom).EndInit();
            palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)palRight).EndInit();
            ResumeLayout(false);
        }
    }
}
