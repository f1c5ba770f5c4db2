/*
 * Provides the record-level actions for the candidate edit form: printing, saving, creating,
 * closing, photo upload, fingerprint capture and opening related candidate forms. Saving goes
 * through UpdateRecord, which saves the candidate info and then the image object keyed by the
 * saved candidate ID. NewRecord replaces that image object so a later save writes a new image row.
 * PrintRecord chooses between the name-card report and the CV report using the isInitialized flag,
 * which HandlePrintNameCard sets before calling it. candidateLookup3 supplies the candidate ID to
 * the related-form handlers and becomes read-only after a save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.HR;
using GARRERIA.HRMUI.TimeKeeping;
using GARRERIA.ShareUI;
using GARRERIA.HRMBusiness.TimeKeeping;
using System.IO;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Info_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Builds the report key from the first row's candidate ID and shows the report as a modal
        /// dialog.
        /// </summary>
        public override void PrintRecord()
        {
            try
            {
                string reportKey = string.Empty;
                string strFull_name = string.Empty;
                string strDate_of_birth = string.Empty;
                string strStrError = string.Empty;
                // For a candidate ID "C01" the key is "Candidates_IDC01System"; an empty table
                // makes Rows[0] throw, which lands in the catch below.
                reportKey = "Candidates_ID" + this.DataObject.DataTable.Rows[0][Hr_Candidates_Info.f_Candidates_ID].ToString() + "System";
                // isInitialized set to true selects the name-card report; otherwise the candidate
                // CV report is shown.
                if (isInitialized)
                {
                    //kiểm tra nếu thu NameCard
                    FrmRpt_NameCard_Print frm = new FrmRpt_NameCard_Print(this.GARRERIAMain, reportKey);
                    frm.ShowDialog();
                }
                else
                {
                    FrmHr_Candidates_CV_Print frm = new FrmHr_Candidates_CV_Print(this.GARRERIAMain, reportKey);
                    frm.ShowDialog();
                }
            }
            catch (Exception)
            {
                // Any failure, including a missing row or a report error, is reported only as this
                // "no data" message.
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage("No data for this report, Please recheck your information");

            }
        }

        /// <summary>
        /// Lookup handler for a GARRERIANameIDCom control. When the lookup changes the value,
        /// EndCurrentEdit commits it into the bound current row so the data object sees it before a
        /// save.
        /// </summary>
        private void HandleProcessLookup(object sender, System.EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged == true)
                {

                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException formControl)
            {
                // Framework exceptions and general exceptions both go to the shared exception
                // manager.
                GARRERIAMain.ExceptionManager.ProcessException(formControl);
            }
            catch (Exception formControl)
            {
                GARRERIAMain.ExceptionManager.ProcessException(formControl);
            }
        }

        /// <summary>
        /// Same pattern as HandleProcessLookup, but driven by ProcessMa on the control.
        /// </summary>
        private void HandleProcessMaChange(object sender, System.EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged == true)
                {
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException formControl)
            {
                GARRERIAMain.ExceptionManager.ProcessException(formControl);
            }
            catch (Exception formControl)
            {
                GARRERIAMain.ExceptionManager.ProcessException(formControl);
            }
        }

        /// <summary>
        /// With isTab false the base save runs; otherwise pending edits are ended and only
        /// mHr_Candidates_Info is saved here.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (!isTab)
                    base.UpdateRecord();
                else
                {
                    this.EndEdit();
                    mHr_Candidates_Info.UpdateData();

                }
                // The image row is saved only when exactly one candidate row exists; with zero or
                // several rows, no photo is written.
                if (this.mHr_Candidates_Info.DataTable.Rows.Count == 1)
                {
                    // The candidate ID is copied into the image object twice: once as its property
                    // and once as its row field.
                    mHr_Candidates_Images.Candidates_ID = mHr_Candidates_Info.DataTable.Rows[0][Hr_Candidates_Info.f_Candidates_ID].ToString();
                    mHr_Candidates_Images.SetValue(Hr_Candidates_Info.f_Candidates_ID, mHr_Candidates_Info.DataTable.Rows[0][Hr_Candidates_Info.f_Candidates_ID].ToString());
                    mHr_Candidates_Images.UpdateData();
                }

                // After a successful save the candidate ID lookup is locked.
                candidateLookup3.Textbox.Properties.ReadOnly = true;
            }

            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                // Only framework exceptions are caught here, and they are passed straight on to
                // the caller.
                throw ex;
            }
        }

        public override void NewRecord()
        {
            base.NewRecord();
            // Clears the shown photo so the previous candidate's picture does not carry over to
            // the new record.
            this.photoEdit.EditValue = null;

            // A fresh image object with one new row replaces the old one, so HandleBrowsePhoto and
            // UpdateRecord act on the new record's image.
            mHr_Candidates_Images = new Hr_Candidates_Images(this.GARRERIAMain, true);
            DataRow r = mHr_Candidates_Images.AddNew();
        }

        public override void UpdateAndNew()
        {
            base.UpdateAndNew();
        }

        public override void CloseForm()
        {
            try
            {
                // The base close runs first, then the layout is saved and the customization is
                // torn down; any error goes to the exception manager.
                base.CloseForm();
                //Lưu layout
                this.SaveLayout(this.GARRERIAMain);
                //Hủy giao diện đặc biệt
                this.DestroyCustomization();

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public bool Check_Edit_HrMain()
        {
            // Ends pending edits first so values still in controls count toward HasChanged.
            this.EndEdit();
            if (this.DataObject.HasChanged())
                return true;
            else
                return false;
        }
        /// <summary>
        /// Regroups the digits of a text box into blocks of three separated by ".", writes them
        /// back, and keeps the cursor at the same distance from the end.
        /// </summary>
        private string FormatWithThousandsSeparator(TextBox tb)
        {
            TextBox sText = tb;
            // Length left
            int lengthLeft = sText.Text.Length - sText.SelectionStart;
            string strNumber = string.Empty;
            //Remove character "."
            strNumber = sText.Text.Replace(".", "");

            // Text made only of dots or empty text is cleared and returns "".
            if (strNumber == string.Empty || strNumber.Length == 0)
                return sText.Text = "";
            // Remove spaces
            string strTemp = strNumber.Trim();
            string strResult = string.Empty;
            // Array size is the number of three-digit groups rounded up: 7 digits give (7+2)/3 = 3
            // slots.
            string[] arrNum = new string[(strNumber.Length + 2) / 3];
            if (strNumber.Length > 3)
            {
                // Fills groups from the right. For "1234567", arrNum[0]="567" and arrNum[1]="234".
                for (int i = 1; i <= strNumber.Length / 3; i++)
                {
                    arrNum[i - 1] = strNumber.Substring(strNumber.Length - 3 * i, 3);
                }
                if ((strNumber.Length % 3) != 0)
                {
                    // The leftover leading digits go in the last slot: (7-1)/3 = 2, so
                    // arrNum[2]="1".
                    arrNum[(strNumber.Length - (strNumber.Length % 3)) / 3] = strNumber.Substring(0, strNumber.Length % 3);
                }

                // Joins from the highest slot down, giving "1.234.567".
                for (int i = arrNum.Length - 1; i > 0; i--)
                {
                    strResult = strResult + arrNum[i] + ".";
                }
                strResult = strResult + arrNum[0];
                sText.Text = strResult;
            }
            else
            {
                // Three digits or fewer need no separator.
                sText.Text = strNumber;
            }
            //Restore cursor position counted from end of text
            sText.SelectionStart = sText.Text.Length - lengthLeft;
            return sText.Text;
        }

        private void HandleBrowsePhoto(object sender, System.EventArgs e)
        {
            // Holds a placeholder image until the user picks a file.
            Image eImage = GARRERIA.HRMUI.Properties.Resources.NoImage;
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "All File Images|*.jpg;*.jpeg;*.png;*.bmp";
            open.FilterIndex = 1;
            //Nếu chọn Open
            if (open.ShowDialog() == DialogResult.OK)
            {
                eImage = Image.FromFile(open.FileName);
                this.photoEdit.Image = eImage;
                // Ensures the image object has a row to hold the photo bytes before assigning
                // them.
                if (this.mHr_Candidates_Images.DataTable.Rows.Count == 0)
                {
                    DataRow r = this.mHr_Candidates_Images.AddNew();
                }
                // The bytes are stored only in the image object; they reach the database on the
                // next UpdateRecord.
                mHr_Candidates_Images.CANDIDATES_PHOTO = imageToByteArray(eImage);
            }
        }

        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            // ImageConverter serializes the image object into a byte array.
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(imageIn, typeof(byte[]));
        }

        //Kiểm tra nếu đang thi tuyển dụng thì ko được sửa
        private void ValidateInProgressCandidate()
        {
            // Both values stay empty when no row has InProgress status.
            string Hire_year = string.Empty;
            string Hire_been_id = string.Empty;
            try
            {
                // Rows[0] throws on an empty table; the catch rethrows it to the caller.
                string _candidates_ID = this.DataObject.DataTable.Rows[0][Hr_Candidates_Info.f_Candidates_ID].ToString();

                // Only the first InProgress row is used.
                foreach (DataRow dr in this.DataObject.DataTable.Rows)
                {
                    if (dr[Hr_Emp_Recruitments.f_Status].ToString().Trim() == Hr_Recruitment_Status.InProgress)
                    {

                        Hire_year = dr[Hr_Emp_Recruitments.f_Year_Recruitment].ToString();
                        Hire_been_id = dr[Hr_Emp_Recruitments.f_Date_Been_ID].ToString();
                        break;
                    }
                }
                // Any one non-empty value is enough to run the check, so a present candidate ID
                // triggers it even without an in-progress row.
                if (Hire_year != string.Empty || Hire_been_id != string.Empty || _candidates_ID != string.Empty)
                    if (Hr_Candidates_Info.CheckCandidates_Confirm(this.GARRERIAMain, Hire_year, Hire_been_id, _candidates_ID) != 0)
                    {
                        // A non-zero result only shows a localized message; nothing here blocks
                        // editing.
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("CheckCandidates_Confirm"));
                    }
            }
            catch (Exception)
            {
                throw;
            }

        }

        private void OpenRecruitmentDetail(object sender, EventArgs e)
        {
            try
            {
                // Opens the recruitment detail form for the trimmed candidate ID; an empty ID
                // opens nothing.
                if (this.candidateLookup3.Textbox.EditValue.ToString() != string.Empty)
                {

                    Form frm = new FrmHr_Candidates_Rec_EditDetail(this.GARRERIAMain, this.candidateLookup3.Textbox.EditValue.ToString().Trim());
                    frm.ShowDialog();
                }


            }
            catch (Exception)
            {
                throw;
            }
        }

        private void OpenDocumentList(object sender, EventArgs e)
        {
            // The candidate ID is passed untrimmed, with an empty string as the second argument.
            string Candidates_ID = this.candidateLookup3.Textbox.EditValue.ToString();
            if (Candidates_ID != string.Empty)
            {
                Form frm = new FrmHr_Candidates_Document_Detail_EditList(this.GARRERIAMain, Candidates_ID, string.Empty);
                frm.ShowDialog();
            }
        }

        private void CacheLookupValue(object sender, EventArgs e)
        {
            if (candidateLookup3.IsChanged)
            {
                // Caches the lookup value only when the control reports a change.
                candidatesId = this.candidateLookup3.Textbox.EditValue.ToString();
            }
        }

        private void HandlePrintNameCard(object sender, EventArgs e)
        {
            // Setting the flag first makes PrintRecord take the name-card path.
            isInitialized = true;
            PrintRecord();    
        }

        private void HandleFingerprintEnroll(object sender, EventArgs e)
        {
            try
            {
                // Needs a candidate data object with at least one row; otherwise nothing happens.
                if (mHr_Candidates_Info != null)
                {
                    if (this.mHr_Candidates_Info.DataTable.Rows.Count > 0)
                    {
                        // The first row's finger-template field is passed to the capture forms as
                        // the user ID.
                        string userId = this.mHr_Candidates_Info.DataTable.Rows[0][Hr_Candidates_Info.f_Finger_template].ToString();
                        string Finger_index = "0"; //chi lay van tay 0
                        //kiem tra lay truc tiep hay dung may rieng
                        FrmGet_Fingerprints frmSetEmployeeFinger = new FrmGet_Fingerprints(this.GARRERIAMain);
                        // The chooser decides whether capture goes through a device or a sensor;
                        // any other connection type, or a cancel, leaves the data unchanged.
                        frmSetEmployeeFinger.ShowDialog();
                        if (frmSetEmployeeFinger.DialogResult == DialogResult.OK)
                        {
                            if (frmSetEmployeeFinger.Type_connect == Dm_Connect_Type_Finger.Device)
                            {
                                FrmConnect_Device frm = new FrmConnect_Device(this.GARRERIAMain, userId, frmSetEmployeeFinger.Type_connect, string.Empty);
                                // Only the device path receives the finger index "0".
                                frm.User_finger = Finger_index;
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    // On OK, the template and its update date are written into the
                                    // candidate data object, to be saved later.
                                    mHr_Candidates_Info.SetValue(Hr_Candidates_Info.f_Finger_template, frm.Finger_template);
                                    mHr_Candidates_Info.SetValue(Hr_Candidates_Info.f_Date_update_finger, frm.Date_update_finger);
                                }
                            }
                            else if (frmSetEmployeeFinger.Type_connect == Dm_Connect_Type_Finger.Sensor)
                            {
                                FrmConnectSensor_V2 frm = new FrmConnectSensor_V2(this.GARRERIAMain, userId);
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    mHr_Candidates_Info.SetValue(Hr_Candidates_Info.f_Finger_template, frm.Finger_template);
                                    mHr_Candidates_Info.SetValue(Hr_Candidates_Info.f_Date_update_finger, frm.Date_update_finger);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any capture error is shown with the full exception text appended.
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage("Error Get Fingerprint, Please Check lost connect or setting machine port.\n" + ex.ToString());
            }
        }
    }
}
