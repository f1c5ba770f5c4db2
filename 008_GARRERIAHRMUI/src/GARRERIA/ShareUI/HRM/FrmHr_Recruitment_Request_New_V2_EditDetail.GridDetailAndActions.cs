/*
 * Sets up the recruitment request detail grid and handles the form's customize, save and submit
 * actions. BindGridDetail builds the grid from RequestDetail's dataset and binds it. Only one
 * customization form is kept at a time: the customizationForm field holds it, and it is disposed
 * before a new one covering MainGrid and detailGrid is created. Submitting runs
 * RequestDetail.UpdateData, then submits the request whose Request_ID is on the first row of
 * DataObject's table. Failures are passed to the exception manager and shown in a localized error
 * message.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using System;
using GARRERIA.HRMBusiness.Recruitment;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public partial class FrmHr_Recruitment_Request_New_V2_EditDetail : Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Each ID column becomes a multi-column combo whose lookup table is found by name in
        /// RequestDetail.DataSet, and its matching name column becomes a text column. WorkGroupName
        /// is the only text column given false as its first flag, so changing that call affects
        /// that column alone.
        /// </summary>
        public void BindGridDetail()
        {
            // The grid is created from the detail dataset first, because every column setup below
            // and BindData at the end act on the grid this call builds.
            detailGrid.CreateGrid(RequestDetail.DataSet, RequestDetail.DataTable, RequestDetail.TableName);
            detailGrid.SetComboMultiColumn(RequestDetail.GetFieldInfo("Company_ID"), RequestDetail.DataSet.Tables["HR_Recruitment_Request_Detail_Company_Multi"], "CompanyName", "Company_ID", ComboComType.NameOnly, true);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("CompanyName"), true, false);
            detailGrid.SetComboMultiColumn(RequestDetail.GetFieldInfo("WorkingUnit_ID"), RequestDetail.DataSet.Tables["HR_Recruitment_Request_Detail_WorkingUnit_Multi"], "WorkingUnitName", "WorkingUnit_ID", ComboComType.NameOnly, true);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("WorkingUnitName"), true, false);
            detailGrid.SetComboMultiColumn(RequestDetail.GetFieldInfo("Department_ID"), RequestDetail.DataSet.Tables["HR_Recruitment_Request_Detail_Department_Multi"], "DepartmentName", "Department_ID", ComboComType.NameOnly, true);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("DepartmentName"), true, false);
            detailGrid.SetComboMultiColumn(RequestDetail.GetFieldInfo("Position_ID"), RequestDetail.DataSet.Tables["HR_Recruitment_Request_Detail_Position_Multi"], "Position_ID", "Position_ID", ComboComType.NameOnly, true);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("PositionName"), true, false);
            detailGrid.SetComboMultiColumn(RequestDetail.GetFieldInfo("WorkGroup_ID"), RequestDetail.DataSet.Tables["HR_Recruitment_RequestD_WorkGroup_Multi_Multi"], "WorkGroupName", "WorkGroup_ID", ComboComType.NameOnly, true);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("WorkGroupName"), false, false);
            detailGrid.SetNumberColumn(RequestDetail.GetFieldInfo("NumberRecruitment"), 0);
            detailGrid.SetDateColumn(RequestDetail.GetFieldInfo("ApproveDate"), "", "");
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("Note"), true, false);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("Sex"), true, false);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("University"), true, false);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("Origin_Place"), true, false);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("JD_Detail"), true, false);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("RecruitmentReasonNote"), true, false);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("Reason"), true, false);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("ContractType_ID"), true, false);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("Pro_Salary"), true, false);
            detailGrid.SetNumberColumn(RequestDetail.GetFieldInfo("Salary"), 0);
            detailGrid.SetNumberColumn(RequestDetail.GetFieldInfo("Salary_Deductions"), 0);
            detailGrid.SetNumberColumn(RequestDetail.GetFieldInfo("Other_Salary"), 0);
            detailGrid.SetNumberColumn(RequestDetail.GetFieldInfo("AppPer_Salary"), 0);
            detailGrid.SetNumberColumn(RequestDetail.GetFieldInfo("FX_Salary"), 0);
            detailGrid.SetCheckColumn(RequestDetail.GetFieldInfo("Phone_Support"));
            detailGrid.SetCheckColumn(RequestDetail.GetFieldInfo("Insurance_Till"));
            detailGrid.SetCheckColumn(RequestDetail.GetFieldInfo("Luu_tru_hoso"));
            detailGrid.SetCheckColumn(RequestDetail.GetFieldInfo("Completed"));
            detailGrid.SetCheckColumn(RequestDetail.GetFieldInfo("AmountApproved"));
            detailGrid.SetDateColumn(RequestDetail.GetFieldInfo("CandidateDateOfReceipt"), "", "");
            detailGrid.SetDateColumn(RequestDetail.GetFieldInfo("SucssesfulCandidatesOfTheDateOfTheHandle"), "", "");
            detailGrid.SetDateColumn(RequestDetail.GetFieldInfo("DateStartWork"), "", "");
            detailGrid.SetDateColumn(RequestDetail.GetFieldInfo("ExpirationDate"), "", "");
            detailGrid.SetDateColumn(RequestDetail.GetFieldInfo("DateReportPersonnel"), "", "");
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("NumRecruited"), true, false);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("UpdatedNote"), true, false);
            detailGrid.SetDateColumn(RequestDetail.GetFieldInfo("CreatedDate"), "", "");
            detailGrid.SetDateColumn(RequestDetail.GetFieldInfo("UpdatedDate"), "", "");
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("CreatedUser"), true, false);
            detailGrid.SetTextColumn(RequestDetail.GetFieldInfo("UpdatedUser"), true, false);

            // Binding runs only after every column has been configured, so the data is shown with
            // the editors set above.
            detailGrid.BindData();
        }

        /// <summary>
        /// Opens the customization window at the fixed point 850, 550 and passes this form's name
        /// as the grid type. The cast throws InvalidCastException if sender is not a
        /// GARRERIAButton.
        /// </summary>
        private void OnCustomizeClick(object sender, EventArgs e)
        {
            GARRERIAButton btn = (GARRERIA.Base.Controls.GARRERIAButton)sender;
            FormCustomization(new System.Drawing.Point(850, 550), base.GARRERIAMain, "FrmHr_Recruitment_Request_New_V2_EditDetail");
        }
        protected void FormCustomization(System.Drawing.Point showpoint, GARRERIAMain ftsmain, string typegrid)
        {
            // Disposing any earlier window first keeps at most one customization form alive and
            // referenced by the field.
            DestroyCustomization();

            List<GARRERIADataGrid> allgrid = new List<GARRERIADataGrid>();
            // Both grids are handed over, the main grid before the detail grid, so one window
            // customizes the whole form.
            allgrid.Add(MainGrid);
            allgrid.Add(detailGrid);

            customizationForm = new Base.Forms.CustomizationForm(this, allgrid, ftsmain, true, true);
            // As an owned form it stays with this form in Windows Forms, minimizing and closing
            // together with it.
            AddOwnedForm(customizationForm);

            customizationForm.ShowCustomization(showpoint);
        }

        /// <summary>
        /// This can be called any number of times, because clearing the field makes later calls and
        /// FormCustomization see no open window.
        /// </summary>
        protected void DestroyCustomization()
        {
            if (customizationForm != null)
            {
                customizationForm.Dispose();
                customizationForm = null;
            }
        }

        /// <summary>
        /// Saving is delegated to SaveRecord, and any exception reaches the caller unchanged.
        /// </summary>
        private void OnActionClick(object sender, EventArgs e)
        {
            try
            {
                SaveRecord();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            try
            {
                // Detail edits are pushed through UpdateData before the request is submitted.
                RequestDetail.UpdateData();
                // Submission happens only when the detail table has at least one row. With zero
                // rows, the user gets an error message and the method returns without showing the
                // success message.
                if (this.RequestDetail.DataTable.Rows.Count > 0)
                {
                    // Rows[0] throws if DataObject's table is empty, and the catch below handles
                    // that like any other failure.
                    recruitmentRequest.Submit(DataObject.DataTable.Rows[0]["Request_ID"].ToString());
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("Dữ liệu không có thay đổi!");
                    return;
                }
      
                GARRERIAMessageBox.ShowInfoMessage("Bạn đã lưu dữ liệu thành công!");
            }
            catch (Exception ex)
            {
                // The exception is logged first, then the ER003 template is filled with the field
                // name and the full exception text for the user.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                GARRERIAMessageBox.ShowErrorMessage(MiscUtil.Format(GARRERIAMain.MsgManager.Localize("ER003"), "HRM_Request_ID", ex.ToString()));
            }
        }
    }
}
