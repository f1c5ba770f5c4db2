/*
 * Fills the employee edit form from a scanned identity string and looks up matching employees.
 * AddNewRowToGrid first saves the current combo selections into fields and clears the inputs. It
 * then splits the scan into records and parses each record's name, number, dates and gender into
 * instance fields. Those values are copied into the controls, and employeeInfoView loads rows for
 * the number, after which the group box title shows the row count. Any exception is caught and
 * shown in a message box.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.CCCD;
using System;
using System.Globalization;
using System.Linq;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_EditList : FrmDataEditList
    {
        public void AddNewRowToGrid(string iDentityValue)
        {
            try
            {
                // Restores the plain title so a count left from an earlier scan does not stay in
                // it.
                resultGroupBox.Text = originalTitle;
                // Saves the current selections into fields before the inputs below are cleared.
                currentIdentity = ((object)this.identityCombo.txtID.EditValue).ToString();
                employeeCodeKeyword = ((object)this.comboSecond.ComboBox.EditValue).ToString();
                selectedFirstValue = ((object)this.comboCom.ComboBox.EditValue).ToString();
                this.sequenceTextBox.Textbox.EditValue = "otxt_Employee_Code";
                this.fullNameTextBox.Textbox.EditValue = string.Empty;
                this.dateFilter.DateTime.EditValue = DateTime.Today;
                this.genderCombo.ComboBox.EditValue = DateTime.Today;
                this.idNumberTextBox.Textbox.EditValue = string.Empty;
                this.remarkTextBox.Textbox.EditValue = string.Empty;
                this.computedExpiryPicker.DateTime.EditValue = DateTime.Today;
                this.expiryDatePicker.DateTime.EditValue = DateTime.Today;
                string iDentity = iDentityValue;
                // Whitespace-only input leaves the form cleared and loads nothing.
                if (string.IsNullOrEmpty(iDentity.Trim()))//Nếu Code có chuổi rổng
                {
                    return;
                }

                // Records are separated by the group separator character, and Distinct drops exact
                // repeats, so the same record scanned twice is handled once.
                var mstrQrStr = iDentity.Split(new[] { "\u001d" }, StringSplitOptions.None)
                    .Distinct();
                foreach (var mCC in mstrQrStr)
                {
                    // A record with fewer than four backspace-separated parts shows a request to
                    // scan again and ends the whole method, so any records after it are not
                    // processed.
                    if (mCC.Split(new[] { "\b" }, StringSplitOptions.None).Length < 4)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(
                            GARRERIAMain.MsgManager.Localize("HRM_Hr_Employee_Info_MsgError_ReadIdentityAgain"));
                        return;
                    }

                    // The same record is also split on "|": part 0 is the number, part 1 the name
                    // and part 6 the remark text.
                    string fullName = mCC.Split(new[] { "|" }, StringSplitOptions.None)[1].Trim();
                    this.identityNumber = mCC.Split(new[] { "|" }, StringSplitOptions.None)[0].Trim();
                    this.positionKeyword = mCC.Split(new[] { "|" }, StringSplitOptions.None)[6].Trim();

                    string dateOfBirth = mCC.Split(new[] { "\b" }, StringSplitOptions.None)[2].Trim();
                    // Dates must match dd/MM/yyyy exactly, e.g. "05/03/1990"; any other shape
                    // raises FormatException, which the first catch handles.
                    issueDate = DateTime.ParseExact(dateOfBirth, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    string mGender = mCC.Split(new[] { "\b" }, StringSplitOptions.None)[3].Trim();
                    // "M" becomes "Nam", "F" becomes "Nữ", and any other code is shown unchanged.
                    gender = (mGender == "M" ? "Nam" : (mGender == "F" ? "Nữ" : mGender));
                    string dateOfIssued = mCC.Split(new[] { "\b" }, StringSplitOptions.None)[5].Trim();
                    endDate = DateTime.ParseExact(dateOfIssued, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    computedExpiryDate = CccdInfor.GetExpirationDate(issueDate, endDate).Value;

                    // When several records are read, each one overwrites the controls and fields,
                    // so the last one is what stays shown.
                    if (identityNumber.Length > 0)
                    {
                        this.sequenceTextBox.Textbox.EditValue = "otxt_Employee_Code";
                        this.fullNameTextBox.Textbox.EditValue = fullName;
                        this.dateFilter.DateTime.EditValue = issueDate;
                        this.genderCombo.ComboBox.EditValue = gender;
                        this.idNumberTextBox.Textbox.EditValue = identityNumber;
                        this.remarkTextBox.Textbox.EditValue = positionKeyword;
                        this.computedExpiryPicker.DateTime.EditValue = computedExpiryDate;
                        this.expiryDatePicker.DateTime.EditValue = endDate;
                        employeeInfoView.LoadDataByIdentity(identityNumber);
                        if (employeeInfoView.DataTable.Rows.Count > 0)
                        {
                            // Prefixes the row count with group separators under the current
                            // culture, e.g. 1234 rows gives "1,234 " before the title; zero rows
                            // keep the plain title.
                            this.resultGroupBox.Text = (employeeInfoView.DataTable.Rows.Count).ToString("#,##0") + " " + originalTitle;
                        }
                    }
                }
            }
            catch (System.FormatException ex)
            {
                Console.WriteLine(ex.ToString());
                // Date format errors get only a short generic message.
                GARRERIAMessageBox.ShowErrorMessage("Lỗi ");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // Any other error shows its message appended to the key string.
                GARRERIAMessageBox.ShowErrorMessage("HRM_CVUM_TrandocXL_Loi" + ex.Message);
            }
        }
    }
}
