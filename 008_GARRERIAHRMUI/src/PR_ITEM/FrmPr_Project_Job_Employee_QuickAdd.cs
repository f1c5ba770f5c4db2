/*
 * A dialog that collects a work date, paid and night work amounts, OT and night OT, a set of
 * project jobs and a set of employees, then creates the matching employee-in-project records in
 * one business call. The constructor fills the inputs from the public fields. The two select
 * buttons open picker dialogs and keep the chosen ids in fields. The add button copies the inputs
 * back into the public fields, checks that both selections exist, asks for confirmation and saves.
 * On success DialogResult is OK, so the caller can read DayWork, TimeWork, OT, TimeWork_D and OT_D
 * afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMUI.Common;


namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_Project_Job_Employee_QuickAdd : GARRERIAForm
    {
        private GARRERIAMain m_ftsmain;
        /// <summary>
        /// These defaults are what LoadData shows, because LoadData runs inside the constructor.
        /// Setting these fields after construction does not change the controls.
        /// </summary>
        public decimal TimeWork = 0;
        public decimal OT = 0;
        public decimal TimeWork_D = 0;
        public decimal OT_D = 0;
        public string ListJob_Text = string.Empty;
        public string ListJob = string.Empty;
        public string ListProjectId = string.Empty;

        public string ListEmployee_Text = string.Empty;
        public string ListEmployee = string.Empty;
        /// <summary>
        /// Set only by btnSelectJob_Click. While it stays empty, btnAdd_Click refuses to save.
        /// </summary>
        private string ProjectJobId = string.Empty;
        public DateTime DayWork = DateTime.Now.Date;
        public FrmPr_Project_Job_Employee_QuickAdd(GARRERIAMain ftsmain)
        {
            InitializeComponent();
            m_ftsmain = ftsmain;
            LoadLayout(ftsmain);
            // Configuration must run before LoadData so the decimal places are applied before the
            // starting values are shown.
            Configuration();
            LoadData();
        }
        private void Configuration()
        {
            // Decimal places come from the system parameters: hours for the work fields and OT
            // settings for the OT fields. The day and night boxes of each kind therefore always
            // round the same way.
            numTimeWork.SetDecimalPlace(Convert.ToInt32(Md.Pr_SystemParameter.DecimalConvertHours));
            numOT.SetDecimalPlace(Convert.ToInt32(Md.Pr_SystemParameter.DecimalConvertOT));
            numTimeWork_D.SetDecimalPlace(Convert.ToInt32(Md.Pr_SystemParameter.DecimalConvertHours));
            numOT_D.SetDecimalPlace(Convert.ToInt32(Md.Pr_SystemParameter.DecimalConvertOT));
            // The memos are read-only, so their text can change only through the two select
            // buttons. This keeps the shown text in step with the stored id lists.
            ListJob_QuickAdd.Memo.Properties.ReadOnly = true;
            ListEmployee_QuickAdd.Memo.Properties.ReadOnly = true;
        }
        private void LoadData()
        {
            dtDayWork.DateTime.EditValue = DayWork;
            numOT.NumericTextBox.EditValue = OT;
            numTimeWork.NumericTextBox.EditValue = TimeWork;
            numOT_D.NumericTextBox.EditValue = OT_D;
            numTimeWork_D.NumericTextBox.EditValue = TimeWork_D;
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Wired to the button with text "Bỏ qua". Admins get form-layout customization opened
            // at point (1,1) and then saved. Other users get only a localized info message.
            if (Functions.IsAdmin(m_ftsmain))
            {
                FormCustomization(new System.Drawing.Point(1, 1), m_ftsmain);
                SaveLayout(m_ftsmain);
            }
            else
                GARRERIAMessageBox.ShowInfoMessage(m_ftsmain.ResourceManager.GetLocalizedText("Thongbao", "message1"));
        }
        /// <summary>
        /// Lấy kiểu form từ tablename
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            // HRM dictionary types resolve edit-list forms, while list forms come from the shared
            // UI lookup.
            return Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The inputs are copied into the public fields before validation, so a rejected or
                // cancelled save still leaves the edited values in the fields.
                DayWork = Convert.ToDateTime(dtDayWork.DateTime.EditValue);
                OT = Convert.ToDecimal(numOT.NumericTextBox.EditValue);
                TimeWork = Convert.ToDecimal(numTimeWork.NumericTextBox.EditValue);
                OT_D = Convert.ToDecimal(numOT_D.NumericTextBox.EditValue);
                TimeWork_D = Convert.ToDecimal(numTimeWork_D.NumericTextBox.EditValue);
                // The checks run in this order: job, its project source, then employees. Only the
                // first missing item is reported.
                if (ProjectJobId == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage("Bạn chưa chọn công việc, vui lòng chọn lại công việc");
                    return;
                }
                if (ListProjectId == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage("Dữ liệu nguồn bị mất, vui lòng bấm chọn lại công việc");
                    return;
                }
                if (ListEmployee == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage("Bạn chưa chọn nhân viên nào, vui lòng chọn thêm nhân viên");
                    return;
                }
                if (GARRERIAMessageBox.ShowYesNoMessage("Bạn có chắc chắn tạo mới công việc không ?") == DialogResult.No)
                    return;
                m_ftsmain.WaitDialogShow();
                Pr_Project_Job_Employee.CreateNewListEmployeeInProject(m_ftsmain, ProjectJobId, ListProjectId, ListEmployee, TimeWork, OT,TimeWork_D,OT_D,DayWork);
                // On an exception the catch block closes the wait dialog as well, so it never
                // stays open.
                m_ftsmain.WaitDialogHide();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                m_ftsmain.WaitDialogHide();
                // ArgumentException messages are passed through localization and shown as errors.
                // All other exceptions go to the central exception manager.
                if (ex is ArgumentException)
                {
                    GARRERIAMessageBox.ShowErrorMessage(m_ftsmain.MsgManager.Localize(ex.Message));
                }

                else
                    m_ftsmain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Wired to the button with text "Sửa". Answering No cancels and closes the dialog.
        /// Answering Yes leaves the form open with nothing saved.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(m_ftsmain.ResourceManager.GetLocalizedText("LuuthaydoiTruocKhiThoat", "Thongbao")) == DialogResult.No)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        
        private void btnSelectJob_Click(object sender, EventArgs e)
        {
            try
            {
                // Looks up the job-map keys for the chosen day, limited to the user's organization
                // list. An empty result means there is nothing to pick, so the picker is not
                // opened.
                String ListKeyProjectJobMap = Pr_Project_Job_Employee.GetListPrKeyProjectJobMap(m_ftsmain, Convert.ToDateTime(dtDayWork.DateTime.EditValue), m_ftsmain.UserInfo.ListPrOrganizationID);
                if (string.IsNullOrEmpty(ListKeyProjectJobMap))
                {
                    // Language 1 gets the Vietnamese message, and any other language gets the
                    // English one.
                    if (Functions.Language == 1) GARRERIAMessageBox.ShowInfoMessage("Trong ngày bạn vừa chọn chưa có quy trình nào, vui lòng quay lại chọn quy trình ở form trước");
                    else GARRERIAMessageBox.ShowInfoMessage("There is no process yet on the day you have just selected, please go back and select the process in the previous form");
                    return;
                }
                // The current ProjectJobId is passed in together with the key list for that day.
                FrmDm_Pr_Project_Job_Map_List frm = new FrmDm_Pr_Project_Job_Map_List(m_ftsmain, true, "", ProjectJobId, ListKeyProjectJobMap);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Job ids, project ids and display text are replaced together, so they always
                    // describe the same selection.
                    ProjectJobId = frm.ProjectJobIdList;
                    ListProjectId = frm.ProjectIdList;
                    ListJob_Text = frm.ProjectJobIdListText;
                    ListJob_QuickAdd.Memo.EditValue = ListJob_Text;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowInfoMessage(ex.Message);
            }
        }

        private void btSelectEmployee_Click(object sender, EventArgs e)
        {
            try
            {
                // The employee range runs from the start of the first year to the chosen work day.
                // The current ListEmployee is passed to the picker.
                DateTime fromDate = m_ftsmain.DayStartOfFirstYear;
                DateTime toDate = Convert.ToDateTime(dtDayWork.DateTime.EditValue);
                FrmSelectEmployeeTax frm = new FrmSelectEmployeeTax(m_ftsmain, fromDate, toDate, ListEmployee, true);
                DialogResult rs = frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    // Ids are trimmed and comma-joined. For example, rows " 12" and "15 " become
                    // "12,15". The display text uses WKemp_Id rather than Emp_Id.
                    ListEmployee = String.Join(",", frm.TblResult.AsEnumerable().Select(x => x["Emp_Id"].ToString().Trim()));
                    ListEmployee_Text = String.Join(",", frm.TblResult.AsEnumerable().Select(x => x["WKemp_Id"].ToString().Trim()));
                    ListEmployee_QuickAdd.Memo.EditValue = ListEmployee_Text;
                }
            }
            catch (Exception ex)
            {
                m_ftsmain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
