/*
 * Shows a grid of contract appendix rows for one employee, limited by the key passed to the
 * constructor. The constructor stores the key, employee code and name, then runs LoadData,
 * ConfigGrid and LoadLayout in that order. BindGrid builds the columns from DataObject and turns a
 * numbered set of IntConstants values into column flags, where nonzero means true. The salary
 * button opens the salary form for the stored employee and reloads when that form returns true.
 * UpdateRecord sorts by signed date before the base save, and PrintRecord opens a print dialog for
 * the focused row.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.PR;
using Resources;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Contract_Appendix_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed view of DataObject; it stays null until the first LoadData call, and that null is
        /// what tells LoadData to create the object instead of reloading it.
        /// </summary>
        private Hr_Employee_Contract_Appendix hr_Employee_Contract_Appendix;
        private System.ComponentModel.IContainer components;
        private string frKey = string.Empty;
        private string employeeCode = string.Empty;
        private string employeeName = string.Empty;

        public FrmHr_Employee_Contract_Appendix_EditList()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public FrmHr_Employee_Contract_Appendix_EditList(GARRERIAMain ftsmain, string _fr_key, string _employee_id, string _employee_name) : base(ftsmain)
        {
            this.frKey = string.Empty;
            employeeCode = string.Empty;
            employeeName = string.Empty;

            this.frKey = _fr_key;
            employeeCode = _employee_id;
            employeeName = _employee_name;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // A nonzero constant turns the footer text on; LoadData runs before ConfigGrid and
            // LoadLayout so DataObject is already assigned for them.
            ShowTextFooter = (IntConstants.ReadInt(536372) != 0);
            LoadData();
            ConfigGrid();
            LoadLayout();

            // The raw integer is cast straight to the DevExpress visibility enum, so the stored
            // value must be a valid BarItemVisibility member.
            ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(536376);

        }

        public override void BindGrid()
        {
            // The grid is created from the current DataObject, so LoadData must have assigned it
            // before this runs; each column call passes two IntConstants-derived booleans.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("fr_key"), IntConstants.ReadInt(536220) != 0, IntConstants.ReadInt(536224) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("employee_id"), IntConstants.ReadInt(536228) != 0, IntConstants.ReadInt(536232) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("contract_no"), IntConstants.ReadInt(536236) != 0, IntConstants.ReadInt(536240) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("contract_name"), IntConstants.ReadInt(536244) != 0, IntConstants.ReadInt(536248) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("signed_date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("effect_date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("contract_period_name"), IntConstants.ReadInt(536252) != 0, IntConstants.ReadInt(536256) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("salary_group_name"), IntConstants.ReadInt(536260) != 0, IntConstants.ReadInt(536264) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("auto_renewal"));
            grid.SetTextColumn(DataObject.GetFieldInfo("remarks"), IntConstants.ReadInt(536268) != 0, IntConstants.ReadInt(536272) != 0);
            // The button column is named recalculate_hr_salary_amount, which is the name
            // GridButtonClick checks.
            grid.SetButton(DataObject.GetFieldInfo("recalculate_hr_salary_amount"),"Salary");
            grid.SetDateColumn(DataObject.GetFieldInfo("upd_datetime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("insert_datetime"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("insert_user"), IntConstants.ReadInt(536276) != 0, IntConstants.ReadInt(536280) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("last_user"), IntConstants.ReadInt(536284) != 0, IntConstants.ReadInt(536288) != 0);
            grid.BindData();
        }

        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        { 
            // Negative row handles mean no data row has focus, so the click is ignored.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (ncol.Name == "recalculate_hr_salary_amount")
                {
                    try
                    {
                        // The focused handle is saved so focus can be put back at the same
                        // position after a reload.
                        int k = grid.ViewGrid.FocusedRowHandle;
                        // The salary form gets the employee code and name given to this form, not
                        // values from the clicked row; the list reloads only when the form returns
                        // true.
                        if (FrmPr_Employee_Salary_Base_New_EditList.ShowFormSalary(GARRERIAMain, employeeCode, employeeName))
                        {
                            LoadData();
                        }
                        grid.ViewGrid.FocusedRowHandle = k;


                    }
                    catch (Exception ex)
                    {
                        // Any failure in the salary form or the reload is shown as a message
                        // instead of being thrown to the grid.
                        GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    }
                }
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        public override void LoadData()
        {
            // The first call only builds the data object with the stored key and a
            // constants-derived flag and then returns; later calls reset the key on the existing
            // object and reload it.
            if (hr_Employee_Contract_Appendix is null)
            {
                DataObject = new Hr_Employee_Contract_Appendix(GARRERIAMain, IntConstants.ReadInt(536296) != 0, frKey);
                hr_Employee_Contract_Appendix = (Hr_Employee_Contract_Appendix)DataObject;
                return;
            }
            hr_Employee_Contract_Appendix.Fr_key = frKey;
            hr_Employee_Contract_Appendix.LoadData();
        }

        public override void UpdateRecord()
        {
            // Sorting on signed_date descending is set before the base update, so the grid is
            // sorted newest first when the save finishes.
            this.grid.ViewGrid.Columns["signed_date"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            base.UpdateRecord();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override void PrintRecord()
        {

            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                // Reads the focused row's fr_key as a string; this runs only when a data row has
                // focus.
                String fr_key_mst = grid.ViewGrid.GetFocusedRowCellValue("fr_key").ToString();

                // The print form gets the shared data object along with the row key; an empty
                // string is passed as its last argument.
                FrmHr_Contract_Appendix_Print frm = new FrmHr_Contract_Appendix_Print(GARRERIAMain, hr_Employee_Contract_Appendix, fr_key_mst, string.Empty);
                DialogResult dialogResult = frm.ShowDialog();
            }
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, not during
            // finalization; the base class disposes the rest.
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
            this.groupGrid.Size = new System.Drawing.Size(275, 201);
            this.split.Size = new System.Drawing.Size(600, 250);
            this.groupTop.Size = new System.Drawing.Size(197, 100);
            // 
            // FrmHr_Employee_Contract_Appendix_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 266);
            this.Name = "FrmHr_Employee_Contract_Appendix_EditList";
            this.Text = " HR_Employee_Contract_Appendix_EditList()";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
