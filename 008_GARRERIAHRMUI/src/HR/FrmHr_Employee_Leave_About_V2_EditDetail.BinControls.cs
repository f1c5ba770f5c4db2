/*
 * Links the editors of this detail form to columns of its data object's table, and converts two
 * boolean columns of that table to and from two combo boxes that are not bound directly.
 * BinControls attaches one binding per editor to the DataSet. Each binding's column name is the
 * table name followed by a string looked up by number. LoadLotStatusFromRows copies the flags
 * "IsTwoPart" and "EmployeeFcb" into comboInputE and comboInputC. SaveLotStatusToRows writes the
 * combo choices back. Both methods act only when the table holds exactly one row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_About_V2_EditDetail : FrmDataEditDetail_Layout
    {
        public override void BinControls()
        {
            // Each data member is the table name joined to a Lookups.StringTable entry, so the
            // combined string must resolve to a column of that table inside DataSet for the
            // binding to work. This three-argument DataBindings.Add overload pushes edits back to
            // the row when the editor validates.
            Binding referenceBinding = ((Control)referenceText.Textbox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670016));
            // Lookup controls bind their inner txtID editor, so the row stores the identifier held
            // in that editor rather than any displayed description.
            Binding employeeLookup2Binding = ((Control)employeeLookup2.txtID).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(7425));
            Binding firstTextBinding = ((Control)firstText.Textbox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1482365));
            Binding attachmentBinding = ((Control)attachmentText.Textbox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(952051));
            Binding comboInputDBinding = ((Control)comboInputD.ComboBox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(667026));
            Binding comboInputFBinding = ((Control)comboInputF.ComboBox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(7775));
            Binding codeBinding = ((Control)codeText.Textbox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(7710));
            // Date pickers bind their inner DateTime editor's EditValue, so an empty row value
            // arrives as an empty editor rather than a default date.
            Binding dateInputFBinding = ((Control)dateInputF.DateTime).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670035));
            Binding dateInputEBinding = ((Control)dateInputE.DateTime).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670064));
            Binding dayCountBinding = ((Control)dayCountNumeric.NumericTextBox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670089));
            Binding dateInputDBinding = ((Control)dateInputD.DateTime).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670114));
            Binding dateInputHBinding = ((Control)dateInputH.DateTime).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670133));
            Binding dateInputGBinding = ((Control)dateInputG.DateTime).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670160));
            Binding employeeLookupBinding = ((Control)employeeLookup.txtID).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670189));
            // Check editors bind their inner CheckBox, so the column is expected to hold a value
            // that editor can display as checked or unchecked.
            Binding activeBinding = ((Control)activeCheck.CheckBox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670222));
            Binding checkInputBBinding = ((Control)checkInputB.CheckBox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670245));
            Binding code2Binding = ((Control)codeText2.Textbox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670274));
            Binding descriptionBinding = ((Control)descriptionText.Textbox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670293));
            Binding nameBinding = ((Control)nameText.Textbox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670312));
            Binding comboInputBBinding = ((Control)comboInputB.ComboBox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(7913));
            Binding leaveTypeComboBinding = ((Control)leaveTypeCombo.ComboBox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(3059));
            Binding employeeMemoBinding = ((Control)employeeMemo.Memo).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670333));
            Binding leaveTypeLookupBinding = ((Control)leaveTypeLookup.txtID).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(3279));
            Binding approverBinding = ((Control)approverNameId.txtID).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(3316));
            // Numeric controls bind the inner NumericTextBox, and any conversion between the
            // column's type and the editor happens through EditValue.
            Binding hoursTotalBinding = ((Control)hoursTotal.NumericTextBox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(698));
            Binding approvalDateBinding = ((Control)approvalDate.DateTime).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670366));
            Binding dateInputBBinding = ((Control)dateInputB.DateTime).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670393));
            Binding dateInputABinding = ((Control)dateInputA.DateTime).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670420));
            Binding entitledDaysBinding = ((Control)entitledDays.NumericTextBox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670447));
            Binding balanceDaysBinding = ((Control)balanceDays.NumericTextBox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670472));
            // comboInputE and comboInputC get no binding here; their values come only from
            // LoadLotStatusFromRows and go back only through SaveLotStatusToRows.
            Binding numericInputBBinding = ((Control)numericInputB.NumericTextBox).DataBindings.Add("EditValue", (object)base.DataObject.DataSet, base.DataObject.TableName + Lookups.StringTable.Get(1670497));
        }
        /// <summary>
        /// Sets the two combos from the single row's flags. If the table is null or has zero or
        /// several rows, the combos are left as they were. Convert.ToBoolean throws on a DBNull
        /// flag, so both columns need a value. Example: IsTwoPart = true and EmployeeFcb = false
        /// give LOT2 in comboInputE and LOT2 in comboInputC.
        /// </summary>
        private void LoadLotStatusFromRows()
        {
            if (mHr_Employee_Leave_About.DataTable != null)
            {
                if (mHr_Employee_Leave_About.DataTable.Rows.Count == 1)
                {
                    // In comboInputE, a true IsTwoPart maps to LOT2 and a false one maps to LOT1.
                    if (Convert.ToBoolean(mHr_Employee_Leave_About.DataTable.Rows[0]["IsTwoPart"]))
                    {
                        comboInputE.ComboBox.EditValue = Hr_LOT_Status.LOT2;
                    }
                    else
                    {
                        comboInputE.ComboBox.EditValue = Hr_LOT_Status.LOT1;
                    }
                    // The mapping here runs the other way from IsTwoPart: a true EmployeeFcb maps
                    // to LOT1 and a false one maps to LOT2. SaveLotStatusToRows mirrors this, so a
                    // change to either side must change both.
                    if (Convert.ToBoolean(mHr_Employee_Leave_About.DataTable.Rows[0]["EmployeeFcb"]))
                    {
                        comboInputC.ComboBox.EditValue = Hr_LOT_Status.LOT1;
                    }
                    else
                    {
                        comboInputC.ComboBox.EditValue = Hr_LOT_Status.LOT2;
                    }
                }
            }
        }
        /// <summary>
        /// Reverses LoadLotStatusFromRows, writing the two combo choices into the single row's
        /// flags under the same one-row condition. It calls ToString on each EditValue, so both
        /// combos must hold a value when this runs. Example: LOT1 in comboInputE and LOT1 in
        /// comboInputC give IsTwoPart = false and EmployeeFcb = true. Loading that row again
        /// restores the same two choices.
        /// </summary>
        private void SaveLotStatusToRows()
        {
            if (mHr_Employee_Leave_About.DataTable != null)
            {
                if (mHr_Employee_Leave_About.DataTable.Rows.Count == 1)
                {
                    // Only an exact LOT2 match sets IsTwoPart to true; any other value stores
                    // false.
                    if (comboInputE.ComboBox.EditValue.ToString() == Hr_LOT_Status.LOT2)
                    {
                        mHr_Employee_Leave_About.DataTable.Rows[0]["IsTwoPart"] = true;
                    }
                    else
                    {
                        mHr_Employee_Leave_About.DataTable.Rows[0]["IsTwoPart"] = false;
                    }
                    // Only an exact LOT1 match sets EmployeeFcb to true, which matches the
                    // reversed mapping used when loading.
                    if (comboInputC.ComboBox.EditValue.ToString() == Hr_LOT_Status.LOT1)
                    {
                        mHr_Employee_Leave_About.DataTable.Rows[0]["EmployeeFcb"] = true;
                    }
                    else
                    {
                        mHr_Employee_Leave_About.DataTable.Rows[0]["EmployeeFcb"] = false;
                    }
                }
            }
        }
    }
}
