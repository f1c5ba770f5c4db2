/*
 * Imports a batch of picture files chosen by the user into employeeImages, as employee photos or
 * as identity images, using the first underscore-separated part of each file's base name as the
 * key of the target record. A selection form sets three flags, and these pick one of the file
 * loops below. Each loop cuts the base name out of the path and loads the file with
 * Image.FromFile. It then passes the bytes from imageToByteArray to one Set… method of
 * employeeImages and records whether that file succeeded or failed. The counters, the error list
 * and the wait dialog are shared by all files of a loop. UpdateData is called once after the loop,
 * before the wait dialog is closed and a summary message is shown.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;

using GARRERIA.Tools;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Tên Module: Nhân viên
    /// Form name 		  : FrmHr_Employee_Image_List
    /// Class name 		  : FrmHr_Employee_Image_List
    /// Purpose           : Quản lý hình ảnh cán bộ
    /// </summary>
    public partial class FrmHr_Employee_Image_List : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Runs the whole import synchronously as an event handler. It returns without doing
        /// anything if either dialog is closed with a result other than OK. Otherwise it handles
        /// every selected file in turn and ends with one summary. At most one loop runs per call,
        /// and the choice depends on IsEnrollNumber, IsEmployeePhoto and IsUsingEmployeeId read
        /// from the selection form.
        /// </summary>
        private void ImportEmployeeImages(object sender, EventArgs e)
        {
            // The import is entered whenever the grid view's DataRowCount is zero or more, so an
            // empty list still reaches the selection form.
            if (grid.ViewGrid.DataRowCount >= 0)
            {
                // The selection form is built with GARRERIAMain. Its three flags are read only
                // after it closes, and they fix the key type and the image kind for every file in
                // this call.
                FrmHr_Image_Upload_Type_Select frmSelect = new FrmHr_Image_Upload_Type_Select(GARRERIAMain);
                // ShowDialog blocks until the selection form closes. The test below reads the
                // form's own DialogResult property, which holds the same closing result.
                System.Windows.Forms.DialogResult DialogResult = ((System.Windows.Forms.Form)frmSelect).ShowDialog();
                if (frmSelect.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    Image imgTemp = null;
                    System.Windows.Forms.OpenFileDialog ofdFile = new System.Windows.Forms.OpenFileDialog();
                    // The filter only limits what the dialog lists. Every chosen file is still
                    // loaded and, in the identity loops, checked by extension below.
                    ofdFile.Filter = GARRERIAResourceManager.GetOpenPictureFilter();
                    // FilterIndex is one-based, so 2 preselects the second entry of the filter
                    // string from GetOpenPictureFilter.
                    ofdFile.FilterIndex = 2;
                    // With Multiselect on, FileNames holds every chosen path, and each path
                    // becomes one pass of the loop picked below.
                    ofdFile.Multiselect = true;
                    System.Windows.Forms.DialogResult result = ofdFile.ShowDialog();
                    // Collects the base name of each failed file, each followed by "\n". It
                    // becomes the failure section of the summary only when errorCount is above
                    // zero.
                    string errors = string.Empty;
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        // Full paths in the order the dialog returns them; the loops handle them
                        // in that order.
                        string[] files = ofdFile.FileNames;
                        // The wait dialog stays up while files are handled. Its caption is changed
                        // to each file's base name just before that file is loaded, so the user
                        // sees which file is in progress.
                        DevExpress.Utils.WaitDialogForm waitDlg = new DevExpress.Utils.WaitDialogForm(
                                             "Hệ thống đang chuyển đổi hình ảnh nhân viên..."
                                              , GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle1));
                        // Counts files whose Set… call returned true. A file that throws, or whose
                        // path is five characters or shorter, goes into neither this counter nor
                        // errorCount. So count plus errorCount can be lower than the number of
                        // files chosen.
                        int count = 0;
                        // Counts files whose Set… call returned false or whose key or extension
                        // was rejected; each such file also adds its name to errors.
                        int errorCount = 0;
                        // In enroll-number mode the photo loop looks the key up in the employee
                        // table and swaps it for that row's Employee_id before storing the image.
                        // The identity loop in this mode does no lookup.
                        if (frmSelect.IsEnrollNumber)
                        {
                            // DataRowCollection.Find needs a primary key, so the employee table's
                            // key is set to the EnrollNumberToEmployeeId.Employee_id column before
                            // any lookup. Setting it throws if that column holds duplicates or
                            // nulls. This step is outside every try block, so such an error leaves
                            // the method before any file is read.
                            employeeImages.DataSet.Tables[GARRERIATableName.TPn_hr_employee].PrimaryKey = new DataColumn[1] { employeeImages.DataSet.Tables[GARRERIATableName.TPn_hr_employee].Columns[EnrollNumberToEmployeeId.Employee_id] };
                            // Holds the row found for the current file; it is reassigned for every
                            // file, so no row carries over from an earlier one.
                            DataRow drRow = null;
                            // Photo loop in enroll-number mode; it runs whether or not
                            // IsUsingEmployeeId is set.
                            if (frmSelect.IsEmployeePhoto)
                            {
                                foreach (string fileName in files)
                                {
                                    // Paths of five characters or fewer are skipped without
                                    // touching count, errorCount or errors.
                                    if (fileName.Length > 5)
                                    {
                                        // GetExtension keeps the leading dot, e.g. ".jpg". It
                                        // returns an empty string when the name has none, and then
                                        // the whole name after the last backslash becomes the base
                                        // name.
                                        string strExtension = System.IO.Path.GetExtension(fileName);
                                        string strFileName = string.Empty;
                                        try
                                        {
                                            // A path made only of spaces is skipped here and is
                                            // not counted.
                                            if (fileName.Trim() != string.Empty)
                                            {
                                                string strIsEnrollNumber = string.Empty;
                                                string strIsIdentityNo = string.Empty;
                                                decimal numIsEnrollNumber = 0m;
                                                int lastIndex = fileName.LastIndexOf("\\");
                                                // Trace for "C:\img\123_A.jpg" (16 characters):
                                                // lastIndex is 6 and the extension is 4 long, so
                                                // Substring(7, 16 - 4 - 6 - 1 = 5) gives "123_A".
                                                // With no backslash, lastIndex is -1 and the cut
                                                // starts at 0.
                                                strFileName = fileName.Substring(lastIndex + 1, fileName.Length - strExtension.Length - lastIndex - 1);
                                                string[] nameParts;
                                                // "123_A" splits into {"123", "A"}. A name with no
                                                // underscore gives one part, which leaves the key
                                                // empty.
                                                string[] arrInfor = (nameParts = strFileName.Split('_'));
                                                // Two or more parts both yield the first part as the
                                                // key, so "123_A" and "123_A_B" both give "123".
                                                // Text after the first underscore plays no part in
                                                // this loop.
                                                if (nameParts.Length == 2)
                                                {
                                                    strIsEnrollNumber = arrInfor[0];
                                                    // The second part is read and discarded; it does not
                                                    // affect the key.
                                                    _ = arrInfor[1];
                                                }
                                                else if (nameParts.Length >= 2)
                                                {
                                                    strIsEnrollNumber = arrInfor[0];
                                                }
                                                // A key that is not a number, such as "abc", or an
                                                // empty key leaves numIsEnrollNumber at 0, which the
                                                // check below turns into an error entry.
                                                decimal.TryParse(strIsEnrollNumber, out numIsEnrollNumber);
                                                // Find matches the decimal against the key column
                                                // set above and returns null when no row has that
                                                // value.
                                                drRow = employeeImages.DataSet.Tables[GARRERIATableName.TPn_hr_employee].Rows.Find(numIsEnrollNumber);
                                                if (drRow != null)
                                                {
                                                    // A row found for 0 is still rejected here, so only
                                                    // a positive number can attach an image.
                                                    if (numIsEnrollNumber > 0m)
                                                    {
                                                        // The same variable now carries the row's
                                                        // Hr_Employee.Employee_id value as text, and that
                                                        // text is the key passed to SetImageByEmployeeID.
                                                        strIsEnrollNumber = drRow[Hr_Employee.Employee_id].ToString();
                                                        // The caption shows the base name, not the full
                                                        // path.
                                                        waitDlg.SetCaption(strFileName);
                                                        // Image.FromFile throws for a missing file or one it
                                                        // cannot read as an image, which sends this file to
                                                        // the catch block. It keeps the file open while the
                                                        // Image exists.
                                                        imgTemp = Image.FromFile(fileName.Trim());
                                                        // A true result counts the file, and continue skips
                                                        // the shared error entry further down. A false
                                                        // result lists the file as failed.
                                                        if (employeeImages.SetImageByEmployeeID(strIsEnrollNumber, imageToByteArray(imgTemp)))
                                                        {
                                                            count++;
                                                            continue;
                                                        }
                                                        errors = errors + strFileName.Trim() + "\n";
                                                        errorCount++;
                                                        continue;
                                                    }
                                                }
                                                // Reached when no row matches the number or the
                                                // number is 0 or less, e.g. "999_A.jpg" when no row
                                                // is keyed 999.
                                                errors = errors + strFileName.Trim() + "\n";
                                                errorCount++;
                                            }
                                        }
                                        catch (Exception ex2)
                                        {
                                            ((System.Windows.Forms.Control)waitDlg).Hide();
                                            ((System.ComponentModel.Component)waitDlg).Dispose();
                                            // After an exception the wait dialog is hidden and
                                            // disposed, the default cursor is restored and a
                                            // message naming the file is shown. The loop then
                                            // moves on to the next file, and the failed file is
                                            // left out of both counters and the error list.
                                            base.Cursor = System.Windows.Forms.Cursors.Default;
                                            // The message joins a title, "!", a line break, the
                                            // base name, a resource text and ex2.ToString(), which
                                            // includes the exception type, message and stack
                                            // trace.
                                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(new string[5]
                                            {
                                                GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle2), "!", "\n",
                                                strFileName,
                                                GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.E_Garreria_Hrm_Insert_Picture_35) + ex2.ToString()
                                            }));
                                        }
                                    }
                                }
                                // The final caption is set just before UpdateData so it is visible
                                // while that call runs.
                                waitDlg.SetCaption(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Replacing_Image_To_Print));
                                // Called once after every file of the loop has been handled, so
                                // all Set… calls above come before it.
                                employeeImages.UpdateData();
                                ((System.Windows.Forms.Control)waitDlg).Hide();
                                ((System.ComponentModel.Component)waitDlg).Dispose();
                                // Restores the default cursor once the wait dialog is gone.
                                base.Cursor = System.Windows.Forms.Cursors.Default;
                                if (errorCount > 0)
                                {
                                    // With three files where two succeed and "999_A" fails, count
                                    // is 2 and errorCount is 1. errors becomes "\r\n", the title
                                    // and NImageErrors texts, 1, the Examine text and then
                                    // "999_A\n".
                                    errors = "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle2) + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_NImageErrors) + errorCount + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_Examine) + errors;
                                }
                                else
                                {
                                    // Clearing the list makes the summary end right after the
                                    // success count.
                                    errors = string.Empty;
                                }
                                // The summary is shown even when nothing succeeded, in which case
                                // count is 0 and only the failure section carries information.
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_QSuccess) + "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_Result) + "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_NImages) + count + errors);
                                // Returning keeps control from reaching the identity loop and the
                                // non-enroll loops below.
                                return;
                            }
                            // Identity loop in enroll-number mode. Unlike the photo loop, it does
                            // no table lookup and passes the first name part straight to
                            // SetImageIdentityByIdentityNO.
                            if (!frmSelect.IsUsingEmployeeId && !frmSelect.IsEmployeePhoto)
                            {
                                foreach (string fileName3 in files)
                                {
                                    if (fileName3.Length > 5)
                                    {
                                        // As in the photo loop, the extension keeps its dot and is
                                        // used both to cut the base name and to pick the isDelete
                                        // value.
                                        string strExtension3 = System.IO.Path.GetExtension(fileName3);
                                        string strFileName3 = string.Empty;
                                        try
                                        {
                                            if (fileName3.Trim() != string.Empty)
                                            {
                                                string strIsEnrollNumber3 = string.Empty;
                                                string strIsIdentityNo3 = string.Empty;
                                                string extension1 = string.Empty;
                                                int lastIndex3 = fileName3.LastIndexOf("\\");
                                                // Same base-name cut as in the photo loop: text
                                                // after the last backslash, minus the extension.
                                                strFileName3 = fileName3.Substring(lastIndex3 + 1, fileName3.Length - strExtension3.Length - lastIndex3 - 1);
                                                string[] nameParts;
                                                string[] arrInfor3 = (nameParts = strFileName3.Split('_'));
                                                // Three parts give the key from the first and store
                                                // the third in extension1. Two parts, or more than
                                                // three, take the first and second. Either way only
                                                // the first part reaches the Set… call.
                                                if (nameParts.Length == 3)
                                                {
                                                    strIsEnrollNumber3 = arrInfor3[0];
                                                    _ = arrInfor3[1];
                                                    extension1 = arrInfor3[2];
                                                }
                                                else if (nameParts.Length >= 2)
                                                {
                                                    strIsEnrollNumber3 = arrInfor3[0];
                                                    extension1 = arrInfor3[1];
                                                }
                                                // The caption changes before loading, so a file that
                                                // throws in Image.FromFile is the one named on the
                                                // dialog.
                                                waitDlg.SetCaption(strFileName3);
                                                // The file is loaded before the extension test. A
                                                // file with an unlisted extension must still load as
                                                // an image; if it cannot, it goes to the catch block
                                                // rather than the error list.
                                                imgTemp = Image.FromFile(fileName3.Trim());
                                                // The format test reads the file's real extension,
                                                // taken before the base name was cut out.
                                                if (strExtension3.IndexOf(".jpg", StringComparison.OrdinalIgnoreCase) >= 0 || strExtension3.IndexOf(".bmp", StringComparison.OrdinalIgnoreCase) >= 0)
                                                {
                                                    // .jpg and .bmp call SetImageIdentityByIdentityNO
                                                    // with isDelete false. The test ignores case and
                                                    // looks for a substring of the extension, so ".JPG"
                                                    // passes, but ".jpeg" does not contain ".jpg" and
                                                    // ends up in the error list.
                                                    if (employeeImages.SetImageIdentityByIdentityNO(strIsEnrollNumber3, imageToByteArray(imgTemp), isDelete: false))
                                                    {
                                                        // Counted only when the Set… call returns true.
                                                        count++;
                                                    }
                                                    else
                                                    {
                                                        errors = errors + strFileName3.Trim() + "\n";
                                                        errorCount++;
                                                    }
                                                    // continue moves to the next file, so the shared
                                                    // error entry after the format tests is reached only
                                                    // for other extensions.
                                                    continue;
                                                }
                                                if (strExtension3.IndexOf(".gif", StringComparison.OrdinalIgnoreCase) >= 0 || strExtension3.IndexOf(".png", StringComparison.OrdinalIgnoreCase) >= 0)
                                                {
                                                    // .gif and .png make the same call with isDelete
                                                    // true; e.g. "123_A.PNG" takes this path.
                                                    if (employeeImages.SetImageIdentityByIdentityNO(strIsEnrollNumber3, imageToByteArray(imgTemp), isDelete: true))
                                                    {
                                                        count++;
                                                    }
                                                    else
                                                    {
                                                        errors = errors + strFileName3.Trim() + "\n";
                                                        // A false result from either call lists the file by
                                                        // base name and counts it as an error.
                                                        errorCount++;
                                                    }
                                                    continue;
                                                }
                                                // Reached when the file's extension is none of the
                                                // four tested extensions.
                                                errors = errors + strFileName3.Trim() + "\n";
                                                errorCount++;
                                            }
                                        }
                                        catch (Exception ex3)
                                        {
                                            ((System.Windows.Forms.Control)waitDlg).Hide();
                                            ((System.ComponentModel.Component)waitDlg).Dispose();
                                            // As in the photo loop, an exception ends this file's
                                            // handling after the wait dialog is disposed and the
                                            // message is shown. The loop continues with the next
                                            // file, and this one counts nowhere.
                                            base.Cursor = System.Windows.Forms.Cursors.Default;
                                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(new string[5]
                                            {
                                                GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle2), "!", "\n",
                                                strFileName3,
                                                GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.E_Garreria_Hrm_Insert_Picture_35) + ex3.ToString()
                                            }));
                                        }
                                    }
                                }
                                // Same closing sequence as the photo loop: final caption, one
                                // UpdateData call, wait dialog hidden and disposed, cursor reset,
                                // then the summary.
                                waitDlg.SetCaption(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Replacing_Image_To_Print));
                                employeeImages.UpdateData();
                                ((System.Windows.Forms.Control)waitDlg).Hide();
                                ((System.ComponentModel.Component)waitDlg).Dispose();
                                base.Cursor = System.Windows.Forms.Cursors.Default;
                                if (errorCount > 0)
                                {
                                    // Builds the failure section in the same layout as the photo
                                    // loop, with errorCount between the NImageErrors and Examine
                                    // texts.
                                    errors = "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle2) + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_NImageErrors) + errorCount + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_Examine) + errors;
                                }
                                else
                                {
                                    errors = string.Empty;
                                }
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_QSuccess) + "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_Result) + "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_NImages) + count + errors);
                                // Returning here keeps the non-enroll loops from running on the
                                // same files.
                                return;
                            }
                            // In enroll-number mode, when IsUsingEmployeeId is set and
                            // IsEmployeePhoto is not, the method returns here without handling any
                            // selected file and without a summary.
                            return;
                        }
                        // Without enroll-number mode, the four tests below cover every combination
                        // of IsUsingEmployeeId and IsEmployeePhoto, so exactly one loop runs. This
                        // one stores photos keyed by the first name part as an employee id, with
                        // no table lookup.
                        if (frmSelect.IsUsingEmployeeId && frmSelect.IsEmployeePhoto)
                        {
                            foreach (string fileName4 in files)
                            {
                                if (fileName4.Length > 5)
                                {
                                    string strExtension4 = System.IO.Path.GetExtension(fileName4);
                                    string strFileName4 = string.Empty;
                                    try
                                    {
                                        if (fileName4.Trim() != string.Empty)
                                        {
                                            string strIsEmployeeId = string.Empty;
                                            string strIsIdentityNo4 = string.Empty;
                                            int lastIndex4 = fileName4.LastIndexOf("\\");
                                            // Same cut as the other loops: "D:\p\77_X.bmp" gives
                                            // "77_X".
                                            strFileName4 = fileName4.Substring(lastIndex4 + 1, fileName4.Length - strExtension4.Length - lastIndex4 - 1);
                                            string[] nameParts;
                                            string[] arrInfor4 = (nameParts = strFileName4.Split('_'));
                                            // Any name with two or more parts gives its first
                                            // part. A name with no underscore leaves
                                            // strIsEmployeeId empty, and that empty key is still
                                            // passed to SetImageByEmployeeID.
                                            if (nameParts.Length == 2)
                                            {
                                                strIsEmployeeId = arrInfor4[0];
                                                _ = arrInfor4[1];
                                            }
                                            else if (nameParts.Length >= 2)
                                            {
                                                strIsEmployeeId = arrInfor4[0];
                                            }
                                            // The caption names the file before it is loaded.
                                            waitDlg.SetCaption(strFileName4);
                                            imgTemp = Image.FromFile(fileName4.Trim());
                                            // The result of SetImageByEmployeeID alone decides
                                            // success here. There is no extension test, so any
                                            // file that loads as an image can be accepted by this
                                            // loop.
                                            if (employeeImages.SetImageByEmployeeID(strIsEmployeeId, imageToByteArray(imgTemp)))
                                            {
                                                count++;
                                            }
                                            else
                                            {
                                                // A false result lists the file and counts it as an
                                                // error; there is no other error path in this loop
                                                // except the catch block.
                                                errors = errors + strFileName4.Trim() + "\n";
                                                errorCount++;
                                            }
                                        }
                                    }
                                    catch (Exception ex4)
                                    {
                                        ((System.Windows.Forms.Control)waitDlg).Hide();
                                        ((System.ComponentModel.Component)waitDlg).Dispose();
                                        base.Cursor = System.Windows.Forms.Cursors.Default;
                                        // Same exception message as the other loops, naming the
                                        // file and ending with the exception text.
                                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(new string[5]
                                        {
                                            GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle2), "!", "\n",
                                            strFileName4,
                                            GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.E_Garreria_Hrm_Insert_Picture_35) + ex4.ToString()
                                        }));
                                        // A new wait dialog replaces the one disposed above, so
                                        // the SetCaption calls for the remaining files and the
                                        // closing Hide and Dispose act on a live dialog.
                                        waitDlg = new DevExpress.Utils.WaitDialogForm(
                                                             "Hệ thống đang chuyển đổi hình ảnh nhân viên..."
                                                              , GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle1));
                                    }
                                }
                            }
                            waitDlg.SetCaption(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Replacing_Image_To_Print));
                            // One UpdateData call after the loop, as in every loop.
                            employeeImages.UpdateData();
                            ((System.Windows.Forms.Control)waitDlg).Hide();
                            ((System.ComponentModel.Component)waitDlg).Dispose();
                            base.Cursor = System.Windows.Forms.Cursors.Default;
                            if (errorCount > 0)
                            {
                                // The failure section uses the same layout as in the other loops.
                                errors = "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle2) + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_NImageErrors) + errorCount + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_Examine) + errors;
                            }
                            else
                            {
                                errors = string.Empty;
                            }
                            // The summary shows count even when it is 0.
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_QSuccess) + "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_Result) + "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_NImages) + count + errors);
                            return;
                        }
                        // Photo loop that passes the first name part to SetImageByIdentityNO, with
                        // no table lookup and no extension test.
                        if (!frmSelect.IsUsingEmployeeId && frmSelect.IsEmployeePhoto)
                        {
                            foreach (string fileName5 in files)
                            {
                                if (fileName5.Length > 5)
                                {
                                    string strExtension5 = System.IO.Path.GetExtension(fileName5);
                                    string strFileName5 = string.Empty;
                                    try
                                    {
                                        if (fileName5.Trim() != string.Empty)
                                        {
                                            string strIsEnrollNumber4 = string.Empty;
                                            string strIsIdentityNo5 = string.Empty;
                                            int lastIndex5 = fileName5.LastIndexOf("\\");
                                            // Same base-name cut as in the other loops.
                                            strFileName5 = fileName5.Substring(lastIndex5 + 1, fileName5.Length - strExtension5.Length - lastIndex5 - 1);
                                            string[] nameParts;
                                            string[] arrInfor5 = (nameParts = strFileName5.Split('_'));
                                            // Both tests take the first part as the key and the
                                            // second into strIsIdentityNo5, so "123_456.jpg" gives
                                            // "123" and "456"; only "123" is passed on.
                                            if (nameParts.Length == 2)
                                            {
                                                strIsEnrollNumber4 = arrInfor5[0];
                                                strIsIdentityNo5 = arrInfor5[1];
                                            }
                                            else if (nameParts.Length >= 2)
                                            {
                                                strIsEnrollNumber4 = arrInfor5[0];
                                                strIsIdentityNo5 = arrInfor5[1];
                                            }
                                            // The caption shows the base name of the file about to
                                            // load.
                                            waitDlg.SetCaption(strFileName5);
                                            imgTemp = Image.FromFile(fileName5.Trim());
                                            // Success depends only on the result of
                                            // SetImageByIdentityNO. A name without an underscore
                                            // passes an empty key.
                                            if (employeeImages.SetImageByIdentityNO(strIsEnrollNumber4, imageToByteArray(imgTemp)))
                                            {
                                                count++;
                                            }
                                            else
                                            {
                                                // A false result adds the base name to errors.
                                                errors = errors + strFileName5.Trim() + "\n";
                                                errorCount++;
                                            }
                                        }
                                    }
                                    catch (Exception ex5)
                                    {
                                        ((System.Windows.Forms.Control)waitDlg).Hide();
                                        ((System.ComponentModel.Component)waitDlg).Dispose();
                                        base.Cursor = System.Windows.Forms.Cursors.Default;
                                        // Same message layout as the other catch blocks.
                                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(new string[5]
                                        {
                                            GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle2), "!", "\n",
                                            strFileName5,
                                            GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.E_Garreria_Hrm_Insert_Picture_35) + ex5.ToString()
                                        }));
                                    }
                                }
                            }
                            waitDlg.SetCaption(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Replacing_Image_To_Print));
                            // UpdateData runs once, after every file has been handled.
                            employeeImages.UpdateData();
                            ((System.Windows.Forms.Control)waitDlg).Hide();
                            ((System.ComponentModel.Component)waitDlg).Dispose();
                            base.Cursor = System.Windows.Forms.Cursors.Default;
                            if (errorCount > 0)
                            {
                                errors = "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle2) + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_NImageErrors) + errorCount + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_Examine) + errors;
                            }
                            else
                            {
                                errors = string.Empty;
                            }
                            // Same summary format as every other loop.
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_QSuccess) + "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_Result) + "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_NImages) + count + errors);
                            return;
                        }
                        // Same handling as the identity loop in enroll-number mode: the first name
                        // part goes to SetImageIdentityByIdentityNO, and isDelete is chosen by the
                        // file's extension.
                        if (!frmSelect.IsUsingEmployeeId && !frmSelect.IsEmployeePhoto)
                        {
                            foreach (string fileName6 in files)
                            {
                                if (fileName6.Length > 5)
                                {
                                    string strExtension6 = System.IO.Path.GetExtension(fileName6);
                                    string strFileName6 = string.Empty;
                                    try
                                    {
                                        if (fileName6.Trim() != string.Empty)
                                        {
                                            string strIsEmployeeCard = string.Empty;
                                            string strIsIdentityNo6 = string.Empty;
                                            string extension = string.Empty;
                                            int lastIndex6 = fileName6.LastIndexOf("\\");
                                            // "C:\img\55_A_back.jpg" gives "55_A_back", which
                                            // splits into three parts.
                                            strFileName6 = fileName6.Substring(lastIndex6 + 1, fileName6.Length - strExtension6.Length - lastIndex6 - 1);
                                            string[] nameParts;
                                            string[] arrInfor6 = (nameParts = strFileName6.Split('_'));
                                            // With three parts the key is the first and extension
                                            // holds the third; with two, or more than three,
                                            // extension holds the second. The format decision
                                            // below uses strExtension6, not these parts.
                                            if (nameParts.Length == 3)
                                            {
                                                strIsEmployeeCard = arrInfor6[0];
                                                _ = arrInfor6[1];
                                                extension = arrInfor6[2];
                                            }
                                            else if (nameParts.Length >= 2)
                                            {
                                                strIsEmployeeCard = arrInfor6[0];
                                                extension = arrInfor6[1];
                                            }
                                            waitDlg.SetCaption(strFileName6);
                                            // Loaded before the format test, so a file that cannot
                                            // be read as an image goes to the catch block whatever
                                            // its extension.
                                            imgTemp = Image.FromFile(fileName6.Trim());
                                            // .jpg or .bmp, ignoring case, makes the isDelete
                                            // false call; ".jpeg" does not match.
                                            if (strExtension6.IndexOf(".jpg", StringComparison.OrdinalIgnoreCase) >= 0 || strExtension6.IndexOf(".bmp", StringComparison.OrdinalIgnoreCase) >= 0)
                                            {
                                                if (employeeImages.SetImageIdentityByIdentityNO(strIsEmployeeCard, imageToByteArray(imgTemp), isDelete: false))
                                                {
                                                    count++;
                                                    // continue skips the error entries below after a
                                                    // success.
                                                    continue;
                                                }
                                                errors = errors + strFileName6.Trim() + "\n";
                                                errorCount++;
                                                continue;
                                            }
                                            // .gif or .png makes the same call with isDelete true.
                                            if (strExtension6.IndexOf(".gif", StringComparison.OrdinalIgnoreCase) >= 0 || strExtension6.IndexOf(".png", StringComparison.OrdinalIgnoreCase) >= 0)
                                            {
                                                if (employeeImages.SetImageIdentityByIdentityNO(strIsEmployeeCard, imageToByteArray(imgTemp), isDelete: true))
                                                {
                                                    count++;
                                                    continue;
                                                }
                                                errors = errors + strFileName6.Trim() + "\n";
                                                errorCount++;
                                                continue;
                                            }
                                            // Reached for any other extension, such as ".tif" or
                                            // ".jpeg"; the file was already loaded successfully at
                                            // this point.
                                            errors = errors + strFileName6.Trim() + "\n";
                                            errorCount++;
                                        }
                                    }
                                    catch (Exception ex6)
                                    {
                                        ((System.Windows.Forms.Control)waitDlg).Hide();
                                        ((System.ComponentModel.Component)waitDlg).Dispose();
                                        base.Cursor = System.Windows.Forms.Cursors.Default;
                                        // Same exception message as in the other loops.
                                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(new string[5]
                                        {
                                            GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle2), "!", "\n",
                                            strFileName6,
                                            GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.E_Garreria_Hrm_Insert_Picture_35) + ex6.ToString()
                                        }));
                                    }
                                }
                            }
                            // Same closing sequence as the other loops.
                            waitDlg.SetCaption(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Replacing_Image_To_Print));
                            employeeImages.UpdateData();
                            ((System.Windows.Forms.Control)waitDlg).Hide();
                            ((System.ComponentModel.Component)waitDlg).Dispose();
                            base.Cursor = System.Windows.Forms.Cursors.Default;
                            if (errorCount > 0)
                            {
                                // The failure section lists each failed base name on its own line
                                // after the count.
                                errors = "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle2) + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_NImageErrors) + errorCount + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_Examine) + errors;
                            }
                            else
                            {
                                errors = string.Empty;
                            }
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_QSuccess) + "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_Result) + "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_NImages) + count + errors);
                            return;
                        }
                        // Identity loop keyed by employee id. The first name part goes to
                        // SetImageIdentityByEmployeeID, with isDelete false for .jpg and .bmp and
                        // true for .gif and .png.
                        if (frmSelect.IsUsingEmployeeId && !frmSelect.IsEmployeePhoto)
                        {
                            foreach (string fileName7 in files)
                            {
                                if (fileName7.Length > 5)
                                {
                                    string strExtension7 = System.IO.Path.GetExtension(fileName7);
                                    string strFileName7 = string.Empty;
                                    try
                                    {
                                        if (fileName7.Trim() != string.Empty)
                                        {
                                            string strIsEmployeeId2 = string.Empty;
                                            string strIsIdentityNo7 = string.Empty;
                                            string extension3 = string.Empty;
                                            int lastIndex7 = fileName7.LastIndexOf("\\");
                                            // Same base-name cut as in the other loops.
                                            strFileName7 = fileName7.Substring(lastIndex7 + 1, fileName7.Length - strExtension7.Length - lastIndex7 - 1);
                                            string[] nameParts;
                                            string[] arrInfor7 = (nameParts = strFileName7.Split('_'));
                                            // Same part handling as the other identity loops;
                                            // extension3 gets the last tested part, but the format
                                            // decision uses strExtension7.
                                            if (nameParts.Length == 3)
                                            {
                                                strIsEmployeeId2 = arrInfor7[0];
                                                _ = arrInfor7[1];
                                                extension3 = arrInfor7[2];
                                            }
                                            else if (nameParts.Length >= 2)
                                            {
                                                strIsEmployeeId2 = arrInfor7[0];
                                                extension3 = arrInfor7[1];
                                            }
                                            waitDlg.SetCaption(strFileName7);
                                            // A file that fails to load goes to the catch block
                                            // and is counted nowhere.
                                            imgTemp = Image.FromFile(fileName7.Trim());
                                            if (strExtension7.IndexOf(".jpg", StringComparison.OrdinalIgnoreCase) >= 0 || strExtension7.IndexOf(".bmp", StringComparison.OrdinalIgnoreCase) >= 0)
                                            {
                                                // isDelete false for .jpg and .bmp; a true result
                                                // counts the file and continue skips the error
                                                // entries.
                                                if (employeeImages.SetImageIdentityByEmployeeID(strIsEmployeeId2, imageToByteArray(imgTemp), isDelete: false))
                                                {
                                                    count++;
                                                    continue;
                                                }
                                                errors = errors + strFileName7.Trim() + "\n";
                                                errorCount++;
                                                continue;
                                            }
                                            if (strExtension7.IndexOf(".gif", StringComparison.OrdinalIgnoreCase) >= 0 || strExtension7.IndexOf(".png", StringComparison.OrdinalIgnoreCase) >= 0)
                                            {
                                                // isDelete true for .gif and .png, e.g. "12_A.gif".
                                                if (employeeImages.SetImageIdentityByEmployeeID(strIsEmployeeId2, imageToByteArray(imgTemp), isDelete: true))
                                                {
                                                    count++;
                                                    continue;
                                                }
                                                errors = errors + strFileName7.Trim() + "\n";
                                                errorCount++;
                                                continue;
                                            }
                                            // Reached for any extension other than the four tested
                                            // above.
                                            errors = errors + strFileName7.Trim() + "\n";
                                            errorCount++;
                                        }
                                    }
                                    catch (Exception ex7)
                                    {
                                        ((System.Windows.Forms.Control)waitDlg).Hide();
                                        ((System.ComponentModel.Component)waitDlg).Dispose();
                                        base.Cursor = System.Windows.Forms.Cursors.Default;
                                        // Same exception message as the other loops; the loop then
                                        // continues with the next file.
                                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(new string[5]
                                        {
                                            GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle2), "!", "\n",
                                            strFileName7,
                                            GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.E_Garreria_Hrm_Insert_Picture_35) + ex7.ToString()
                                        }));
                                    }
                                }
                            }
                            waitDlg.SetCaption(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Replacing_Image_To_Print));
                            // UpdateData runs once after the loop.
                            employeeImages.UpdateData();
                            ((System.Windows.Forms.Control)waitDlg).Hide();
                            ((System.ComponentModel.Component)waitDlg).Dispose();
                            base.Cursor = System.Windows.Forms.Cursors.Default;
                            if (errorCount > 0)
                            {
                                // Same failure section layout as the other loops.
                                errors = "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_GARRERIATitle2) + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_NImageErrors) + errorCount + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_Examine) + errors;
                            }
                            else
                            {
                                errors = string.Empty;
                            }
                            // This last loop needs no return after the summary, because the method
                            // ends here.
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_QSuccess) + "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_Result) + "\r\n" + GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.Globals_NImages) + count + errors);
                        }
                    }
                }
            }
        }
    }
}
