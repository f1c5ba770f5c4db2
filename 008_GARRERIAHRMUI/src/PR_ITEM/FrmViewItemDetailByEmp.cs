/*
 * Shows, in an editable list form, the salary detail rows of one employee over a date range. The
 * constructor stores the period and employee id, then runs LoadData, BindGrid, ConfigGrid and
 * LoadLayout in that order. LoadData must come first, because BindGrid reads the DataSet and field
 * info of the DataObject that LoadData creates. The DataObject is also kept as a typed
 * Pr_Employee_Salary_Sp reference, so later reloads can change its period and employee before
 * fetching again.
 */
using System;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using GARRERIA.Base;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.PR_ITEM;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.LookAndFeel;
using GARRERIA.Base.Classes;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmViewItemDetailByEmp : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed view of DataObject, assigned only when LoadData creates it; the reload branch
        /// relies on it already being non-null.
        /// </summary>
        Pr_Employee_Salary_Sp objDataObject;
        private System.ComponentModel.IContainer components = null;
        private DateTime DayStart = DateTime.Today;
        private DateTime DayEnd = DateTime.Today;
        private string Employee_Id = string.Empty;

        public FrmViewItemDetailByEmp()
        {
            InitializeComponent();
        }

        public FrmViewItemDetailByEmp(GARRERIAMain ftsmain,DateTime day_start, DateTime day_end,string employee_id):
            base(ftsmain, GARRERIAMain.CheckViewOnly(GetPermissions.perViewOnly))
        {
            DayStart = day_start;
            DayEnd = day_end;
            Employee_Id = employee_id;
            InitializeComponent();

            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();

        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // New and Delete buttons are hidden when the insert or delete permission flag is zero
            // and shown for any other value.
            ToolBar.NewVisible = (GetPermissions.perInsertOnly == 0) ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            ToolBar.DeleteVisible = (GetPermissions.perDeleteOnly == 0) ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;

        }

        public override void LoadData()
        {
            // On the first call the data object is built from the stored period and employee; on
            // later calls the same object gets the current values pushed onto it and reloads
            // through LoadDataByEmployee.
            if (DataObject == null)
            {
                DataObject = new Pr_Employee_Salary_Sp(GARRERIAMain, DayStart, DayEnd, Employee_Id);
                objDataObject = (Pr_Employee_Salary_Sp)DataObject;
            }
            else
            {
                objDataObject.Day_Start = DayStart;
                objDataObject.Day_End = DayEnd;
                objDataObject.Employee_Id = Employee_Id;
                objDataObject.LoadDataByEmployee();
            }


        
        }

        public void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables["PrCalcUnitDetail"], "PrCalcUnitDetail");
            grid.SetTextColumn(DataObject.GetFieldInfo("ItemName"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ItemValue"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Day_Start"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Day_End"), "", "");

            // Each row in PrCalcUnitDetail whose state is Added names, in its FieldName value, one
            // more numeric column to show; rows in any other state add no column.
            foreach (System.Data.DataRow row in DataObject.DataSet.Tables["PrCalcUnitDetail"].Rows)
            {
                if (row.RowState == System.Data.DataRowState.Added)
                {
                    grid.SetNumberColumn(DataObject.GetFieldInfo(row["FieldName"].ToString()), 0, false , true);
                }
            }
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Income"), 0, false, true);
            grid.BindData();
        }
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


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Xem chi tiết lương";
        }

    }
}
