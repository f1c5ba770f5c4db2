/*
 * Reloads the time-work grid for the chosen date range and styles its cells by column. ReloadData
 * first asks whether to save pending changes on mHr_Time_Work_V4, then replaces the wait dialog,
 * sets dayStart and dayEnd on that object, reloads it and reapplies column edit permissions.
 * ApplyRowCellStyle is a grid cell-style handler that colours or hides cell text by column name,
 * and looks day colours up in the "#Lich_Chung" table of the same object's DataSet. The refresh
 * button runs ApplyComboFilter rather than calling ReloadData itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_1_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Only GARRERIAException is handled here, so any other exception from saving or loading
        /// leaves this method.
        /// </summary>
        private void ReloadData()
        {
            try
            {
                if (mHr_Time_Work_V4.HasChanged())
                {
                    DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage(
                        GARRERIAMain.ResourceManager.GetLocalizedText("Lưu thay đổi",
                        "Xin hỏi bạn có muốn lưu lại những thay đổi bạn vừa thực hiện?"));

                    if (result == DialogResult.Yes)
                    {
                        UpdateRecord();
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // Cancel leaves before anything is reloaded, so edits and the current wait
                        // dialog stay as they are. A No answer falls through and reloads without
                        // saving.
                        return;
                    }
                }
                // Close opened WaitDialogForm.
                waitDialog.Hide();

                // Create a new one and show it.
                waitDialog = new DevExpress.Utils.WaitDialogForm("Đang tải dữ liệu ...", GARRERIAMain.ResourceManager.GetLocalizedText("Vui lòng chờ trong giây lát!", "Vui lòng chờ trong giây lát!"), new Size(350, 50));
                // The range goes onto the business object before LoadData, so the load runs with
                // the form's current dayStart and dayEnd.
                mHr_Time_Work_V4.Day_Start = dayStart;
                mHr_Time_Work_V4.Day_End = dayEnd;
                mHr_Time_Work_V4.LoadData();
                // Runs only after a load that did not throw; when LoadData throws, control jumps
                // to the catch and this step is skipped.
                ApplyColumnEditPermissions();
                // Close opened WaitDialogForm.
                waitDialog.Hide();
            }
            catch (GARRERIAException ex)
            {
                // Close opened WaitDialogForm.
                waitDialog.Hide();
                // Only GARRERIAException is caught here. The wait dialog is hidden first so the
                // message box is not covered.
                GARRERIAMessageBox.ShowInfoMessage(ex.Message);
                ExceptionManager.SaveLogError("FrmHr_Time_Work_V3_Edit Load_Data_To_Grid", ex);
            }
        }

        #region Event Handlers
        /// <summary>
        /// Refresh goes through the combo filter, which can change what is loaded, not through
        /// ReloadData directly.
        /// </summary>
        private void OnRefreshClick(object sender, EventArgs e)
        {
            ApplyComboFilter();
        }
        #endregion

        private void OnPlaceholderClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only data rows are styled; DevExpress gives group and other special rows negative
        /// handles. Any exception from a conversion or lookup goes to ProcessException so one bad
        /// cell does not break painting.
        /// </summary>
        private void ApplyRowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == "mau_Ngay_Nghi")
                    {
                        // The cell value is used as the primary key of "#Lich_Chung", since
                        // Rows.Find searches on that key. The exact white string is skipped, so
                        // those cells keep the grid's default background.
                        DataRow row = mHr_Time_Work_V4.DataSet.Tables["#Lich_Chung"].Rows.Find(e.CellValue.ToString());
                        if (row != null)
                        {
                            if (row["mau_Ngay"].ToString() != "RGB (255; 255; 255);")
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)row["mau_Ngay"]);
                            }
                        }
                    }
                    else if (e.Column.FieldName == "mau_Ngay_TN")
                    {
                        DataRow row = mHr_Time_Work_V4.DataSet.Tables["#Lich_Chung"].Rows.Find(e.CellValue.ToString());
                        if (row != null)
                        {
                            if (row["mau_Ngay"].ToString() != "RGB (255; 255; 255);")
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)row["mau_Ngay"]);
                            }
                        }
                    }
                    else if (e.Column.FieldName == "mau_Ngay_NC")
                    {
                        DataRow row = mHr_Time_Work_V4.DataSet.Tables["#Lich_Chung"].Rows.Find(e.CellValue.ToString());
                        if (row != null)
                        {
                            if (row["mau_Ngay"].ToString() != "RGB (255; 255; 255);")
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)row["mau_Ngay"]);
                            }
                        }
                    }
                    else if (e.Column.FieldName.StartsWith("N_") && !e.Column.FieldName.StartsWith("N_IO"))
                    {
                        // Setting ForeColor to BackColor hides the text: a cell whose date equals
                        // dayStart looks empty. Prefix tests run before the suffix tests below, so
                        // a column named N_x_Edit is handled here as a date.
                        if ((Convert.ToDateTime(e.CellValue).CompareTo(dayStart) == 0))
                        {
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }
                    }
                    else if (e.Column.FieldName == "Khoa_Cham_Cong_ID")
                    {
                        // A flag of 1 marks the row red; any other value leaves the default look.
                        if (Convert.ToInt16(e.CellValue) == 1)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                    else if (e.Column.FieldName == "Khoa_Cham_Cong_HRM")
                    {
                        if (Convert.ToInt16(e.CellValue) == 1)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                    else if (e.Column.FieldName.EndsWith("_Edit"))
                    {
                        // Negative values get a red background, positive values are hidden, and
                        // zero stays visible with no change. For example, -0.5 shows red and 2
                        // shows as blank.
                        if (Convert.ToDecimal(e.CellValue) < 0)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                        else if (Convert.ToDecimal(e.CellValue) > 0)
                        {
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }
                    }
                    else if (e.Column.FieldName.EndsWith("_Stt"))
                    {
                        // occ_Stt is left out of the hiding rule and always shows its value.
                        if (!(e.Column.FieldName == "occ_Stt"))
                        {
                            if (Convert.ToDecimal(e.CellValue) > 0)
                            {
                                e.Appearance.ForeColor = e.Appearance.BackColor;
                            }
                        }
                    }
                    else if (e.Column.FieldName.StartsWith("N_IO") || e.Column.FieldName == "chb_NV_Trai_Phep_Ngay")
                    {
                        if (Convert.ToDecimal(e.CellValue) > 0)
                        {
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }
                    }
                    else if (e.Column.FieldName == "Hr_Create_DateTime")
                    {
                        // Any value whose text is longer than three characters turns red. DBNull
                        // gives an empty string, length 0, so it stays plain; a null value throws
                        // and ends in the catch below.
                        if (((string)(e.CellValue).ToString()).Length > 3)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Disposes the form's component container only on an explicit Dispose, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
