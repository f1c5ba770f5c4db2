/*
 * Partial form code for saving and restoring the form's layout to and from the LayoutChange table,
 * enrolling an employee fingerprint, confirming an update, and keeping linked combo boxes in step.
 * Layout text goes from the layout control through a UTF-8 memory stream into a parameterized
 * command built by CreateLayoutCommand, and comes back through RestoreLayoutFromText. The combo
 * handlers share employeeManager.DataSet: a change in one combo builds a filtered table with
 * CreateFilteredTable and rebinds the next combo to it, while selection handlers look up a
 * Dm_Department row and push its codes back into the combos.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.TimeKeeping;
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New : FrmBase2
    {
        /// <summary>
        /// When isSave is true, the existing row is updated; when false, a new row is inserted.
        /// Only GARRERIAException is caught and shown as a localized message; other exceptions
        /// reach the caller.
        /// </summary>
        private void SaveLayoutToDatabase(bool isSave)
        {
            // The security check runs before any layout is serialized or written.
            base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SYS_CONFIG_FORMLAYOUT, MIRORIAFunctionCollection.EXECU_SYS_CONFIG_FORMLAYOUT, DataAction.ExecuteAction, "");
            MemoryStream memoryStream = new MemoryStream();
            layoutControl.SaveLayoutToStream(memoryStream);
            // SaveLayoutToStream leaves the position at the end of the stream. Without rewinding,
            // ReadToEnd would return an empty string and that would be stored as the layout.
            memoryStream.Seek(0L, SeekOrigin.Begin);
            string layoutXml = new StreamReader(memoryStream, Encoding.UTF8).ReadToEnd();
            if (isSave)
            {
                // Rows with IsDelete equal to 1 are skipped, so a soft-deleted row is never
                // overwritten.
                string commandString = "UPDATE LayoutChange SET Layout = @Layout WHERE Form = @Form AND FormName = @FormName AND Type = @Type AND Language = @Language and IsDelete <> 1";
                try
                {
                    base.GARRERIAMain.DbMain.ExecuteNonQuery(CreateLayoutCommand(commandString, layoutXml));
                }
                catch (GARRERIAException)
                {
                    GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_WINDOW_UPDATE_FORMLAYOUT", "MSG_WINDOW_UPDATE_FORMLAYOUT"));
                }
            }
            else
            {
                // The insert lists no columns, so the values map by position; the fourth column
                // always gets a fixed empty string.
                string commandString2 = "INSERT INTO LayoutChange VALUES (@Form, @FormName, @Type, '', @Language, @Layout)";
                try
                {
                    base.GARRERIAMain.DbMain.ExecuteNonQuery(CreateLayoutCommand(commandString2, layoutXml));
                }
                catch (GARRERIAException)
                {
                    GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_WINDOW_UPDATE_FORMLAYOUT", "MSG_WINDOW_UPDATE_FORMLAYOUT"));
                }
            }
        }

        /// <summary>
        /// Both layout statements share this command, so any change to the parameter names here
        /// must match the placeholders in both SQL strings.
        /// </summary>
        private DbCommand CreateLayoutCommand(string commandString, string layout)
        {
            DbCommand command = base.GARRERIAMain.DbMain.GetSqlStringCommand(commandString);
            // The array holds name and value pairs: even slots are parameter names and odd slots
            // are their values. A new pair must add exactly two entries, or values[i + 1] will run
            // past the end.
            string[] values = new string[10]
            {
                    "@Form",
                    "Layout_Grid",
                    "@FormName",
                    base.Name.ToUpper(),
                    "@Type",
                    "NORMAL",
                    "@Language",
                    base.GARRERIAMain.Language.ToString().ToUpper(),
                    "@Layout",
                    layout
            };
            // Stepping by two walks one pair per pass. For example, i = 0 binds @Form to
            // "Layout_Grid", and i = 8 binds @Layout to the serialized text. Five pairs give five
            // parameters.
            for (int i = 0; i < values.Length; i += 2)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = values[i];
                parameter.Value = values[i + 1];
                command.Parameters.Add(parameter);
            }
            return command;
        }

        /// <summary>
        /// This is the reverse of the save path. The text is encoded as UTF-8 so it matches how the
        /// saved layout was read back in SaveLayoutToDatabase.
        /// </summary>
        private void RestoreLayoutFromText(string xmlString)
        {
            MemoryStream s = new MemoryStream(Encoding.UTF8.GetBytes(xmlString));
            layoutControl.RestoreLayoutFromStream(s);
        }

        /// <summary>
        /// Nothing happens unless Hr_Other exists and has at least one row. The stored template and
        /// device user code are read from the first row only. Any exception is shown in full rather
        /// than rethrown.
        /// </summary>
        private void EnrollFingerprint(object sender, EventArgs e)
        {
            try
            {
                if (employeeManager.Hr_Other != null)
                {
                    if (employeeManager.Hr_Other.DataTable.Rows.Count > 0)
                    {
                        string fingerTemplate = employeeManager.Hr_Other.DataTable.Rows[0]["Finger_template"].ToString();
                        string fingerId = employeeManager.Hr_Other.DataTable.Rows[0]["DeviceUserCode"].ToString();

                        // The first dialog only picks the connection type. A second dialog, chosen
                        // by that type, does the capture, and connection types other than Device
                        // and Sensor do nothing.
                        FrmGet_Fingerprints frm = new FrmGet_Fingerprints(base.GARRERIAMain);
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            if (frm.Type_connect == Dm_Connect_Type_Finger.Device)
                            {
                                FrmConnect_Device fcd = new FrmConnect_Device(base.GARRERIAMain, fingerTemplate, frm.Type_connect, "");
                                fcd.User_finger= fingerId;
                                fcd.ShowDialog();
                                // The template and its update date are written back only when the
                                // capture dialog returns OK, so cancelling leaves the stored
                                // template unchanged.
                                if (fcd.DialogResult == DialogResult.OK)
                                {
                                    employeeManager.Hr_Other.SetValue("Finger_template", fcd.Finger_template);
                                    employeeManager.Hr_Other.SetValue("Date_update_finger", fcd.Date_update_finger);
                                }
                            }
                            else if (frm.Type_connect == Dm_Connect_Type_Finger.Sensor)
                            {
                                FrmConnectSensor_V2 fcd = new FrmConnectSensor_V2(base.GARRERIAMain,fingerTemplate);
                                fcd.ShowDialog();
                                if (fcd.DialogResult == DialogResult.OK)
                                {
                                    employeeManager.Hr_Other.SetValue("Finger_template", fcd.Finger_template);
                                    employeeManager.Hr_Other.SetValue("Date_update_finger", fcd.Date_update_finger);
                                }
                            }
                            
                        }

                    }
                }
            }
            catch (Exception ex2)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex2.ToString());
            }
        }

        private void UpdateRecordWithConfirmation(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_CONFIRM_EXTEND_EMPLOYEE_TITLE", "MSG_CONFIRM_EXTEND_EMPLOYEE_MESSAGE")) == System.Windows.Forms.DialogResult.OK)
                {
                    // The flag is cleared so UpdateRecord treats the record as existing. Both
                    // catch blocks set it back to true so a failed update leaves the form in
                    // new-record mode.
                    isNewRecord = false;
                    UpdateRecord();
                }
            }
            catch (GARRERIAException ex)
            {
                isNewRecord = true;
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (Exception ex2)
            {
                isNewRecord = true;
                base.GARRERIAMain.ExceptionManager.ProcessException(ex2);
                // A general exception is wrapped in GARRERIAException so OnError always receives
                // that type.
                OnError(new GARRERIAException(ex2));
            }
        }

        /// <summary>
        /// Each primary control takes the value of the alternate control in the same position.
        /// CopyPrimaryToAlternate does the exact reverse.
        /// </summary>
        private void CopyAlternateToPrimary(object sender, EventArgs e)
        {
            bankBranchCombo.ComboBox.EditValue = alternateCompanyCombo.ComboBox.EditValue;
            bankTypeCombo.ComboBox.EditValue = alternateBranchCombo.ComboBox.EditValue;
            bankCurrencyCombo.ComboBox.EditValue = alternateDepartmentCombo.ComboBox.EditValue;
            bankHolderEdit.Textbox.EditValue = alternateTextBox.Textbox.EditValue;
        }

        private void CopyPrimaryToAlternate(object sender, EventArgs e)
        {
            alternateCompanyCombo.ComboBox.EditValue = bankBranchCombo.ComboBox.EditValue;
            alternateBranchCombo.ComboBox.EditValue = bankTypeCombo.ComboBox.EditValue;
            alternateDepartmentCombo.ComboBox.EditValue = bankCurrencyCombo.ComboBox.EditValue;
            alternateTextBox.Textbox.EditValue = bankHolderEdit.Textbox.EditValue;
        }

        private void OnCompanyChanged(object sender, EventArgs e)
        {
            // A filtered table is built from the selected value, wrapped between two looked-up
            // strings to form the filter. bankTypeCombo is then rebound to that table by the same
            // lookup name, so it lists only matching rows.
            CreateFilteredTable(employeeManager.DataSet, Lookups.StringLookup.Get(915481), Lookups.StringLookup.Get(136572), Lookups.StringLookup.Get(446064) + bankBranchCombo.ComboBox.EditValue.ToString() + Lookups.StringLookup.Get(6511), bankBranchCombo.ComboBox.EditValue.ToString());
            bankTypeCombo.Set(base.GARRERIAMain, Lookups.StringLookup.Get(915481), employeeManager.DataSet, "DepartmentCode", Lookups.StringLookup.Get(189185), (ComboComType)Lookups.IntLookup.Get(610524), update: false);
        }

        private void OnBranchChanged(object sender, EventArgs e)
        {
            try
            {
                string branchValue = bankTypeCombo.ComboBox.EditValue?.ToString();
                // branchValue uses a null-conditional read and is passed for both the filter and
                // the last argument, so an empty branch builds an empty filter value.
                CreateFilteredTable(employeeManager.DataSet, Lookups.StringLookup.Get(915510), "Dm_Department", Lookups.StringLookup.Get(446095) + branchValue + Lookups.StringLookup.Get(6511), branchValue);
                // bankCurrencyCombo is rebound to the table that was just filtered by the branch
                // value.
                bankCurrencyCombo.Set(base.GARRERIAMain, Lookups.StringLookup.Get(915510), employeeManager.DataSet, Lookups.StringLookup.Get(189320), Lookups.StringLookup.Get(189293), (ComboComType)Lookups.IntLookup.Get(610532), update: false);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void OnDepartmentSelected(object sender, EventArgs e)
        {
            try
            {
                // Rows.Find searches by the primary key of Dm_Department. If no row matches, it
                // returns null and the combos are left as they were.
                DataRow departmentRow = employeeManager.DataSet.Tables["Dm_Department"].Rows.Find(Convert.ToString(bankCurrencyCombo.ComboBox.EditValue));
                if (departmentRow != null)
                {
                    // The department's codes are written back into the upper-level combos so they
                    // agree with the chosen department.
                    bankTypeCombo.ComboBox.EditValue = departmentRow["DepartmentCode"].ToString();
                    bankBranchCombo.ComboBox.EditValue = departmentRow["PositionCode"].ToString();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void OnEmployeeSelected(object sender, EventArgs e)
        {
            try
            {
                // All three combos are rebound before any values are set, so the values assigned
                // below exist in their lists.
                bankBranchCombo.Set(base.GARRERIAMain, Lookups.StringLookup.Get(136460), employeeManager.DataSet, "PositionCode", Lookups.StringLookup.Get(184860), (ComboComType)Lookups.IntLookup.Get(610540), update: false);
                bankTypeCombo.Set(base.GARRERIAMain, Lookups.StringLookup.Get(136572), employeeManager.DataSet, "DepartmentCode", Lookups.StringLookup.Get(915537), (ComboComType)Lookups.IntLookup.Get(610548), update: false);
                bankCurrencyCombo.Set(base.GARRERIAMain, "Dm_Department", employeeManager.DataSet, Lookups.StringLookup.Get(189320), Lookups.StringLookup.Get(915574), (ComboComType)Lookups.IntLookup.Get(610556), update: false);
                // The department is found from bankLookup's value, not from a combo.
                DataRow departmentRow = employeeManager.DataSet.Tables["Dm_Department"].Rows.Find(Convert.ToString(bankLookup.EditValue));
                if (departmentRow != null)
                {
                    bankTypeCombo.ComboBox.EditValue = departmentRow["DepartmentCode"].ToString();
                    bankBranchCombo.ComboBox.EditValue = departmentRow["PositionCode"].ToString();
                    bankCurrencyCombo.ComboBox.EditValue = departmentRow[Lookups.StringLookup.Get(189320)].ToString();
                    // The codes are copied into Hr_Info only when its first row is newly added. A
                    // record that was loaded from the database is not changed here; only the
                    // combos are.
                    if (employeeManager.Hr_Info.DataTable.Rows[0].RowState == DataRowState.Added)
                    {
                        employeeManager.Hr_Info.DataTable.Rows[0][Lookups.StringLookup.Get(189158)] = departmentRow["DepartmentCode"].ToString();
                        employeeManager.Hr_Info.DataTable.Rows[0][Lookups.StringLookup.Get(189100)] = departmentRow["PositionCode"].ToString();
                        employeeManager.Hr_Info.DataTable.Rows[0][Lookups.StringLookup.Get(189266)] = departmentRow[Lookups.StringLookup.Get(189320)].ToString();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void OnAlternateCompanyChanged(object sender, EventArgs e)
        {
            // This mirrors OnCompanyChanged for the alternate controls, filtering into a separate
            // table so the two sets of combos do not share a list.
            CreateFilteredTable(employeeManager.DataSet, Lookups.StringLookup.Get(915396), Lookups.StringLookup.Get(136572), Lookups.StringLookup.Get(446064) + alternateCompanyCombo.ComboBox.EditValue.ToString() + Lookups.StringLookup.Get(6511), alternateCompanyCombo.ComboBox.EditValue.ToString());
            alternateBranchCombo.Set(base.GARRERIAMain, Lookups.StringLookup.Get(915396), employeeManager.DataSet, "DepartmentCode", Lookups.StringLookup.Get(189185), (ComboComType)Lookups.IntLookup.Get(610584), update: false);
        }
    }
}
