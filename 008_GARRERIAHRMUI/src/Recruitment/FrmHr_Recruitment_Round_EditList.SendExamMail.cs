/*
 * Sends the online-test invitation mail to the candidates ticked in the grid, and opens a
 * candidate's test answers from a grid button. The send handler reads every live row of the form's
 * data table and joins the CANDIDATES_ID of the ticked ones into one separated string. That string
 * goes to the candidates business object, which sends the mail. A message box then reports the
 * outcome.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.TimeKeeping;
using ConstantText = GARRERIA.HRMConstant.Recruitment.ConstantText;
using ConstantCue = GARRERIA.HRMConstant.Recruitment.ConstantCue;
using MessageBusiness = GARRERIA.Language.Recruitment.MessageInformation;
using MessageInformation = GARRERIA.Language.Recruitment.MessageInformation;
namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_Round_EditList : FrmDataEditList
    {
        #region Các sự kiện gọi nhanh
        /// <summary>
        /// Xử lý chuyển ứng viên vào phòng thi test online
        /// </summary>
        private void SendExamMailClick(object sender, EventArgs e)
        {
            try
            {
                ToolBar.Focus();
                string CandidatesId = String.Empty;
                // Deleted rows are skipped first, because reading a field of a deleted DataRow
                // throws.
                foreach (DataRow row in DataObject.DataTable.Rows)
                {
                    //Chỉ lấy các dòng được tick
                    if (row.RowState != DataRowState.Deleted && Convert.ToInt16(row["CHON"]) == ConstantCue.Checked)
                    {
                        // Only later ids get a separator in front, so ids 5 then 9 give "5", then
                        // "5" + separator + "9".
                        CandidatesId = CandidatesId.Length > 0 ? CandidatesId + ConstantText.PhanCachSauGiaTri + row["CANDIDATES_ID"].ToString() : row["CANDIDATES_ID"].ToString();
                    }
                }
                //Nếu có tick chọn vô 1 ứng viên nào đó
                if (CandidatesId.Length > ConstantCue.NoChoise)
                {
                    // The joined id string is set on the object before SendMailCandidatesExam
                    // runs, so the mail covers all ticked candidates in one call.
                    new GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Info_New(base.GARRERIAMain, ConstantCue.True, ConstantCue.True) { CandidatesId = CandidatesId }.SendMailCandidatesExam(MessageBusiness.NoiDungEmailGuiDeNghiTestOnline, "");
                    // This is reached only when the send does not throw.
                    GARRERIAMessageBox.ShowInfoMessage(MessageInformation.ThongBaoDaChuyenPhongVanOnlineThanhCong);
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(MessageInformation.ThongBaoKhongTonTaiDuLieuDuocChuyenPhongVanOnline);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the mail send, shows its message here in place
                // of the success notice.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// GridButton
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, DevExpress.XtraEditors.Controls.EditorButton button, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            //xem các câu trả lời của ứng viên
            if (grid.ViewGrid.FocusedRowHandle >= ConstantCue.BeginForEach)
            {
                // The column name is upper-cased before the compare, so its case in the grid does
                // not matter.
                if (ncol.Name.ToUpper().Equals("QS_TEST_ANSWERED_ID_HIDDEN"))
                {
                    object QS_TEST_ANSWERED_ID_VALUE = string.Empty;
                    // The id comes from the focused row, not from the nrow argument.
                    QS_TEST_ANSWERED_ID_VALUE = grid.ViewGrid.GetFocusedRowCellValue("QS_TEST_ANSWERED_ID");
                    if (!string.IsNullOrEmpty(QS_TEST_ANSWERED_ID_VALUE.ToString()))
                    {
                        // The answers form takes the id as a string and opens non-modally, so the
                        // list stays usable.
                        GARRERIA.HRMUI.TimeKeeping.FrmHr_Qs_Test_Answered_EditList frm = new GARRERIA.HRMUI.TimeKeeping.FrmHr_Qs_Test_Answered_EditList(GARRERIAMain, QS_TEST_ANSWERED_ID_VALUE.ToString());
                        frm.Show();
                    }
                }
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is disposed in every case, whether or not components exist.
            base.Dispose(disposing);
        }
    }
}
