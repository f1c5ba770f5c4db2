/*
 * Handles the form's export click. It checks that a year and a print type are chosen, asks
 * FrmExportTax for a target folder, then calls ExportPITXML with that folder and the print type
 * text, and shows a success message.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.PIT;
using DevExpress.XtraGrid.Columns;
using Resources;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPr_Pit_Final : FrmDataEditList
    {
        private void OnExportClick(object sender, EventArgs e)
        {
            try
            {
                // Without a year, an error message is shown and nothing else runs.
                if (yearCombo.ComboBox.SelectedItem is null)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(MessageCode.PrErr.cSelectPayYear));
                    return;
                }

                // A year that isn't numeric or doesn't fit Int16 makes Convert throw, and that
                // exception escapes the catch below.
                selectedYear = Convert.ToInt16(yearCombo.ComboBox.SelectedItem);
                if (selectedYear > IntConstants.Get(203992))
                {
                    // The year is stored before the print type check, so it stays set even when no
                    // export follows.
                    pitFinal.YearData = selectedYear;
                    if (printTypeComboBox.ComboBox.SelectedItem is null)
                    {
                        return;
                    }
                    else
                    {

                        // Shorter print type text ends the handler silently.
                        if (printTypeComboBox.ComboBox.SelectedItem.ToString().Length > IntConstants.Get(203996))
                        {
                            string lMonth = printTypeComboBox.ComboBox.SelectedItem.ToString();

                            FrmExportTax mFrm = new FrmExportTax(GARRERIAMain, "");
                            // Any other dialog result skips both the export and the success
                            // message.
                            if ((int)mFrm.ShowDialog() == IntConstants.Get(204000))
                            {
                                ExportPITXML(mFrm.mTaxFolder, lMonth);
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MessageCode.PrSuccess.PrExport_PIT_Final));
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException lEx)
            {
                // Only GARRERIAException is handled here; other exception types propagate to the
                // caller.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(lEx);
            }
        }

    }
}
