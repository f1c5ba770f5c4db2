/*
 * Turns scanned identity-card data into new rows of the form's tempImport table. The data comes
 * either as semicolon-separated text lines in descriptionBox or as one JSON message. Both paths
 * read the organisation, status and role selections from the form and parse the birth and issue
 * dates as d/M/yyyy. They map the validity text, fill the same columns, apply the two address
 * check boxes and pass each row to ResolveAddressRow. The text path then rebinds the grid and
 * empties the box, while the JSON path reports success through its return value and does not
 * rebind the grid itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using GARRERIA.Base.Classes;
using DevExpress.XtraLayout;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Drawing;
using GARRERIA.Base.Forms;
using System.Drawing.Drawing2D;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.ShareBusiness.CCCD;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Scan_Identity_No_V2_EditList : FrmDataEditList
    {
        public void AddNewRowToGrid()
        {
            try
            {
                // These selections are read before anything else, so an empty employee, filter or
                // category value makes ToString throw, and the general catch shows its error even
                // when the box is empty.
                var OrgID = employeeIdField.txtID.EditValue.ToString();
                var BasicOriginID = comboFilter.ComboBox.EditValue.ToString();
                var IDImportID = categoryCombo.ComboBox.EditValue.ToString();
                if(string.IsNullOrEmpty(descriptionBox.Text.Trim()))
                {
                    return;
                }
                // Lines are split on '\n' only, and Distinct drops identical lines, so the same
                // scanned line pasted twice yields one row; a trailing '\r' stays on the last
                // field until Trim removes it.
                var distinctLines = descriptionBox.Text.Trim().Split(new[] { '\n' }).Distinct();
                // Every line is checked before any row is added, so one short line rejects the
                // whole batch with the table unchanged.
                if (distinctLines.Any(l => l.Split(new[] { ';' }).Count() < 10))
                {
                    GARRERIAMessageBox.ShowErrorMessage("Mã CCCD chưa đúng!");
                    return;
                }
                foreach (string item in distinctLines)
                {
                    // A line with fewer than ten semicolon fields stops the whole batch before
                    // any row is added; the grid is not rebound and the box is not cleared.
                    if (item.Split(new[] { ';' }).Count() < 10)
                    {
                        GARRERIAMessageBox.ShowErrorMessage("Mã CCCD chưa đúng!");
                        return;
                    }
                    var No_CCD = item.Split(new[] { ';' })[0].Trim();
                    var HoVaTen = item.Split(new[] { ';' })[1].Trim();
                    var items = item.Split(new[] { ';' });
                    // The last four fields are counted from the end, so extra fields in the middle
                    // do not shift them: with ten fields they are indices 6 to 9, with eleven
                    // fields 7 to 10.
                    var DiaChi_DKThuongTru = items[items.Count() - 4].Trim();
                    // ParseExact with d/M/yyyy accepts one- or two-digit day and month, so
                    // "5/3/1990" and "05/03/1990" both give 5 March 1990; any other layout throws
                    // FormatException and reaches the date message in the first catch.
                    var BirthDayFormat = DateTime.ParseExact(items[items.Count() - 3].Trim(), "d/M/yyyy", CultureInfo.InvariantCulture);
                    var DateProvideFormat = DateTime.ParseExact(items[items.Count() - 2].Trim(), "d/M/yyyy", CultureInfo.InvariantCulture);
                    var validity = items[items.Count() - 1].Trim();
                    // Only the two exact phrases are replaced by the form's Vovothoihan and
                    // Denngay values; any other text, such as a date, goes into DigitalSignature
                    // unchanged.
                    var validity_Value = validity == "Vô thời hạn" ? Vovothoihan : validity == "Có giá trị đến" ? Denngay : validity;

                    DateTime? ExpirationDate = CccdInfor.GetExpirationDate_New(BirthDayFormat, DateProvideFormat, No_CCD);

                    var row = tempImport.AddNew();
                    row["Employee_Code"] = No_CCD;
                    // For the VNP customer the name is upper-cased on this path only; the JSON
                    // path keeps the name as received.
                    if (GARRERIAMain.Customer == GARRERIA.Base.Constant.CustomerDefine.VNP)
                    {
                        HoVaTen = HoVaTen.ToUpper();
                    }
                    row["Employee_Name"] = HoVaTen;
                    row["Birthday"] = BirthDayFormat;
                    row["DigitalSignature"] = validity_Value;
                    row["Permanent_Address"] = DiaChi_DKThuongTru;
                    row["Issued_On"] = DateProvideFormat;
                    // From_Date comes from the form's date control, converted through its string
                    // form and cut to the date part, so every row of one batch gets the same day.
                    row["From_Date"] = Convert.ToDateTime(dateCom.DateTime.EditValue.ToString()).Date;
                    // A null expiry is stored as DBNull so the column stays empty.
                    row["ExpirationDate"] = ExpirationDate ==null ? (object)DBNull.Value : CccdInfor.GetExpirationDate_New(BirthDayFormat, DateProvideFormat, No_CCD);
                    row["Org_ID"] = OrgID;
                    row["Active_Status"] = BasicOriginID;
                    row["Role"] = IDImportID;
                    // The Image column keeps the whole raw scanned line, not a picture.
                    row["Image"] = item;
                    if (checkCom.CheckBox.Checked)
                    {
                        row["ContactPermanent_Address"] = DiaChi_DKThuongTru;
                    }
                    // With detail display on, the address goes only into the _Decode columns, and
                    // the plain address columns are left empty before ResolveAddressRow sees the
                    // row.
                    if (checkShowDetail.CheckBox.Checked)
                    {
                        row["Permanent_Address"] = "";
                        row["Permanent_Address_Decode"] = DiaChi_DKThuongTru;
                        if (checkCom.CheckBox.Checked)
                        {
                            row["ContactPermanent_Address"] = "";
                            row["ContactPermanent_Address_Decode"] = DiaChi_DKThuongTru;
                        }
                    }
                    ResolveAddressRow(row);
                }
                // Reached only when every line parsed; if a later line throws, rows added for
                // earlier lines are not removed here, the grid is not rebound and the box keeps
                // its text.
                grid.BindData();
                descriptionBox.Text = string.Empty;
            }
            catch (FormatException ex)
            {
                Console.WriteLine(ex.ToString());
                GARRERIAMessageBox.ShowErrorMessage("Không xác định được ngày tháng. \n Bạn nên đưa thẻ cmnd mặt sau có cả ngày tháng cấp ra cho camera quét");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                GARRERIAMessageBox.ShowErrorMessage("Không xử lý được dữ liệu! Chi tiết: " + $"{ex.Message}");
            }
        }
        /// <summary>
        /// Builds one row from a JSON message holding a DriverInfo object plus top-level
        /// NationIDIssueDate and Image fields; returns true once the row is filled, false for blank
        /// input without a message, and false after a message for any exception.
        /// </summary>
        public bool AddNewRowToGrid2ID(string data)
        {
            try
            {
                // Server time is fetched first, even for blank input, and is used for Created_Date
                // and for FormatPeriod.
                var MyDate = Functions.GetDateTimeServer(GARRERIAMain);
                var OrgID = employeeIdField.txtID.EditValue.ToString();
                var BasicOriginID = comboFilter.ComboBox.EditValue.ToString();
                var IDImportID = categoryCombo.ComboBox.EditValue.ToString();
                // A null data makes Trim throw, which the general catch turns into a message and
                // false.
                if (string.IsNullOrEmpty(data.Trim()))
                {
                    return false ;
                }
                JObject DataReceived = JObject.Parse(data);
                // If DriverInfo is missing or not an object, driverInfo is null and the reads
                // below throw into the general catch; a missing key likewise yields null and makes
                // ToString throw there.
                JObject driverInfo = DataReceived.GetValue("DriverInfo") as JObject;

                var No_CCD = driverInfo["NationID"].ToString().Trim();
                var HoVaTen = driverInfo["FullName"].ToString().Trim();
                var DateProvide = DataReceived["NationIDIssueDate"].ToString();
                // A malformed Base64 string throws FormatException, so it also reaches the date
                // message; an empty string gives an empty array and ImageArray is left unset.
                byte[] image = Convert.FromBase64String(DataReceived["Image"].ToString());
                var AddressStandard = driverInfo["Address"].ToString().Trim();
                var BirthDayFormat = DateTime.ParseExact(driverInfo["ParseDOB"].ToString().Trim(), "d/M/yyyy", CultureInfo.InvariantCulture);
                var ValueDateExpiry = driverInfo["ParseNationIDExpiry"].ToString().Trim();
                var Value_Expiry = ValueDateExpiry == "Vô thời hạn" ? Vovothoihan : ValueDateExpiry == "Có giá trị đến" ? Denngay : ValueDateExpiry;
                var NationIDIssueDate = DateTime.ParseExact(driverInfo["ParseNationIDIssueDate"].ToString().Trim(), "d/M/yyyy", CultureInfo.InvariantCulture);
                // The row is added before its columns are set, so an exception after this point
                // leaves a partly filled row in tempImport.
                var row = tempImport.AddNew();
                row["Employee_Code"] = No_CCD;
                row["Employee_Name"] = HoVaTen;
                row["Birthday"] = BirthDayFormat;
                row["DigitalSignature"] = Value_Expiry;
                row["Permanent_Address"] = AddressStandard;
                row["Issued_On"] = NationIDIssueDate;
                row["From_Date"] = Convert.ToDateTime(dateCom.DateTime.EditValue.ToString()).Date;
                row["Org_ID"] = OrgID;
                row["Active_Status"] = BasicOriginID;
                row["Role"] = IDImportID;
                if (GARRERIAMain.Customer == GARRERIA.Base.Constant.CustomerDefine.VNP)
                {
                    // For the VNP customer the raw, unparsed issue-date text is kept in
                    // Critical_Info.
                    row["Critical_Info"] = DateProvide;
                }
                if (image.Length != 0)
                {
                    row["ImageArray"] = image;
                }
                if (checkCom.CheckBox.Checked)
                {
                    row["ContactPermanent_Address"] = AddressStandard;
                }
                if (checkShowDetail.CheckBox.Checked)
                {
                    row["Permanent_Address"] = "";
                    row["Permanent_Address_Decode"] = AddressStandard;
                    if (checkCom.CheckBox.Checked)
                    {
                        row["ContactPermanent_Address"] = "";
                        row["ContactPermanent_Address_Decode"] = AddressStandard;
                    }
                }
                ResolveAddressRow(row);
                // Written after ResolveAddressRow, so this column ends up holding the FormatPeriod
                // result for the birthday and the server time.
                row["Permanent_Address_ForEditing"] = FormatPeriod(BirthDayFormat, MyDate);
                row["Created_Date"] = MyDate;
                return true;
            }
            catch (FormatException ex)
            {
                Console.WriteLine(ex.ToString());
                GARRERIAMessageBox.ShowErrorMessage("Không xác định được ngày tháng. \n Bạn nên đưa thẻ cmnd mặt sau có cả ngày tháng cấp ra cho camera quét");
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                GARRERIAMessageBox.ShowErrorMessage("Không xử lý được dữ liệu! Chi tiết: " + $"{ex.Message}");
                return false;
            }
        }
        /// <summary>
        /// Returns the list form type for a table name by delegating to the shared GetTypeDic
        /// lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Runs the text import when the left Windows key is pressed and the box is not empty;
        /// AddNewRowToGrid handles its own errors, so this catch only sees what escapes it.
        /// </summary>
        private void OnInputKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.LWin)
                {
                    if (!string.IsNullOrEmpty(descriptionBox.Text))
                    {
                        AddNewRowToGrid();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
