/*
 * Handles the employee list's context-menu commands by opening a form for the focused grid row,
 * and reloads the quick employee view when that form closes with OK. Each click first resolves a
 * permission list and reads the focused row's employee id, full name and document id. It then
 * switches on the clicked menu item's Name to pick and configure the form. Most cases tag the
 * form's title with the employee id and name while the dialog is open, then restore the original
 * title. A GARRERIAException is reported and logged, except one raised by the reload, which goes
 * to background exception handling.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Recruitment;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : GARRERIA.Base.Forms.FrmDataList
    {
       

        /// <summary>
        /// Menu click handler: sender is cast to ToolStripMenuItem to read its Name, so it must be
        /// one. Only cases that set showload lead to a reload. Three cases can leave early through
        /// return when their picked row is null, and that also skips the reload.
        /// </summary>
        private void OnItemClick(object sender, EventArgs e)
        {
            try
            {
                // Records whether the opened form reported OK; it is read only after the switch,
                // where true triggers employeeViewQuick.LoadData.
                bool showload = false;
                // The quick-permission setting picks the permission source. False keeps the form's
                // own MyList; true fetches a list for the logged-in user's EmployeeId.
                // Convert.ToBoolean turns a null setting into false. Several cases below pass
                // MyList directly and so ignore this choice.
                bool pms = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemConfigs.GARRERIAMain_Permission_Quick]);
                List<UserPermission> permissionList = MyList;
                if (pms)
                    permissionList = Json_Data.CheckColumnPermission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId);
                string empID = string.Empty;
                string emp_full_name = string.Empty, document_id = string.Empty;
                // A negative DevExpress row handle means no data row is focused, for example a
                // group row or an empty grid. In that case the three values stay empty and the
                // check below ends the method.
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // Cells are read by field name and turned into strings with ToString. A DBNull
                    // cell gives an empty string, so a row whose Employee_Id is DBNull is stopped
                    // by the empty check below.
                    empID = this.grid.ViewGrid.GetFocusedRowCellValue("Employee_Id").ToString();
                    emp_full_name = this.grid.ViewGrid.GetFocusedRowCellValue("Full_Name_Vn").ToString();
                    document_id = this.grid.ViewGrid.GetFocusedRowCellValue("Document_Id").ToString();
                }

                // Every case depends on a non-empty empID, so nothing opens when no row is focused
                // or the id cell is empty.
                if (string.IsNullOrEmpty(empID))
                    return;
                // The clicked item's Name chooses the case. A name with no matching case opens
                // nothing and leaves showload false, so no reload follows.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    // Two-step flow: the status list lets the user pick a record, and on OK its
                    // Current_Row opens in an edit form with the New, Delete and Edit buttons
                    // hidden. The edit form's result is discarded and showload is never set, so
                    // the grid is not reloaded.
                    case "BarSalaryEmp"://Lương nhân viên
                        FrmHr_Employee_Status_List salary_list = new FrmHr_Employee_Status_List(GARRERIAMain, Hr_Employee_Status_Temp.xml_key, empID, emp_full_name);
                        if (salary_list.ShowDialog(this) == DialogResult.OK)
                        {
                            DataRow MarkerRow = salary_list.Current_Row;
                            // A null row leaves the whole method through return rather than break,
                            // which also skips the reload block at the end.
                            if (MarkerRow == null) return;

                            // ToolBar = { ... } is a nested object initializer: it sets properties
                            // on the existing ToolBar object rather than assigning a new one, and
                            // it runs before ShowDialog.
                            DialogResult result = new FrmHr_Employee_Status_Temp_New_EditList(GARRERIAMain, MarkerRow, true)
                            {
                                ToolBar =
                                        {
                                            NewVisible = DevExpress.XtraBars.BarItemVisibility.Never,
                                            DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never,
                                            EditVisible = DevExpress.XtraBars.BarItemVisibility.Never
                                        }
                            }.ShowDialog(this);

                            // This break leaves the switch from inside the OK branch; the break
                            // after the if covers the path where the list did not return OK.
                            break;
                        }

                        break;

                    // Same two-step flow as the salary case, except the picked row comes from the
                    // list's ResultRowUpdate instead of Current_Row.
                    case "BarEmployee_Position"://Vị trí của nhân viện
                        FrmHr_Employee_Position_List position_list = new FrmHr_Employee_Position_List(GARRERIAMain, Hr_Employee_Position_Temp.xml_key, empID, emp_full_name);
                        if (position_list.ShowDialog(this) == DialogResult.OK)
                        {
                            DataRow MarkerRow = position_list.ResultRowUpdate;
                            if (MarkerRow == null) return;

                            DialogResult result = new FrmHr_Employee_Position_Temp_New_EditList(GARRERIAMain, MarkerRow, true)
                            {
                                ToolBar =
                                        {
                                            NewVisible = DevExpress.XtraBars.BarItemVisibility.Never,
                                            DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never,
                                            EditVisible = DevExpress.XtraBars.BarItemVisibility.Never
                                        }
                            }.ShowDialog(this);

                            break;
                        }

                        break;

                    // Same two-step flow, using the contract list's Current_Row. BarLabor_Contract
                    // below opens the same list on its own, tags its title and reloads on OK
                    // instead.
                    case "BarEmployee_Contract"://Hợp đồng của nhân viên
                        FrmHr_Employee_Contract_List contract_list = new FrmHr_Employee_Contract_List(GARRERIAMain, Hr_Employee_Contract_Temp.xml_key, empID, emp_full_name);
                        if (contract_list.ShowDialog(this) == DialogResult.OK)
                        {
                            DataRow MarkerRow = contract_list.Current_Row;
                            if (MarkerRow == null) return;

                            DialogResult result = new FrmHr_Employee_Contract_Temp_New_EditList(GARRERIAMain, MarkerRow, true)
                            {
                                ToolBar =
                                        {
                                            NewVisible = DevExpress.XtraBars.BarItemVisibility.Never,
                                            DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never,
                                            EditVisible = DevExpress.XtraBars.BarItemVisibility.Never
                                        }
                            }.ShowDialog(this);

                            break;
                        }

                        break;

                    case "BarInformation_Employee":

                        {
                            // Here the id is read again from the focused DataRow through
                            // GetDataRow instead of reusing empID. Because empID was non-empty, a
                            // data row is focused at this point.
                            string employee_id = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)["Employee_Id"].ToString();
                            Hr_Employee_Infor emp_info = new Hr_Employee_Infor(GARRERIAMain, true, true);
                            emp_info.LoadDataByID(employee_id);
                            // The detail form opens only when the load returned at least one row,
                            // and it uses the first row. With no rows nothing is shown, and this
                            // case never reloads.
                            if (emp_info.DataTable.Rows.Count > 0)
                            {
                                DataRow MarkerRow = emp_info.DataTable.Rows[0];
                                FrmHr_Employee_Info_Temp_New_EditDetail FrmDetail = new FrmHr_Employee_Info_Temp_New_EditDetail(GARRERIAMain, MarkerRow);
                                DialogResult result = FrmDetail.ShowDialog(this);
                            }
                            break;
                        }
                    case "BarOthers_Employee":
                        {
                            string employee_id = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)["Employee_Id"].ToString();
                            // Same loading step as the previous case, but for the employee's
                            // "other" record.
                            Hr_Employee_Other emp_info = new Hr_Employee_Other(GARRERIAMain, true, true);
                            emp_info.LoadDataByID(employee_id);
                            if (emp_info.DataTable.Rows.Count > 0)
                            {
                                DataRow MarkerRow = emp_info.DataTable.Rows[0];
                                FrmHr_Employee_Other_Temp_New_EditDetail FrmDetail = new FrmHr_Employee_Other_Temp_New_EditDetail(GARRERIAMain, MarkerRow);
                                DialogResult result = FrmDetail.ShowDialog(this);
                            }
                            else
                            {
                                // When no record exists, the detail form still opens, built from a
                                // freshly generated Guid, the employee id and three true flags
                                // instead of an existing row.
                                FrmHr_Employee_Other_Temp_New_EditDetail FrmDetail = new FrmHr_Employee_Other_Temp_New_EditDetail(GARRERIAMain, Guid.NewGuid(), employee_id, true, true, true);
                                DialogResult result = FrmDetail.ShowDialog(this);
                            }
                            break;
                        }
                    case "BarQualification_Employee":
                        {
                            // Qualification and state levels share one edit list and differ only
                            // in the Hr_Politics_Level_Type passed: POLITICS here, STATE in the
                            // next case. An OK result sets showload.
                            DialogResult result = new FrmHr_Employee_Politics_Level_EditList(GARRERIAMain, empID, true, true, Hr_Politics_Level_Type.POLITICS, permissionList).ShowDialog(this);
                            if (result == DialogResult.OK)
                                showload = true;
                            break;
                        }
                    case "BarState_Employee":
                        {
                            DialogResult result = new FrmHr_Employee_Politics_Level_EditList(GARRERIAMain, empID, true, true, Hr_Politics_Level_Type.STATE, permissionList).ShowDialog(this);
                            if (result == DialogResult.OK)
                                showload = true;
                            break;
                        }
                    case "BarInformation":
                        {
                            // The employee info form receives empID and the resolved permission
                            // list; only an OK result leads to the reload.
                            DialogResult result = new FrmHr_Employee_Info(GARRERIAMain, empID, true, (permissionList)).ShowDialog(this);
                            if (result == DialogResult.OK)
                                showload = true;
                            break;
                        }
                    case "BarCertification":
                        {
                            Guid id = new Guid();
                            FrmHr_Certification frm = new FrmHr_Certification(GARRERIAMain, empID, true, true, id, permissionList);
                            #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                            // The tagging steps here repeat in most later cases: save Text,
                            // replace it while the dialog is open, then restore it. The array has
                            // five elements because "@" + "&prm_hr_employee_id=" concatenates into
                            // one string. The elements are the old title, that marker, empID,
                            // "&prm_id=" and emp_full_name. The value after "&prm_id=" is the full
                            // name, not an id. The array goes to SelectConcat, and its result
                            // becomes the title.
                            string oldTitle = frm.Text;

                            frm.Text = new string[] { oldTitle, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                            #endregion

                            if (frm.ShowDialog(this) == DialogResult.OK)
                                showload = true;

                            // The restore runs once ShowDialog returns, whatever the result, so
                            // the form's Text is back to its original value after the dialog
                            // closes.
                            frm.Text = oldTitle;
                            break;
                        }

                    case "BarEmergency":
                        {
                            // Emergency contacts follow the same pattern, except the dialog result
                            // is stored first and the title restored before showload is decided;
                            // the effect is the same.
                            FrmHr_Emergency_Contact_EditList frm = new FrmHr_Emergency_Contact_EditList(this.GARRERIAMain, empID, true, true, permissionList, 0);
                            #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                            string oldTitle = frm.Text;

                            frm.Text = new string[] { oldTitle, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                            #endregion

                            DialogResult result = frm.ShowDialog(this);

                            frm.Text = oldTitle;
                            if (result == DialogResult.OK)
                                showload = true;
                            break;
                        }
                    case "BarLabor_Contract":
                        // Opens the same contract list as BarEmployee_Contract, but as a single
                        // tagged dialog that reloads on OK instead of opening an edit form for a
                        // picked row.
                        FrmHr_Employee_Contract_List Labor_Contract = new FrmHr_Employee_Contract_List(GARRERIAMain, Hr_Employee_Contract_Temp.xml_key, empID, emp_full_name);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleEmLC = Labor_Contract.Text;

                        Labor_Contract.Text = new string[] { oldTitleEmLC, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        // The name is also handed over through Employee_Name, in addition to being
                        // part of the tagged title.
                        Labor_Contract.Employee_Name = emp_full_name;
                        #endregion

                        if (Labor_Contract.ShowDialog(this) == DialogResult.OK)
                            showload = true;

                        Labor_Contract.Text = oldTitleEmLC;
                        break;

                    case "BarLabor_Employee_Contract":
                        // Contract edit list that, unlike the contract list above, takes the
                        // resolved permission list; it also receives Employee_Name.
                        FrmHr_Employee_Contract_EditList Labor_Employee_Contract = new FrmHr_Employee_Contract_EditList(GARRERIAMain, empID, true, true, permissionList);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleEmLCE = Labor_Employee_Contract.Text;

                        Labor_Employee_Contract.Text = new string[] { oldTitleEmLCE, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        Labor_Employee_Contract.Employee_Name = emp_full_name;
                        #endregion

                        if (Labor_Employee_Contract.ShowDialog(this) == DialogResult.OK)
                            showload = true;

                        Labor_Employee_Contract.Text = oldTitleEmLCE;
                        break;
                    case "BarChange_InComPany"://Lịch sử công tác trong công ty
                        // The in-company work history form gets only the employee id and one true
                        // flag; no permission list is passed.
                        FrmHr_Employee_History_InCompany xem_lich_su_cong_tac_trong_cong_ty = new FrmHr_Employee_History_InCompany(GARRERIAMain, empID, true);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleLS = xem_lich_su_cong_tac_trong_cong_ty.Text;

                        xem_lich_su_cong_tac_trong_cong_ty.Text = new string[] { oldTitleLS, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion

                        if (xem_lich_su_cong_tac_trong_cong_ty.ShowDialog(this) == DialogResult.OK)
                            showload = true;

                        xem_lich_su_cong_tac_trong_cong_ty.Text = oldTitleLS;
                        break;
                    case "BarHistories_BeforeEmp"://Lịch sử làm việc NSV chưa thuộc công ty
                        // Work history from before the employee joined; it takes the resolved
                        // permissions and a trailing 0, like several other edit lists here.
                        FrmHr_Employee_History Histories_BeforeEmp = new FrmHr_Employee_History(GARRERIAMain, empID, true, true, permissionList, 0);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleHistories_BeforeEmp = Histories_BeforeEmp.Text;

                        Histories_BeforeEmp.Text = new string[] { oldTitleHistories_BeforeEmp, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion

                        if (Histories_BeforeEmp.ShowDialog(this) == DialogResult.OK)
                            showload = true;

                        Histories_BeforeEmp.Text = oldTitleHistories_BeforeEmp;
                        break;
                    case "BarProfileRetail":
                        // BarProfileRetail and BarProfileExit open the same FrmHr_Profile_Exit.
                        // They differ only in the fifth constructor argument: true here, false in
                        // the next case.
                        FrmHr_Profile_Exit xembotricanbo = new FrmHr_Profile_Exit(GARRERIAMain, empID, true, true, true, permissionList, 0);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitlexembotricanbo = xembotricanbo.Text;

                        xembotricanbo.Text = new string[] { oldTitlexembotricanbo, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (xembotricanbo.ShowDialog(this) == DialogResult.OK)
                            showload = true;

                        xembotricanbo.Text = oldTitlexembotricanbo;
                        break;
                    case "BarProfileExit"://Bồi thường thôi việc
                        FrmHr_Profile_Exit hoso_thoi_viec = new FrmHr_Profile_Exit(GARRERIAMain, empID, true, true, false, permissionList, 0);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitlehoso_thoi_viec = hoso_thoi_viec.Text;

                        hoso_thoi_viec.Text = new string[] { oldTitlehoso_thoi_viec, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (hoso_thoi_viec.ShowDialog(this) == DialogResult.OK)
                            showload = true;

                        hoso_thoi_viec.Text = oldTitlehoso_thoi_viec;
                        break;
                    case "BarWorkResume"://Lịch sử hợp đồng BHXH
                        FrmHr_Employee_History_Unjoin_Ins_EditList lich_su_hop_dong_bhxh = new FrmHr_Employee_History_Unjoin_Ins_EditList(GARRERIAMain, empID, true, true, permissionList, 0);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleBHXH = lich_su_hop_dong_bhxh.Text;

                        // The tagging array is split over several lines here, but it holds the
                        // same five elements as elsewhere.
                        lich_su_hop_dong_bhxh.Text = new string[]
                        {
                                    oldTitleBHXH, "@" +
                                    "&prm_hr_employee_id=", empID,
                                    "&prm_id=", emp_full_name
                        }.SelectConcat();
                        #endregion

                        if (lich_su_hop_dong_bhxh.ShowDialog(this) == DialogResult.OK)
                            showload = true;

                        lich_su_hop_dong_bhxh.Text = oldTitleBHXH;
                        break;
                    case "BarSchool_Records"://Hồ sơ trình độ học vấn
                        // The education records edit list takes the resolved permissions and is
                        // tagged and restored like the cases above.
                        FrmHr_Employee_Education_EditList frm_Detail_hoso_trinh_do_hoc_van = new FrmHr_Employee_Education_EditList(GARRERIAMain, empID, true, true, permissionList);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitlehoso_trinh_do_hoc_van = frm_Detail_hoso_trinh_do_hoc_van.Text;

                        frm_Detail_hoso_trinh_do_hoc_van.Text = new string[]
                        {
                                    oldTitlehoso_trinh_do_hoc_van, "@" +
                                    "&prm_hr_employee_id=", empID,
                                    "&prm_id=", emp_full_name
                        }.SelectConcat();
                        #endregion

                        if (frm_Detail_hoso_trinh_do_hoc_van.ShowDialog(this) == DialogResult.OK)
                            showload = true;

                        frm_Detail_hoso_trinh_do_hoc_van.Text = oldTitlehoso_trinh_do_hoc_van;
                        break;
                    case "BarCheckup"://Kiểm tra sức khỏe
                        // The health check form is given MyList instead of permissionList, so the
                        // quick-permission setting does not change what it receives.
                        FrmHr_Employee_Health_EditList KIEMTRA_SUCKHOE = new FrmHr_Employee_Health_EditList(GARRERIAMain, empID, true, true, MyList);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleKIEMTRA_SUCKHOE = KIEMTRA_SUCKHOE.Text;

                        KIEMTRA_SUCKHOE.Text = new string[]
                        {
                                    oldTitleKIEMTRA_SUCKHOE, "@" +
                                    "&prm_hr_employee_id=", empID,
                                    "&prm_id=", emp_full_name
                        }.SelectConcat();
                        #endregion

                        if (KIEMTRA_SUCKHOE.ShowDialog(this) == DialogResult.OK)
                            showload = true;

                        KIEMTRA_SUCKHOE.Text = oldTitleKIEMTRA_SUCKHOE;
                        break;
                    case "BarExtraInformation":
                        // The cast gives the null second argument the FrmDataList type; the
                        // trailing arguments match the other edit lists, with permissions and 0.
                        FrmHr_Employee_Other_Detail extra_information_Frm = new FrmHr_Employee_Other_Detail(GARRERIAMain, (GARRERIA.Base.Forms.FrmDataList)null, true, empID, emp_full_name, true, permissionList, 0);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitledstt = extra_information_Frm.Text;

                        extra_information_Frm.Text = new string[]
                        {
                                    oldTitledstt, "@" +
                                    "&prm_hr_employee_id=", empID,
                                    "&prm_id=", emp_full_name
                        }.SelectConcat();
                        #endregion
                        if (extra_information_Frm.ShowDialog(this) == DialogResult.OK) { showload = true; }
                        extra_information_Frm.Text = oldTitledstt;
                        break;
                    case "BarPolitics_Involved":
                        // Same shape as the extra-information case, but the null is typed as Form
                        // and there is no trailing 0.
                        FrmHr_Employee_Politics_Detail FrmHr_Employee_Politics_Detail = new FrmHr_Employee_Politics_Detail(GARRERIAMain, (Form)null, true, empID, emp_full_name, true, permissionList);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleFrmHr_Employee_Politics_Detail = FrmHr_Employee_Politics_Detail.Text;

                        FrmHr_Employee_Politics_Detail.Text = new string[]
                        {
                                    oldTitleFrmHr_Employee_Politics_Detail, "@" +
                                    "&prm_hr_employee_id=", empID,
                                    "&prm_id=", emp_full_name
                        }.SelectConcat();
                        #endregion
                        if (FrmHr_Employee_Politics_Detail.ShowDialog(this) == DialogResult.OK)
                            showload = true;
                        FrmHr_Employee_Politics_Detail.Text = oldTitleFrmHr_Employee_Politics_Detail;
                        break;
                    case "BarArmed"://Quyết định hoàn thành nghĩa vụ XNOL
                        // The armed-service and reward cases share FrmDm_Emp_Reward_EditList and
                        // differ only in Reward_Type: ARMORIAL here, INSIGNIA in
                        // barHr_Employee_Reward. Neither saves the old title, so the tagged title
                        // stays on the form after the dialog closes.
                        FrmDm_Emp_Reward_EditList frmDm_Emp_ArmedComplish = new FrmDm_Emp_Reward_EditList(GARRERIAMain, Reward_Type.ARMORIAL, empID);
                        frmDm_Emp_ArmedComplish.Text = new string[]
                        {
                            frmDm_Emp_ArmedComplish.Text, "@" +
                            "&prm_hr_employee_id=", empID,
                            "&prm_id=", emp_full_name
                        }.SelectConcat();
                        // The form is shown modally, owned by this list.
                        if (frmDm_Emp_ArmedComplish.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        break;
                    case "barHr_Employee_Reward":

                        // Same form as BarArmed with the INSIGNIA type; an OK result sets
                        // showload.
                        FrmDm_Emp_Reward_EditList FrmHr_Employee_Reward = new FrmDm_Emp_Reward_EditList(GARRERIAMain, Reward_Type.INSIGNIA, empID);
                        FrmHr_Employee_Reward.Text = new string[] { FrmHr_Employee_Reward.Text, "@"
                                                        + "&prm_hr_employee_id=", empID
                                                        , "&prm_id=", emp_full_name  }.SelectConcat();
                        if (FrmHr_Employee_Reward.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        break;
                    case "BarOrgaNization":
                        // BarOrgaNization passes string.Empty where the change-history cases
                        // further down pass an Hr_Show_Menu value, and it uses permissionList
                        // rather than MyList.
                        FrmHr_Employee_Position_EditList FrmOrgaNization = new FrmHr_Employee_Position_EditList(GARRERIAMain, empID, true, true, string.Empty, permissionList);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleFrmOrgaNization = FrmOrgaNization.Text;

                        FrmOrgaNization.Text = new string[] { oldTitleFrmOrgaNization, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (FrmOrgaNization.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        FrmOrgaNization.Text = oldTitleFrmOrgaNization;
                        break;
                    case "barPosition_Concurrently":
                        // Concurrent positions use the same argument shape as BarOrgaNization:
                        // empID, two true flags, string.Empty and the resolved permissions.
                        FrmHr_Employee_Position_Concurrently_EditList FrmConcurrently = new FrmHr_Employee_Position_Concurrently_EditList(GARRERIAMain, empID, true, true, string.Empty, permissionList);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleFrmConcurrently = FrmConcurrently.Text;

                        FrmConcurrently.Text = new string[] { oldTitleFrmConcurrently, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (FrmConcurrently.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        FrmConcurrently.Text = oldTitleFrmConcurrently;
                        break;
                    case "barPosition":
                        // Opens the position list as one tagged dialog with a reload on OK.
                        // BarEmployee_Position opens the same list but then edits the picked row
                        // without reloading.
                        FrmHr_Employee_Position_List FrmPosition = new FrmHr_Employee_Position_List(GARRERIAMain, Hr_Employee_Position_Temp.xml_key, empID, emp_full_name);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleFrmPosition = FrmPosition.Text;

                        FrmPosition.Text = new string[] { oldTitleFrmPosition, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (FrmPosition.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        FrmPosition.Text = oldTitleFrmPosition;
                        break;
                    case "barStatus":
                        // The status edit list takes the resolved permissions; OK reloads the
                        // grid.
                        FrmHr_Employee_Status_EditList FStatus = new FrmHr_Employee_Status_EditList(GARRERIAMain, empID, true, true, permissionList);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleFStatus = FStatus.Text;

                        FStatus.Text = new string[] { oldTitleFStatus, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (FStatus.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        FStatus.Text = oldTitleFStatus;
                        break;
                    case "BarSalary":
                        // Same status list as BarSalaryEmp, but shown once with a tagged title,
                        // and OK reloads rather than opening an edit form.
                        FrmHr_Employee_Status_List BarSalary = new FrmHr_Employee_Status_List(GARRERIAMain, Hr_Employee_Status_Temp.xml_key, empID, emp_full_name);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleBarSalary = BarSalary.Text;

                        BarSalary.Text = new string[] { oldTitleBarSalary, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (BarSalary.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        BarSalary.Text = oldTitleBarSalary;
                        break;
                    case "barTraining":
                        // The training form takes no permission list, only the employee id and two
                        // true flags.
                        FrmHr_Employee_Training FrmTraining = new FrmHr_Employee_Training(GARRERIAMain, empID, true, true);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleFrmTraining = FrmTraining.Text;

                        FrmTraining.Text = new string[] { oldTitleFrmTraining, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (FrmTraining.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        FrmTraining.Text = oldTitleFrmTraining;
                        break;
                    case "barRewards":
                        // Rewards and faults share FrmHr_Employee_Rewards_Faults and are told
                        // apart by Hr_Employee_Rewards_Faults_Type: Rewards here, Faults in the
                        // next case.
                        FrmHr_Employee_Rewards_Faults FrmRewards = new FrmHr_Employee_Rewards_Faults(GARRERIAMain, empID, Hr_Employee_Rewards_Faults_Type.Rewards, true, true, permissionList, 0);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleFrmRewards = FrmRewards.Text;

                        FrmRewards.Text = new string[] { oldTitleFrmRewards, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (FrmRewards.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        FrmRewards.Text = oldTitleFrmRewards;
                        break;
                    case "barFaults":
                        FrmHr_Employee_Rewards_Faults FrmFaults = new FrmHr_Employee_Rewards_Faults(GARRERIAMain, empID, Hr_Employee_Rewards_Faults_Type.Faults, true, true, permissionList, 0);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleFrmFaults = FrmFaults.Text;

                        FrmFaults.Text = new string[] { oldTitleFrmFaults, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (FrmFaults.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        FrmFaults.Text = oldTitleFrmFaults;
                        break;
                    case "barLeave":
                        // Leave is shown for the current year, bounded by DayStartOfCurrentYear
                        // and DayEndOfCurrentYear taken from the main object, along with the
                        // employee id and name.
                        FrmHr_Employee_Leave_New_By_Employee FrmLeave = new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, GARRERIAMain.DayStartOfCurrentYear, GARRERIAMain.DayEndOfCurrentYear, empID, emp_full_name);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleFrmLeave = FrmLeave.Text;

                        FrmLeave.Text = new string[] { oldTitleFrmLeave, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (FrmLeave.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        FrmLeave.Text = oldTitleFrmLeave;
                        break;
                    case "barCandidate_Documents":
                        // The check always passes, because the early return above already rules
                        // out an empty empID. document_id comes from the Document_Id cell and can
                        // be empty if that cell was DBNull. The result is discarded, so there is
                        // no reload.
                        if (empID != string.Empty)
                        {
                            DialogResult resultDoc = new FrmHr_Candidates_Document_Detail_EditList(GARRERIAMain, document_id, empID).ShowDialog(this);
                        }
                        break;
                    case "BarDocuments_EMV2":

                        // EmployeeName stays empty and the source tag is fixed to "Hr_Employee";
                        // both are passed unchanged to the documents form.
                        string EmployeeName = string.Empty;
                        string DescriptionCurrent = "Hồ sơ NLĐ";
                        string DocumentSource = "Hr_Employee";
                        // MaxId is looked up from the employee's position records as of
                        // reportDate, a member of this form, and is passed as the last constructor
                        // argument.
                        string MaxId = GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, empID, reportDate);
                        DateTime today = DateTime.Today;
                        // DateTime.Today has a midnight time, so the HH:mm part always prints
                        // 00:00. The "/" in the custom format is replaced by the current culture's
                        // date separator. The description is "Hồ sơ NLĐ - " followed by the day,
                        // month and year, then 00:00.
                        DescriptionCurrent = string.Concat(DescriptionCurrent, " - ", today.ToString("dd/MM/yyyy HH:mm"));

                        FrmHr_Document_Filestream_EditList FrmHr_Document_Filestream = new FrmHr_Document_Filestream_EditList(base.GARRERIAMain, empID, EmployeeName, DescriptionCurrent, string.Empty, DocumentSource, "", MaxId);
                        string oldTitleBarDocuments_EM = FrmHr_Document_Filestream.Text;

                        // The title is tagged after the owner is set but before the dialog is
                        // shown. The result in result12 is not used, so this case never reloads.
                        FrmHr_Document_Filestream.Owner = BaseForm.BaseFormMain;
                        FrmHr_Document_Filestream.Text = new string[] { oldTitleBarDocuments_EM, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        DialogResult result12 = FrmHr_Document_Filestream.ShowDialog(this);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]
                        // The title is restored inside the region here, once the dialog has
                        // closed.
                        FrmHr_Document_Filestream.Text = oldTitleBarDocuments_EM;
                        #endregion
                        break;
                    case "barUniform":
                        FrmHr_Employee_Uniform_EditList FUniform = new FrmHr_Employee_Uniform_EditList(GARRERIAMain, empID, true, true);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleFUniform = FUniform.Text;

                        FUniform.Text = new string[] { oldTitleFUniform, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (FUniform.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        FUniform.Text = oldTitleFUniform;
                        break;
                    case "barRegister_Records":
                        FrmHr_Register_Records_EditList FrmRegister_Records = new FrmHr_Register_Records_EditList(GARRERIAMain, empID, true, true);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitle5 = FrmRegister_Records.Text;

                        FrmRegister_Records.Text = new string[] { oldTitle5, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (FrmRegister_Records.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        FrmRegister_Records.Text = oldTitle5;
                        break;
                    case "barProductivity_Salary_Developments":
                        //Tiền lương, Phúc lợi
                        FrmHr_Productivity_Salary_Developments_EditList FrmSalary_Developments = new FrmHr_Productivity_Salary_Developments_EditList(GARRERIAMain, empID, true, true);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitleFrmSalary_Developments = FrmSalary_Developments.Text;

                        FrmSalary_Developments.Text = new string[] { oldTitleFrmSalary_Developments, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (FrmSalary_Developments.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        FrmSalary_Developments.Text = oldTitleFrmSalary_Developments;
                        break;
                    #region[ Lịch sử thay đổi THÔNG TIN ĐƠN VỊ ]

                    case "barorg":
                        // The change-history cases from here through barcareer, and
                        // barWorkplacementEmployee, open FrmHr_Employee_Position_EditList with
                        // different Hr_Show_Menu values. They pass MyList, so the quick-permission
                        // setting does not apply to them.
                        FrmHr_Employee_Position_EditList barorg = new FrmHr_Employee_Position_EditList(GARRERIAMain, empID, true, true, Hr_Show_Menu.MNUCHANGE_ORGANITION, MyList);

                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitlebarorg = barorg.Text;

                        barorg.Text = new string[] { oldTitlebarorg, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (barorg.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        barorg.Text = oldTitlebarorg;
                        break;
                    case "barSalary":
                        // "barSalary" is a separate case from "BarSalary" above, because string
                        // switch matching is case-sensitive. This one opens the position edit list
                        // with MNUCHANGE_SALARY.
                        FrmHr_Employee_Position_EditList barSalary = new FrmHr_Employee_Position_EditList(GARRERIAMain, empID, true, true, Hr_Show_Menu.MNUCHANGE_SALARY, MyList);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitlebarSalary = barSalary.Text;

                        barSalary.Text = new string[] { oldTitlebarSalary, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (barSalary.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        barSalary.Text = oldTitlebarSalary;
                        break;
                    case "barpos":
                        // Position changes use MNUCHANGE_POSITION; the tagging and reload follow
                        // the same pattern.
                        FrmHr_Employee_Position_EditList barpos = new FrmHr_Employee_Position_EditList(GARRERIAMain, empID, true, true, Hr_Show_Menu.MNUCHANGE_POSITION, MyList);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitlebarpos = barpos.Text;

                        barpos.Text = new string[] { oldTitlebarpos, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (barpos.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        barpos.Text = oldTitlebarpos;
                        break;
                    case "barposist":
                        // Level changes use MNUCHANGE_LEVEL with the same tagging and reload.
                        FrmHr_Employee_Position_EditList barposist = new FrmHr_Employee_Position_EditList(GARRERIAMain, empID, true, true, Hr_Show_Menu.MNUCHANGE_LEVEL, MyList);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitlebarposist = barposist.Text;

                        barposist.Text = new string[] { oldTitlebarposist, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (barposist.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        barposist.Text = oldTitlebarposist;
                        break;
                    case "barcareer":
                        // Career changes use MNUCHANGE_CAREER with the same tagging and reload.
                        FrmHr_Employee_Position_EditList barcareer = new FrmHr_Employee_Position_EditList(GARRERIAMain, empID, true, true, Hr_Show_Menu.MNUCHANGE_CAREER, MyList);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitlebarcareer = barcareer.Text;

                        barcareer.Text = new string[] { oldTitlebarcareer, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (barcareer.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        barcareer.Text = oldTitlebarcareer;
                        break;
                    #endregion
                    case "barAvatarEmployee":
                        // The photo form receives this list as its second argument.
                        FrmHr_Employee_Identity_Photo barAvatarEmployee = new FrmHr_Employee_Identity_Photo(GARRERIAMain, this, true, empID, emp_full_name, true);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitlebarAvatarEmployee = barAvatarEmployee.Text;

                        // The title is built from barAvatarEmployee.Text directly. That equals the
                        // title saved just above, so the restore still returns the original.
                        barAvatarEmployee.Text = new string[]
                        {
                                    barAvatarEmployee.Text, "@" +
                                    "&prm_hr_employee_id=", empID,
                                    "&prm_id=", emp_full_name
                        }.SelectConcat();
                        #endregion
                        if (barAvatarEmployee.ShowDialog(this) == DialogResult.OK) { showload = true; }
                        barAvatarEmployee.Text = oldTitlebarAvatarEmployee;
                        break;
                    case "barWorkplacementEmployee":
                        // Workplacement changes use MNUCHANGE_WORKPLACEMENTS and MyList, like the
                        // change-history region above.
                        FrmHr_Employee_Position_EditList barWorkplacementEmployee = new FrmHr_Employee_Position_EditList(GARRERIAMain, empID, true, true, Hr_Show_Menu.MNUCHANGE_WORKPLACEMENTS, MyList);
                        #region[ Cho phép Update lịch sử mỗi lần cập nhật]

                        string oldTitlebarWorkplacementEmployee = barWorkplacementEmployee.Text;

                        barWorkplacementEmployee.Text = new string[] { oldTitlebarWorkplacementEmployee, "@" + "&prm_hr_employee_id=", empID, "&prm_id=", emp_full_name }.SelectConcat();
                        #endregion
                        if (barWorkplacementEmployee.ShowDialog(this) == DialogResult.OK) { showload = true; }

                        barWorkplacementEmployee.Text = oldTitlebarWorkplacementEmployee;
                        break;
                    case "BarUpdateEmployeeNow":
                        //Cập nhật lại lịch sử mới nhất từ nhân viên
                        Hr_Employee_Infor.Update_EmployeeNow(base.GARRERIAMain, empID, true, true);
                        break;
                    case "BarUpdateOtherIT":
                        // This and the next two cases show a dialog and discard its result, so
                        // none of them triggers a reload.
                        DialogResult result1 = new FrmHr_Edit_User_Other_IT(base.GARRERIAMain, "", empID, null, 0).ShowDialog(this);
                        break;
                    case "BarHistorySalary":
                        DialogResult result2 = new FrmHr_Employee_History_Salary_EditList(GARRERIAMain, empID, true, permissionList, 0).ShowDialog(this);
                        break;
                    case "BarOver_Sea":
                        DialogResult resultOv = new FrmHr_Org_Over_Sea_EditList(GARRERIAMain, empID).ShowDialog(this);
                        break;
                }

                // The reload happens at most once, after whichever case ran, and only when an OK
                // result set showload.
                if (showload)
                {
                    try
                    {
                        // A GARRERIAException from the reload goes to BackgroundProcessException
                        // rather than the outer handler, so SaveLogError is not called for it. The
                        // return is the final step either way.
                        employeeViewQuick.LoadData();
                    }
                    catch (GARRERIAException ex)
                    {
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        return;
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // A GARRERIAException from reading the row, the permission lookup or any form is
                // shown through ProcessException. It is then logged under the fixed tag
                // "Hr_Register_Records", whichever menu item was clicked. Other exception types
                // are not caught here and reach the caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                ExceptionManager.SaveLogError("Hr_Register_Records", ex);
            }
        }

        
    }
}
