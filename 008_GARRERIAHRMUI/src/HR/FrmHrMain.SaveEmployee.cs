/*
 * Saves the employee open on the HR main form together with its related HR panels, using one
 * database transaction. It first reads code values from the info, other, contract and position
 * panels. It asks the user to confirm when a code is already in use, and it picks a check-in date.
 * It then either generates a new employee id and enroll number and seeds start dates, or keeps the
 * current id. After business rules pass, it writes every loaded panel stamped with that id and
 * commits. On any exception it rolls back the offline transaction and rethrows.
 */
#region Packages (Libraries)
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Layout;
using DevExpress.Diagram.Core.Layout.Native;
using DevExpress.LookAndFeel;
using DevExpress.Pdf;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.HR;
using GARRERIA.HRMReport.Reporting;
using GARRERIA.HRMReport.Systems;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Systems;
using GARRERIA.ShareUI;
using GARRERIA.Tools;
using Microsoft.Identity.Client;
using Microsoft.Office.Interop.Excel;
using MimeKit;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using DateTime = System.DateTime;

#endregion Packages (Libraries)

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Form Chính phân hệ nhân sự
    /// </summary>
    public partial class FrmHrMain : FrmBaseForm
    {
        /// <summary>
        /// Needs employeeInfo to hold at least one hr_info row, because Rows[0] is read for the
        /// check-in date. The position, contract, status and other panels must also be loaded,
        /// because the save steps use them directly. When isViewOnly is true the method takes the
        /// id-generating branch, and it sets isViewOnly to false after a save that throws nothing.
        /// An early return (a declined duplicate prompt or a generator error message) leaves
        /// isViewOnly and the dialog result untouched.
        /// </summary>
        private void SaveEmployee()
        {
            // Collects values from the panels so they can be put in the Hashtable passed to
            // AutoCreateEmployeeId. Each value stays empty when its panel is null or its column
            // holds null.
            string pEmployee_ID5 = string.Empty, pEmployee_ID29 = string.Empty, pPosition_Code1 = string.Empty, pPosition_Code2 = string.Empty, pEmployee_ID6 = string.Empty;
            // Starts as the value read from the other panel. AutoCreateEnrollNumber may replace it
            // by ref, and it is then saved as pageIndex and written back to the other panel.
            int pEnrollNumber = 0;
            string pEmployee_ID7 = string.Empty;
            //Tự động tạo Mã nhân viên
            string pEmployee_ID = string.Empty;
            // Read from the contract detail panel, and used only as one entry of the id-generation
            // Hashtable.
            string pEmployee_ID28 = string.Empty;

            if (employeeInfo != null)
            {
                // The current employee id. It is passed to each duplicate check alongside the code
                // being tested, and it may later be overwritten by AutoCreateEmployeeId.
                pEmployee_ID = employeeInfo.pHr_Info.GetValue("employee_id") == null ? string.Empty : employeeInfo.pHr_Info.GetValue("employee_id").ToString();
                // These three values feed only the duplicate-code checks below. An empty value
                // skips its check.
                string pEmployee_ID8 = employeeInfo.pHr_Info.GetValue("co_leave_prsp_ert_checked") == null ? string.Empty : employeeInfo.pHr_Info.GetValue("co_leave_prsp_ert_checked").ToString();
                string pEmployee_ID9 = employeeInfo.pHr_Info.GetValue("co_so_bhhh_list_view_view_visual") == null ? string.Empty : employeeInfo.pHr_Info.GetValue("co_so_bhhh_list_view_view_visual").ToString();
                string pEmployee_ID10 = employeeInfo.pHr_Info.GetValue("std_frm_ship_to_tile_view_query") == null ? string.Empty : employeeInfo.pHr_Info.GetValue("std_frm_ship_to_tile_view_query").ToString();

                // These also go into the id-generation Hashtable under the same keys they were
                // read from.
                pEmployee_ID5 = employeeInfo.pHr_Info.GetValue(HrInfo_Module.IDS_EMPLOYEE_ID) == null ? string.Empty : employeeInfo.pHr_Info.GetValue(HrInfo_Module.IDS_EMPLOYEE_ID).ToString();
                pEmployee_ID6 = employeeInfo.pHr_Info.GetValue("etreco_4698_vehiche_cell") == null ? string.Empty : employeeInfo.pHr_Info.GetValue("etreco_4698_vehiche_cell").ToString();
                pEmployee_ID7 = employeeInfo.pHr_Info.GetValue("multiwre_storings_clickser_fotruncat") == null ? string.Empty : employeeInfo.pHr_Info.GetValue("multiwre_storings_clickser_fotruncat").ToString();

                // If Check_Employee_Code reports a match, the user is asked to confirm. Answering
                // No returns before any connection or transaction is opened, so nothing is
                // written. Answering Yes continues the save with the code in use.
                if (Globals.IsNullOrEmpty(pEmployee_ID8)==false)
                {
                    //Kiểm tra trùng mã nhân viên
                    if (Hr_Employee_Infor.Check_Employee_Code(GARRERIAMain, pEmployee_ID8, pEmployee_ID) && GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHrMain_Message_11", "FrmHrMain_Message_12")) == DialogResult.No)
                    {
                        // Leaves without saving, and without touching isViewOnly or any panel
                        // state.
                        return;
                    }
                }

                // Same pattern as the first check, using Check_Employee_Code_1 and its own message
                // pair.
                if (Globals.IsNullOrEmpty(pEmployee_ID9) == false)
                {
                    //Kiểm tra trùng mã nhân thẻ nhân viên 1
                    if (Hr_Employee_Infor.Check_Employee_Code_1(GARRERIAMain, pEmployee_ID9, pEmployee_ID) && GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHrMain_Message_15", "FrmHrMain_Message_16")) == DialogResult.No)
                    {
                        // A No answer stops the save here, before any database work.
                        return;
                    }   
                }

                // Third duplicate check, using Check_Employee_Code_2. All three checks run in
                // order, and any No answer stops the save.
                if (Globals.IsNullOrEmpty(pEmployee_ID10)==false)
                {
                    //Kiểm tra trùng mã nhân thẻ nhân viên 2
                    if (Hr_Employee_Infor.Check_Employee_Code_2(GARRERIAMain, pEmployee_ID10, pEmployee_ID) && GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHrMain_Message_19", "FrmHrMain_Message_20")) == DialogResult.No)
                    {
                        // Same early exit as the two checks above.
                        return;
                    }
                }


            }

            //Lấy số VC
            if (otherDetail != null)
            {
                // When the column is null, pEnrollNumber keeps its initial 0.
                if (otherDetail.pHr_Other.GetValue("thru_jav_indx_tabl_regist_stp") != null)
                {
                    // TryParse writes the parsed number, so "42" gives 42. Text that does not
                    // parse sets pEnrollNumber to 0, and no error is raised.
                    bool mBL = int.TryParse(otherDetail.pHr_Other.GetValue("thru_jav_indx_tabl_regist_stp").ToString(),
                        out pEnrollNumber);
                }
            }

            //Lấy dữ liệu bên Hợp đồng
            if (contractDetail !=null)
            {
                // Empty when the contract detail value is null. It is sent to the generator under
                // the same column key.
                pEmployee_ID28 = contractDetail.pHr_Contract.GetValue("pr_ogrnztn_gntrl_p_mn_lstr_tkn_dstrt_tkn_dstrt") == null
                    ? string.Empty
                    : contractDetail.pHr_Contract.GetValue("pr_ogrnztn_gntrl_p_mn_lstr_tkn_dstrt_tkn_dstrt").ToString();
            }

            //Thêm vị trí
            if (positionEditList !=null)
            {
                // The two position values are sent to the id generator under the same keys they
                // came from.
                pPosition_Code1 = positionEditList.pHr_Position.GetValue("ultipne_jad_fcts_url_contl") == null
                    ? string.Empty
                    : positionEditList.pHr_Position.GetValue("ultipne_jad_fcts_url_contl").ToString();
                pPosition_Code2 = positionEditList.pHr_Position.GetValue("math_cy_msg_light_error_mp") == null
                    ? string.Empty
                    : positionEditList.pHr_Position.GetValue("math_cy_msg_light_error_mp").ToString();
                // The organization code from the position panel. It is sent to the generator and
                // later written to hr_info as the first work place.
                pEmployee_ID29 = positionEditList.pHr_Position.GetValue(HrPosition_Module.IDS_PR_OGANIZATION_CODE) == null
                    ? string.Empty
                    : positionEditList.pHr_Position.GetValue(HrPosition_Module.IDS_PR_OGANIZATION_CODE).ToString();
            }

            // Falls back to today when hr_info has no join-company date. The date is then reused
            // as the start date for position, contract and status rows and for several hr_info
            // columns.
            DateTime checkin_date = DateTime.Today;
            // A null or DBNull join date keeps today's date. Any other value is converted with
            // Convert.ToDateTime, so a stored join date becomes the check-in date.
            object joinCompanyDate = employeeInfo.pHr_Info.DataTable.Rows[0][HrInfo_Module.IDS_JOIN_COMPANY_DATE];
            if (joinCompanyDate != null && joinCompanyDate != DBNull.Value)
            {
                checkin_date = Convert.ToDateTime(joinCompanyDate);
            }
                
            // Stays null in online mode, where the database layer holds the transaction. It is
            // also passed as null to the generators in that mode.
            DbTransaction mDbTransaction = null;
            string pEmployee_Code = string.Empty;
            // Starts at 1. AutoCreateEmployeeId may change it by ref, and the resulting value is
            // then handed to AutoCreateEnrollNumber.
            decimal pIndex = 1;
            // The using block disposes the connection whether the save commits, returns early or
            // throws.
            using (DbConnection mDbConnection = ((GARRERIAMainBase)appMain).DbMain.CreateConnection())
            {
                try
                {
                    // Offline mode opens this connection and starts an ADO.NET transaction on it.
                    // Online mode only asks DbMain to begin its own transaction and leaves this
                    // connection unopened.
                    if (GARRERIAMain.DbMain.WorkingMode == DataBaseMode.Offline)
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == DataBaseMode.Offline)
                        {
                            mDbConnection.Open();
                            mDbTransaction = mDbConnection.BeginTransaction();
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    // In this branch a new employee gets a generated id, and every employee in it
                    // gets a generated enroll number. In the other branch statusText is cleared,
                    // so it falls back to the existing EMPLOYEE_ID.
                    if (isViewOnly)
                    {
                        string strMessage = string.Empty;

                        // Only an employee whose lower-cased EMPLOYEE_ID equals IDS_VALUE_NEW gets
                        // a generated id. Any other employee keeps the pEmployee_ID read from
                        // hr_info, and pIndex stays 1.
                        if (employeeInfo.EMPLOYEE_ID.ToLower()== HRMConstant.IDS_VALUE_NEW)
                        {
                            // Hashtable.Add throws on a repeated key, so each key here must be
                            // distinct.
                            Hashtable mHashtable = new Hashtable();
                            mHashtable.Add(HrInfo_Module.IDS_EMPLOYEE_ID, pEmployee_ID5);
                            mHashtable.Add(HrPosition_Module.IDS_PR_OGANIZATION_CODE, pEmployee_ID29);
                            mHashtable.Add("ultipne_jad_fcts_url_contl", pPosition_Code1);
                            mHashtable.Add("math_cy_msg_light_error_mp", pPosition_Code2);
                            mHashtable.Add("etreco_4698_vehiche_cell", pEmployee_ID6);
                            mHashtable.Add("multiwre_storings_clickser_fotruncat", pEmployee_ID7);
                            mHashtable.Add("pr_ogrnztn_gntrl_p_mn_lstr_tkn_dstrt_tkn_dstrt", pEmployee_ID28);
                            // A non-empty return string means generation failed. The message is
                            // shown and the method returns before any record is written.
                            strMessage = Hr_Employee_Infor.AutoCreateEmployeeId(GARRERIAMain, mDbTransaction, mHashtable, checkin_date, ref pEmployee_Code, ref pEmployee_ID, ref pIndex);
                            if (strMessage != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(strMessage);
                                return;
                            }
                        }

                        // Runs for both new and existing employees in this branch. It uses the
                        // possibly new pEmployee_ID and pIndex, and it can overwrite
                        // pEnrollNumber.
                        strMessage = Hr_Employee_Infor.AutoCreateEnrollNumber(GARRERIAMain, mDbTransaction, pEmployee_ID, pIndex, ref pEnrollNumber);
                        if (strMessage != string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(strMessage);
                            return;
                        }

                        // Stores the id on the info panel so that statusText can pick it up below
                        // when statusText is empty.
                        employeeInfo.EMPLOYEE_ID = pEmployee_ID;
                        
                    }
                    else
                    {
                        statusText = string.Empty;
                    }

                    // In the generating branch, statusText is used only when it already holds
                    // text. Otherwise it becomes the id just stored, so employeeId below always
                    // equals statusText.
                    if (statusText == string.Empty)
                    {
                        statusText = employeeInfo.EMPLOYEE_ID;
                    }

                    if (employeeInfo !=null)
                    {
                        // These three fields carry the id, the display name and the enroll number
                        // into the panel saves that follow.
                        employeeId = statusText;
                        employeeDisplayName = employeeInfo.pHr_Info.Eployee_Name;
                        pageIndex = pEnrollNumber;
                        // Start-date seeding and the hr_info id stamp happen only in the
                        // generating branch, and only when both an id and a non-zero enroll number
                        // exist.
                        if (isViewOnly)
                        {
                            // Cập nhật nơi vào tuyển dụng cho nhuyên viên
                            if (employeeId != string.Empty && pageIndex != 0)
                            {
                                // Start dates are seeded only when the position, contract and
                                // status tables are all empty, so data already entered on those
                                // panels is never overwritten.
                                if (positionEditList.pHr_Position.DataTable.Rows.Count == 0) // Nếu có dữ liệu phòng ban và chức vụ thì không Insert dòng dữ liệu này nữa
                                {
                                    if (contractEditList.pHr_Contract.DataTable.Rows.Count == 0)// Nếu có dữ liệu Hợp đồng và chức vụ thì không Insert dòng dữ liệu này nữa
                                    {
                                        if (statusEditList.pHr_Status.DataTable.Rows.Count == 0)
                                        {
                                            positionEditList.pHr_Position.SetValue("fu_date", checkin_date);
                                            contractEditList.pHr_Contract.SetValue("employee_id", employeeId);
                                            contractEditList.pHr_Contract.IsAddNewEmployee = true;
                                            contractEditList.pHr_Contract.SetValue("elementinsectionza_elerule_adde_married", employeeInfo.pHr_Info.GetValue("elementinsectionza_elerule_adde_married"));
                                            contractEditList.pHr_Contract.SetValue("fu_date", checkin_date);
                                            // Rows[0] is read right after the SetValue calls
                                            // above, so those calls must leave a row in the
                                            // contract table.
                                            contractEditList.pHr_Contract.Calculate_ContractPeriod(contractEditList.pHr_Contract.DataTable.Rows[0]);
                                            statusEditList.pHr_Status.SetValue("pr_stus_cd", checkin_date);
                                            // update hr_info
                                            employeeInfo.pHr_Info.SetValue("ploymetpe_pymnyee_jin_cmpny_dte", checkin_date);
                                            employeeInfo.pHr_Info.SetValue("ou_d_tul_iy_txt", checkin_date);
                                            employeeInfo.pHr_Info.SetValue("infor_cala_dat", checkin_date);
                                        }
                                    }
                                }
                                    //Dòng dữ liệu hr_info luôn luôn có
                                    employeeInfo.pHr_Info.SetValue("employee_id", employeeId);
                                    // The first work place is taken from the position panel's
                                    // organization code, or is empty when that panel was null at
                                    // read time.
                                    employeeInfo.pHr_Info.SetValue(HrInfo_Module.IDS_FIRST_WORK_PLACE, pEmployee_ID29);
                                    // Writes the possibly regenerated enroll number back to the
                                    // other panel, so the value that was read in is replaced by
                                    // the final one.
                                    otherDetail.pHr_Other.SetValue("thru_jav_indx_tabl_regist_stp", pageIndex);
                                
                            }
                            
                        }
                        
                        // Every rule check runs before any UpdateRecord. A rule failure rethrows
                        // to the outer catch, which rolls back, and no record is written.
                        try
                        {
                            // Kiem tra de update ngay co hieu luc
                            contractEditList.pHr_Contract.IsAddNewEmployee = isViewOnly; 
                            // Copies hr_info's value for this column into the contract row when
                            // the comparison sees a difference, so both rows hold the same value
                            // when the rules are checked.
                            if (contractEditList.pHr_Contract.GetValue("elementinsectionza_elerule_adde_married") != (object)employeeInfo.pHr_Info.GetValue("elementinsectionza_elerule_adde_married").ToString())
                            {
                                contractEditList.pHr_Contract.SetValue("elementinsectionza_elerule_adde_married", employeeInfo.pHr_Info.GetValue("elementinsectionza_elerule_adde_married"));
                            }
                            // Rules are checked in a fixed order: info, position, contract,
                            // status, other. The first failure stops the rest.
                            employeeInfo.pHr_Info.CheckBusinessRules();
                            positionEditList.pHr_Position.CheckBusinessRules();
                            contractEditList.pHr_Contract.CheckBusinessRules();
                            statusEditList.pHr_Status.CheckBusinessRules();
                            otherDetail.pHr_Other.CheckBusinessRules();
                            
                        }
                        catch (Exception)
                        {

                            throw;
                        }


                        // The hr_info record is written before any related panel. After that, the
                        // other-detail, position and contract groups are enabled for editing.
                        employeeInfo.UpdateRecord();
                        otherDetailGroup.Enabled = true;
                        positionGroup.Enabled = true;
                        contractGroup.Enabled = true;
                    }

                    // Both branches write the same core panels with employeeId stamped on them.
                    // This branch, used when isViewOnly is false, also saves the politics,
                    // training, health, profile-exit, education, certification, photo, history and
                    // reward panels.
                    if (!isViewOnly)
                    {
                        if (positionEditList != null)
                        {
                            positionEditList.pHr_Position.EMPLOYEE_ID = employeeId;
                            // Both the record object and the panel get the id, so the panel's own
                            // save and reload use this employee.
                            positionEditList.pEmployee_ID = employeeId;
                            // An empty position table gets the check-in date as its start date
                            // before saving.
                            if (positionEditList.pHr_Position.DataTable.Rows.Count == 0)
                            {
                                positionEditList.pHr_Position.SetValue("fu_date", checkin_date);
                            }
                            positionEditList.UpdateRecord();
                        }
                        if (contractEditList != null)
                        {
                            // An empty contract table gets the check-in date in st_chan_date,
                            // which the generating branch also sets.
                            if (contractEditList.pHr_Contract.DataTable.Rows.Count == 0)
                            {
                                contractEditList.pHr_Contract.SetValue("st_chan_date", checkin_date);
                            }
                            contractEditList.pHr_Contract.EMPLOYEE_ID = employeeId;
                            contractEditList.UpdateRecord();
                        }
                        if (statusEditList != null)
                        {
                            statusEditList.pHr_Status.EMPLOYEE_ID = employeeId;
                            statusEditList.UpdateRecord();
                        }
                        if (otherDetail != null)
                        {
                            otherDetail.UpdateRecord();
                        }
                        if (politicsDetail != null)
                        {
                            politicsDetail.UpdateRecord();
                        }
                        if (trainingForm != null)
                        {
                            trainingForm.UpdateRecord();
                        }
                        if (healthEditList != null)
                        {
                            healthEditList.UpdateRecord();
                        }
                        if (profileExit != null)
                        {
                            profileExit.UpdateRecord();
                        }
                        if (profileExitAlt != null)
                        {
                            profileExitAlt.UpdateRecord();
                        }
                        if (emergencyContactEditList != null)
                        {
                            emergencyContactEditList.UpdateRecord();
                        }
                        if (educationEditList != null)
                        {
                            educationEditList.UpdateRecord();
                        }
                        if (certificationForm != null)
                        {
                            certificationForm.UpdateRecord();
                        }
                        // The photo panel is created and embedded only when it was never opened.
                        // As a result, the block below always runs and a photo record is saved
                        // with this employee_id.
                        if (photoForm == null)
                        {
                            photoForm = new FrmHr_Employee_Photo(appMain, null, false, employeeId, employeeDisplayName, true);
                            EmbedFormInGroup(photoForm, photoGroup);
                        }

                        if (photoForm != null)
                        {
                            photoForm.pHr_Image.SetValue("employee_id", employeeId);
                            photoForm.UpdateRecord();
                        }
                        if (historyForm != null)
                        {
                            historyForm.UpdateRecord();
                        }
                        if (rewardsFaults != null)
                        {
                            rewardsFaults.UpdateRecord();
                        }
                        if (rewardsFaultsAlt != null)
                        {
                            rewardsFaultsAlt.UpdateRecord();
                        }
                        // Stamps employee_id on the emergency contact row and saves that panel
                        // again.
                        if (emergencyContactEditList != null)
                        {
                            emergencyContactEditList.pHr_Emergency_Contact.SetValue("employee_id", employeeId);
                            emergencyContactEditList.UpdateRecord();
                        }
                        if (candidateDocumentEditList != null)
                        {
                            candidateDocumentEditList.mHr_Candidates_Document_Detail.SetValue("employee_id", employeeId);
                            candidateDocumentEditList.UpdateRecord();
                        }
                        // The file-stream list gets the id both as a column value and as its
                        // Employee_ID property before saving.
                        if (documentStreamListForm != null)
                        {
                            documentStreamListForm.mHr_Document_Filestream.SetValue("employee_id", employeeId);
                            documentStreamListForm.mHr_Document_Filestream.Employee_ID = employeeId;
                            documentStreamListForm.UpdateRecord();
                        }
                    }
                    else
                    {
                        // This branch runs when isViewOnly is true. Each panel gets employee_id
                        // written into its row as well as onto its EMPLOYEE_ID property, because
                        // the id may have just been generated.
                        if (positionEditList != null)
                        {
                            if (positionEditList.pHr_Position.DataTable.Rows.Count == 0)
                            {
                                positionEditList.pHr_Position.SetValue("fu_date", checkin_date);
                            }
                            positionEditList.pHr_Position.SetValue("employee_id", employeeId);
                            positionEditList.pHr_Position.EMPLOYEE_ID = employeeId;
                            positionEditList.UpdateRecord();
                        }
                        if (contractEditList != null)
                        {
                            if (contractEditList.pHr_Contract.DataTable.Rows.Count == 0)
                            {
                                contractEditList.pHr_Contract.SetValue("st_chan_date", checkin_date);
                            }
                            contractEditList.pHr_Contract.SetValue("employee_id", employeeId);
                            contractEditList.pHr_Contract.EMPLOYEE_ID = employeeId;
                            // The contract's organization code comes from column
                            // IDS_PR_OGANIZATION_CODE of position row 0. GetOrganizationIDbyID
                            // then turns that code into an organization id, so a position row must
                            // exist at this point.
                            contractEditList.pHr_Contract.PR_OGRANIZATION_ID = positionEditList.pHr_Position.GetValue(0, HrPosition_Module.IDS_PR_OGANIZATION_CODE).ToString();
                            contractEditList.pHr_Contract.OGRANIZATION_ID = contractEditList.pHr_Contract.GetOrganizationIDbyID(positionEditList.pHr_Position.GetValue(0, HrPosition_Module.IDS_PR_OGANIZATION_CODE).ToString());
                            contractEditList.UpdateRecord();
                        }
                        if (statusEditList != null)
                        {
                            statusEditList.pHr_Status.SetValue("employee_id", employeeId);
                            statusEditList.pHr_Status.EMPLOYEE_ID = employeeId;
                            statusEditList.UpdateRecord();
                        }
                        if (otherDetail != null)
                        {
                            // The other panel also takes the display name read from hr_info, in
                            // its full_name column.
                            otherDetail.pHr_Other.SetValue("employee_id", employeeId);
                            otherDetail.pHr_Other.SetValue("full_name", employeeDisplayName);
                            otherDetail.UpdateRecord();
                        }
                        if (emergencyContactEditList != null)
                        {
                            emergencyContactEditList.pHr_Emergency_Contact.SetValue("employee_id", employeeId);
                            emergencyContactEditList.pHr_Emergency_Contact.EMPLOYEE_ID = employeeId;
                            emergencyContactEditList.UpdateRecord();
                        }
                        if (candidateDocumentEditList != null)
                        {
                            candidateDocumentEditList.mHr_Candidates_Document_Detail.SetValue("employee_id", employeeId);
                            candidateDocumentEditList.mHr_Candidates_Document_Detail.Employee_ID = employeeId;
                            candidateDocumentEditList.UpdateRecord();
                        }
                        if (documentStreamListForm != null)
                        {
                            documentStreamListForm.mHr_Document_Filestream.SetValue("employee_id", employeeId);
                            documentStreamListForm.mHr_Document_Filestream.Employee_ID = employeeId;
                            documentStreamListForm.UpdateRecord();
                        }
                    }

                    // Commit happens when a transaction object exists or in online mode, and the
                    // working mode decides which commit path is taken.
                    if (mDbTransaction != null || ((GARRERIAMainBase)appMain).DbMain.WorkingMode != DataBaseMode.Offline)
                    {
                        // Offline commits the local transaction object. Online delegates the
                        // commit to DbMain.
                        if (((GARRERIAMainBase)appMain).DbMain.WorkingMode == DataBaseMode.Offline)
                        {
                            mDbTransaction.Commit();
                        }
                        else
                        {
                            ((GARRERIAMainBase)appMain).DbMain.CommitTransactionOnline();
                        }
                    }
                }
                catch (GARRERIAException ex)
                {
                    // Only the offline transaction object is rolled back here. For a new employee
                    // in the generating branch, EMPLOYEE_ID is reset to IDS_VALUE_NEW so that a
                    // retry generates an id again.
                    if (mDbTransaction != null)
                    {
                        mDbTransaction.Rollback();
                        if (isViewOnly)
                        {
                            employeeInfo.EMPLOYEE_ID = HRMConstant.IDS_VALUE_NEW;
                        }
                    }
                    // Rethrows to the caller after the rollback, so the lines after the try block
                    // are skipped.
                    throw ex;
                }
                catch (Exception ex)
                {
                    // Any other exception rolls back the offline transaction without resetting
                    // EMPLOYEE_ID, and then rethrows.
                    if (mDbTransaction != null)
                    {
                        mDbTransaction.Rollback();
                    }
                    throw ex;
                }
                // Reached only after a save that threw nothing. A later save then takes the branch
                // that updates the existing employee.
                isViewOnly = false;

                // When detailOpened is set, ApplyDialogResult runs after the save succeeds.
                if (detailOpened)
                {
                    ApplyDialogResult();
                }
            }
        }
    }
}
