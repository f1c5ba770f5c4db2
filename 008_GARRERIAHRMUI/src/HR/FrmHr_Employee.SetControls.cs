/*
 * Binds the employee form's editors to lookup lists and tables in the employee manager's data set,
 * and handles a user leaving a name/ID lookup. SetControls wires each combo to a list table, each
 * grid lookup to an Hr_Employee_* table, the MRU editor to a column of Hr_Employee, and the
 * numeric editors to the pay-salary decimal precision. OnLookupLeave resolves the lookup, commits
 * pending edits when the value changed, and then acts according to the sender's control name. Both
 * methods read employeeManager.DataSet, so it must exist before either runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareUI;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using DevExpress.XtraEditors.Mask;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee : FrmBase2
    {
        public override void SetControls()
        {
            // Each list combo gets the bound field, the data set, the list table, its key column,
            // NameOnly display and KeyDisplayValue mode; comboGender below is the only one that
            // passes false for the boolean argument.
            comboHeaderStatus.Set(GARRERIAMain, "EmployeeType", employeeManager.DataSet, "ListEmployeeType", "List_ID", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.KeyDisplayValue);
            headerInfoPanel.Set(GARRERIAMain, employeeManager.DataSet, "Hr_Employee_ProfessionalLevel", ListType.GRID, true);
            branchCombo.Set(GARRERIAMain, "ContractType", employeeManager.DataSet, "ListEmployeeContractType", "List_ID", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.KeyDisplayValue);
            comboJobLevel.Set(GARRERIAMain, "MaritalStatus", employeeManager.DataSet, "ListMaritalStatus", "List_ID", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.KeyDisplayValue);
            comboReligion.Set(GARRERIAMain, "Employee_Handicap", employeeManager.DataSet, "YesNoList", "Yes_No", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.KeyDisplayValue);
            comboEducationLevel.Set(GARRERIAMain, "BankAccountType", employeeManager.DataSet, "BankAccountType_List", "List_ID", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.KeyDisplayValue);
            // This editor takes the Hr_Employee table itself rather than the data set, and offers
            // values from its CustomerName column.
            mruPreviousEmployer.Set(GARRERIAMain, employeeManager.DataSet.Tables["Hr_Employee"], "CustomerName");
            comboWorkShift.Set(GARRERIAMain, "PayType", employeeManager.DataSet, "YesNoList", "Yes_No", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.KeyDisplayValue);
            comboGender.Set(GARRERIAMain, "PayLevel", employeeManager.DataSet, "PayLevel_List", "List_ID", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.KeyDisplayValue);
            // comboDepartment is filled from the list that Hr_Employee_Sex returns, not from a
            // data set table.
            comboDepartment.Set(Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            comboMaritalStatus.Set(GARRERIAMain, "PayGroup", employeeManager.DataSet, "Hr_Employee_PayGroup", "List_ID", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.KeyDisplayValue);
            // Each of Hr_Employee_Job, Hr_Employee_WorkingTeam and Hr_Employee_DepartmentName is
            // bound to two grid lookups here, so both controls of a pair share one source table.
            gradeCombo.Set(GARRERIAMain, employeeManager.DataSet, "Hr_Employee_Job", ListType.GRID, true);
            costCenterCombo.Set(GARRERIAMain, employeeManager.DataSet, "Hr_Employee_WorkingTeam", ListType.GRID, true);
            ethnicLookup.Set(GARRERIAMain, employeeManager.DataSet, "Hr_Employee_DepartmentName", ListType.GRID, true);
            bankLookup.Set(GARRERIAMain, employeeManager.DataSet, "Hr_Employee_Job", ListType.GRID, true);
            departmentCombo.Set(GARRERIAMain, employeeManager.DataSet, "Hr_Employee_WorkingTeam", ListType.GRID, true);
            lookupSupervisor.Set(GARRERIAMain, employeeManager.DataSet, "Hr_Employee_DepartmentName", ListType.GRID, true);
            certificateCombo.Set(GARRERIAMain, "Employee_BlockReason", employeeManager.DataSet, "Employee_BlockReason_List", "List_ID", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.KeyDisplayValue);
            bloodTypeCombo.Set(GARRERIAMain, "BloodType", employeeManager.DataSet, "BloodType_List", "List_ID", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.KeyDisplayValue);
            // All five numeric editors share GlobalVars.PaySalaryDecimalPlace, so changing that
            // value changes the precision of every one of them at once.
            numericDependents.SetDecimalPlace(GlobalVars.PaySalaryDecimalPlace);
            numericTax.SetDecimalPlace(GlobalVars.PaySalaryDecimalPlace);
            heightNumeric.SetDecimalPlace(GlobalVars.PaySalaryDecimalPlace);
            ageNumeric.SetDecimalPlace(GlobalVars.PaySalaryDecimalPlace);
            experienceNumeric.SetDecimalPlace(GlobalVars.PaySalaryDecimalPlace);
        }
        /// <summary>
        /// Leave handler shared by lookup controls; sender is cast to GARRERIANameIDCom, so
        /// attaching it to any other control type raises InvalidCastException, which the general
        /// catch handles.
        /// </summary>
        private void OnLookupLeave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                // Later steps run only when ProcessLookup reports a changed value; otherwise
                // leaving the control does nothing more.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {

                    // Pushes the edited value into the current row of the bound data set before
                    // any dependent control reads it.
                    this.BindingContext[employeeManager.DataSet].EndCurrentEdit();
                    // Names are upper-cased before comparison, so matching ignores the case of the
                    // control's name.
                    if (((Control)sender).Name.ToUpper() == "CUSTOMERNAME")
                    {
                        nameText.Textbox.EditValue = lookupPosition.DisplayName;
                    }
                    if (((Control)sender).Name.ToUpper() == "CTXTWORKINGTEAM")
                    {
                        // string.Concat treats a null ID as empty, so a lookup with no ID still
                        // produces a filter text made from the column name and "=".
                        DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(employeeManager.DataSet, "Hr_Employee_WorkingTeam", "Team_Name", string.Concat("Team_ID", ethnicLookup.txtID.EditValue?.ToString(), "="));
                    }
                    if (((Control)sender).Name.ToUpper() == "CTXTJOB")
                    {
                        DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(employeeManager.DataSet, "Hr_Employee_Job", "Team_Name", string.Concat("Job_ID", costCenterCombo.txtID.EditValue?.ToString(), "="));
                    }
                    if (((Control)sender).Name.ToUpper() == "CTXTPAYLEVEL_BASESALARY")
                    {
                        DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(employeeManager.DataSet, "Hr_Employee_WorkingTeam", "Team_Name", string.Concat("Team_ID", lookupSupervisor.txtID.EditValue?.ToString(), "="));
                    }
                    if (((Control)sender).Name.ToUpper() == "CTXTDEPARTMENTNAME")
                    {
                        DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(employeeManager.DataSet, "Hr_Employee_Job", "Team_Name", string.Concat("Job_ID", departmentCombo.txtID.EditValue?.ToString(), "="));
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // GARRERIAException is caught first; both branches hand the error to the exception
                // manager, so a failed lookup never escapes the Leave event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

    }
}
