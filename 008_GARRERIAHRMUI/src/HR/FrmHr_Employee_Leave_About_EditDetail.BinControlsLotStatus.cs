/*
 * Connects a leave-record edit form to its data: one method binds each editor control to a column
 * of the form's data object table, and two private methods move two lot flags between combo boxes
 * and the single row of mHr_Employee_Leave_About.DataTable. The bindings keep ordinary fields in
 * step with the current row automatically. The lot flags are instead copied by hand: LoadLotStatus
 * turns two boolean columns into combo selections, and SaveLotStatus writes the selections back as
 * booleans. Both lot methods act only when that table holds exactly one row.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareUI;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_About_EditDetail : FrmDataEditDetail
    {
        #region Nap du lieu
        /// <summary>
        /// Each call binds a control's EditValue to the "TableName.Column" path in
        /// DataObject.DataSet, so edits flow into the current row and row changes refresh the
        /// control. DataObject must already be set, since its DataSet and TableName are read here.
        /// WinForms throws ArgumentException when a second binding targets the same property, so
        /// this should run once per form instance.
        /// </summary>
        public override void BinControls()
        {
            remarkText.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LASTUPDATEBY");
            employeeLookup.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".WORKINGVERIFYBY");
            documentText.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FILENAME");
            attachmentText.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NOTE");
            comboCom2.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LEAVEID");
            comboCom.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".YEAR");
            leaveReasonText.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".YEARb");
            // Start and end dates bind to separate columns; nothing here checks that FROMDATE
            // precedes TODATE.
            startDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FROMDATE");
            endDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".TODATE");
            // Numeric editors bind through NumericTextBox, so values pass through the binding's
            // type conversion to the column type.
            daysNumeric.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NOD");
            returnDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DATEN");
            dateCom5.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DATEN2");
            approvalDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LASTUPDATE");
            approverLookup2.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CARE_EMPLOYEEID");
            checkCom.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CARE_VALUE");
            checkCom2.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ALLOW");
            noteText.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".6ID");
            codeText.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".7ID");
            nameText.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".9ID");
            // Combo boxes bind EditValue directly, so the column stores whatever value the combo
            // holds, not its display text.
            comboCom5.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LOTID");
            categoryCombo.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PATYPE");
            descriptionMemo.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NOTE8");
            approverLookup.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".APPROVEBY_STEP1");
            managerLookup.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".APPROVEBY_STEP2");
            hoursNumeric.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DAYS");
            dateCom6.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DATE1_VERIFIED_BY");  
            dateCom8.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DATE2_APPROVED_BY");

            dateCom7.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".WORKING_REVIEWED_BY"); 
            balanceNumeric.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NUMBER_MONTH_COL");
            numericCom5.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LEAVEBALANCE");
            numericCom4.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NUMBER_MONTH_ACTUAL");
        }



        /// <summary>
        /// Fills the two lot combos from boolean columns of row 0. With a null table, zero rows or
        /// several rows, nothing happens and both combos keep their earlier values.
        /// </summary>
        private void LoadLotStatus()
        {
            if (mHr_Employee_Leave_About.DataTable != null)
            {
                if (mHr_Employee_Leave_About.DataTable.Rows.Count == 1)
                {
                    // Convert.ToBoolean throws InvalidCastException on DBNull, so the IS_LOT2
                    // column must hold a value. A true value selects LOT2 and a false value
                    // selects LOT1.
                    if (Convert.ToBoolean(mHr_Employee_Leave_About.DataTable.Rows[0][DataConstant.EMPLOYEE_LEAVE_ABOUT_IS_LOT2]))
                    {
                        lotStatusCombo.ComboBox.EditValue = Hr_LOT_Status.LOT2;
                    }
                    else
                    {
                        lotStatusCombo.ComboBox.EditValue = Hr_LOT_Status.LOT1;
                    }
                    // This combo follows the opposite pattern from lotStatusCombo: IS_LOT1 true
                    // selects LOT1 and false selects LOT2. Both combos always receive a value once
                    // the single-row check passes.
                    if (Convert.ToBoolean(mHr_Employee_Leave_About.DataTable.Rows[0][DataConstant.EMPLOYEE_LEAVE_ABOUT_IS_LOT1]))
                    {
                        lotCombo.ComboBox.EditValue = Hr_LOT_Status.LOT1;
                    }
                    else
                    {
                        lotCombo.ComboBox.EditValue = Hr_LOT_Status.LOT2;
                    }
                }
            }
        }

        /// <summary>
        /// Reverses LoadLotStatus by writing the two combo selections back to row 0 as booleans,
        /// under the same null and single-row guard.
        /// </summary>
        private void SaveLotStatus()
        {
            if (mHr_Employee_Leave_About.DataTable != null)
            {
                if (mHr_Employee_Leave_About.DataTable.Rows.Count == 1)
                {
                    // EditValue must be non-null here because ToString is called on it. Its string
                    // form is compared with Hr_LOT_Status.LOT2, and any other value, including
                    // LOT1, stores false.
                    if (this.lotStatusCombo.ComboBox.EditValue.ToString().Equals(GARRERIA.ShareBusiness.HR.Hr_LOT_Status.LOT2))
                    {
                        mHr_Employee_Leave_About.DataTable.Rows[0][DataConstant.EMPLOYEE_LEAVE_ABOUT_IS_LOT2] = true;
                    }
                    else
                    {
                        mHr_Employee_Leave_About.DataTable.Rows[0][DataConstant.EMPLOYEE_LEAVE_ABOUT_IS_LOT2] = false;
                    }
                    // The same comparison is made against LOT1. For example, if lotCombo holds
                    // LOT2, IS_LOT1 becomes false, and the next LoadLotStatus selects LOT2 again,
                    // so a save followed by a load gives back the same selection.
                    if (this.lotCombo.ComboBox.EditValue.ToString().Equals(GARRERIA.ShareBusiness.HR.Hr_LOT_Status.LOT1))
                    {
                        mHr_Employee_Leave_About.DataTable.Rows[0][DataConstant.EMPLOYEE_LEAVE_ABOUT_IS_LOT1] = true;
                    }
                    else
                    {
                        mHr_Employee_Leave_About.DataTable.Rows[0][DataConstant.EMPLOYEE_LEAVE_ABOUT_IS_LOT1] = false;
                    }
                }
            }
        }

        #endregion
    }
}
