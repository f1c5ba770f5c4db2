/*
 * Shows one employee's work history inside the company as a read-only grid. The employee-id
 * constructor runs everything in order: it stores the id, loads a history data object for it,
 * builds the grid columns from that object's field info and applies the layout, which hides the
 * close, new, edit, edit-list and delete toolbar items. LoadData and BindGrid share the data
 * object through the objData field. The print action hands the same loaded object to a separate
 * print form.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_History_InCompany : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Same instance as the base DataObject once LoadData has run; it stays null under the
        /// parameterless constructor, which loads nothing.
        /// </summary>
        private Hr_Employee_History_InCompany objData = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Employee whose history is shown; LoadData passes it to the data object on every load.
        /// </summary>
        private string _EMPLOYEE_ID = string.Empty;
        public FrmHr_Employee_History_InCompany()
        {
            InitializeComponent();
        }
        public FrmHr_Employee_History_InCompany(GARRERIAMain ftsmain, string employee_id, bool isdlg)
            : base(ftsmain, Constants.HR_EMPLOYEE_HISTORY_INCOMPANY, isdlg)
        {
            // Set before LoadData, which reads it to build or reload the data object.
            _EMPLOYEE_ID = employee_id;
            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            this.LoadLayout();
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        public override void LoadData()
        {
            try
            {
                // The first call creates the data object; later calls reuse it and only reload it
                // for the current employee id.
                if (objData == null)
                {
                    // DataObject is assigned first and then cast into objData, so BindGrid's field
                    // lookups and grid source come from one object.
                    this.DataObject = new Hr_Employee_History_InCompany(this.GARRERIAMain, _EMPLOYEE_ID);
                    objData = (Hr_Employee_History_InCompany)this.DataObject;
                }
                else
                {
                    objData.EMPLOYEE_ID = _EMPLOYEE_ID;
                    objData.LoadData();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public override void CreateStatusBar()
        {
            base.CreateStatusBar();
        }

        public override void BindGrid()
        {
            // Decimal places for the monetary columns, read from system settings. Convert.ToInt16
            // throws if the setting is not a whole number within short range.
            short Decimals = Convert.ToInt16(this.GARRERIAMain.SystemVars["NumberMonetDecimal"]);
            // Needs objData, so LoadData must already have run or this line throws a
            // NullReferenceException.
            this.grid.CreateGrid(objData.DataSet, objData.DataTable, objData.TableName);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("COMPANY_NAME"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("DEPARTMENT_NAME"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("WORKPOSITION_NAME"), false, false);
            this.grid.SetDateColumn(DataObject.GetFieldInfo("EFFECTIVE_DATE"), "", "");
            this.grid.SetDateColumn(DataObject.GetFieldInfo("END_DATE"), "", "");
            this.grid.SetDateColumn(DataObject.GetFieldInfo("DECISION_SIGNING_DATE"), "", "");
            this.grid.SetTextColumn(DataObject.GetFieldInfo("DECISION_ID"), false, false);
            // Number columns without a decimal argument use the grid's default format; only
            // AMOUNT_RULES, AMOUNT_BONUS and KPI_VALUE_WORK get the system decimal count.
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("KPI_TIMELY"));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("KPI_SCORE"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("RESULT_CODE"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("RESULT_NAME"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("RESULT_DECISION"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("RESULT_STATUS"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("TYPE_DISCIPLINE_REFLECT_1"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("TYPE_DISCIPLINE_REFLECT_2"), false, false);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_RULES"), Decimals);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_BONUS"), Decimals);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("KPI_GENERAL_EVALUACION"));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("KPI_GENERAL_EVALUACION_3"));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("KPI_VALUE_WORK"), Decimals);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ADMINISTRATIVE_LEVEL_NAME"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("COMPANY_FOR_INSURANCE_NAME"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACTTYPE_NAME"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("LEVEL_NAME"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), false, false);

            // Called after all columns are defined, so the data binds to the configured layout.
            this.grid.BindData();
        }
        public override void PrintRecord()
        {
            // Opens the print dialog only when the toolbar allows printing; otherwise it does
            // nothing.
            if (this.ToolBar.PrintEnable)
            {
                DialogResult fDlg = new FrmHr_Employee_History_InCompany_Print(this.GARRERIAMain, objData).ShowDialog();
            }
        }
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
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmHr_Employee_History_InCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1204, 747);
            this.Name = "FrmHr_Employee_History_InCompany";
            this.Text = "FrmHr_Employee_History_InCompany";
            this.ResumeLayout(false);

        }
    }
}
