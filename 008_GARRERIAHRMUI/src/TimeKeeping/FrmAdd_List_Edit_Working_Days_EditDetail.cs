/*
 * Modal dialog that collects a start date, a workday type, a set of employee codes, a set of
 * organizations and a comment, then hands them back through public fields. The two picker buttons
 * open selection dialogs and store their results in list_check and list_Pr_Organization, echoing
 * them into the memo boxes. Save copies the remaining inputs into fields, validates, and only then
 * sets the DialogResult field to OK and closes. The caller reads the fields after the dialog
 * closes.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Common;
using GARRERIA.ShareBusiness.HR;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmAdd_List_Edit_Working_Days_EditDetail : FrmBaseForm
    {
        /// <summary>
        /// Holds DateTime.MinValue until Save copies the date picker into it.
        /// </summary>
        public DateTime start_date = new DateTime();
        DateTime old_start1_date = new DateTime();
        public string list_check, list_Pr_Organization;
        /// <summary>
        /// Cancel leaves this at its default, DialogResult.None, so only a validated Save sets it
        /// to OK.
        /// </summary>
        public DialogResult DialogResult;
        public string comments, workday_type;
        public FrmAdd_List_Edit_Working_Days_EditDetail(GARRERIAMain ftsmain) : base(ftsmain, false)
        {
            InitializeComponent();
            SetControls();
        }

        /// <summary>
        /// Fills the workday type combo from the business layer, defaults the start date to today,
        /// and leaves both list memos editable.
        /// </summary>
        public void SetControls()
        {
            cbWorkdayType.Set(Hr_Workday_Type.GetResultWordayType(this.GARRERIAMain));
            dteStartDate.DateTime.DateTime = System.DateTime.Today;
            txtListEmployeeCode.Memo.Properties.ReadOnly = false;
            txtListOrganization.Memo.Properties.ReadOnly = false;
        }
        /// <summary>
        /// Reads the fields rather than the controls, so btnSave_Click must copy the controls into
        /// them first. Either list is enough; both empty is rejected.
        /// </summary>
        private bool CheckData()
        {
            if (string.IsNullOrEmpty(workday_type))
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn loại ngày công");
                return false;
            }
            // These values come only from the picker buttons, not from text typed into the memos
            // afterwards.
            if (string.IsNullOrEmpty(list_Pr_Organization) && string.IsNullOrEmpty(list_check))
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn danh sách nhân viên");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the employee selector, preselecting the codes currently in the memo.
        /// </summary>
        private void btnAddOrganization_Click(object sender, EventArgs e)
        {
            try
            {
                list_check = txtListEmployeeCode.Memo.EditValue != null ? txtListEmployeeCode.Memo.EditValue.ToString() : string.Empty;
                // The stored list uses quote-comma-quote separators; the selector is given plain
                // commas, so A1','B2 is passed as A1,B2.
                FrmSelectEmployeeTax frmSelectEmployeeTax = new FrmSelectEmployeeTax(this.GARRERIAMain, DateTime.Today, DateTime.Today, list_check.Replace("','", ","), false, "", "", "");
                frmSelectEmployeeTax.MdiParent = GARRERIAMain.MdiParent;

                if (frmSelectEmployeeTax.ShowDialog(this) == DialogResult.OK)
                {
                    if (frmSelectEmployeeTax.TblResult != null)
                    {
                        // If the selector returns no table or no rows, list_check keeps the memo
                        // text read above.
                        if (frmSelectEmployeeTax.TblResult.Rows.Count > 0)
                        {
                            list_check = string.Empty;
                            foreach (DataRow r in frmSelectEmployeeTax.TblResult.Rows)
                            {
                                // Deleted rows are skipped, so rows removed in the selector are
                                // not added.
                                if (r.RowState != DataRowState.Deleted)
                                {
                                    if (list_check.Length == 0)
                                    {
                                        list_check = r["pr_org_employee_code"].ToString();
                                    }
                                    else
                                    {
                                        // Joins codes with quote-comma-quote, so A1 then B2 gives
                                        // A1','B2.
                                        list_check = string.Format("{0}','{1}", list_check, r["pr_org_employee_code"].ToString());
                                    }
                                }
                            }
                            txtListEmployeeCode.Memo.EditValue = list_check;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the organization list, preselecting the memo's current text, and on OK stores the
        /// returned list in both the memo and list_Pr_Organization.
        /// </summary>
        private void btnAddContent_Click(object sender, EventArgs e)
        {
            try
            {
                string content_Pr_Organization = txtListOrganization.Memo.EditValue != null ? txtListOrganization.Memo.EditValue.ToString() : string.Empty;
                FrmDm_Hr_Organization_List frmList = new FrmDm_Hr_Organization_List(GARRERIAMain, false, content_Pr_Organization, "");
                frmList.MdiParent = GARRERIAMain.MdiParent;

                if (frmList.ShowDialog() == DialogResult.OK)
                {
                    txtListOrganization.Memo.EditValue = list_Pr_Organization = frmList.Pr_Organizaiton_List;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            // Null editor values become empty strings, so CheckData can use IsNullOrEmpty.
            comments = txtComments.Textbox.EditValue != null ? txtComments.Textbox.EditValue.ToString() : string.Empty;
            workday_type = cbWorkdayType.ComboBox.EditValue == null ? string.Empty : cbWorkdayType.ComboBox.EditValue.ToString();
            start_date = dteStartDate.DateTime.DateTime;
            if (!CheckData()) return;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Form Designer Code - UI controls
        private IContainer components;
        private GARRERIADateCom dteStartDate;
        private GARRERIAComboCom cbWorkdayType;
        private GARRERIAMemoCom txtListEmployeeCode;
        private GARRERIAMemoCom txtListOrganization;
        private GARRERIAButton btnAddOrganization;
        private GARRERIAButton btnAddContent;
        private GARRERIATextCom txtComments;
        private GARRERIAButton btnSave;
        private GARRERIAButton btnCancel;

        /// <summary>
        /// Disposes designer-created components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls inside the inherited groupBox and wires the four button
        /// Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdd_List_Edit_Working_Days_EditDetail));
            this.dteStartDate = new GARRERIADateCom();
            this.cbWorkdayType = new GARRERIAComboCom();
            this.txtListEmployeeCode = new GARRERIAMemoCom();
            this.txtListOrganization = new GARRERIAMemoCom();
            this.btnAddOrganization = new GARRERIAButton();
            this.btnAddContent = new GARRERIAButton();
            this.txtComments = new GARRERIATextCom();
            this.btnSave = new GARRERIAButton();
            this.btnCancel = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(groupBox)).BeginInit();
            groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.Controls.Add(this.btnCancel);
            groupBox.Controls.Add(this.dteStartDate);
            groupBox.Controls.Add(this.btnSave);
            groupBox.Controls.Add(this.btnAddContent);
            groupBox.Controls.Add(this.txtComments);
            groupBox.Controls.Add(this.cbWorkdayType);
            groupBox.Controls.Add(this.txtListOrganization);
            groupBox.Controls.Add(this.btnAddOrganization);
            groupBox.Controls.Add(this.txtListEmployeeCode);
            groupBox.Location = new System.Drawing.Point(0, 0);
            groupBox.Size = new System.Drawing.Size(484, 258);
            // 
            // dtStart
            // 
            this.dteStartDate.BackColor = System.Drawing.Color.Transparent;
            this.dteStartDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteStartDate.HelpText = "";
            this.dteStartDate.IsChanged = false;
            this.dteStartDate.LabelLength = 120;
            this.dteStartDate.LabelText = "Bắt đầu từ ngày";
            this.dteStartDate.Location = new System.Drawing.Point(5, 20);
            this.dteStartDate.Margin = new System.Windows.Forms.Padding(2);
            this.dteStartDate.Name = "dtStart";
            this.dteStartDate.Size = new System.Drawing.Size(240, 24);
            this.dteStartDate.TabIndex = 4;
            this.dteStartDate.Text = "Bắt đầu từ ngày";
            // 
            // cbWorkdayType
            // 
            this.cbWorkdayType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbWorkdayType.HelpText = "";
            this.cbWorkdayType.IsChanged = false;
            this.cbWorkdayType.LabelLength = 120;
            this.cbWorkdayType.LabelText = "Loại ngày công";
            this.cbWorkdayType.Location = new System.Drawing.Point(5, 45);
            this.cbWorkdayType.Name = "cbWorkdayType";
            this.cbWorkdayType.Size = new System.Drawing.Size(468, 24);
            this.cbWorkdayType.TabIndex = 178;
            this.cbWorkdayType.Text = "Loại ngày công";
            // 
            // txtListEmployeeCode
            // 
            this.txtListEmployeeCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtListEmployeeCode.HelpText = "";
            this.txtListEmployeeCode.LabelLength = 120;
            this.txtListEmployeeCode.LabelPosition = GARRERIA.Base.Controls.Position.Left_Top;
            this.txtListEmployeeCode.LabelText = "Danh sách nhân viên";
            this.txtListEmployeeCode.Location = new System.Drawing.Point(5, 90);
            this.txtListEmployeeCode.Name = "txtListEmployeeCode";
            this.txtListEmployeeCode.Size = new System.Drawing.Size(383, 49);
            this.txtListEmployeeCode.TabIndex = 179;
            this.txtListEmployeeCode.Text = "Danh sách nhân viên";
            // 
            // txtListOrganization
            // 
            this.txtListOrganization.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtListOrganization.HelpText = "";
            this.txtListOrganization.LabelLength = 120;
            this.txtListOrganization.LabelPosition = GARRERIA.Base.Controls.Position.Left_Top;
            this.txtListOrganization.LabelText = "Danh sách phòng ban";
            this.txtListOrganization.Location = new System.Drawing.Point(5, 140);
            this.txtListOrganization.Name = "txtListOrganization";
            this.txtListOrganization.Size = new System.Drawing.Size(383, 49);
            this.txtListOrganization.TabIndex = 180;
            this.txtListOrganization.Text = "Danh sách phòng ban";
            // 
            // button3
            // 
            this.btnAddOrganization.Appearance.Options.UseTextOptions = true;
            this.btnAddOrganization.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnAddOrganization.HelpText = "";
            this.btnAddOrganization.Location = new System.Drawing.Point(405, 90);
            this.btnAddOrganization.Name = "button3";
            this.btnAddOrganization.Size = new System.Drawing.Size(75, 49);
            this.btnAddOrganization.TabIndex = 181;
            this.btnAddOrganization.Text = "button3";
            this.btnAddOrganization.Click += new System.EventHandler(this.btnAddOrganization_Click);
            // 
            // btnAddContent
            // 
            this.btnAddContent.Appearance.Options.UseTextOptions = true;
            this.btnAddContent.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnAddContent.HelpText = "";
            this.btnAddContent.Location = new System.Drawing.Point(405, 140);
            this.btnAddContent.Name = "btnAddContent";
            this.btnAddContent.Size = new System.Drawing.Size(75, 49);
            this.btnAddContent.TabIndex = 182;
            this.btnAddContent.Text = "Add";
            this.btnAddContent.Click += new System.EventHandler(this.btnAddContent_Click);
            // 
            // txtComments
            // 
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 120;
            this.txtComments.LabelText = "Đính kèm";
            this.txtComments.Location = new System.Drawing.Point(5, 194);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(474, 24);
            this.txtComments.TabIndex = 194;
            this.txtComments.Text = "Đính kèm";
            // 
            // btnSave
            // 
            this.btnSave.HelpText = "";
            this.btnSave.ImageOptions.Image = GARRERIA.Base.Properties.Resources.icons8_save_16__1_;
            this.btnSave.Location = new System.Drawing.Point(276, 228);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 27);
            this.btnSave.TabIndex = 195;
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.ImageOptions.Image = global::GARRERIA.Base.Properties.Resources.icons8_cancel_filled_16;
            this.btnCancel.Location = new System.Drawing.Point(379, 228);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 27);
            this.btnCancel.TabIndex = 196;
            this.btnCancel.Text = "Đóng";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmAdd_List_Edit_Working_Days_EditDetail
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(484, 259);
            this.Name = "FrmAdd_List_Edit_Working_Days_EditDetail";
            this.Text = "Detail";
            ((System.ComponentModel.ISupportInitialize)(groupBox)).EndInit();
            groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
