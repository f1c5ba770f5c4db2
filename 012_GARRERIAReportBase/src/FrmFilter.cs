/*
 * Shows a small dialog for editing a report's print conditions before printing. The constructor
 * copies the report's general condition and organization-list condition into two text boxes. The
 * select button writes the values back and closes with OK, and the other button closes with
 * Cancel. The organization condition is filled through a separate list picker, whose result is
 * kept in prOrglist; that field is the only route by which the condition reaches the report.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System;
using System.Windows.Forms;


namespace GARRERIA.ReportBase
{
    public class FrmFilter : FrmBaseForm
    {
        /// <summary>
        /// Биллан ажилласан GARRERIAReport
        /// </summary>
        private GARRERIAReport reportBill;
        /// <summary>
        /// Holds the designer components that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton btnPeriod;
        private GARRERIA.Base.Controls.GARRERIAButton btnclose;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPrint_Condition;
        private GARRERIA.Base.Controls.GARRERIAButton btnPr_Org;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPrint_Condition_Or;
        /// <summary>
        /// Маягтд T_Hr_organization мөрүүдийг тооцуулж авбал -Query-д кодын_жагсаалт сонгогдсон мөрүүдийн нөхцлөөр оруулна.
        /// </summary>
        private string prOrglist = String.Empty;

        public FrmFilter()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Takes the report whose conditions are edited and the main application object, which is
        /// passed on to the base form.
        /// </summary>
        public FrmFilter(GARRERIAReport report, GARRERIAMain ftsmain ): base(ftsmain  ,true)
        {
            reportBill = report;

            // This must run before the text boxes are filled, because it is what creates them.
            InitializeComponent();

            txtPrint_Condition.Textbox.EditValue =this.reportBill.Print_Condition;
            txtPrint_Condition_Or.Textbox.EditValue = this.reportBill.Print_Condition_PrOrg;
            this.LoadLayout();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
   
                // Both the main and the extra condition get the same text box value, and
                // Convert.ToString turns a null EditValue into an empty string.
                this.reportBill.Print_Condition = Convert.ToString(txtPrint_Condition.Textbox.EditValue);
                this.reportBill.Print_Condition_Extra = Convert.ToString(txtPrint_Condition.Textbox.EditValue);

                // Print_Condition_PrOrg is overwritten only after the organization picker returned
                // a non-null list, so text typed directly into that box is not copied back.
                if (prOrglist != String.Empty)
                {
                    this.reportBill.Print_Condition_PrOrg = prOrglist;
                }
                // On a form shown with ShowDialog, setting DialogResult closes it and hands this
                // value to the caller.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                // On failure the caller gets Cancel, even if some conditions were already assigned
                // to the report.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private void btnPeriod_Click(object sender, EventArgs e)
        {
            // Leaves every report condition as it was.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Байгууллагуудын жагсаалтыг сонгох
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPr_Org_Click(object sender, EventArgs e)
        {
            try
            {
                //textbox-д бичээгүй байхад null буцаад ирж байна.
                string prOrglist = this.txtPrint_Condition_Or.Textbox.EditValue == null ? String.Empty : this.txtPrint_Condition_Or.Textbox.EditValue.ToString();
                // The current box text, or an empty string when EditValue is null, is passed to
                // the organization list dialog.
                FrmDm_Hr_Organization_List frmHrOrgs = new FrmDm_Hr_Organization_List(this.GARRERIAMain, true, prOrglist);
                if (frmHrOrgs.ShowDialog() == DialogResult.OK)
                {
                    this.txtPrint_Condition_Or.Textbox.EditValue = frmHrOrgs.Pr_Organizaiton_List;
                    // A null result clears the box but leaves any earlier pick in prOrglist, which
                    // btnClose_Click would still write to the report.
                    if (this.txtPrint_Condition_Or.Textbox.EditValue != null)
                    {
                        this.prOrglist = this.txtPrint_Condition_Or.Textbox.EditValue.ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are only reported, and the box and field keep whatever values they had
                // reached.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

         }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, and the base form then
            // cleans up its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Настройка формы
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPeriod = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnclose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtPrint_Condition = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnPr_Org = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtPrint_Condition_Or = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.BlankWidth = 50;
            this.groupBox.Controls.Add(this.btnPr_Org);
            this.groupBox.Controls.Add(this.txtPrint_Condition_Or);
            this.groupBox.Controls.Add(this.txtPrint_Condition);
            this.groupBox.Controls.Add(this.btnPeriod);
            this.groupBox.Controls.Add(this.btnclose);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.None;
            this.groupBox.Location = new System.Drawing.Point(2, 2);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox.Size = new System.Drawing.Size(658, 77);
            // 
            // btnPeriod
            // 
            this.btnPeriod.HelpText = "";
            this.btnPeriod.Location = new System.Drawing.Point(388, 40);
            this.btnPeriod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPeriod.Name = "btnPeriod";
            this.btnPeriod.Size = new System.Drawing.Size(105, 29);
            this.btnPeriod.TabIndex = 1;
            this.btnPeriod.Text = "Болих";
            this.btnPeriod.Click += new System.EventHandler(this.btnPeriod_Click);
            // 
            // btnclose
            // 
            this.btnclose.HelpText = "";
            this.btnclose.Location = new System.Drawing.Point(270, 40);
            this.btnclose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(105, 29);
            this.btnclose.TabIndex = 0;
            this.btnclose.Text = "Сонгох";
            this.btnclose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtPrint_Condition
            // 
            this.txtPrint_Condition.BackColor = System.Drawing.Color.Transparent;
            this.txtPrint_Condition.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPrint_Condition.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPrint_Condition.HelpText = "";
            this.txtPrint_Condition.LabelLength = 150;
            this.txtPrint_Condition.LabelText = "Харагдах нөхцөл:";
            this.txtPrint_Condition.Location = new System.Drawing.Point(4, 4);
            this.txtPrint_Condition.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPrint_Condition.Name = "txtPrint_Condition";
            this.txtPrint_Condition.Size = new System.Drawing.Size(645, 27);
            this.txtPrint_Condition.TabIndex = 0;
            this.txtPrint_Condition.Text = "Харагдах нөхцөл:";
            // 
            // btnPr_Org
            // 
            this.btnPr_Org.HelpText = "";
            this.btnPr_Org.Location = new System.Drawing.Point(28, 40);
            this.btnPr_Org.Margin = new System.Windows.Forms.Padding(4);
            this.btnPr_Org.Name = "btnPr_Org";
            this.btnPr_Org.Size = new System.Drawing.Size(210, 29);
            this.btnPr_Org.TabIndex = 0;
            this.btnPr_Org.Text = "Захиалагчийн жагсаалт";
            this.btnPr_Org.ToolTip = "Захиалагчийн жагсаалт";
            this.btnPr_Org.Click += new System.EventHandler(this.btnPr_Org_Click);
            // 
            // txtPrint_Condition_Or
            // 
            this.txtPrint_Condition_Or.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPrint_Condition_Or.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPrint_Condition_Or.HelpText = "";
            this.txtPrint_Condition_Or.LabelLength = 150;
            this.txtPrint_Condition_Or.LabelText = "Захиалагчийн нөхцөл:";
            this.txtPrint_Condition_Or.Location = new System.Drawing.Point(245, 4);
            this.txtPrint_Condition_Or.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrint_Condition_Or.Name = "txtPrint_Condition_Or";
            this.txtPrint_Condition_Or.Size = new System.Drawing.Size(403, 27);
            this.txtPrint_Condition_Or.TabIndex = 0;
            this.txtPrint_Condition_Or.Text = "Захиалагчийн нөхцөл:";
            // 
            // FrmBaseFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 88);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBaseFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Хэвлэхийн шүүлтүүр";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
