/*
 * Lets the user upload images for the employee in the focused grid row, and sets up the grid and
 * toolbar of the employee image list. A button click in the grid first opens a type-select dialog,
 * whose Is_Employee_Photo flag chooses the path. In photo mode one file becomes the employee photo
 * through employeeImages.SetImageByEmployeeID. Otherwise up to 50 files are sorted into the two
 * identity-image slots by a BACK or FONT tag in their file names. Both paths turn an image into
 * bytes with imageToByteArray and keep the same wait dialog open, which the finally block always
 * hides.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using System.IO;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Image_List : FrmDataList
    {
        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {

            try
            {
                // Negative focused-row handles are not data rows, so the button does nothing
                // unless a real employee row has focus; the employee is read from the focused row,
                // not from the nrow argument.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    FrmHr_Image_Download_Type_Select frm = new FrmHr_Image_Download_Type_Select(this.GARRERIAMain);
                    frm.ShowDialog();
                    // Cancelling the type-select dialog ends the click with nothing changed.
                    if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        string employeeId = grid.ViewGrid.GetFocusedRowCellValue("EmployeeID").ToString();
                        System.Drawing.Image image = null;
                        OpenFileDialog openFileDialog = new OpenFileDialog();
                        openFileDialog.Filter = "Image Files (*.jpg;*.jpeg;*.png *.bmp *.ico *.emf *.wmf *.gif *.tif *.tiff *.exif)|*.jpg;*.jpeg;*.png; *.bmp; *.ico; *.emf; *.wmf; *.gif; *.tif; *.tiff; *.exif";
                        openFileDialog.FilterIndex = 1;

                        //set multiple files to true and it can now be selected
                        if (!frm.Is_Employee_Photo)
                        {
                            openFileDialog.Multiselect = true;
                        }
                        else
                        {
                            openFileDialog.Multiselect = false;
                        }
                        //show the dialog
                        if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            this.GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText("AIMage", "String_Downloading_From_File"), "", 100, 0);
                            if (frm.Is_Employee_Photo)
                            {
                                // The file is loaded and encoded as bytes, then UpdateData is
                                // called; the bool from the setter is not checked.
                                image = Image.FromFile(openFileDialog.FileName);
                                bool result = employeeImages.SetImageByEmployeeID(employeeId,imageToByteArray(image));
                                employeeImages.UpdateData();
                            }
                            else
                            {
                                string[] fileNames = openFileDialog.FileNames;
                                // Both early returns still run the finally block, so the wait
                                // dialog opened above is hidden.
                                if (fileNames.Length < 1)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HRM_Selected_Images_Zero", "Chưa lựa chọn hình!"));
                                    return;
                                }

                                if (fileNames.Length > 50)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HRM_Selected_Images_More_50", "Lựa chọn hình không được vượt quá 50 hình mỗi lần tải. Vui lòng tải kế tiếp sau khi hoàn thành!"));
                                    return;
                                }
                                int count_sucess = 0;
                                int count_unsucess = 0;
                                // Compared against the upper-cased extension, so ".jpg" and ".JPG"
                                // both match; GIF, TIF and the other types the dialog filter
                                // allows are not in this list and go to the error branch.
                                List<string> list_Ext = new List<string>() { ".JPG", ".JPEG", ".PNG", ".BMP", ".ICO", ".EMF" };
                                foreach (string fileName in fileNames)
                                {

                                    // A file that fails here, has the wrong type or throws counts
                                    // as neither success nor failure, so it does not trigger the
                                    // reset after the loop.
                                    if (fileName.Length > 0)
                                    {
                                        string ext = Path.GetExtension(fileName);
                                        if (list_Ext.Contains(ext.ToUpper()))
                                        {
                                            string sEID = string.Empty;
                                            try
                                            {
                                                if (fileName.Trim() != string.Empty)
                                                {
                                                    string IMGName;
                                                    IMGName = String.Empty;
                                                    int s = fileName.LastIndexOf('\\');
                                                    // Takes the file name between the last backslash and
                                                    // the extension. For "C:\img\A12_BACK.jpg" (length
                                                    // 19, last backslash at 6, extension length 4) this
                                                    // is Substring(7, 8), giving "A12_BACK".
                                                    sEID = fileName.Substring(s + 1, fileName.Length - ext.Length - s - 1);

                                                    string nameusa = sEID;
                                                    // Keeps only the text after the last underscore, so
                                                    // the dash tag check below looks at that final segment.
                                                    // For "A12-BACK" there is no underscore and the
                                                    // whole name is checked.
                                                    nameusa = nameusa.Split(new char[] { '_' })[nameusa.Split(new char[] { '_' }).Length - 1];
                                                    image = System.Drawing.Image.FromFile(fileName.Trim());
                                                    // BACK is tested before FONT, so a name holding both
                                                    // tags goes to the back slot. "A12_BACK" matches on
                                                    // the whole name, and "ID_A12-BACK" matches through
                                                    // its final segment "A12-BACK".
                                                    if (sEID.IndexOf("_BACK", StringComparison.OrdinalIgnoreCase) >= 0 || nameusa.IndexOf("-BACK", StringComparison.OrdinalIgnoreCase) >= 0)
                                                    {
                                                        // The false argument selects the back slot; the FONT
                                                        // branch below uses the setter's default for that
                                                        // argument.
                                                        if (employeeImages.SetImageIdentityByEmployeeID(employeeId, imageToByteArray(image), false))
                                                        {
                                                            count_sucess++;
                                                        }
                                                    }
                                                    else if (sEID.IndexOf("_FONT", StringComparison.OrdinalIgnoreCase) >= 0 || nameusa.IndexOf("-FONT", StringComparison.OrdinalIgnoreCase) >= 0)
                                                    {
                                                        if (employeeImages.SetImageIdentityByEmployeeID(employeeId, imageToByteArray(image)))
                                                        {
                                                            count_sucess++;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A name with no BACK or FONT tag is counted as a
                                                        // failure, and any failure resets both slots after
                                                        // the loop.
                                                        count_unsucess++;
                                                    }

                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // A per-file exception is shown with the file name
                                                // stem and the exception text, and the loop then
                                                // goes on to the next file; the wait dialog stays
                                                // hidden for the rest of the batch.
                                                this.Cursor = Cursors.Default;
                                                GARRERIAMain.WaitDialogHide();
                                                GARRERIAMessageBox.ShowInfoMessage(string.Concat(new string[]{
                                        GARRERIAMain.ResourceManager.GetLocalizedText("AIMage", "String_Employee_Cannot_Find"), ": ", sEID, "; ", ex.ToString()
                                            }));
                                            }
                                        }
                                        else
                                        {
                                            GARRERIAMain.WaitDialogHide();
                                            // An error is shown for each file of the wrong type,
                                            // and the loop goes on.
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HRM_Selected_Images_Type_Unvalue", "Đã lựa chọn những hình không phải là hình!"));
                                        }
                                    }

                                }
                                // Any untagged file discards the whole batch: the info message is
                                // shown, then a zero-length array is written to the slot passed
                                // false and to the slot passed true, and UpdateData is not called
                                // on this path.
                                if (count_unsucess != 0)
                                {
                                    byte[] emptyImage = new byte[0];
                                    Array.Clear(emptyImage, 0, emptyImage.Length);
                                    GARRERIAMain.WaitDialogHide();
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("AIMAGE", "Images_IsAllImageID"));
                                    employeeImages.SetImageIdentityByEmployeeID(employeeId, emptyImage, false);
                                    employeeImages.SetImageIdentityByEmployeeID(employeeId, emptyImage, true);
                                }
                                else
                                {
                                    // UpdateData runs only when every tagged file was accepted,
                                    // and the success message is shown after it.
                                    employeeImages.UpdateData();
                                    GARRERIAMain.WaitDialogHide();
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("General", "General_Success"));
                                }
                            }
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                // Runs on every exit, including the early returns and the rethrow, so the wait
                // dialog never stays open.
                GARRERIAMain.WaitDialogHide();
            }
        }

        /// <summary>
        /// Encodes the image as a byte array with System.Drawing.ImageConverter; both upload paths
        /// pass this result to employeeImages.
        /// </summary>
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            var tc = new System.Drawing.ImageConverter();
            return (byte[])tc.ConvertTo(imageIn, typeof(byte[]));
        }

        /// <summary>
        /// Builds the base grid first, then looks up these columns by field name on the view it
        /// built; a name missing from that view would give a null column and fail here.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // The filter row is hidden and every listed employee detail column is read-only, so
            // grid editing is limited to columns not named here, such as the image button column.
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            grid.ViewGrid.Columns["EmployeeID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["EmployeeName"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["RelationshipName"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DepartmentName"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["JobTitleName"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["IDCardNumber"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DateOfBirth"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["IssueDate"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["ExpireDate"].OptionsColumn.AllowEdit = false;
            // Rows keep a fixed height instead of growing to fit image content.
            grid.ViewGrid.OptionsView.RowAutoHeight = false;
        }

        /// <summary>
        /// The base layout is loaded first, then New, Delete, Edit and EditList are hidden, so
        /// records cannot be added, removed or opened for editing from this toolbar.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            base.ToolBar.NewVisible = BarItemVisibility.Never;
            base.ToolBar.DeleteVisible = BarItemVisibility.Never;
            base.ToolBar.EditVisible = BarItemVisibility.Never;
            this.toolbar.EditListVisible = BarItemVisibility.Never;


        }
        /// <summary>
        /// The dictionary list form type for a table name comes from the shared UI lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// The edit-detail form type comes from the HRM lookup instead of the shared one used by
        /// GetFrmDicList.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

    }
}
