/*
 * Collects a date range and a set of departments for automatic shift scheduling through a modal
 * dialog. The full constructor seeds both date pickers with today, binds the department check list
 * to a table in the shift plan's DataSet, and reads the server date. The OK handler validates the
 * input, copies it into private fields and closes with DialogResult.OK. The caller then reads
 * Start_date, End_date and List_PrOrgan.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using GARRERIA.HRMBusiness.TimeKeeping;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class Frm_Select_Date_Auto_Shift : FrmBaseForm
    {
        /// <summary>
        /// This constructor leaves mHr_Shift_Plan null and the department list unbound, and
        /// dte_Server stays at the local date.
        /// </summary>
        public Frm_Select_Date_Auto_Shift()
        {
            InitializeComponent();
            
        }

        public Hr_Shift_Plan mHr_Shift_Plan;
        public Frm_Select_Date_Auto_Shift(GARRERIAMain garreriaMain, Hr_Shift_Plan _Hr_Shift_Plan)
        {
            InitializeComponent();
            mHr_Shift_Plan = _Hr_Shift_Plan;
            dteFromDate.DateTime.EditValue = DateTime.Today;
            dteToDate.DateTime.EditValue = DateTime.Today;



            // mHr_Shift_Plan must be non-null here, because its DataSet supplies the department
            // rows.
            dteProOrganID.Set(garreriaMain, mHr_Shift_Plan.DataSet, Hr_Pr_Organ.I.TableName);
            // The one-month limit in the OK handler is measured from this server date, not from
            // the client clock.
            dte_Server = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(base.GARRERIAMain);
        }
        
        #region Fields

        /// <summary>
        /// These keep today's date until OK passes validation, so a cancelled dialog returns the
        /// defaults or earlier values.
        /// </summary>
        private DateTime dtFromDate = DateTime.Today, dtToDate = DateTime.Today;
        private string strlist_Ori = "";
        private DateTime dte_Server = DateTime.Today;

        #endregion
        #region Get Or Set Value
        public DateTime Start_date
        {
            get { return dtFromDate; }
            set { dtFromDate = value; }
        }
        public DateTime End_date
        {
            get { return dtToDate; }
            set { dtToDate = value; }
        }
        public string List_PrOrgan
        {
            get { return strlist_Ori; }
            set { strlist_Ori = value; }
        }

        #endregion
        #region Event Handler

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        private void btn_Đon_Click(object sender, EventArgs e)
        {
            // Convert.ToDateTime on a null EditValue gives DateTime.MinValue, which the next check
            // then rejects as an end date.
            dtFromDate = Convert.ToDateTime(dteFromDate.DateTime.EditValue);
            dtToDate = Convert.ToDateTime(dteToDate.DateTime.EditValue);

            #region Check data null

            // The end must be strictly later, so picking the same day for both dates is rejected.
            if (dtToDate.CompareTo(dtFromDate) <= 0)
            {
                GARRERIAMessageBox.ShowErrorMessage("Ngày kết thúc phải lớn hơn ngày bắt đầu!");
                return;
            }

            // For a server date D, the end may be at most D plus one month; an end one day past
            // that is rejected.
            if (dte_Server.AddMonths(1).CompareTo(dtToDate) < 0)
            {
                GARRERIAMessageBox.ShowErrorMessage("Ngày sắp xếp lịch không được quá 1 tháng tính từ thời điểm hiện tại!");
                return;
            }

            if (dteProOrganID.PopupEdit.EditValue == null || dteProOrganID.PopupEdit.EditValue.ToString().Equals(string.Empty))
            {
                GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn phòng ban!");
                return;
            }

            #endregion 

            // The text of the check list's edit value is stored as the control produces it.
            strlist_Ori = dteProOrganID.PopupEdit.EditValue.ToString();
            DialogResult = DialogResult.OK;

        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private GARRERIADateCom dteToDate;
        private GARRERIADateCom dteFromDate;
        private GARRERIAButton btn_Đon;
        private GARRERIACheckListCom dteProOrganID;
        private GARRERIAButton btn_Close;
        

        #endregion

        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Select_Date_Auto_Shift));
            this.dteToDate = new GARRERIADateCom();
            this.dteFromDate = new GARRERIADateCom();
            this.btn_Đon = new GARRERIAButton();
            this.dteProOrganID = new GARRERIACheckListCom();
            this.btn_Close = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(4, 0);
            this.groupBox.LookAndFeel.SkinName = "The Bezier";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(352, 114);
            // 
            // dteToDate
            // 
            this.dteToDate.BackColor = System.Drawing.Color.Transparent;
            this.dteToDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteToDate.HelpText = "";
            this.dteToDate.IsChanged = false;
            this.dteToDate.LabelLength = 100;
            this.dteToDate.LabelText = "Đến ngày";
            this.dteToDate.Location = new System.Drawing.Point(17, 37);
            this.dteToDate.Name = "dteToDate";
            this.dteToDate.Size = new System.Drawing.Size(322, 28);
            toolTipTitleItem1.Text = "Phiếu tính lương";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Nhập ngày làm việc";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Padding = new System.Windows.Forms.Padding(4);
            this.toolTipController.SetSuperTip(this.dteToDate, superToolTip1);
            this.dteToDate.TabIndex = 0;
            this.dteToDate.Text = "Đến ngày";
            this.toolTipController.SetTitle(this.dteToDate, "Thông tin hệ thống!");
            this.toolTipController.SetToolTip(this.dteToDate, "- Tháng tính lương | Thời điểm ghi nhận phiếu lương của nhân viên.");
            this.toolTipController.SetToolTipIconType(this.dteToDate, DevExpress.Utils.ToolTipIconType.Information);
            // 
            // dte_To_Date
            // 
            this.dteFromDate.BackColor = System.Drawing.Color.Transparent;
            this.dteFromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dteFromDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dteFromDate.HelpText = "";
            this.dteFromDate.IsChanged = false;
            this.dteFromDate.LabelLength = 100;
            this.dteFromDate.LabelText = "Từ ngày";
            this.dteFromDate.Location = new System.Drawing.Point(17, 14);
            this.dteFromDate.Name = "dte_To_Date";
            this.dteFromDate.Size = new System.Drawing.Size(322, 28);
            this.dteFromDate.TabIndex = 0;
            this.dteFromDate.Text = "Từ ngày";
            // 
            // btn_Đon
            // 
            this.btn_Đon.HelpText = "";
            this.btn_Đon.Image = global::GARRERIA.HRMUI.res.Start_16x16;
            this.btn_Đon.Location = new System.Drawing.Point(280, 139);
            this.btn_Đon.Name = "btn_Đon";
            this.btn_Đon.Size = new System.Drawing.Size(78, 25);
            this.btn_Đon.TabIndex = 0;
            this.btn_Đon.Text = "Đồng ý";
            this.btn_Đon.Click += new System.EventHandler(this.btn_Đon_Click);
            // 
            // cbo_Pr_Organ_ID
            // 
            this.dteProOrganID.LabelLength = 100;
            this.dteProOrganID.LabelText = "Phòng ban";
            this.dteProOrganID.Location = new System.Drawing.Point(17, 60);
            this.dteProOrganID.Name = "cbo_Pr_Organ_ID";
            this.dteProOrganID.Size = new System.Drawing.Size(322, 28);
            this.dteProOrganID.TabIndex = 0;
            this.dteProOrganID.Text = "Phòng ban";
            // 
            // btn_Close
            // 
            this.btn_Close.HelpText = "";
            this.btn_Close.Image = global::GARRERIA.HRMUI.res.Close2_16x16;
            this.btn_Close.Location = new System.Drawing.Point(20, 139);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(74, 25);
            this.btn_Close.TabIndex = 0;
            this.btn_Close.Text = "Thoát";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // Frm_Xep_Ca_Auto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 178);
            this.Controls.Add(this.dteProOrganID);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Đon);
            this.Controls.Add(this.dteFromDate);
            this.Controls.Add(this.dteToDate);
            this.Name = "Frm_Xep_Ca_Auto";
            this.Text = "Xếp ca tự động";
            this.Controls.SetChildIndex(this.dteToDate, 0);
            this.Controls.SetChildIndex(this.dteFromDate, 0);
            this.Controls.SetChildIndex(this.btn_Đon, 0);
            this.Controls.SetChildIndex(this.btn_Close, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.dteProOrganID, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
