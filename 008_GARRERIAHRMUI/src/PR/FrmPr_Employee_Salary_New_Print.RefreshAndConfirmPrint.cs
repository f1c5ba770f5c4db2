/*
 * Keeps the salary print form's numeric boxes and grid summaries in step with its spare counts,
 * and sends salary payments for the employee table once the user confirms a yes/no prompt.
 */
using System;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        private void RefreshAmounts()
        {
            ExtraNumericThree.NumericTextBox.EditValue = SpareCountThree;
            ExtraNumericFour.NumericTextBox.EditValue = SpareCountFour;
            // SpareCountTwo is what remains of SpareCountOne after Three and Four, e.g. 10 - 3 - 2
            // = 5.
            SpareCountTwo = SpareCountOne - SpareCountThree - SpareCountFour;
            ExtraNumericOne.NumericTextBox.EditValue = SpareCountTwo;
            // Grid summaries are recomputed after the boxes change so the totals match.
            SelectedEmployeeGrid.ViewGrid.UpdateSummary();
            DetailGrid.ViewGrid.UpdateSummary();
            ExtraNumericTwo.Update();
            ExtraNumericThree.Update();
            ExtraNumericFour.Update();
            ExtraNumericOne.Update();
        }

        private void ConfirmPrint(object sender, System.EventArgs e)
        {
            // When the dialog answer equals the constant, the method returns before any payment is
            // sent.
            if ((int)GARRERIAMessageBox.ShowYesNoMessage(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).ResourceManager.GetLocalizedText(global::Resources.StringTable.Get(367068), global::Resources.StringTable.Get(367127))) == global::Resources.IntConstants.Get(112812))
            {
                return;
            }

            bool isCheck = SendMomoSalaryPayments(EmployeeTable);
        }
    }
}
