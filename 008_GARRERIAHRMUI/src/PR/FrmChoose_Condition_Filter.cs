/*
 * Shows a small modal dialog where the user picks a filter scope (all, employee list or single
 * employee) and a data type (month or year), then reports the picks through public flags. The
 * constructor builds the controls, selects the employee option and localizes the captions. The
 * three scope radio handlers clear each other so at most one scope stays checked. The OK handler
 * copies each radio state into its flag before closing, so a caller should read the flags only
 * after the dialog returns OK.
 */
using GARRERIA.Base.Forms;

using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.PR
{
    public class FrmChoose_Condition_Filter : GARRERIAForm
    {
        /// <summary>
        /// Main application object passed to the constructor.
        /// </summary>
        private GARRERIAMain ftsm;
        private System.ComponentModel.IContainer components;
        protected Base.Controls.GARRERIAButton btnCancel;
        protected Base.Controls.GARRERIAButton btnOK;
        private Base.Controls.GARRERIARadioButton rbAll;
        private Base.Controls.GARRERIARadioButton rbEmpList;
        private Base.Controls.GARRERIARadioButton rbEmployee;
        private Base.Controls.GARRERIAGroupBox group_One;
        private Base.Controls.GARRERIAGroupBox group_pnOK;
        private Base.Controls.GARRERIAGroupBox garreriaGroupBox1;
        private Base.Controls.GARRERIARadioButton rbYear;
        private Base.Controls.GARRERIARadioButton rbMonth;

        public bool GetAll;

        public bool GetEmployee;

        public bool GetList_Em;

        /// <summary>
        /// Starts true to match the designer's default of rbMonth being checked; the flags change
        /// only when OK is clicked.
        /// </summary>
        public bool GetMonth = true;

        public bool GetYear;

        public FrmChoose_Condition_Filter(GARRERIAMain ftsmain)
        {
            ftsm = ftsmain;
            InitializeComponent();
            // Set after InitializeComponent so it overrides the designer's checked rbAll: the
            // rbEmployee handler runs and clears rbAll and rbEmpList.
            rbEmployee.Checked = true;
            // Runs last so localized captions replace the designer's literal texts.
            LoadLayout(ftsmain);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GetAll = rbAll.Checked;
            GetEmployee = rbEmployee.Checked;
            GetList_Em = rbEmpList.Checked;
            GetMonth = rbMonth.Checked;
            GetYear = rbYear.Checked;
            // Setting DialogResult closes a modal dialog and returns OK to the caller of
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Flags keep their earlier values on cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Guarded so the handler does nothing when this button is being unchecked, including
            // when another handler clears it.
            if (rbAll.Checked)
            {
                rbEmployee.Checked = false;
                rbEmpList.Checked = false;
            }
        }

        private void rbEmpList_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEmpList.Checked)
            {
                rbEmployee.Checked = false;
                rbAll.Checked = false;
            }
        }

        private void rbEmployee_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEmployee.Checked)
            {
                rbEmpList.Checked = false;
                rbAll.Checked = false;
            }
        }

        /// <summary>
        /// Calls the base first, then sets each caption from a resource key, passing the designer's
        /// text as the second argument.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            btnOK.Text = ftsmain.ResourceManager.GetLocalizedText("PR.SELECT", "OK");
            btnCancel.Text = ftsmain.ResourceManager.GetLocalizedText("PR.CASH_BUTTON_CANCEL", "Cancel");
            rbMonth.Text = ftsmain.ResourceManager.GetLocalizedText("PR.GET_MONTH_SAL", "Lương tháng");
            rbYear.Text = ftsmain.ResourceManager.GetLocalizedText("PR.GET_YEAR", "Bình quân năm");
            rbAll.Text = ftsmain.ResourceManager.GetLocalizedText("PR.GET_ALL", "All(Toàn công ty)");
            rbEmpList.Text = ftsmain.ResourceManager.GetLocalizedText("PR.BEREC_EMP_TYPE_LIST", "Employee List");
            rbEmployee.Text = ftsmain.ResourceManager.GetLocalizedText("PR.PUBLIC_EMPLOYEE", "Employee");
            group_One.Text = ftsmain.ResourceManager.GetLocalizedText("PR.GET_FILTER", "Filter");
            garreriaGroupBox1.Text = ftsmain.ResourceManager.GetLocalizedText("PR.TAB_DETAIL_SALARYGROUP_CAPTION", "Loại dữ liệu");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChoose_Condition_Filter));
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.rbAll = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.rbEmpList = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.rbEmployee = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.group_One = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.group_pnOK = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreriaGroupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.rbYear = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.rbMonth = new GARRERIA.Base.Controls.GARRERIARadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.group_One)).BeginInit();
            this.group_One.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_pnOK)).BeginInit();
            this.group_pnOK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).BeginInit();
            this.garreriaGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(216, 17);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 31);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(115, 17);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 31);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.HelpText = "";
            this.rbAll.Location = new System.Drawing.Point(15, 30);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(149, 19);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "All(Toàn công ty)";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbEmpList
            // 
            this.rbEmpList.AutoSize = true;
            this.rbEmpList.HelpText = "";
            this.rbEmpList.Location = new System.Drawing.Point(15, 73);
            this.rbEmpList.Name = "rbEmpList";
            this.rbEmpList.Size = new System.Drawing.Size(138, 19);
            this.rbEmpList.TabIndex = 1;
            this.rbEmpList.Text = "Employee List";
            this.rbEmpList.UseVisualStyleBackColor = true;
            this.rbEmpList.CheckedChanged += new System.EventHandler(this.rbEmpList_CheckedChanged);
            // 
            // rbEmployee
            // 
            this.rbEmployee.AutoSize = true;
            this.rbEmployee.HelpText = "";
            this.rbEmployee.Location = new System.Drawing.Point(15, 116);
            this.rbEmployee.Name = "rbEmployee";
            this.rbEmployee.Size = new System.Drawing.Size(90, 19);
            this.rbEmployee.TabIndex = 2;
            this.rbEmployee.Text = "Employee";
            this.rbEmployee.UseVisualStyleBackColor = true;
            this.rbEmployee.CheckedChanged += new System.EventHandler(this.rbEmployee_CheckedChanged);
            // 
            // group_One
            // 
            this.group_One.Controls.Add(this.rbEmpList);
            this.group_One.Controls.Add(this.rbEmployee);
            this.group_One.Controls.Add(this.rbAll);
            this.group_One.Dock = System.Windows.Forms.DockStyle.Left;
            this.group_One.Location = new System.Drawing.Point(0, 0);
            this.group_One.Name = "group_One";
            this.group_One.Size = new System.Drawing.Size(204, 214);
            this.group_One.TabIndex = 1;
            this.group_One.Text = "Filter";
            // 
            // group_pnOK
            // 
            this.group_pnOK.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.group_pnOK.Controls.Add(this.btnCancel);
            this.group_pnOK.Controls.Add(this.btnOK);
            this.group_pnOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.group_pnOK.Location = new System.Drawing.Point(0, 214);
            this.group_pnOK.Name = "group_pnOK";
            this.group_pnOK.Size = new System.Drawing.Size(330, 54);
            this.group_pnOK.TabIndex = 2;
            // 
            // garreriaGroupBox1
            // 
            this.garreriaGroupBox1.Controls.Add(this.rbYear);
            this.garreriaGroupBox1.Controls.Add(this.rbMonth);
            this.garreriaGroupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.garreriaGroupBox1.Location = new System.Drawing.Point(204, 0);
            this.garreriaGroupBox1.Name = "garreriaGroupBox1";
            this.garreriaGroupBox1.Size = new System.Drawing.Size(126, 214);
            this.garreriaGroupBox1.TabIndex = 3;
            this.garreriaGroupBox1.Text = "Loại dữ liệu";
            // 
            // rbYear
            // 
            this.rbYear.AutoSize = true;
            this.rbYear.HelpText = "";
            this.rbYear.Location = new System.Drawing.Point(15, 75);
            this.rbYear.Name = "rbYear";
            this.rbYear.Size = new System.Drawing.Size(114, 19);
            this.rbYear.TabIndex = 1;
            this.rbYear.Text = "Bình quân năm";
            this.rbYear.UseVisualStyleBackColor = true;
            // 
            // rbMonth
            // 
            this.rbMonth.AutoSize = true;
            this.rbMonth.Checked = true;
            this.rbMonth.HelpText = "";
            this.rbMonth.Location = new System.Drawing.Point(15, 32);
            this.rbMonth.Name = "rbMonth";
            this.rbMonth.Size = new System.Drawing.Size(101, 19);
            this.rbMonth.TabIndex = 0;
            this.rbMonth.TabStop = true;
            this.rbMonth.Text = "Lương tháng";
            this.rbMonth.UseVisualStyleBackColor = true;
            // 
            // FrmChoose_Condition_Filter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 268);
            this.ControlBox = false;
            this.Controls.Add(this.garreriaGroupBox1);
            this.Controls.Add(this.group_pnOK);
            this.Controls.Add(this.group_One);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmChoose_Condition_Filter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmChoose_Condition_Filter";
            ((System.ComponentModel.ISupportInitialize)(this.group_One)).EndInit();
            this.group_One.ResumeLayout(false);
            this.group_One.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_pnOK)).EndInit();
            this.group_pnOK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).EndInit();
            this.garreriaGroupBox1.ResumeLayout(false);
            this.garreriaGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
