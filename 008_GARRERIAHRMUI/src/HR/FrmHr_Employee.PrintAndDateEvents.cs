/*
 * Prints the contract held by employeeManager and recalculates its period when a date or period
 * control changes. Printing first commits pending edits, then opens a print dialog built from the
 * contract's employee code and contract date. Both change handlers end the current edit on the
 * contract table's binding before reading the period, so the calculation works on committed row
 * values. Print errors go to the main form's exception manager, while the change handlers discard
 * theirs.
 */
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee : Base.Forms.FrmBase2
    {
        #region CheckChanged
        public override Base.Forms.ChangedStatus CheckChanged()
        {
            // The status comes from a lookup by a fixed key cast to ChangedStatus, not from the
            // form's data.
            return (Base.Forms.ChangedStatus)Lookups.IntLookup.Get(524312);

        }
        #endregion

        #region Print Record
        public override void PrintRecord()
        {
            try
            {
                // Nothing happens unless the toolbar's print button is enabled.
                if (this.ToolBar.PrintEnable)
                {
                    // Saving first makes the contract values read below reflect the latest edits.
                    this.UpdateRecord();

                    string pcCode = this.employeeManager.Hr_Contract.EmployeeCode.ToString();
                    // A contract date whose string form is not a valid date throws here and is
                    // reported by the handlers below.
                    DateTime Approvedate1 = Convert.ToDateTime(this.employeeManager.Hr_Contract.ContractDate.ToString());
                    DialogResult dlg = new FrmHr_Contract_Print(this.GARRERIAMain, employeeManager.Hr_Contract, pcCode, string.Empty, Approvedate1, false).ShowDialog();
                }
            }
            catch (Base.Systems.GARRERIAException expt)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(expt);
            }
            catch (Exception expt)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(expt);
            }
        }

        #endregion

        #region ConContractDateChanged
        private void OnStartDateChanged(object sender, EventArgs e)
        {
            try
            {
                // Recalculation runs only after dateBirth reports a change and holds a non-null,
                // non-DBNull value.
                if (dateBirth.IsChanged == true)
                {
                    if (this.dateBirth.DateTime.EditValue != null)
                    {
                        if (this.dateBirth.DateTime.EditValue != System.DBNull.Value)
                        {
                            this.BindingContext[this.employeeManager.Hr_Contract.DataSet, this.employeeManager.Hr_Contract.TableName].EndCurrentEdit();

                            // A null EditValue throws on ToString, and the catch below then skips
                            // the calculation.
                            string pcPeriod = this.comboGender.ComboBox.EditValue.ToString();

                            if (pcPeriod != null)
                            {
                                if (pcPeriod != string.Empty)
                                {
                                    this.employeeManager.Hr_Contract.Calculate_ContractPeriod(pcPeriod);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
        #endregion

        #region ConContractPeriodChanged

        private void OnPeriodChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the date handler, this recalculates on every change, with no empty-period
                // check.
                this.BindingContext[this.employeeManager.Hr_Contract.DataSet, this.employeeManager.Hr_Contract.TableName].EndCurrentEdit();

                string pcPeriod = this.comboGender.ComboBox.EditValue.ToString();

                this.employeeManager.Hr_Contract.Calculate_ContractPeriod(pcPeriod);
            }
            catch
            {

            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on explicit disposal; the base class is disposed
            // in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
