/*
 * Partial employee-editing form code that exports the stored employee photo to a user-chosen file,
 * opens the CV print dialog, keeps the province and district combos in step, maps F1, Escape and a
 * Ctrl+S text match to help, close and save, starts a new record, and fills in the identity card
 * expiry date and status text. The photo export reads from the image table held by
 * employeeManager, and new records go through the same manager. The province and district handlers
 * share DataObject.DataSet's HR_EMPLOYEE table, which binds the district combo and is searched to
 * set the province. The expiry methods read the birth and issue date editors and write only into
 * an empty expiry field.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport;
using GARRERIA.HRMUI.HR;
using GARRERIA.ShareBusiness.CCCD;
using GARRERIA.Tools;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_v2 : FrmDataEditDetail
    {
        /// <summary>
        /// The save dialog appears only when the first image row, the photo bytes, the file
        /// extension and the ID number text are all present. If any of the last three is missing,
        /// the user gets the no-file message. If Hr_Img is null or has no rows, nothing is shown.
        /// </summary>
        private void ExportPhotoClick(object pobjSender, System.EventArgs pobjEventArgs)
        {
            try
            {
                // Only GARRERIAException is caught by the outer handler, so other exceptions, such
                // as file I/O errors, leave this method uncaught.
                if (employeeManager.Hr_Img != null)
                {
                    if (employeeManager.Hr_Img.DataTable.Rows.Count > 0)
                    {
                        if (employeeManager.Hr_Img.DataTable.Rows[0] != null)
                        {
                            string sFileExten = employeeManager.Hr_Img.DataTable.Rows[0]["FILE_EXT"].ToString();
                            string sFileName = Convert.ToString(IdNumberTextbox.Textbox.EditValue);

                            byte[] array = employeeManager.Hr_Img.EMPLOYEE_PHOTO;

                            if (array != null)
                            {
                                if (!StringUtil.IsEmpty(sFileExten))
                                {
                                    if (!StringUtil.IsEmpty(sFileName))
                                    {
                                        SaveFileDialog fileSave = new SaveFileDialog();
                                        fileSave.Title = "Save File";

                                        fileSave.InitialDirectory = Directory.GetCurrentDirectory();
                                        fileSave.Filter = @"Image Files (png,jpg|*.png,*.jpg";
                                        fileSave.FilterIndex = 1;
                                        // The default name is the ID number plus the stored
                                        // extension; for example, ID 012345 with FILE_EXT jpg
                                        // gives 012345.jpg.
                                        fileSave.FileName = string.Concat(sFileName, ".", sFileExten);

                                        if (fileSave.ShowDialog() == DialogResult.OK)
                                        {
                                            // The whole photo byte array is written in one call,
                                            // and the stream is closed before the open prompt. Its
                                            // Name stays readable afterwards and is used to launch
                                            // the file.
                                            FileStream fs = (FileStream)fileSave.OpenFile();
                                            fs.Write(array, 0, (int)array.Length);
                                            fs.Close();

                                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("W00010"));

                                            if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("LBL_OPEN_FILE", "LBL_OPEN_FILE_INFORMATION")) == DialogResult.Yes)
                                            {
                                                try
                                                {
                                                    // The file is started through the shell's OPEN verb,
                                                    // so the application associated with the extension
                                                    // handles it. Any launch failure is caught here and
                                                    // shown as an error instead of reaching the outer
                                                    // handler.
                                                    System.Diagnostics.Process processOpen = new System.Diagnostics.Process();
                                                    processOpen.StartInfo.FileName = fs.Name;
                                                    processOpen.StartInfo.Verb = "OPEN";
                                                    processOpen.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                                                    processOpen.Start();
                                                }
                                                catch
                                                {
                                                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("EKT001"));
                                                }
                                            }
                                        }
                                        // Returning here skips the no-file message whether the
                                        // user saved or cancelled the dialog.
                                        return;
                                    }
                                }
                            }

                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("LBL_HEADING_NO_FILE", "LBL_NO_FILE"));
                        }
                    }
                }
            }
            catch (GARRERIAException loException)
            {
                // The error text joins the exception ID, the form name and the extra information
                // with no separator.
                GARRERIAMessageBox.ShowErrorMessage(string.Concat(loException.ExceptionID, "FrmHr_Employee_New", loException.ExtraInformation));
            }
        }

        #region Events

        private void OnPhotoPanelPaint(object pobjSender, EventArgs pobjEventArgs)
        {

        }
        #endregion Events

        #region Methods

        public override void PrintRecord()
        {
            // The CV dialog opens modally for the current EmployeeCode only when the toolbar
            // allows printing; otherwise the call does nothing.
            if (ToolBar.PrintEnable)
            {
                DialogResult dr = new FrmHr_Employee_PrintCV_V2(GARRERIAMain, "E00001", EmployeeCode).ShowDialog();
            }
        }

        /// <summary>
        /// Province combo edit value changed.
        /// </summary>
        /// <param name="pobjSender">The pobj sender.</param>
        /// <param name="pobjEventArgs">The pobj event arguments.</param>
        private void LoadDistricts(object pobjSender, EventArgs pobjEventArgs)
        {
            try
            {

                // The province value is passed twice to ReplaceFilteredTable: once inside a QUANLY
                // filter expression and once raw. Single quotes are doubled for the expression, so
                // a value O'Ha becomes QUANLY = 'O''Ha'.
                DataSet clsdsTmp = DataObject.DataSet;
                string strTableName = "HR_EMPLOYEE";
                string strColumnName = "QUANLY";
                string strWhere = string.Format("QUANLY = '{0}'", Convert.ToString(ProvinceCombo.ComboBox.EditValue).Replace("'", "''"));

                ReplaceFilteredTable(clsdsTmp, strTableName, strColumnName, strWhere, Convert.ToString(ProvinceCombo.ComboBox.EditValue));
                // The district combo is then rebound to the QUANLY column of the dataset's
                // HR_EMPLOYEE table, as it stands after the replace call above.
                DistrictCombo.Set(GARRERIAMain, "HR_EMPLOYEE", DataObject.DataSet, "QUANLY", "QUANLY", ComboComType.NameOnly, true);

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// District combo edit value changed.
        /// </summary>
        /// <param name="pobjSender">The pobj sender.</param>
        /// <param name="pobjEventArgs">The pobj event arguments.</param>
        private void SelectProvinceFromDistrict(object pobjSender, EventArgs pobjEventArgs)
        {
            try
            {
                // Rows.Find searches by the table's primary key using the district value. When no
                // row matches, the province combo keeps its current value.
                DataRow drTemp = DataObject.DataSet.Tables["HR_EMPLOYEE"].Rows.Find(Convert.ToString(DistrictCombo.ComboBox.EditValue));
                if (drTemp != null)
                {
                    ProvinceCombo.ComboBox.EditValue = (object)drTemp["QUANLY"].ToString();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Processes the dialog key.
        /// </summary>
        /// <param name="keyData">The key data.</param>
        /// <returns>
        ///   <c>true</c> if [is input key] [the specified key data]; otherwise, <c>false</c>.
        /// </returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F1:
                        ShowHelp();
                        break;
                    case Keys.Escape:
                        this.Close();
                        break;
                }

                // Ctrl+S is detected by comparing the string form of keyData with the text
                // Control, S rather than by testing key flags.
                if (keyData.ToString() == "Control, S")
                {
                    this.UpdateRecord();
                }
            }
            catch (GARRERIAException ex)
            {
                // A GARRERIAException is also passed to OnError, while any other exception is only
                // handed to the exception manager.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.OnError(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

            // The base handler always runs afterwards, even when the key was handled above, so
            // default dialog-key processing still applies.
            return base.ProcessDialogKey(keyData);
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {

        }
        #endregion Methods

        /// <summary>
        /// New Record.
        /// </summary>
        public override void NewRecord()
        {
            // The permission check comes before the unsaved-changes prompt, and choosing Cancel at
            // that prompt aborts before any new row is added.
            if (!this.toolbar.NewEnable)
            {
                return;
            }
            CheckSecurityBussiess(DataAction.AddAction);

            if (CheckChanged() == DialogResult.Cancel)
                return;
            // AddNewData must run before UpdateInfo so that the form is refreshed from the newly
            // added record.
            employeeManager.AddNewData();
            this.UpdateInfo();
        }

        /// <summary>
        /// All thirteen input groups, including the photo group, are switched together so that no
        /// section is left editable on its own.
        /// </summary>
        private void SetGroupsEnabled(bool status)
        {
            this.PersonalInfoGroup.Enabled = status;
            this.AddressGroup.Enabled = status;
            this.ContactGroup.Enabled = status;
            this.IdentityGroup.Enabled = status;
            this.JobGroup.Enabled = status;
            this.FamilyGroup.Enabled = status;
            this.EducationGroup.Enabled = status;
            this.SkillGroup.Enabled = status;
            this.InsuranceGroup.Enabled = status;
            this.BankGroup.Enabled = status;
            this.NotesGroup.Enabled = status;
            this.WorkHistoryGroup.Enabled = status;
            this.PhotoGroup.Enabled = status;
        }

        private void UpdateExpirationStatus(object pobjSender, EventArgs pobjEventArgs)
        {
            try
            {
                // A null birth date becomes DateTime.MinValue, which acts as the missing marker in
                // both the check below and the status choice.
                DateTime dbdtTemp = BirthDateEdit.DateTime.EditValue != null ? Convert.ToDateTime(BirthDateEdit.DateTime.EditValue) : DateTime.MinValue;
                if (this.ExpirationDateEdit.DateTime.EditValue == null || this.ExpirationDateEdit.DateTime.EditValue == DBNull.Value)
                {
                    DateTime dbdtTemp1 = IssueDateEdit.DateTime.EditValue != null ? Convert.ToDateTime(IssueDateEdit.DateTime.EditValue) : DateTime.MinValue;
                    // The expiry date is calculated only when the expiry field is empty and both
                    // the issue and birth dates are set. The issue date is passed first and the
                    // birth date second.
                    if (dbdtTemp1 != DateTime.MinValue && dbdtTemp != DateTime.MinValue)
                    {
                        ExpirationDateEdit.DateTime.EditValue = CccdInfor.GetExpirationDate_New(dbdtTemp1, dbdtTemp, "");
                    }
                }
                // A birth date before the fixed cutoff, including the MinValue marker for a
                // missing date, selects the first status text; later dates select the second.
                if (dbdtTemp < new DateTime(2024, 01, 01))
                {
                    StatusTextbox.Textbox.EditValue = "Cục cảnh sát quản lý hành chính về trật tự xã hội.";
                }
                else
                {
                    StatusTextbox.Textbox.EditValue = "CỤC TRƯỞNG CỤC CẢNH SÁT QUẢN LÝ HÀNH CHÍNH VỀ TRẬT TỰ XÃ HỘI.";
                }
            }
            catch (Exception)
            {
            }
        }

        private void CalculateExpirationDate(object pobjSender, EventArgs pobjEventArgs)
        {
            try
            {
                // An expiry date already present is never overwritten here.
                if (ExpirationDateEdit.DateTime.EditValue != null && ExpirationDateEdit.DateTime.EditValue != DBNull.Value) return;
                // As the code stands, dbdtNgaycap holds the birth date editor's value and
                // dbdtNgaySinh holds the issue date editor's value.
                DateTime dbdtNgaycap = BirthDateEdit.DateTime.EditValue != null ? Convert.ToDateTime(BirthDateEdit.DateTime.EditValue) : DateTime.MinValue;
                DateTime dbdtNgaySinh = IssueDateEdit.DateTime.EditValue != null ? Convert.ToDateTime(IssueDateEdit.DateTime.EditValue) : DateTime.MinValue;

                if (dbdtNgaycap == DateTime.MinValue || dbdtNgaySinh == DateTime.MinValue) return;
                // The call receives the issue date first and the birth date second, the same order
                // as in UpdateExpirationStatus. Failures are silently ignored by the empty catch.
                ExpirationDateEdit.DateTime.EditValue = CccdInfor.GetExpirationDate_New(dbdtNgaySinh, dbdtNgaycap, "");
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Designer components are disposed only on an explicit dispose, not during
                // finalization. The base form then releases its own resources.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
