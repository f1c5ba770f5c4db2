/*
 * Collects one overtime entry in a dialog: a list of employee codes picked through a selector
 * form, a start date, time-in and time-out stamps and a comment. Changing the start date pushes
 * that day into the two day pickers, and their handlers reset the time-in and time-out editors to
 * midnight of their day. On Save the entered values are copied into public fields and the overtime
 * hours are derived from the time span. The form closes only when the checks pass, and the results
 * stay in those public fields.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMUI.Common;
using GARRERIA.ShareUI;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmAdd_List_Plan_OverTime_New_EditDetail : FrmBaseForm
    {
        DataTable datatableCheck = null;
        public string list_check;
        public DateTime start_date;
        public DateTime end_date;
        public double hourOT;
        public DateTime time_in;
        public DateTime time_out;
        public DialogResult DialogResult;
        public string comments;

        public FrmAdd_List_Plan_OverTime_New_EditDetail(GARRERIAMain ftsmain) : base(ftsmain, true)
        {
            InitializeComponent();
            SetControls();
        }
        private IContainer components = null;
        private GARRERIADateCom garreriaDateCom3;
        private GARRERIAMemoCom Memo_List_Code;
        private GARRERIAButton garreriaButton5;
        private GARRERIADateCom garreriaTextCom4;
        private GARRERIADateCom garreriaTextCom5;
        private GARRERIAButton btnSave;
        private GARRERIAButton btnClose;
        private GARRERIADateCom garreriaTextCom6;
        private GARRERIATextCom garreriaComboBox4;
        private GARRERIADateCom garreRiaDateCom1;
        /// <summary>
        /// Runs from the constructor after InitializeComponent, because the controls must exist
        /// first. It starts the three day pickers on today and gives the time-in and time-out
        /// editors the date-with-time mask so hours and minutes can be typed. The memo is made
        /// read-only, so codes only arrive through the Select dialog.
        /// </summary>
        public void SetControls()
        {
            DateTime today = DateTime.Today;
            garreriaDateCom3.DateTime.DateTime = today;
            garreriaTextCom6.DateTime.DateTime = today;
            garreRiaDateCom1.DateTime.DateTime = today;

            ((RepositoryItemTextEdit)garreriaTextCom5.DateTime.Properties).Mask.EditMask = GARRERIA.HRMBusiness.TimeKeeping.TimeKeepingBO.DATEFORMAT_WITHtime;
            ((RepositoryItemTextEdit)garreriaTextCom5.DateTime.Properties).Mask.UseMaskAsDisplayFormat = true;
            ((RepositoryItemTextEdit)garreriaTextCom4.DateTime.Properties).Mask.EditMask = GARRERIA.HRMBusiness.TimeKeeping.TimeKeepingBO.DATEFORMAT_WITHtime;
            ((RepositoryItemTextEdit)garreriaTextCom4.DateTime.Properties).Mask.UseMaskAsDisplayFormat = true;

            garreriaDateCom3.DateChanged += GarreriaDateCom3_DateChanged;
            garreriaTextCom6.DateChanged += GARRERIADateCom6_DateChanged;
            garreRiaDateCom1.DateChanged += GARRERIADateCom1_DateChanged;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)Memo_List_Code.Memo.Properties).ReadOnly = true;


        }

        /// <summary>
        /// Opens the employee selector with the memo's current codes and, on OK with at least one
        /// row, rebuilds list_check from the emp_code column. The memo keeps codes joined by
        /// quote-comma-quote, so A','B becomes A,B for the selector. An empty result keeps the
        /// previous list.
        /// </summary>
        private void SimpleButton6_Click(object sender, EventArgs e)
        {
            try
            {
                this.list_check = (this.Memo_List_Code.Memo.EditValue != null) ? this.Memo_List_Code.Memo.EditValue.ToString() : string.Empty;
                Common.FrmSelectEmployeeTax frmEmp = new Common.FrmSelectEmployeeTax(this.GARRERIAMain, DateTime.Today, DateTime.Today, this.list_check.Replace("','", ","), true, string.Empty, string.Empty, string.Empty);
                frmEmp.MdiParent = Helpers2.MdiHost.MainForm;
                if (frmEmp.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    if (frmEmp.TblResult != null)
                    {
                        if (frmEmp.TblResult.Rows.Count > 0)
                        {
                            this.list_check = string.Empty;
                            foreach (DataRow row in frmEmp.TblResult.Rows)
                            {
                                // Reading a field of a deleted DataRow throws, so those rows are
                                // skipped.
                                if (row.RowState != DataRowState.Deleted)
                                {
                                    if (this.list_check.Length == 0)
                                    {
                                        this.list_check = row["emp_code"].ToString();
                                    }
                                    else
                                    {
                                        this.list_check = string.Concat(this.list_check, "','", row["emp_code"].ToString());
                                    }
                                }
                            }
                            this.Memo_List_Code.Memo.EditValue = this.list_check;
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
        /// Checks the values btnSave_Click has just copied into the fields, so it must run after
        /// that copy. A time out equal to or earlier than time in is rejected. list_check is null
        /// only if Select was never clicked, because that handler sets it to at least an empty
        /// string.
        /// </summary>
        bool kiemtradulieutruoc()
        {
            if (time_in >= time_out)
            {
                GARRERIAMessageBox.ShowErrorMessage("Invalid Working Time!");
                return false;
            }

            if (list_check == null)
            {
                GARRERIAMessageBox.ShowErrorMessage("You are not select Employee!");
                return false;
            }

            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The fields are filled before validation, so they hold the typed values even when a
            // check fails and the form stays open.
            comments = this.garreriaComboBox4.Textbox.EditValue != null ? this.garreriaComboBox4.Textbox.EditValue.ToString() : string.Empty;
            start_date = garreRiaDateCom1.DateTime.DateTime;
            time_in = garreriaTextCom5.DateTime.DateTime;
            time_out = garreriaTextCom4.DateTime.DateTime;
            TimeSpan totalhourot = time_out - time_in;
            // TotalHours keeps fractions: 08:00 to 11:30 gives 3.5.
            hourOT = totalhourot.TotalHours;

            if (kiemtradulieutruoc() == false) return;
            // This sets the DialogResult field declared in this class before the form closes.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Replaces time in with midnight of the chosen day, dropping any time of day already
        /// typed.
        /// </summary>
        private void GarreriaDateCom3_DateChanged(object sender, EventArgs e)
        {
            DateTime timeInDay = garreriaDateCom3.DateTime.DateTime;
            garreriaTextCom5.DateTime.DateTime = new DateTime(timeInDay.Year, timeInDay.Month, timeInDay.Day, 0, 0, 0);
        }

        private void GARRERIADateCom6_DateChanged(object sender, EventArgs e)
        {
            DateTime timeOutDay = garreriaTextCom6.DateTime.DateTime;
            garreriaTextCom4.DateTime.DateTime = new DateTime(timeOutDay.Year, timeOutDay.Month, timeOutDay.Day, 0, 0, 0);
        }

        /// <summary>
        /// The start date drives both day pickers, and when their handlers run, time in and time
        /// out both become midnight of that day. Being equal, they fail the check in
        /// kiemtradulieutruoc until one of them is edited.
        /// </summary>
        private void GARRERIADateCom1_DateChanged(object sender, EventArgs e)
        {
            garreriaDateCom3.DateTime.DateTime = garreRiaDateCom1.DateTime.DateTime;
            garreriaTextCom6.DateTime.DateTime = garreRiaDateCom1.DateTime.DateTime;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the Select, Save, Close and date-change
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdd_List_Plan_OverTime_New_EditDetail));
            this.garreriaDateCom3 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.Memo_List_Code = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.garreriaButton5 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaTextCom5 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaComboBox4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom4 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnSave = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaTextCom6 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreRiaDateCom1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.garreRiaDateCom1);
            this.groupBox.Controls.Add(this.garreriaTextCom6);
            this.groupBox.Controls.Add(this.garreriaComboBox4);
            this.groupBox.Controls.Add(this.btnClose);
            this.groupBox.Controls.Add(this.btnSave);
            this.groupBox.Controls.Add(this.garreriaTextCom4);
            this.groupBox.Controls.Add(this.garreriaTextCom5);
            this.groupBox.Controls.Add(this.garreriaButton5);
            this.groupBox.Controls.Add(this.Memo_List_Code);
            this.groupBox.Controls.Add(this.garreriaDateCom3);
            this.groupBox.Location = new System.Drawing.Point(132, 90);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1446, 597);
            // 
            // garreriaDateCom3
            // 
            this.garreriaDateCom3.BackColor = System.Drawing.Color.Transparent;
            this.garreriaDateCom3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateCom3.HelpText = "";
            this.garreriaDateCom3.IsChanged = false;
            this.garreriaDateCom3.LabelLength = 130;
            this.garreriaDateCom3.LabelText = "Date";
            this.garreriaDateCom3.Location = new System.Drawing.Point(10, 12);
            this.garreriaDateCom3.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaDateCom3.Name = "garreriaDateCom3";
            this.garreriaDateCom3.Size = new System.Drawing.Size(735, 31);
            this.garreriaDateCom3.TabIndex = 0;
            this.garreriaDateCom3.Text = "Date";
            this.garreriaDateCom3.DateChanged += new System.EventHandler(this.GarreriaDateCom3_DateChanged);
            // 
            // Memo_List_Code
            // 
            this.Memo_List_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Memo_List_Code.HelpText = "";
            this.Memo_List_Code.LabelLength = 130;
            this.Memo_List_Code.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.Memo_List_Code.LabelText = "List Employee Code";
            this.Memo_List_Code.Location = new System.Drawing.Point(10, 52);
            this.Memo_List_Code.Margin = new System.Windows.Forms.Padding(4);
            this.Memo_List_Code.Name = "Memo_List_Code";
            this.Memo_List_Code.Size = new System.Drawing.Size(1342, 172);
            this.Memo_List_Code.TabIndex = 1;
            this.Memo_List_Code.Text = "List Employee Code";
            // 
            // garreriaButton5
            // 
            this.garreriaButton5.Appearance.Options.UseTextOptions = true;
            this.garreriaButton5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.garreriaButton5.HelpText = "";
            this.garreriaButton5.Location = new System.Drawing.Point(10, 232);
            this.garreriaButton5.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaButton5.Name = "garreriaButton5";
            this.garreriaButton5.Size = new System.Drawing.Size(106, 35);
            this.garreriaButton5.TabIndex = 2;
            this.garreriaButton5.Text = "&Select";
            this.garreriaButton5.Click += new System.EventHandler(this.SimpleButton6_Click);
            // 
            // garreriaTextCom5
            // 
            this.garreriaTextCom5.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom5.HelpText = "";
            this.garreriaTextCom5.IsChanged = false;
            this.garreriaTextCom5.LabelLength = 130;
            this.garreriaTextCom5.LabelText = "Time In";
            this.garreriaTextCom5.Location = new System.Drawing.Point(10, 467);
            this.garreriaTextCom5.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaTextCom5.Name = "garreriaTextCom5";
            this.garreriaTextCom5.Size = new System.Drawing.Size(234, 31);
            this.garreriaTextCom5.TabIndex = 18;
            this.garreriaTextCom5.Text = "Time In";
            // 
            // garreriaComboBox4
            // 
            this.garreriaComboBox4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaComboBox4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboBox4.HelpText = "";
            this.garreriaComboBox4.LabelLength = 130;
            this.garreriaComboBox4.LabelText = "Comment";
            this.garreriaComboBox4.Location = new System.Drawing.Point(10, 283);
            this.garreriaComboBox4.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaComboBox4.Name = "garreriaComboBox4";
            this.garreriaComboBox4.Size = new System.Drawing.Size(573, 31);
            this.garreriaComboBox4.TabIndex = 4;
            this.garreriaComboBox4.Text = "Comment";
            // 
            // garreriaTextCom4
            // 
            this.garreriaTextCom4.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom4.HelpText = "";
            this.garreriaTextCom4.IsChanged = false;
            this.garreriaTextCom4.LabelLength = 130;
            this.garreriaTextCom4.LabelText = "Time Out";
            this.garreriaTextCom4.Location = new System.Drawing.Point(10, 423);
            this.garreriaTextCom4.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaTextCom4.Name = "garreriaTextCom4";
            this.garreriaTextCom4.Size = new System.Drawing.Size(748, 31);
            this.garreriaTextCom4.TabIndex = 21;
            this.garreriaTextCom4.Text = "Time Out";
            // 
            // btnSave
            // 
            this.btnSave.HelpText = "";
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(517, 541);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(106, 35);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.HelpText = "";
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(147, 541);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(106, 35);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // garreriaTextCom6
            // 
            this.garreriaTextCom6.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom6.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom6.HelpText = "";
            this.garreriaTextCom6.IsChanged = false;
            this.garreriaTextCom6.LabelLength = 130;
            this.garreriaTextCom6.LabelText = "Status of Strikes";
            this.garreriaTextCom6.Location = new System.Drawing.Point(6, 512);
            this.garreriaTextCom6.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaTextCom6.Name = "garreriaTextCom6";
            this.garreriaTextCom6.Size = new System.Drawing.Size(657, 31);
            this.garreriaTextCom6.TabIndex = 20;
            this.garreriaTextCom6.Text = "Status of Strikes";
            this.garreriaTextCom6.DateChanged += new System.EventHandler(this.GARRERIADateCom6_DateChanged);
            // 
            // garreRiaDateCom1
            // 
            this.garreRiaDateCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom1.HelpText = "";
            this.garreRiaDateCom1.IsChanged = false;
            this.garreRiaDateCom1.LabelLength = 130;
            this.garreRiaDateCom1.LabelText = "Start Date";
            this.garreRiaDateCom1.Location = new System.Drawing.Point(244, 467);
            this.garreRiaDateCom1.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaDateCom1.Name = "garreRiaDateCom1";
            this.garreRiaDateCom1.Size = new System.Drawing.Size(475, 31);
            this.garreRiaDateCom1.TabIndex = 19;
            this.garreRiaDateCom1.Text = "Start Date";
            this.garreRiaDateCom1.DateChanged += new System.EventHandler(this.GARRERIADateCom1_DateChanged);
            // 
            // FrmAdd_List_Plan_OverTime_New_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1700, 776);
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "FrmAdd_List_Plan_OverTime_New_EditDetail";
            this.Text = "Add List Plan Over Time";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
