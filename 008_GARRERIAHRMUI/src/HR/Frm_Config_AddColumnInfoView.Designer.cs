using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.HR
{
    partial class Frm_Config_AddColumnInfoView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbKhung = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnFormula = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnColumInfoView = new GARRERIA.Base.Controls.GARRERIAButton();
            this.numberColumn = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreriaNumericComSize = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numCharacterNumber = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numColumnNumber = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.gbKhung)).BeginInit();
            this.gbKhung.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbKhung
            // 
            this.gbKhung.Controls.Add(this.btnClose);
            this.gbKhung.Controls.Add(this.btnFormula);
            this.gbKhung.Controls.Add(this.btnColumInfoView);
            this.gbKhung.Controls.Add(this.numColumnNumber);
            this.gbKhung.Controls.Add(this.numCharacterNumber);
            this.gbKhung.Controls.Add(this.garreriaNumericComSize);
            this.gbKhung.Controls.Add(this.numberColumn);
            this.gbKhung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbKhung.Location = new System.Drawing.Point(0, 0);
            this.gbKhung.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.gbKhung.Name = "gbKhung";
            this.gbKhung.Size = new System.Drawing.Size(1132, 355);
            this.gbKhung.TabIndex = 1;
            this.gbKhung.Text = "Thông tin cấu hình";
            // 
            // btnClose
            // 
            this.btnClose.HelpText = "";
            this.btnClose.Location = new System.Drawing.Point(730, 266);
            this.btnClose.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(190, 45);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Đóng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFormula
            // 
            this.btnFormula.HelpText = "";
            this.btnFormula.Location = new System.Drawing.Point(473, 266);
            this.btnFormula.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnFormula.Name = "btnFormula";
            this.btnFormula.Size = new System.Drawing.Size(190, 45);
            this.btnFormula.TabIndex = 9;
            this.btnFormula.Text = "Công thức";
            this.btnFormula.Click += new System.EventHandler(this.btnFormula_Click);
            // 
            // btnColumInfoView
            // 
            this.btnColumInfoView.HelpText = "";
            this.btnColumInfoView.Location = new System.Drawing.Point(216, 266);
            this.btnColumInfoView.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnColumInfoView.Name = "btnColumInfoView";
            this.btnColumInfoView.Size = new System.Drawing.Size(190, 45);
            this.btnColumInfoView.TabIndex = 8;
            this.btnColumInfoView.Text = "Thông tin cột";
            this.btnColumInfoView.Click += new System.EventHandler(this.btnColumInfoView_Click);
            // 
            // numberColumn
            // 
            this.numberColumn.BackColor = System.Drawing.Color.Transparent;
            this.numberColumn.HelpText = "";
            this.numberColumn.IsChanged = false;
            this.numberColumn.LabelLength = 200;
            this.numberColumn.LabelText = "Số lượng cột";
            this.numberColumn.Location = new System.Drawing.Point(216, 56);
            this.numberColumn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numberColumn.Max = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numberColumn.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numberColumn.Name = "numberColumn";
            this.numberColumn.Size = new System.Drawing.Size(773, 26);
            this.numberColumn.TabIndex = 3;
            this.numberColumn.Text = "Số lượng cột";
            // 
            // garreriaNumericComSize
            // 
            this.garreriaNumericComSize.BackColor = System.Drawing.Color.Transparent;
            this.garreriaNumericComSize.HelpText = "";
            this.garreriaNumericComSize.IsChanged = false;
            this.garreriaNumericComSize.LabelLength = 200;
            this.garreriaNumericComSize.LabelText = "Kích thước thu nhỏ";
            this.garreriaNumericComSize.Location = new System.Drawing.Point(216, 218);
            this.garreriaNumericComSize.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.garreriaNumericComSize.Max = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.garreriaNumericComSize.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreriaNumericComSize.Name = "garreriaNumericComSize";
            this.garreriaNumericComSize.Size = new System.Drawing.Size(773, 26);
            this.garreriaNumericComSize.TabIndex = 7;
            this.garreriaNumericComSize.Text = "Kích thước thu nhỏ";
            // 
            // numCharacterNumber
            // 
            this.numCharacterNumber.BackColor = System.Drawing.Color.Transparent;
            this.numCharacterNumber.HelpText = "";
            this.numCharacterNumber.IsChanged = false;
            this.numCharacterNumber.LabelLength = 200;
            this.numCharacterNumber.LabelText = "Số kí tự/dòng";
            this.numCharacterNumber.Location = new System.Drawing.Point(216, 137);
            this.numCharacterNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numCharacterNumber.Max = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numCharacterNumber.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numCharacterNumber.Name = "numCharacterNumber";
            this.numCharacterNumber.Size = new System.Drawing.Size(773, 26);
            this.numCharacterNumber.TabIndex = 5;
            this.numCharacterNumber.Text = "Số kí tự/dòng";
            // 
            // numColumnNumber
            // 
            this.numColumnNumber.BackColor = System.Drawing.Color.Transparent;
            this.numColumnNumber.HelpText = "";
            this.numColumnNumber.IsChanged = false;
            this.numColumnNumber.LabelLength = 200;
            this.numColumnNumber.LabelText = "Số dòng tên cột";
            this.numColumnNumber.Location = new System.Drawing.Point(216, 96);
            this.numColumnNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numColumnNumber.Max = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numColumnNumber.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numColumnNumber.Name = "numColumnNumber";
            this.numColumnNumber.Size = new System.Drawing.Size(773, 26);
            this.numColumnNumber.TabIndex = 4;
            this.numColumnNumber.Text = "Số dòng tên cột";
            // 
            // Frm_Config_AddColumnInfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1132, 355);
            this.Controls.Add(this.gbKhung);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "Frm_Config_AddColumnInfoView";
            this.Text = "Thông tin Cấu hình cột";
            ((System.ComponentModel.ISupportInitialize)(this.gbKhung)).EndInit();
            this.gbKhung.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIAGroupBox gbKhung;
        private GARRERIAButton btnClose;
        private GARRERIAButton btnFormula;
        private GARRERIAButton btnColumInfoView;
        private GARRERIANumericCom numColumnNumber;
        private GARRERIANumericCom numCharacterNumber;
        private GARRERIANumericCom garreriaNumericComSize;
        private GARRERIANumericCom numberColumn;
    }
}
