/*
 * Fills the employee-record fields of the form from the entry picked in employeeLookUp.
 * LoadEmployee binds three combos to tables of employeeManager.DataSet and finds the picked row by
 * key. It shows that row's position, department and name in the combos, and copies the same values
 * into a row of employeeManager.Hr_Info only while that row is newly added. Dispose frees the
 * form's components before handing on to the base form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Summary description for FrmHr_Employee_New_Temp.
    /// </summary>
    public partial class FrmHr_Employee_New_Temp : FrmBase2
    {
        #region Hàm hỗ trợ trong quá trình hiển thị, thao tác

        /// <summary>
        /// Sự kiện lookliedit_App_Id thay đổi.để cập nhật phòng ban, vị trí và họ tên vào tab hồ sơ nhân viên
        /// </summary>
        private void LoadEmployee(object sender, EventArgs e)
        {
            try
            {
                #region Hồ sơ nhân viên

                // The three combos are rebound on every call, before the null check, so their
                // lists are refreshed even when nothing is picked.
                comboInput26.Set(this.GARRERIAMain, "App_Dept_Code", this.employeeManager.DataSet, "App_Dept_Code", "App_Dept_Name", ComboComType.NameOnly, true);
                comboInput25.Set(this.GARRERIAMain, "App_Position", this.employeeManager.DataSet, "App_Position_Name", "App_Position_Name", ComboComType.NameOnly, true);
                comboInput24.Set(this.GARRERIAMain, "App_Employee", this.employeeManager.DataSet, "App_Employee_Name", "App_Employee_Name", ComboComType.NameOnly, true);

                if (this.employeeLookUp.EditValue == null)
                {
                    return;
                }

                // Rows.Find searches by the table's primary key, so App_Employee must have one
                // set; the lookup's edit value is passed in its string form.
                DataRow dr_picked = this.employeeManager.DataSet.Tables["App_Employee"].Rows.Find(this.employeeLookUp.EditValue.ToString());

                // If no row matches, the combos keep their previous values and Hr_Info is left
                // untouched.
                if (dr_picked != null)
                {
                    this.comboInput25.ComboBox.EditValue = dr_picked["App_Position_Name"].ToString();
                    this.comboInput26.ComboBox.EditValue = dr_picked["App_Dept_Code"].ToString();
                    this.comboInput24.ComboBox.EditValue = dr_picked["App_Employee_Name"].ToString();


                    // Only a row in the Added state is written, so picking another entry does not
                    // alter a record that was already loaded. The combos still show the picked
                    // values either way.
                    if (employeeManager.Hr_Info.DataTable.Rows[IntConstants.Get(623092)].RowState == DataRowState.Added)
                    {
                        employeeManager.Hr_Info.DataTable.Rows[IntConstants.Get(623100)]["Emp_Position_Code"] = dr_picked["App_Position_Name"].ToString();
                        employeeManager.Hr_Info.DataTable.Rows[IntConstants.Get(623104)]["Emp_Dept_Group"] = dr_picked["App_Dept_Code"].ToString();
                        employeeManager.Hr_Info.DataTable.Rows[IntConstants.Get(623108)]["Emp_Emp_Name"] = dr_picked["App_Employee_Name"].ToString();
                    }                    
                }

                #endregion
            }
            catch (GARRERIAException fex)
            {
                // Only GARRERIAException is caught and shown here; any other exception passes on to
                // the caller.
                GARRERIAMessageBox.ShowErrorMessage(fex.Message);
            }
        }

        #endregion

        #region "Destructor"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Managed components are released only on an explicit Dispose call, not from a
                // finalizer, where they may already have been collected.
                if (this.components != null)this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion  "Destructor"   
    }
}
