/*
 * Handles two parts of the employee form: capturing a fingerprint template into the employee's
 * extra-info row, and keeping two sets of placement combos (branch, org unit, title plus a note)
 * in step. Choosing a branch or org unit copies a filtered slice of a lookup table into
 * employeeManager.DataSet and rebinds the next combo to it. Choosing a title goes the other way
 * and fills the parent combos from the title row. The primary set is comboInput21/22/23 with
 * noteText, and the secondary set is comboInput26/25/24 with secondaryNoteText. The copy handlers
 * move values between the two sets.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMReport;
using GARRERIA.HRMUI.TimeKeeping;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_Temp : FrmBase2
    {
        private void EnrollFingerprint(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens unless Hr_Other exists and has at least one row; only row 0 is
                // read and written.
                if (this.employeeManager.Hr_Other != null)
                {
                    if (this.employeeManager.Hr_Other.DataTable.Rows.Count > 0)
                    {string Employee_id = this.employeeManager.Hr_Other.DataTable.Rows[0]["Employee_id"].ToString();
                    // Code_user is kept for the device path only, where it identifies the user on
                    // the fingerprint device.
                    string id = this.employeeManager.Hr_Other.DataTable.Rows[0]["Code_user"].ToString();
                    FrmGet_Fingerprints frm = new FrmGet_Fingerprints(GARRERIAMain);
                    var dialogResult = frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            // Only the Device and Sensor connection types are handled; any other
                            // choice closes the picker without changes.
                            if (Ftsconvert.ObjectToString(frm.Type_connect) == Dm_Connect_Type_Finger.Device)
                            {
                                FrmConnect_Device frmtemplateFinger = new FrmConnect_Device(GARRERIAMain, Employee_id, Ftsconvert.ObjectToString(frm.Type_connect), "");
                                frmtemplateFinger.User_finger = id;
                                var dialogResult2 = frmtemplateFinger.ShowDialog();
                                if (frmtemplateFinger.DialogResult == DialogResult.OK)
                                {
                                    // The template and its date are written only after the capture
                                    // dialog returns OK, so cancelling leaves the stored
                                    // fingerprint untouched.
                                    this.employeeManager.Hr_Other.SetValue("Finger_template", frmtemplateFinger.Finger_template);
                                    this.employeeManager.Hr_Other.SetValue("Fingerprint_date", frmtemplateFinger.Date_update_finger);
                                }

                            }
                            else
                            if (Ftsconvert.ObjectToString(frm.Type_connect) == Dm_Connect_Type_Finger.Sensor)
                            {
                                // The sensor form gets just the employee id, with no connection
                                // type or device user code.
                                FrmConnectSensor_V2 frmtemplateFinger = new FrmConnectSensor_V2(GARRERIAMain, Employee_id);
                                var dialogResult2 = frmtemplateFinger.ShowDialog();
                                if (frmtemplateFinger.DialogResult == DialogResult.OK)
                                {
                                    this.employeeManager.Hr_Other.SetValue("Finger_template", frmtemplateFinger.Finger_template);
                                    this.employeeManager.Hr_Other.SetValue("Fingerprint_date", frmtemplateFinger.Date_update_finger);
                                }
                            }

                        }


                    }

                }
            }catch(Exception ex)
            {
                // The full exception text, including the stack trace, is shown rather than only
                // the message.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }

        }

        private void SaveWithConfirmation(object sender, EventArgs e)
        {
            try
            {
                // Compares as ints because ShowYesNoMessage's result is cast before it is checked
                // against DialogResult.Yes.
                if ((int) GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("HRM_Ui_Confirm_Question_Update", ""), this.GARRERIAMain.ResourceManager.GetLocalizedText("QUESTION_UPDATE", "")) ==
                    (int)DialogResult.Yes)
                {
                    // The detail flag is cleared before saving and on both error paths, so it ends
                    // up false whether UpdateRecord succeeds or throws.
                    this.isDetailOpen = false;
                    UpdateRecord();
                }
            }
            catch (GARRERIAException ex)
            {
                this.isDetailOpen = false;
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.OnError(ex);
            }
            catch (Exception ex)
            {
                this.isDetailOpen = false;
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
                // Non-framework exceptions are wrapped in GARRERIAException so OnError always
                // receives the same type.
                this.OnError(new GARRERIAException(ex));
            }
        }

        private void CopySecondaryToPrimary(object sender, EventArgs e)
        {
            // Pairs are mirrored: 26→21, 25→22, 24→23. The branch is assigned first, so dependent
            // combos see the new branch before their own values.
            this.comboInput21.ComboBox.EditValue = this.comboInput26.ComboBox.EditValue;
            comboInput22.ComboBox.EditValue = this.comboInput25.ComboBox.EditValue;
            this.comboInput23.ComboBox.EditValue = this.comboInput24.ComboBox.EditValue;
            this.noteText.Textbox.EditValue = this.secondaryNoteText.Textbox.EditValue;
        }

        private void CopyPrimaryToSecondary(object sender, EventArgs e)
        {
            // The same pairing as CopySecondaryToPrimary, reversed, so the two sets stay
            // interchangeable.
            this.comboInput26.ComboBox.EditValue = this.comboInput21.ComboBox.EditValue;
            this.comboInput25.ComboBox.EditValue = this.comboInput22.ComboBox.EditValue;
            this.comboInput24.ComboBox.EditValue = this.comboInput23.ComboBox.EditValue;
            this.secondaryNoteText.Textbox.EditValue = this.noteText.Textbox.EditValue;
        }

        private void LoadPrimaryCombos(object sender, EventArgs e)
        {
            // Expects a branch to be selected, because ToString is called on the edit value
            // directly and this handler has no try block.
            string branch = this.comboInput21.ComboBox.EditValue.ToString();
            // The filter is built by wrapping the branch text in two looked-up fragments. The
            // resulting slice is stored in the DataSet under a looked-up table name, which the
            // next line binds to.
            CopyFilteredTable(this.employeeManager.DataSet, Lookups.StringLookup.Get(915481), Lookups.StringLookup.Get(136572), Lookups.StringLookup.Get(446064) + branch + Lookups.StringLookup.Get(6511), branch);
            // comboInput22 is rebound to the filtered table, so it offers only org units for the
            // chosen branch.
            this.comboInput22.Set(GARRERIAMain, Lookups.StringLookup.Get(915481), this.employeeManager.DataSet, "OrgUnitType", Lookups.StringLookup.Get(189185), (ComboComType)Lookups.IntLookup.Get(622992), Lookups.IntLookup.Get(622996) != 0);
        }

        private void LoadDivisionCombos(object sender, EventArgs e)
        {
            try
            {
                // The org unit is read once into a local so the filter and the key passed to
                // CopyFilteredTable use the same value.
                object department = this.comboInput22.ComboBox.EditValue;
                string filter = Lookups.StringLookup.Get(446095) + department?.ToString() + Lookups.StringLookup.Get(6511);
                // The filtered titles go into their own named table, so HRM_Dm_Title itself stays
                // complete for the Rows.Find lookups below.
                CopyFilteredTable(this.employeeManager.DataSet, Lookups.StringLookup.Get(915510), "HRM_Dm_Title", filter, department.ToString());
                this.comboInput23.Set(GARRERIAMain, Lookups.StringLookup.Get(915510), this.employeeManager.DataSet, "Title", Lookups.StringLookup.Get(189293), (ComboComType)Lookups.IntLookup.Get(623000), Lookups.IntLookup.Get(623004) != 0);
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; other exceptions leave the handler.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void FillFromDepartment(object sender, EventArgs e)
        {
            try
            {
                // Rows.Find searches by the table's primary key, so the title code must be that
                // key. An unknown code gives null and the combos stay as they are.
                var row = this.employeeManager.DataSet.Tables["HRM_Dm_Title"].Rows.Find(this.comboInput23.ComboBox.EditValue.ToString());
                if (row != null)
                {
                    // Fills the parents from the chosen title, org unit first and then branch, the
                    // reverse of the cascade that starts at the branch.
                    this.comboInput22.ComboBox.EditValue = row["OrgUnitType"].ToString();
                    this.comboInput21.ComboBox.EditValue = row["Branch"].ToString();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void LoadEmployeeSelection(object sender, EventArgs e)
        {
            try
            {
                // All three primary combos are first bound to the full lookup tables, so any
                // stored value can be shown before the employee's title row is applied.
                this.comboInput21.Set(GARRERIAMain, "HRM_Dm_Branch", this.employeeManager.DataSet, "Branch", "Branch_name", (ComboComType)Lookups.IntLookup.Get(623008), Lookups.IntLookup.Get(623012) != 0);
                this.comboInput22.Set(GARRERIAMain, Lookups.StringLookup.Get(136572), this.employeeManager.DataSet, "OrgUnitType", Lookups.StringLookup.Get(915537), (ComboComType)Lookups.IntLookup.Get(623016), Lookups.IntLookup.Get(623020) != 0);
                this.comboInput23.Set(GARRERIAMain, "HRM_Dm_Title", this.employeeManager.DataSet, "Title", "Title_name", (ComboComType)Lookups.IntLookup.Get(623024), Lookups.IntLookup.Get(623028) != 0);
                // The employee lookup's value is used as a key into the title table. If no row
                // matches, the combos stay bound but are not filled.
                var row = this.employeeManager.DataSet.Tables["HRM_Dm_Title"].Rows.Find(this.employeeLookup.EditValue.ToString());
                if (row != null)
                {
                    this.comboInput22.ComboBox.EditValue = row["OrgUnitType"].ToString();
                    this.comboInput21.ComboBox.EditValue = row["Branch"].ToString();
                    this.comboInput23.ComboBox.EditValue = row["Title"].ToString();

                    // The placement is copied into the first Hr_Info row only when that row's
                    // state equals a looked-up state code. Otherwise the combos change on screen
                    // but the row does not.
                    if ((int)this.employeeManager.Hr_Info.DataTable.Rows[0].RowState == Lookups.IntLookup.Get(623036))
                    {
                        this.employeeManager.Hr_Info.DataTable.Rows[0][Lookups.StringLookup.Get(189158)] = row["OrgUnitType"].ToString();
                        // The row's Unit column takes the title row's Branch value.
                        this.employeeManager.Hr_Info.DataTable.Rows[0]["Unit"] = row["Branch"].ToString();
                        this.employeeManager.Hr_Info.DataTable.Rows[0][Lookups.StringLookup.Get(189266)] = row["Title"].ToString();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void LoadSecondaryDivisions(object sender, EventArgs e)
        {
            // The secondary twin of LoadPrimaryCombos, reading comboInput26. It also needs a
            // selected branch and has no exception handling.
            string branch = this.comboInput26.ComboBox.EditValue.ToString();
            // Uses the same source table and filter fragments as the primary path but a different
            // target table name, so both cascades keep separate filtered copies.
            CopyFilteredTable(this.employeeManager.DataSet, Lookups.StringLookup.Get(915396), Lookups.StringLookup.Get(136572), Lookups.StringLookup.Get(446064) + branch + Lookups.StringLookup.Get(6511), branch);
            this.comboInput25.Set(GARRERIAMain, Lookups.StringLookup.Get(915396), this.employeeManager.DataSet, "OrgUnitType", Lookups.StringLookup.Get(189185), (ComboComType)Lookups.IntLookup.Get(623052), Lookups.IntLookup.Get(623056) != 0);
        }

        private void LoadSecondaryDepartments(object sender, EventArgs e)
        {
            object department = this.comboInput25.ComboBox.EditValue;
            string filter = Lookups.StringLookup.Get(446095) + department?.ToString() + Lookups.StringLookup.Get(6511);
            // A null org unit is tolerated while the filter is built, but department.ToString()
            // here is called without the null check.
            CopyFilteredTable(this.employeeManager.DataSet, Lookups.StringLookup.Get(915425), "HRM_Dm_Title", filter, department.ToString());
            this.comboInput24.Set(GARRERIAMain, Lookups.StringLookup.Get(915425), this.employeeManager.DataSet, "Title", Lookups.StringLookup.Get(189293), (ComboComType)Lookups.IntLookup.Get(623060), Lookups.IntLookup.Get(623064) != 0);
        }

        private void FillSecondaryFromDepartment(object sender, EventArgs e)
        {
            try
            {
                // Same reverse fill as FillFromDepartment, using the secondary title combo and
                // writing to comboInput25 and comboInput26.
                var row = this.employeeManager.DataSet.Tables["HRM_Dm_Title"].Rows.Find(this.comboInput24.ComboBox.EditValue.ToString());
                if (row != null)
                {
                    this.comboInput25.ComboBox.EditValue = row["OrgUnitType"].ToString();
                    this.comboInput26.ComboBox.EditValue = row["Branch"].ToString();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
