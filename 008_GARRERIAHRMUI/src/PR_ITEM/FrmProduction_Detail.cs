/*
 * Shows one employee's per-day time and attendance figures for a date range in a grid, read
 * through a Pr_Employee_Salary_Sp data object. The parameterised constructor stores the range and
 * employee, then runs LoadData, BindGrid, ConfigGrid and LoadLayout in that order, so the grid is
 * built from a data object that already exists. The employee combo reads the same data set.
 * Picking another employee reloads that same object with the stored dates, and PrintRecord passes
 * the same employee and range to a print dialog.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR_ITEM;
using System;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using Resources;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmProduction_Detail : Base.Forms.FrmDataList {
        /// <summary>
        /// Typed alias of base.DataObject. It is null until the first LoadData, and LoadData uses
        /// that null to choose between creating the object and reloading it.
        /// </summary>
        private GARRERIA.HRMBusiness.PR_ITEM.Pr_Employee_Salary_Sp DT;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton btnClose;
        private GARRERIAComboCom cboEmployee;

        /// <summary>
        /// This field and _IDDept stay empty in the shown code and go to the print form as they
        /// are.
        /// </summary>
        private string _IDu = string.Empty;
        private string _IDDept = string.Empty;
        private string Employee_ID = string.Empty;
        /// <summary>
        /// Both dates default to today. Only the parameterised constructor overwrites them.
        /// </summary>
        private DateTime p_Day_Start = DateTime.Today;
        private DateTime p_Day_End = DateTime.Today;
        /// <summary>
        /// Builds the controls only and creates no data object, so BindGrid, which reads DT, cannot
        /// run after this constructor alone.
        /// </summary>
        public FrmProduction_Detail() {
            InitializeComponent();
        }
        public FrmProduction_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string employee_id)
          : base(ftsmain, string.Empty, IntConstants.ReadInt(75504) != 0)
            {
            // The fields must be set before LoadData, because it builds the data object from them.
            // InitializeComponent must come before the grid and combo calls, which use designer
            // controls.
            p_Day_Start = day_start;
            p_Day_End = day_end;
            Employee_ID = employee_id;
            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            base.LoadLayout();
            // Grid editing and the visibility of each toolbar button come from IntConstants
            // values, cast to DevExpress BarItemVisibility.
            grid.ViewGrid.OptionsBehavior.Editable = IntConstants.ReadInt(75508) != 0;
            toolbar.NewVisible = (BarItemVisibility)IntConstants.ReadInt(75512);
            toolbar.EditListVisible = (BarItemVisibility)IntConstants.ReadInt(75516);
            toolbar.EditVisible = (BarItemVisibility)IntConstants.ReadInt(75520);
            toolbar.DeleteVisible = (BarItemVisibility)IntConstants.ReadInt(75524);
            toolbar.ChoiceVisible = (BarItemVisibility)IntConstants.ReadInt(75528);
            toolbar.NewVisible = (BarItemVisibility)IntConstants.ReadInt(75532);
            toolbar.NewVisible = (BarItemVisibility)IntConstants.ReadInt(75536);
            // Fills the combo from DT.DataSet, with Employee_ID as the value and code and full
            // name as display columns, so LoadData must already have run.
            cboEmployee.Set(base.GARRERIAMain, ConstVar.Employee_ID, DT.DataSet, ConstVar.Employee_Code, ConstVar.Employee_Fullname, (ComboComType)IntConstants.ReadInt(75540), IntConstants.ReadInt(75544) != 0);
            cboEmployee.ComboBox.EditValue = Employee_ID;
        }
        /// <summary>
        /// On the first call it creates the data object and registers it as base.DataObject. On
        /// later calls it pushes the current dates and employee into that same instance and calls
        /// its LoadData, so the object the grid was bound to is kept. For example, choosing another
        /// employee sets Employee_ID and then takes the else branch.
        /// </summary>
        public override void LoadData() {
            if (DT == null) {
                base.DataObject = new GARRERIA.HRMBusiness.PR_ITEM.Pr_Employee_Salary_Sp(base.GARRERIAMain, p_Day_Start, p_Day_End, Employee_ID);
                DT = (GARRERIA.HRMBusiness.PR_ITEM.Pr_Employee_Salary_Sp)base.DataObject;
            }
            else {
                DT.Day_Start = p_Day_Start;
                DT.Day_End = p_Day_End;
                DT.Employee_Id = Employee_ID;
                DT.LoadData();
            }
        }
        public override void BindGrid() {
            // Builds the grid from the data object's data set, table and table name before any
            // column is configured.
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            grid.SetTextColumn(DT.GetFieldInfo(ConstVar.Employee_Code), true, true);
            grid.SetTextColumn(DT.GetFieldInfo(ConstVar.Employee_Fullname), true, true);
            // Cycle_Time_Date is the only column set up as a date. Codes, names, shift and
            // clock-in/out values are text columns, and the durations below are number columns.
            grid.SetDateColumn(DT.GetFieldInfo(ConstVar.Cycle_Time_Date), "", "");
            grid.SetTextColumn(DT.GetFieldInfo(ConstVar.Standard_Time), true, true);
            grid.SetTextColumn(DT.GetFieldInfo(ConstVar.Time_Range_Name), true, true);
            grid.SetTextColumn(DT.GetFieldInfo(ConstVar.Work_Shift_Name), true, true);
            grid.SetTextColumn(DT.GetFieldInfo(ConstVar.Time_In), true, true);
            grid.SetTextColumn(DT.GetFieldInfo(ConstVar.Time_Out), true, true);
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Data_Time_Measured));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Revisions));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Remember));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Limited_Time_Shift));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Limit));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Timely_Time));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Receive_Time));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Late_Time));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_over_Mon));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Ass_Time_over_Mon));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Maternity));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Regular_Hours));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_OT));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_OT_Punish));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Latrine_Free));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Latrine));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_CG_Other));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Day_Off_Law));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Paid_Not_OT));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Paid_OT));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Off_Without));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Off_Elimination));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Off_Wedding));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Off_Funeral));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Off_Other_Funeral));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Off_Holiday));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Off_Extend));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Off_Extent_Up));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Time_Other));
            grid.SetNumberColumn(DT.GetFieldInfo(ConstVar.Array_Time_Off));
            // Binds data only after every column has been defined.
            grid.BindData();
        }
        /// <summary>
        /// Empty override, so no detail editor is opened for a record.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id) {
        }
        /// <summary>
        /// Returns no dictionary edit form type for any table name.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename) {
            return null;
        }
        protected override void LayoutGrid() {
            base.LayoutGrid();
        }
        public override void PrintRecord() {
            // Opens the print form modally with the current employee and date range. Any exception
            // from creating or showing it is caught and ignored.
            try {
                FrmPrItem_Print frm = new FrmPrItem_Print(base.GARRERIAMain, string.Empty, _IDu, _IDDept, Employee_ID, p_Day_Start, p_Day_End);
                DialogResult result = frm.ShowDialog();
            }
            catch (Exception) {
            }

        }
        private void btnClose_Click(object sender, EventArgs e) {
            // On a form shown with ShowDialog, setting DialogResult closes it and reports Cancel
            // to the caller.
            base.DialogResult = DialogResult.Cancel;
        }
        private void cboEmployee_ComboChange(object sender, EventArgs e) {
            // A null EditValue becomes an empty string. An empty selection leaves the current
            // employee and data as they are.
            string selectedEmployeeId = (cboEmployee.ComboBox.EditValue ?? string.Empty).ToString();
            if (selectedEmployeeId.Length > 0) {
                Employee_ID = selectedEmployeeId;
                // Reloads with the stored date range. Only the employee changes.
                LoadData();
            }
        }
        protected override void Dispose(bool disposing) {
            // Disposes designer components only when called from Dispose(), not from the
            // finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer setup. The combo and Close button sit in the bottom-docked palBottom, and their
        /// ComboChange and Click handlers are wired here.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProduction_Detail));
            btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            cboEmployee = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)palBottom).BeginInit();
            palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)palRight).BeginInit();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            toolbar.Size = new System.Drawing.Size(1034, 39);
            // 
            // palMain
            // 
            palMain.Location = new System.Drawing.Point(0, 0);
            palMain.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            palMain.Size = new System.Drawing.Size(1030, 507);
            // 
            // split
            // 
            split.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            split.Size = new System.Drawing.Size(1027, 14);
            // 
            // palBottom
            // 
            palBottom.Controls.Add(btnClose);
            palBottom.Controls.Add(cboEmployee);
            palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            palBottom.Location = new System.Drawing.Point(0, 525);
            palBottom.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            palBottom.Size = new System.Drawing.Size(1034, 47);
            // 
            // palRight
            // 
            palRight.Location = new System.Drawing.Point(1033, 0);
            palRight.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            palRight.Size = new System.Drawing.Size(1, 0);
            // 
            // splitRight
            // 
            splitRight.Location = new System.Drawing.Point(1030, 0);
            splitRight.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            splitRight.Size = new System.Drawing.Size(3, 0);
            // 
            // btnClose
            // 
            btnClose.HelpText = "";
            btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            btnClose.Location = new System.Drawing.Point(946, 8);
            btnClose.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(81, 31);
            btnClose.TabIndex = 1;
            btnClose.Text = "Đóng";
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // cboEmployee
            // 
            cboEmployee.BackColor = System.Drawing.Color.Transparent;
            cboEmployee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            cboEmployee.HelpText = "";
            cboEmployee.IsChanged = false;
            cboEmployee.LabelLength = 80;
            cboEmployee.LabelText = "Nhân viên";
            cboEmployee.Location = new System.Drawing.Point(4, 9);
            cboEmployee.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            cboEmployee.Name = "cboEmployee";
            cboEmployee.Size = new System.Drawing.Size(388, 31);
            cboEmployee.TabIndex = 0;
            cboEmployee.Text = "Nhân viên";
            cboEmployee.ComboChange += new System.EventHandler(cboEmployee_ComboChange);
            // 
            // FrmProduction_Detail
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1034, 572);
            Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            Name = "FrmProduction_Detail";
            Text = "Diễn biến công";
            ((System.ComponentModel.ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)palBottom).EndInit();
            palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)palRight).EndInit();
            ResumeLayout(false);

        }
    }

}
