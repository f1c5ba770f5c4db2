/*
 * Builds and outputs a permission report for a group list, optionally narrowed to chosen
 * employees. The constructor stores the group list and uses configuration flags to decide which
 * selection controls are visible. The checkbox handler and the user-picker button keep strListUser
 * in step with the user text box. PreviewTransaction and PrintTransaction both turn the selected
 * template into a working file and pass the group list, date bounds, user list and show-user flag
 * to Rpt_Sec_Permission_New. They then hand the report to FrmTranPrintOutput and delete the file.
 * Three further buttons open FrmTranPrint_Sec_Permission_BD for the same groups, each with its own
 * usage code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;


namespace GARRERIA.Base.Security
{
    public class FrmTranPrint_Sec_Permission : FrmTranPrint
    {
        #region Fields.

        /// <summary>
        /// Group list given by the caller, defaulting to an empty string. It is passed as
        /// UsercodeFor to the report and on to each FrmTranPrint_Sec_Permission_BD dialog.
        /// </summary>
        private string listUserGroup;
        /// <summary>
        /// Employee codes picked for the report, joined with ", ". It is emptied whenever the
        /// show-user checkbox is cleared.
        /// </summary>
        private string strListUser;
        /// <summary>
        /// Set at the start of each preview or print, so any earlier value has no effect on the
        /// report.
        /// </summary>
        private string username;
        /// <summary>
        /// Both date bounds start at today's date and this form does not change them, so the report
        /// receives the same date for both.
        /// </summary>
        private DateTime dtFrom = DateTime.Today;
        private DateTime dtTo = DateTime.Today;

        private System.ComponentModel.IContainer components = null;
        private GARRERIACheckCom cbShowUser;
        private GARRERIAButton garreriaButton3;
        private GARRERIATextCom garreriaTextUser;
        private GARRERIAButton garreriaButton1;
        private GARRERIAButton garreriaButton2;
        private GARRERIAButton garreriaButton4;

        #endregion

        #region Constructor.

        public FrmTranPrint_Sec_Permission(GARRERIAMain ftsmain, ObjectBase obj, string listUserGroup = "")
            : base(ftsmain, obj, TranStartDateFrom, false)
        {
            this.GARRERIAMain = ftsmain;
            this.listUserGroup = listUserGroup;

            // The controls must exist before the visibility and read-only lines below touch them.
            this.InitializeComponent();            

            // Before any toggle, visibility follows ShowSelecteduser. Once the checkbox is
            // cleared, the handler switches to ShowSelectedSecurity_Name.
            this.garreriaButton3.Visible = GARRERIADefine.TranPrint_Sec_Permission_ShowSelecteduser != 0;
            this.garreriaTextUser.Visible = GARRERIADefine.TranPrint_Sec_Permission_ShowSelecteduser != 0;
            // When the text box is read-only, the list can only be changed through the picker
            // button.
            this.garreriaTextUser.Textbox.Properties.ReadOnly = GARRERIADefine.TranPrint_Sec_Permission_txtUerReadonly != 0;

        }

        #endregion

        #region Override.

        public override void PreviewTransaction()
        {
            // The username passed to the report is TranStartDateFrom, or TranStartDateTo when the
            // show-user checkbox is ticked.
            this.username = TranStartDateFrom;
            if (this.cbShowUser.CheckBox.Checked == true)
            {
                username = TranStartDateTo;
            }

            FrmTranPrint.TransactionOutputObject listReport = this.listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
            // Nothing happens when no report template is selected in the list.
            if (listReport != null)
            {
                var file = this.GetFile(listReport.Pr_Key);

                // The write time is taken before the output form opens, so template edits made in
                // its designer view can be detected afterwards.
                DateTime oldfiletemplateModifield = File.GetLastWriteTimeUtc(file);

                DevExpress.XtraReports.UI.XtraReport MyReport = GARRERIAMain.ReportTemplate;
                MyReport = new Rpt_Sec_Permission_New(
                    GARRERIAMain: GARRERIAMain,
                    Username: this.username,
                    filetemplate: file,
                    isbrowser: GARRERIADefine.bIsPDFMakeWhenForcePrint,
                    UsercodeFor: listUserGroup,
                    PermissionDateFrom: dtFrom,
                    PermissionDateTo: dtTo,
                    strListUser: this.strListUser,
                    showUser: this.cbShowUser.CheckBox.Checked);

                if (MyReport != null)
                {
                    // The copy count comes from the number box. ShowDialog blocks until the user
                    // closes the output form.
                    FrmTranPrintOutput p = new FrmTranPrintOutput(this.GARRERIAMain, MyReport, GARRERIADefine.bTranPrint_Sec_Permission_Preview_IsShowDesignView, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                    DialogResult result = p.ShowDialog();

                    // A changed write time means the template was edited, so it is stored back
                    // under the same key before the working file is removed.
                    if (DateTime.Compare(oldfiletemplateModifield, File.GetLastWriteTimeUtc(file)) != 0)
                    {
                        //Store update file template
                        this.StoreReportFile(listReport.Pr_Key, file);
                    }

                    // The working file is deleted whether or not it was stored back.
                    Functions.FileDelete(file);
                }

            }

        }

        public override void PrintTransaction()
        {
            this.username = TranStartDateFrom;
            if (this.cbShowUser.CheckBox.Checked == true)
            {
                username = TranStartDateTo;
            }

            FrmTranPrint.TransactionOutputObject listReport = this.listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
            if (listReport != null)
            {
                string file = this.GetFile(listReport.Pr_Key);

                DevExpress.XtraReports.UI.XtraReport MyReport = null;

                MyReport = new Rpt_Sec_Permission_New(
                    GARRERIAMain: GARRERIAMain,
                    Username: this.username,
                    filetemplate: file,
                    isbrowser: GARRERIADefine.bIsPDFMakeWhenForcePrint,
                    UsercodeFor: listUserGroup,
                    PermissionDateFrom: dtFrom,
                    PermissionDateTo: dtTo,
                    strListUser: this.strListUser,
                    showUser: this.cbShowUser.CheckBox.Checked);

                // The output form is built with the print design-view flag and then closed without
                // being shown. Unlike preview, no write-time check is made, so the file is simply
                // deleted.
                FrmTranPrintOutput p = new FrmTranPrintOutput(this.GARRERIAMain, MyReport, GARRERIADefine.bTranPrint_Sec_Permission_Print_IsShowDesignView, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                p.Close();

                Functions.FileDelete(file);

            }

        }

        #endregion

        #region Form object events.

        private void garreriaCheckCombox1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbShowUser.CheckBox.Checked == true)
            {
                this.garreriaButton3.Visible = GARRERIADefine.TranPrint_Sec_Permission_ShowSelecteduser != 0;
                this.garreriaTextUser.Visible = GARRERIADefine.TranPrint_Sec_Permission_ShowSelecteduser != 0;
                // Reads the current text box contents, so typed codes are used when the box is
                // editable.
                this.strListUser = this.garreriaTextUser.Textbox.EditValue == null ? string.Empty : this.garreriaTextUser.Textbox.EditValue.ToString();
            }
            else
            {
                this.garreriaButton3.Visible = GARRERIADefine.TranPrint_Sec_Permission_ShowSelectedSecurity_Name != 0;
                this.garreriaTextUser.Visible = GARRERIADefine.TranPrint_Sec_Permission_ShowSelectedSecurity_Name != 0;
                // An empty list is passed to the report while the checkbox is off.
                this.strListUser = string.Empty;
            }

        }

        private void garreriaButton3_Click(object sender, EventArgs e)
        {
            try
            {
                // Seeds the picker with the current list, inserting a space after each comma.
                FrmSelectEmployeeAddUser_EditList frm = new FrmSelectEmployeeAddUser_EditList(this.GARRERIAMain, SelectEmployeeAddUser.SELECT_USER, (this.strListUser ?? string.Empty).Replace(",", ", "), "");
                DialogResult result = frm.ShowDialog(this);

                if (frm.DialogResult == DialogResult.OK)
                {
                    if (frm.TblResult != null)
                    {
                        // A null or empty result table leaves the previous list untouched. A table
                        // with rows but none ticked in Select rebuilds the list as empty and
                        // clears the text box.
                        if (frm.TblResult.Rows.Count > 0)
                        {
                            this.strListUser = string.Empty;

                            foreach (DataRow row in frm.TblResult.Rows)
                            {
                                if (Convert.ToBoolean(row["Select"]))
                                {
                                    // Joins ticked EmpCode values with ", ". For example, with E01
                                    // ticked, E02 unticked and E03 ticked, the result is "E01,
                                    // E03".
                                    this.strListUser = this.strListUser + (this.strListUser == string.Empty
                                                                             ?
                                                                             row["EmpCode"].ToString()
                                                                             :
                                                                             ", " + row["EmpCode"].ToString());

                                }
                            }
                            this.garreriaTextUser.Textbox.EditValue = this.strListUser;
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Application exceptions go to the central exception manager; any other exception
                // is shown as a plain error message.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void garreriaButton4_Click(object sender, EventArgs e)
        {
            try
            {
                // Each of the three dialog buttons opens the same form for the current group list,
                // differing only in the usage code string. The dialog result is not read.
                FrmTranPrint_Sec_Permission_BD F_BD = new FrmTranPrint_Sec_Permission_BD(this.GARRERIAMain, null, "UsageCode1", this.listUserGroup);
                DialogResult result = F_BD.ShowDialog(this);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void garreriaButton2_Click(object sender, EventArgs e)
        {
            try
            {
                FrmTranPrint_Sec_Permission_BD F_BD = new FrmTranPrint_Sec_Permission_BD(this.GARRERIAMain, null, "UsageCode2", this.listUserGroup);
                DialogResult result = F_BD.ShowDialog(this);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void garreriaButton1_Click(object sender, EventArgs e)
        {
            try
            {
                FrmTranPrint_Sec_Permission_BD F_BD = new FrmTranPrint_Sec_Permission_BD(this.GARRERIAMain, null, "UsageCode3", this.listUserGroup);
                DialogResult result = F_BD.ShowDialog(this);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Dispose.

        /// <summary>
        /// Releases designer components before the base form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out the show-user checkbox, picker button, user text box and three dialog buttons
        /// in one column inside the group box to the right of the report list, and wires their
        /// events.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbShowUser = new GARRERIACheckCom();
            this.garreriaButton3 = new GARRERIAButton();
            this.garreriaTextUser = new GARRERIATextCom();
            this.garreriaButton4 = new GARRERIAButton();
            this.garreriaButton2 = new GARRERIAButton();
            this.garreriaButton1 = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.ItemHeight = 16;
            this.listReport.Margin = new System.Windows.Forms.Padding(4);
            this.listReport.Size = new System.Drawing.Size(300, 200);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Location = new System.Drawing.Point(0, 330);
            this.groupCommand.Margin = new System.Windows.Forms.Padding(4);
            this.groupCommand.Size = new System.Drawing.Size(570, 50);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("", 8.25F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            this.cmdPrint.Appearance.Options.UseTextOptions = true;
            this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("", 8.25F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            this.cmdPreview.Appearance.Options.UseTextOptions = true;
            this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("", 8.25F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            this.cmdCopy.Appearance.Options.UseTextOptions = true;
            this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("", 8.25F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            this.cmdDelete.Appearance.Options.UseTextOptions = true;
            this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("", 8.25F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            this.cmdImport.Appearance.Options.UseTextOptions = true;
            this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("", 8.25F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            this.cmdExport.Appearance.Options.UseTextOptions = true;
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.garreriaTextUser);
            this.groupBox.Controls.Add(this.garreriaButton1);
            this.groupBox.Controls.Add(this.garreriaButton2);
            this.groupBox.Controls.Add(this.garreriaButton4);
            this.groupBox.Controls.Add(this.garreriaButton3);
            this.groupBox.Controls.Add(this.cbShowUser);
            this.groupBox.Location = new System.Drawing.Point(310, 5);
            this.groupBox.LookAndFeel.SkinName = "";
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox.Size = new System.Drawing.Size(255, 320);
            this.groupBox.Visible = true;
            // 
            // cbShowUser
            // 
            this.cbShowUser.HelpText = "";
            this.cbShowUser.LabelLenght = 150;
            this.cbShowUser.LabelText = "";
            this.cbShowUser.Location = new System.Drawing.Point(5, 25);
            this.cbShowUser.Name = "cbShowUser";
            this.cbShowUser.Size = new System.Drawing.Size(245, 20);
            this.cbShowUser.TabIndex = 0;
            this.cbShowUser.Text = "";
            this.cbShowUser.CheckedChanged += new System.EventHandler(this.garreriaCheckCombox1_CheckedChanged);
            // 
            // garreriaButton3
            // 
            this.garreriaButton3.Appearance.Options.UseTextOptions = true;
            this.garreriaButton3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.garreriaButton3.HelpText = "";
            this.garreriaButton3.Location = new System.Drawing.Point(5, 50);
            this.garreriaButton3.Name = "garreriaButton3";
            this.garreriaButton3.Size = new System.Drawing.Size(245, 28);
            this.garreriaButton3.TabIndex = 1;
            this.garreriaButton3.Text = "";
            this.garreriaButton3.ToolTip = "";
            this.garreriaButton3.Click += new System.EventHandler(this.garreriaButton3_Click);
            // 
            // garreriaTextUser
            // 
            this.garreriaTextUser.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextUser.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextUser.HelpText = "";
            this.garreriaTextUser.LabelLength = 0;
            this.garreriaTextUser.LabelText = "";
            this.garreriaTextUser.Location = new System.Drawing.Point(5, 83);
            this.garreriaTextUser.Name = "garreriaTextUser";
            this.garreriaTextUser.Size = new System.Drawing.Size(245, 20);
            this.garreriaTextUser.TabIndex = 2;
            // 
            // garreriaButton4
            // 
            this.garreriaButton4.Appearance.Options.UseTextOptions = true;
            this.garreriaButton4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.garreriaButton4.HelpText = "";
            this.garreriaButton4.Location = new System.Drawing.Point(5, 115);
            this.garreriaButton4.Name = "garreriaButton4";
            this.garreriaButton4.Size = new System.Drawing.Size(245, 28);
            this.garreriaButton4.TabIndex = 3;
            this.garreriaButton4.Text = "";
            this.garreriaButton4.ToolTip = "";
            this.garreriaButton4.Click += new System.EventHandler(this.garreriaButton4_Click);
            // 
            // garreriaButton2
            // 
            this.garreriaButton2.Appearance.Options.UseTextOptions = true;
            this.garreriaButton2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.garreriaButton2.HelpText = "";
            this.garreriaButton2.Location = new System.Drawing.Point(5, 148);
            this.garreriaButton2.Name = "garreriaButton2";
            this.garreriaButton2.Size = new System.Drawing.Size(245, 28);
            this.garreriaButton2.TabIndex = 4;
            this.garreriaButton2.Text = "";
            this.garreriaButton2.ToolTip = "";
            this.garreriaButton2.Click += new System.EventHandler(this.garreriaButton2_Click);
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.Appearance.Options.UseTextOptions = true;
            this.garreriaButton1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Location = new System.Drawing.Point(5, 181);
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.Size = new System.Drawing.Size(245, 28);
            this.garreriaButton1.TabIndex = 5;
            this.garreriaButton1.Text = "";
            this.garreriaButton1.ToolTip = "";
            this.garreriaButton1.Click += new System.EventHandler(this.garreriaButton1_Click);
            // 
            // FrmTranPrint_Sec_Permission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 380);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmTranPrint_Sec_Permission";
            this.Text = "FrmTranPrint_Sec_Permission";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
