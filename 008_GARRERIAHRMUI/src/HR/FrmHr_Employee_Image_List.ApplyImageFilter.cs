/*
 * Handles the filter choice, combo box setup, image refresh and image check on the employee image
 * list form. ApplyImageFilter reads the text chosen in cmbEmployee and gives employeeImages a
 * condition on one IsBackup value. It then reloads that data and toggles which of the Image,
 * PictureEdit and Button grid columns are shown. SetControls fills the two combo boxes that the
 * filter handler and the rest of the form read. UpdateImageData and ShowImageCheckResult both call
 * static methods on Hr_Employee_Images. The first then reloads the form, and the second reports
 * the per-row results in one message.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Image_List : FrmDataList
    {
        private void ApplyImageFilter(object sender, EventArgs e)
        {
            // The wait dialog stays up while the data reloads and is hidden once, after whichever
            // branch ran.
            GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetString("WaitNoti"), "", "Type_Photo", "Lấy dữ liệu");
            // Each named option maps to one IsBackup value. Xem ảnh uses 0 and shows the
            // PictureEdit column, while the Copy options use 1 through 7 and show the Image and
            // Button columns instead.
            if (cmbEmployee.ComboBox.EditValue == "Xem ảnh")
            {
                // Rows whose IsBackup is null pass the condition of every named option, so they
                // show up in each of those views alongside the rows for the chosen value.
                employeeImages.Condittion = "(hHr_Employee_Images.IsBackup=0 OR hHr_Employee_Images.IsBackup IS NULL)";
                employeeImages.LoadData();
                grid.ViewGrid.Columns["Image"].Visible = false;
                grid.ViewGrid.Columns["PictureEdit"].Visible = true;
                grid.ViewGrid.Columns["Button"].Visible = false;
            }
            else if (cmbEmployee.ComboBox.EditValue == "Copy ảnh mới")
            {
                employeeImages.Condittion = "(hHr_Employee_Images.IsBackup = 1 OR hHr_Employee_Images.IsBackup IS NULL)";
                employeeImages.LoadData();
                grid.ViewGrid.Columns["Image"].Visible = true;
                grid.ViewGrid.Columns["PictureEdit"].Visible = false;
                grid.ViewGrid.Columns["Button"].Visible = true;
            }
            else if (cmbEmployee.ComboBox.EditValue == "Copy ảnh cũ")
            {
                employeeImages.Condittion = "(hHr_Employee_Images.IsBackup=2 OR hHr_Employee_Images.IsBackup IS NULL)";
                employeeImages.LoadData();
                grid.ViewGrid.Columns["Image"].Visible = true;
                grid.ViewGrid.Columns["PictureEdit"].Visible = false;
                grid.ViewGrid.Columns["Button"].Visible = true;
            }
            else if (cmbEmployee.ComboBox.EditValue == "Copy ảnh nền")
            {
                employeeImages.Condittion = "(hHr_Employee_Images.IsBackup=3 OR hHr_Employee_Images.IsBackup IS NULL)";
                employeeImages.LoadData();
                grid.ViewGrid.Columns["Image"].Visible = true;
                grid.ViewGrid.Columns["PictureEdit"].Visible = false;
                grid.ViewGrid.Columns["Button"].Visible = true;
            }
            else if (cmbEmployee.ComboBox.EditValue == "Copy ảnh backup")
            {
                employeeImages.Condittion = "(hHr_Employee_Images.IsBackup=4 OR hHr_Employee_Images.IsBackup IS NULL)";
                employeeImages.LoadData();
                grid.ViewGrid.Columns["Image"].Visible = true;
                grid.ViewGrid.Columns["PictureEdit"].Visible = false;
                grid.ViewGrid.Columns["Button"].Visible = true;
            }
            else if (cmbEmployee.ComboBox.EditValue == "Copy ảnh thùng rác")
            {
                employeeImages.Condittion = "(hHr_Employee_Images.IsBackup=5 OR hHr_Employee_Images.IsBackup IS NULL)";
                employeeImages.LoadData();
                grid.ViewGrid.Columns["Image"].Visible = true;
                grid.ViewGrid.Columns["PictureEdit"].Visible = false;
                grid.ViewGrid.Columns["Button"].Visible = true;
            }
            else if (cmbEmployee.ComboBox.EditValue == "Copy ảnh scan")
            {
                employeeImages.Condittion = "(hHr_Employee_Images.IsBackup=6 OR hHr_Employee_Images.IsBackup IS NULL)";
                employeeImages.LoadData();
                grid.ViewGrid.Columns["Image"].Visible = true;
                grid.ViewGrid.Columns["PictureEdit"].Visible = false;
                grid.ViewGrid.Columns["Button"].Visible = true;
            }
            else if (cmbEmployee.ComboBox.EditValue == "Copy ảnh from chके")
            {
                employeeImages.Condittion = "(hHr_Employee_Images.IsBackup=7 OR hHr_Employee_Images.IsBackup IS NULL)";
                employeeImages.LoadData();
                grid.ViewGrid.Columns["Image"].Visible = true;
                grid.ViewGrid.Columns["PictureEdit"].Visible = false;
                grid.ViewGrid.Columns["Button"].Visible = true;
            }
            else
            {
                // Any other selection, including none at all, keeps only rows with IsBackup=0 and
                // drops the null ones, unlike the named options. It also clears any column filters
                // set in the grid.
                employeeImages.Condittion = "hHr_Employee_Images.IsBackup=0";
                employeeImages.LoadData();
                grid.ViewGrid.Columns["Image"].Visible = true;
                grid.ViewGrid.Columns["PictureEdit"].Visible = false;
                grid.ViewGrid.Columns["Button"].Visible = true;
                grid.ViewGrid.ClearColumnsFilter();
            }
            GARRERIAMain.WaitDialogHide();
        }
        public void SetControls()
        {
            // cmbEmployee gets the image filter options, and cmbIdentity is filled with the name
            // list and then set to its first item.
            cmbEmployee.Set(Get_Hr_Employee_Image_Filter(GARRERIAMain));
            cmbIdentity.Set(Set_Name_Image(GARRERIAMain), "Filter", 0, 0);
            cmbIdentity.ComboBox.ItemIndex = 0;
        }

        private void UpdateImageData(object sender, EventArgs e)
        {
            try
            {
                // The business layer updates the image data first, and the form reloads only if
                // that call returns without throwing. Any exception's message is shown instead of
                // being rethrown.
                GARRERIA.HRMBusiness.HR.Hr_Employee_Images.UpdateDataImgFromInfo(this.GARRERIAMain);
                this.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void ShowImageCheckResult(object sender, EventArgs e)
        {
            string inserted = string.Empty;
            string missing = string.Empty;
            // Only the rows this Select expression returns are checked, and they are walked in the
            // order the table gives them.
            DataRow[] rows = this.DataObject.DataTable.Select("dog");
            for (int i = 0; i < rows.Length; i = i + 1)
            {
                DataRow row = rows[i];
                // A row is skipped when its Image is null or turns into an empty string, which
                // also covers DBNull.
                if (row["Image"] != null && row["Image"].ToString() != string.Empty)
                {
                    // The Image value must be a byte array here, or the cast throws. CheckImage's
                    // result decides which list gets the WorkstationId, and each id is added with
                    // a leading "; " separator.
                    if (GARRERIA.HRMBusiness.HR.Hr_Employee_Images.CheckImage(this.GARRERIAMain, row["WorkstationId"].ToString(), (byte[])row["Image"]))
                    {
                        inserted += "; " + row["WorkstationId"].ToString();
                    }
                    else
                        missing += "; " + row["WorkstationId"].ToString();
                }
            }
            // Removes the leading separator, so "; A; B" becomes "A; B". An empty list stays empty
            // and leaves its placeholder in the message blank.
            if (inserted.Length > 0)
                inserted = inserted.Remove(0, 2);
            if (missing.Length > 0)
                missing = missing.Remove(0, 2);
            // Both lists go into one message, with a <br> tag between the success part and the
            // missing part.
            GARRERIAMessageBox.ShowInfoMessage(string.Format("File ảnh insert thành công cho {0}.<br>File ảnh không tồn tại của mã nhân viên {1}.", inserted, missing));
        }

        /// <summary>
        /// Disposes the designer component container only when disposing is true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
