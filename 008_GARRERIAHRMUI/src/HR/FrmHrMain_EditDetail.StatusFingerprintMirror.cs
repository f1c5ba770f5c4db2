/*
 * Event handlers for the employee HR edit form. They reload `employeeMain`'s status and info data
 * after a status dialog or a delete, and set `Result_close` to OK once something may have changed.
 * Fingerprint enrollment writes a captured template into `employeeMain.Hr_Other`. Two matching
 * groups of address combos and text boxes are filled from the country tables in
 * `DataObject.DataSet` and copied into each other in either direction. All lookups share that one
 * DataSet.
 */
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.TimeKeeping;
using GARRERIA.ShareUI.HRM;
using System;
using System.Data;
using System.Windows.Forms;
using FrmSelectEmployee = GARRERIA.ShareUI.HRM.FrmSelectEmployee;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Opens the status dialog in its edit mode (fourth constructor flag true). Its last flag
        /// comes from the leave-reason check below.
        /// </summary>
        private void HandleStatusEdit(object sender, EventArgs e)
        {
            // Loads the status child on first use, so `GetDateTimeNextRecord` below has a
            // `Hr_Status` to call.
            if (employeeMain.Hr_Status == null)
            {
                employeeMain.LoadData(Hr_Employee_Main.LoadHr_StatusConfig);
            }
            // `Convert.ToString` turns a null `EditValue` into an empty string, so an unset combo
            // takes the else branch and passes false instead of calling the lookup.
            if (Convert.ToString(politicsOrgComboBox.ComboBox.EditValue) != string.Empty)
                isDataLoaded = Dm_Employee_Status.GetEmployee_Is_Leave_Reason(politicsOrgComboBox.ComboBox.EditValue.ToString(), DataObject.DataSet.Tables[Dm_Employee_Status.TableName]);
            else
                isDataLoaded = false;
            // The date for the next status record is computed before the dialog opens and passed
            // in as its starting date.
            DateTime dt = employeeMain.Hr_Status.GetDateTimeNextRecord();
            FrmHr_Employee_Status_EditDetail fr = new FrmHr_Employee_Status_EditDetail(GARRERIAMain,null, false, true, null, "", employeeId, EmployeeTextCom.Textbox.EditValue.ToString(), dt, isDataLoaded == true);
            fr.ShowDialog();
            // Both children reload whatever the dialog's result, so the grids show anything it
            // saved. `Result_close` is set to OK even when the dialog was cancelled.
            employeeMain.Hr_Status.LoadData();
            employeeMain.Hr_Info.LoadData();
            Result_close = DialogResult.OK;
        }
        /// <summary>
        /// Same flow as `HandleStatusEdit`, but the fourth constructor flag is false and the last
        /// flag is always true, with no leave-reason lookup.
        /// </summary>
        private void HandleStatusNew(object sender, EventArgs e)
        {
            if (employeeMain.Hr_Status == null)
            {
                employeeMain.LoadData(Hr_Employee_Main.LoadHr_StatusConfig);
            }
            DateTime dt = employeeMain.Hr_Status.GetDateTimeNextRecord();
            FrmHr_Employee_Status_EditDetail fr = new FrmHr_Employee_Status_EditDetail(GARRERIAMain,null, false, false, null, "", employeeId, EmployeeTextCom.Textbox.EditValue.ToString(), dt, true);
            fr.ShowDialog();
            employeeMain.Hr_Status.LoadData();
            employeeMain.Hr_Info.LoadData();
            Result_close = DialogResult.OK;
        }
        /// <summary>
        /// Deletes the focused status row only after the delete permission check and a yes/no
        /// confirmation.
        /// </summary>
        private void HandleStatusDelete(object sender, EventArgs e)
        {
            // DevExpress uses negative row handles for no row and for group rows, so only a real
            // data row reaches the delete path.
            if (StatusGrid.ViewGrid.FocusedRowHandle >= 0)
            {
                CheckSecurityBussiess(DataAction.DeleteAction);
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("HR.0035")) == DialogResult.Yes)
                {
                    // The key is read from the focused row under the column named by
                    // `Hr_Status.IdField`, then handed to `DeleteInData`.
                    object idField = StatusGrid.ViewGrid.GetDataRow(StatusGrid.ViewGrid.FocusedRowHandle)[employeeMain.Hr_Status.IdField];
                    employeeMain.Hr_Status.DeleteInData(idField);
                    // `AcceptChanges` commits the deletion in the table before the grid refresh,
                    // and the indicator column is resized to the new row count.
                    employeeMain.Hr_Status.DataTable.AcceptChanges();
                    StatusGrid.ViewGrid.RefreshData();
                    StatusGrid.SetIndicatorWidth(StatusGrid.ViewGrid.RowCount);
                    employeeMain.Hr_Status.LoadData();
                    employeeMain.Hr_Info.LoadData();
                    // After both children reload, the employee's current record is refreshed
                    // through `Update_EmployeeNow` so it reflects the removed status.
                    Hr_Employee_Infor.Update_EmployeeNow(GARRERIAMain, employeeId, true, false);
                    Result_close = DialogResult.OK;
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Base.0019", "Chưa chọn mẫu tin"));
            }
        }

        /// <summary>
        /// Acts only when `Hr_Other` exists and has at least one row. The template and user-finger
        /// values come from row 0, and the new template and update date are written back only on
        /// OK.
        /// </summary>
        private void HandleFingerprintEnroll(object sender, EventArgs e)
        {
            try
            {
                if (employeeMain.Hr_Other != null)
                {
                    if (employeeMain.Hr_Other.DataTable.Rows.Count > 0)
                    {
                        string Finger_template_de = employeeMain.Hr_Other.DataTable.Rows[0]["Finger_template"].ToString();
                        string User_finger = employeeMain.Hr_Other.DataTable.Rows[0]["User_finger"].ToString();
                        // The first dialog only picks the connection type. If the type is neither
                        // `Device` nor `Sensor`, nothing further happens.
                        FrmGet_Fingerprints fr = new FrmGet_Fingerprints(GARRERIAMain);
                        fr.ShowDialog();
                        if (fr.DialogResult == DialogResult.OK)
                        {
                            if (fr.Type_connect == Dm_Connect_Type_Finger.Device)
                            {
                                // Only the device path receives `User_finger`. The sensor form
                                // gets just the existing template.
                                FrmConnect_Device frf = new FrmConnect_Device(GARRERIAMain, Finger_template_de, fr.Type_connect, string.Empty);
                                frf.User_finger = User_finger;
                                frf.ShowDialog();
                                if (frf.DialogResult == DialogResult.OK)
                                {
                                    employeeMain.Hr_Other.SetValue("Finger_template", frf.Finger_template);
                                    employeeMain.Hr_Other.SetValue("Date_update_finger", frf.Date_update_finger);
                                }
                            }
                            else if (fr.Type_connect == Dm_Connect_Type_Finger.Sensor)
                            {
                                FrmConnectSensor_V2 frf = new FrmConnectSensor_V2(GARRERIAMain, Finger_template_de);
                                frf.ShowDialog();
                                if (frf.DialogResult == DialogResult.OK)
                                {
                                    employeeMain.Hr_Other.SetValue("Finger_template", frf.Finger_template);
                                    employeeMain.Hr_Other.SetValue("Date_update_finger", frf.Date_update_finger);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // `ex.ToString()` includes the exception type and stack trace, not just the
                // message.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the CV print dialog for the current employee with the "CVTemp" argument, only when
        /// the toolbar's print button is enabled. The returned result is not used.
        /// </summary>
        public override void PrintRecord()
        {
            if (ToolBar.PrintEnable)
            {
                DialogResult result = new FrmHr_Employee_PrintCV_V2(GARRERIAMain, "CVTemp", employeeId).ShowDialog();
            }
        }

        /// <summary>
        /// Copies each primary field into its secondary partner: the three address combos map
        /// first-to-second, second-to-second and cascade-to-third. `MirrorToPrimaryFields` uses the
        /// same pairs in reverse.
        /// </summary>
        private void MirrorToSecondaryFields(object sender, EventArgs e)
        {
            faultLevelComboBox.ComboBox.EditValue = faultTypeComboBox.ComboBox.EditValue;
            SecondFilterCombo.ComboBox.EditValue = FirstFilterCombo.ComboBox.EditValue;
            SecondComboCom.ComboBox.EditValue = FirstComboCom.ComboBox.EditValue;
            ThirdComboCom.ComboBox.EditValue = cascadeCombo.ComboBox.EditValue;
            
            idCardTextBox.Textbox.EditValue = mirrorRemarkText.Textbox.EditValue;
            faultRefTextBox.Textbox.EditValue = faultDocTextBox.Textbox.EditValue;
            primaryNoteText.Textbox.EditValue = faultAmountTextBox.Textbox.EditValue;
        }

        /// <summary>
        /// Exact inverse of `MirrorToSecondaryFields`. Running one after the other leaves both
        /// groups equal to the side that was copied first.
        /// </summary>
        private void MirrorToPrimaryFields(object sender, EventArgs e)
        {
            faultTypeComboBox.ComboBox.EditValue = faultLevelComboBox.ComboBox.EditValue;
            FirstFilterCombo.ComboBox.EditValue = SecondFilterCombo.ComboBox.EditValue;
            FirstComboCom.ComboBox.EditValue = SecondComboCom.ComboBox.EditValue;
            cascadeCombo.ComboBox.EditValue = ThirdComboCom.ComboBox.EditValue;

            mirrorRemarkText.Textbox.EditValue = idCardTextBox.Textbox.EditValue;
            faultDocTextBox.Textbox.EditValue = faultRefTextBox.Textbox.EditValue;
            faultAmountTextBox.Textbox.EditValue = primaryNoteText.Textbox.EditValue;
        }

        /// <summary>
        /// Binds the province, district and ward combos to their tables in `DataObject.DataSet`,
        /// showing names only. It then preselects all three from the ward row whose key matches
        /// `otherSideLookUp2`.
        /// </summary>
        private void LoadPrimaryFilters(object sender, EventArgs e)
        {
            try
            {
                FirstFilterCombo.Set(GARRERIAMain, "GARRERIA.HRMBusiness.HR.Dm_Country_Province", DataObject.DataSet, "Province_ID", "Province_Name", ComboComType.NameOnly, false);
                FirstComboCom.Set(GARRERIAMain, "GARRERIA.HRMBusiness.HR.Dm_Country_District", DataObject.DataSet, "District_ID", "District_Name", ComboComType.NameOnly, false);
                cascadeCombo.Set(GARRERIAMain, "GARRERIA.HRMBusiness.HR.Dm_Country_WardVillage", DataObject.DataSet, "WardVillage_ID", "WardVillage_Name", ComboComType.NameOnly, false);
                // `Rows.Find` searches by the table's primary key. With no match, or an empty
                // lookup value, the combos are bound but left unselected.
                DataRow dtCountry = DataObject.DataSet.Tables["GARRERIA.HRMBusiness.HR.Dm_Country_WardVillage"].Rows.Find(Convert.ToString(otherSideLookUp2.EditValue));
                if (dtCountry != null)
                {
                    FirstComboCom.ComboBox.EditValue = dtCountry["District_ID"].ToString();
                    FirstFilterCombo.ComboBox.EditValue = dtCountry["Province_ID"].ToString();
                    cascadeCombo.ComboBox.EditValue = dtCountry["WardVillage_ID"].ToString();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Mirror of `LoadPrimaryFilters` for the second, second and third combos. The ward key
        /// comes from `mirrorEmployeeLookup`.
        /// </summary>
        private void LoadMirrorFilters(object sender, EventArgs e)
        {
            try
            {
                SecondFilterCombo.Set(GARRERIAMain, "GARRERIA.HRMBusiness.HR.Dm_Country_Province", DataObject.DataSet, "Province_ID", "Province_Name", ComboComType.NameOnly, false);
                SecondComboCom.Set(GARRERIAMain, "GARRERIA.HRMBusiness.HR.Dm_Country_District", DataObject.DataSet, "District_ID", "District_Name", ComboComType.NameOnly, false);
                ThirdComboCom.Set(GARRERIAMain, "GARRERIA.HRMBusiness.HR.Dm_Country_WardVillage", DataObject.DataSet, "WardVillage_ID", "WardVillage_Name", ComboComType.NameOnly, false);
                DataRow dtCountry = DataObject.DataSet.Tables["GARRERIA.HRMBusiness.HR.Dm_Country_WardVillage"].Rows.Find(Convert.ToString(mirrorEmployeeLookup.EditValue));
                if (dtCountry != null)
                {
                    SecondComboCom.ComboBox.EditValue = dtCountry["District_ID"].ToString();
                    SecondFilterCombo.ComboBox.EditValue = dtCountry["Province_ID"].ToString();
                    ThirdComboCom.ComboBox.EditValue = dtCountry["WardVillage_ID"].ToString();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the employee picker for today's date. On OK it writes the chosen ID and name into
        /// `employeePicker`'s two boxes.
        /// </summary>
        private void SelectEmployee(object sender, EventArgs e)
        {
            try
            {
                FrmSelectEmployee fr = new FrmSelectEmployee(GARRERIAMain, DateTime.Today);
                if (fr.ShowDialog(this) == DialogResult.OK)
                {
                    employeePicker.txtID.EditValue = fr.Employee_ID;
                    employeePicker.txtName.Text = fr.Employee_Name;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds a row filter from the selected company, such as "LabourCompany_ID = 'C01'" for
        /// value C01. It passes the filter to `ReplaceFilteredTable` with an empty
        /// `Company_InChange_ID`, then rebinds `otherSideComboBox6` to the labour table.
        /// </summary>
        private void RefreshPositionCombo(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = DataObject.DataSet;
                string table = "GARRERIA.HRMBusiness.HR.Dm_LabourCompany_Labour";
                string Company_InChange_ID = string.Empty;
                string filterField = "LabourCompany_ID = '";
                object companyValue = otherSideComboBox5.ComboBox.EditValue;
                // A null value concatenates as nothing, so the filter becomes "LabourCompany_ID =
                // ''" rather than throwing.
                string searchExpression = (companyValue == null) ? null : companyValue.ToString();
                // The company value is read twice, once null-guarded for the filter text and once
                // with Convert.ToString for the last argument, so a null EditValue passes an empty
                // string at this call.
                ReplaceFilteredTable(ds, table, Company_InChange_ID, filterField + searchExpression + "'",
                    Convert.ToString(otherSideComboBox5.ComboBox.EditValue));
                // The rebind passes true as the last argument, where every other `Set` call in
                // these handlers passes false.
                otherSideComboBox6.Set(GARRERIAMain,
                                        "GARRERIA.HRMBusiness.HR.Dm_LabourCompany_Labour",
                                        DataObject.DataSet,
                                        "WardVillage_ID",
                                        "WardVillage_Name",
                                        ComboComType.NameOnly, true);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
