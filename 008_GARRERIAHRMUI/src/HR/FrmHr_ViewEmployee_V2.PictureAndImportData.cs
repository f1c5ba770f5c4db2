/*
 * Handles three screen tasks on the employee list: storing a new photo for the focused employee,
 * choosing a report period, and running imports. For a photo, BrowseEmployeePicture reads the
 * chosen file, turns it into bytes through ImageToBytes, saves it through Hr_Employee_Images and
 * shows it in photoEdit. LoadReportPeriods fills the period combo, preselects the period that
 * matches reportDate and copies its bounds into dateEdit3 and dateEdit2; OnReportPeriodChanged
 * keeps those editors in step afterwards. ImportData picks a path from importTypeCombo and records
 * dateTo before running it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {
        private void BrowseEmployeePicture(object sender, EventArgs e)
        {
            // Focused row handles below the looked-up bound are ignored, so no dialog opens.
            if (((ColumnView)grid.ViewGrid).FocusedRowHandle >= global::Lookups.IntConstants.Get(692320))
            {
                string employeeId = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue(global::Lookups.StringTable.Get(4996)).ToString();
                if (employeeId == string.Empty)
                {
                    return;
                }
                Image image = global::Lookups.ImageHolder.Picture;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = global::Lookups.StringTable.Get(94265);
                openFileDialog.FilterIndex = global::Lookups.IntConstants.Get(692324);
                // Nothing is stored unless the dialog result equals the looked-up constant.
                if ((int)openFileDialog.ShowDialog(this) == global::Lookups.IntConstants.Get(692328))
                {
                    // The bytes are set before UpdateData writes them. photoEdit changes only
                    // after UpdateData returns, so a throw there leaves the old picture shown.
                    Hr_Employee_Images hr_Employee_Images = new Hr_Employee_Images(base.GARRERIAMain, employeeViewQuick.DataSet, global::Lookups.IntConstants.Get(692332) != 0, employeeId);
                    image = Image.FromFile(openFileDialog.FileName);
                    hr_Employee_Images.SetImageByEmployeeID(employeeId, ImageToBytes(image));
                    hr_Employee_Images.UpdateData();
                    ((PictureEdit)photoEdit).Image = image;
                }
            }
        }

        private byte[] ImageToBytes(Image image)
        {
            // Produces the encoded image bytes that SetImageByEmployeeID stores.
            ImageConverter imageConverter = new ImageConverter();
            return (byte[])imageConverter.ConvertTo(image, typeof(byte[]));
        }

        private void LoadReportPeriods()
        {
            ArrayList periods = ReportPeriod.LoadReportPeriod(base.GARRERIAMain, global::Lookups.IntConstants.Get(692336) != 0);
            reportPeriodCombo.Set(periods);
            // This is the default selection. If no period matches below, it stays selected and the
            // date editors are left unchanged.
            reportPeriodCombo.ComboBox.SelectedIndex = global::Lookups.IntConstants.Get(692340);
            for (int i = global::Lookups.IntConstants.Get(692344); i < ((CollectionBase)reportPeriodCombo.ComboBox.Properties.Items).Count; i += global::Lookups.IntConstants.Get(692356))
            {
                ReportPeriod reportPeriod = (ReportPeriod)reportPeriodCombo.ComboBox.Properties.Items[i];
                // A period matches when it starts in reportDate's year and month, or in an earlier
                // year on one looked-up month, or in a later year on another. The break keeps the
                // first match in list order.
                if ((reportPeriod.DayStart.Year == reportDate.Year && reportPeriod.DayStart.Month == reportDate.Month) || (reportPeriod.DayStart.Year < reportDate.Year && reportPeriod.DayStart.Month == global::Lookups.IntConstants.Get(692348)) || (reportPeriod.DayStart.Year > reportDate.Year && reportPeriod.DayStart.Month == global::Lookups.IntConstants.Get(692352)))
                {
                    reportPeriodCombo.ComboBox.SelectedIndex = i;
                    // dateEdit3 takes the start and dateEdit2 the end, the same mapping
                    // OnReportPeriodChanged uses.
                    dateEdit3.DateTime.EditValue = reportPeriod.DayStart;
                    dateEdit2.DateTime.EditValue = reportPeriod.DayEnd;
                    break;
                }
            }
        }

        private void OnReportPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // SelectedItem is cast straight to ReportPeriod; only GARRERIAException is handled
                // here, so any other failure propagates.
                ReportPeriod reportPeriod = (ReportPeriod)reportPeriodCombo.ComboBox.SelectedItem;
                dateEdit3.DateTime.EditValue = reportPeriod.DayStart;
                dateEdit2.DateTime.EditValue = reportPeriod.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is routed to the exception manager.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void ImportData(object sender, EventArgs e)
        {
            try
            {
                // Each branch below sets this flag, and it decides whether the success message
                // appears.
                bool imported = global::Lookups.IntConstants.Get(692360) != 0;
                string importMessage = string.Empty;
                // dateTo is set before the import type is read, so it changes even when no import
                // runs.
                dateTo = Convert.ToDateTime(dateEdit.DateTime.EditValue);
                string empty = string.Empty;
                empty = importTypeCombo.ComboBox.EditValue.ToString();
                if (empty == Hr_List_Import.HR_EMPLOYEE_TEMP_IMPORT)
                {
                    // The table is loaded once and the same DataTable instance feeds every import
                    // step, in this fixed order.
                    string commandText = global::Lookups.StringTable.Get(1751637);
                    DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                    DataTable importTable = base.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, global::Lookups.StringTable.Get(1751712));
                    // importMessage is filled by reference and later appended to the success
                    // message.
                    ImportEmployeeRows(importTable, ref importMessage);
                    ImportEmployeeStatuses(importTable);
                    ImportEmployeePositions(importTable);
                    ImportEmployeeContracts(importTable);
                    ImportOtherEmployees(importTable);
                    // This second call uses the overload that takes a flag. It runs only after
                    // statuses, positions, contracts and other employees.
                    ImportEmployeeRows(importTable, global::Lookups.IntConstants.Get(692364) != 0);
                    // Contract and position start dates are updated only after every import step
                    // has finished.
                    employeeViewQuick.Update_Start_Date_Contract_Position();
                    imported = global::Lookups.IntConstants.Get(692368) != 0;
                }
                else if (empty == Hr_List_Import.DM_PR_HR_ORGANIZATION_IMPORT)
                {
                    SyncOrganizationData();
                    imported = global::Lookups.IntConstants.Get(692372) != 0;
                }
                else
                {
                    // Unknown import types show their own info message instead of the success
                    // message.
                    imported = global::Lookups.IntConstants.Get(692376) != 0;
                    GARRERIAMessageBox.ShowInfoMessage(global::Lookups.StringTable.Get(1751743));
                }
                // After an organization import, importMessage is still empty, so only the base
                // text is shown.
                if (imported)
                {
                    GARRERIAMessageBox.ShowInfoMessage(global::Lookups.StringTable.Get(1751790) + importMessage);
                    base.GARRERIAMain.SystemVars.VariableSet(global::Lookups.StringTable.Get(123053), global::Lookups.StringTable.Get(1751835));
                }
            }
            catch (Exception ex)
            {
                // Any failure from any step lands here. Steps that already finished are not undone
                // by this method.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
