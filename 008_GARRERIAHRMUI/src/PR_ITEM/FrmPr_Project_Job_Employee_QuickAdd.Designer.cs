#pragma warning disable 0108
#pragma warning disable 0162
#pragma warning disable 0219
#pragma warning disable 0618
#pragma warning disable 0626
#pragma warning disable 0649
#pragma warning disable 0693
#pragma warning disable 1591
#pragma warning disable 1573
namespace GARRERIA.HRMUI.PR_ITEM
{
    partial class FrmPr_Project_Job_Employee_QuickAdd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Project_Job_Employee_QuickAdd));
            dtDayWork = new GARRERIA.Base.Controls.GARRERIADateCom();
            numOT = new GARRERIA.Base.Controls.GARRERIANumericCom();
            numTimeWork = new GARRERIA.Base.Controls.GARRERIANumericCom();
            btnAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            btnEdit = new GARRERIA.Base.Controls.GARRERIAButton();
            btnDelete = new GARRERIA.Base.Controls.GARRERIAButton();
            numOT_D = new GARRERIA.Base.Controls.GARRERIANumericCom();
            numTimeWork_D = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ListJob_QuickAdd = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            btnSelectJob = new GARRERIA.Base.Controls.GARRERIAButton();
            ListEmployee_QuickAdd = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            btSelectEmployee = new GARRERIA.Base.Controls.GARRERIAButton();
            SuspendLayout();
            // 
            // dtDayWork
            // 
            dtDayWork.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            dtDayWork.HelpText = "";
            dtDayWork.IsChanged = false;
            dtDayWork.LabelLength = 100;
            dtDayWork.LabelText = "Ngày";
            dtDayWork.Location = new System.Drawing.Point(9, 10);
            dtDayWork.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            dtDayWork.Name = "DayWork";
            dtDayWork.Size = new System.Drawing.Size(240, 32);
            dtDayWork.TabIndex = 2;
            dtDayWork.Text = "Ngày";
            // 
            // numOT
            // 
            numOT.HelpText = "";
            numOT.IsChanged = false;
            numOT.LabelLength = 100;
            numOT.LabelText = "OT";
            numOT.Location = new System.Drawing.Point(9, 109);
            numOT.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            numOT.Max = new decimal(new int[] { 1000, 0, 0, 0 });
            numOT.Min = new decimal(new int[] { 0, 0, 0, 0 });
            numOT.Name = "OT";
            numOT.Size = new System.Drawing.Size(240, 32);
            numOT.TabIndex = 36;
            numOT.Text = "OT";
            // 
            // numTimeWork
            // 
            numTimeWork.HelpText = "";
            numTimeWork.IsChanged = false;
            numTimeWork.LabelLength = 100;
            numTimeWork.LabelText = "Công hưởng lương";
            numTimeWork.Location = new System.Drawing.Point(9, 81);
            numTimeWork.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            numTimeWork.Max = new decimal(new int[] { 1000, 0, 0, 0 });
            numTimeWork.Min = new decimal(new int[] { 0, 0, 0, 0 });
            numTimeWork.Name = "TimeWork";
            numTimeWork.Size = new System.Drawing.Size(240, 32);
            numTimeWork.TabIndex = 35;
            numTimeWork.Text = "Công hưởng lương";
            // 
            // btnAdd
            // 
            btnAdd.Appearance.Options.UseTextOptions = true;
            btnAdd.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnAdd.HelpText = "";
            btnAdd.Image = (System.Drawing.Image)resources.GetObject("btnAdd.Image");
            btnAdd.Location = new System.Drawing.Point(685, 31);
            btnAdd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(109, 32);
            btnAdd.TabIndex = 266;
            btnAdd.Text = "Thêm vào";
            btnAdd.Click += new System.EventHandler(btnAdd_Click);
            // 
            // btnEdit
            // 
            btnEdit.Appearance.Options.UseTextOptions = true;
            btnEdit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnEdit.HelpText = "";
            btnEdit.Image = (System.Drawing.Image)resources.GetObject("btnEdit.Image");
            btnEdit.Location = new System.Drawing.Point(685, 70);
            btnEdit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(109, 32);
            btnEdit.TabIndex = 267;
            btnEdit.Text = "Sửa";
            btnEdit.Click += new System.EventHandler(btnDone_Click);
            // 
            // btnDelete
            // 
            btnDelete.Appearance.Options.UseTextOptions = true;
            btnDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnDelete.HelpText = "";
            btnDelete.Image = (System.Drawing.Image)resources.GetObject("btnDelete.Image");
            btnDelete.Location = new System.Drawing.Point(685, 109);
            btnDelete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(109, 32);
            btnDelete.TabIndex = 268;
            btnDelete.Text = "Bỏ qua";
            btnDelete.Click += new System.EventHandler(btnDelete_Click);
            // 
            // numOT_D
            // 
            numOT_D.HelpText = "";
            numOT_D.IsChanged = false;
            numOT_D.LabelLength = 100;
            numOT_D.LabelText = "OT(Đêm)";
            numOT_D.Location = new System.Drawing.Point(265, 109);
            numOT_D.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            numOT_D.Max = new decimal(new int[] { 1000, 0, 0, 0 });
            numOT_D.Min = new decimal(new int[] { 0, 0, 0, 0 });
            numOT_D.Name = "OT_D";
            numOT_D.Size = new System.Drawing.Size(240, 32);
            numOT_D.TabIndex = 270;
            numOT_D.Text = "OT(Đêm)";
            // 
            // numTimeWork_D
            // 
            numTimeWork_D.HelpText = "";
            numTimeWork_D.IsChanged = false;
            numTimeWork_D.LabelLength = 100;
            numTimeWork_D.LabelText = "Công(Đêm)";
            numTimeWork_D.Location = new System.Drawing.Point(265, 81);
            numTimeWork_D.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            numTimeWork_D.Max = new decimal(new int[] { 1000, 0, 0, 0 });
            numTimeWork_D.Min = new decimal(new int[] { 0, 0, 0, 0 });
            numTimeWork_D.Name = "TimeWork_D";
            numTimeWork_D.Size = new System.Drawing.Size(240, 32);
            numTimeWork_D.TabIndex = 269;
            numTimeWork_D.Text = "Công(Đêm)";
            // 
            // ListJob_QuickAdd
            // 
            ListJob_QuickAdd.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ListJob_QuickAdd.HelpText = "";
            ListJob_QuickAdd.LabelLength = 100;
            ListJob_QuickAdd.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            ListJob_QuickAdd.LabelText = "Công việc";
            ListJob_QuickAdd.Location = new System.Drawing.Point(9, 161);
            ListJob_QuickAdd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            ListJob_QuickAdd.Name = "ListJob_QuickAdd";
            ListJob_QuickAdd.Size = new System.Drawing.Size(784, 81);
            ListJob_QuickAdd.TabIndex = 271;
            ListJob_QuickAdd.Text = "Công việc";
            // 
            // btnSelectJob
            // 
            btnSelectJob.Appearance.Options.UseTextOptions = true;
            btnSelectJob.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnSelectJob.HelpText = "";
            btnSelectJob.Location = new System.Drawing.Point(255, 251);
            btnSelectJob.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btnSelectJob.Name = "btnSelectJob";
            btnSelectJob.Size = new System.Drawing.Size(538, 32);
            btnSelectJob.TabIndex = 272;
            btnSelectJob.Text = "Chọn công việc ";
            btnSelectJob.ToolTip = "Bấm vào đây để đổ dữ liệu";
            btnSelectJob.Click += new System.EventHandler(btnSelectJob_Click);
            // 
            // ListEmployee_QuickAdd
            // 
            ListEmployee_QuickAdd.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ListEmployee_QuickAdd.HelpText = "";
            ListEmployee_QuickAdd.LabelLength = 100;
            ListEmployee_QuickAdd.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            ListEmployee_QuickAdd.LabelText = "Nhân viên";
            ListEmployee_QuickAdd.Location = new System.Drawing.Point(9, 296);
            ListEmployee_QuickAdd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            ListEmployee_QuickAdd.Name = "ListEmployee_QuickAdd";
            ListEmployee_QuickAdd.Size = new System.Drawing.Size(784, 81);
            ListEmployee_QuickAdd.TabIndex = 273;
            ListEmployee_QuickAdd.Text = "Nhân viên";
            // 
            // btSelectEmployee
            // 
            btSelectEmployee.Appearance.Options.UseTextOptions = true;
            btSelectEmployee.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btSelectEmployee.HelpText = "";
            btSelectEmployee.Location = new System.Drawing.Point(255, 385);
            btSelectEmployee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            btSelectEmployee.Name = "btSelectEmployee";
            btSelectEmployee.Size = new System.Drawing.Size(538, 32);
            btSelectEmployee.TabIndex = 274;
            btSelectEmployee.Text = "Chọn nhân viên";
            btSelectEmployee.ToolTip = "Bấm vào đây để đổ dữ liệu";
            btSelectEmployee.Click += new System.EventHandler(btSelectEmployee_Click);
            // 
            // FrmPr_Project_Job_Employee_QuickAdd
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(802, 431);
            Controls.Add(dtDayWork);
            Controls.Add(ListJob_QuickAdd);
            Controls.Add(ListEmployee_QuickAdd);
            Controls.Add(numOT);
            Controls.Add(numTimeWork);
            Controls.Add(btnAdd);
            Controls.Add(btnEdit);
            Controls.Add(btnDelete);
            Controls.Add(numOT_D);
            Controls.Add(numTimeWork_D);
            Controls.Add(btnSelectJob);
            Controls.Add(btSelectEmployee);
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Name = "FrmPr_Project_Job_Employee_QuickAdd";
            Text = "Thêm nhanh Công việc - Nhân viên";
            ResumeLayout(false);
        }

        #endregion
        private GARRERIA.Base.Controls.GARRERIADateCom dtDayWork;
        private GARRERIA.Base.Controls.GARRERIANumericCom numOT;
        private GARRERIA.Base.Controls.GARRERIANumericCom numTimeWork;
        private GARRERIA.Base.Controls.GARRERIAButton btnAdd;
        private GARRERIA.Base.Controls.GARRERIAButton btnEdit;
        private GARRERIA.Base.Controls.GARRERIAButton btnDelete;
        private GARRERIA.Base.Controls.GARRERIANumericCom numOT_D;
        private GARRERIA.Base.Controls.GARRERIANumericCom numTimeWork_D;
        private GARRERIA.Base.Controls.GARRERIAMemoCom ListJob_QuickAdd;
        private GARRERIA.Base.Controls.GARRERIAButton btnSelectJob;
        private GARRERIA.Base.Controls.GARRERIAMemoCom ListEmployee_QuickAdd;
        private GARRERIA.Base.Controls.GARRERIAButton btSelectEmployee;
    }
}
