using GARRERIA.Base.Controls;

namespace GARRERIA.Base.NewCompany
{
    partial class CtrlCultureInfo
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new GARRERIAGroupBox();
            this.garreriaUpDownCom4 = new GARRERIAUpDownCom();
            this.garreriaUpDownCom3 = new GARRERIAUpDownCom();
            this.garreriaUpDownCom2 = new GARRERIAUpDownCom();
            this.garreriaUpDownCom6 = new GARRERIAUpDownCom();
            this.garreriaUpDownCom5 = new GARRERIAUpDownCom();
            this.garreriaUpDownCom1 = new GARRERIAUpDownCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.garreriaUpDownCom4);
            this.groupBox1.Controls.Add(this.garreriaUpDownCom3);
            this.groupBox1.Controls.Add(this.garreriaUpDownCom2);
            this.groupBox1.Controls.Add(this.garreriaUpDownCom6);
            this.groupBox1.Controls.Add(this.garreriaUpDownCom5);
            this.groupBox1.Controls.Add(this.garreriaUpDownCom1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(265, 160);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.Text = "Format Pengaturan Currency";
            // 
            // garreriaUpDownCom1
            // 
            this.garreriaUpDownCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreriaUpDownCom1.HelpText = "";
            this.garreriaUpDownCom1.IsChanged = false;
            this.garreriaUpDownCom1.LabelLength = 110;
            this.garreriaUpDownCom1.LabelText = "Jumlah Desimal";
            this.garreriaUpDownCom1.Location = new System.Drawing.Point(8, 19);
            this.garreriaUpDownCom1.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.garreriaUpDownCom1.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreriaUpDownCom1.Name = "garreriaUpDownCom1";
            this.garreriaUpDownCom1.Size = new System.Drawing.Size(180, 18);
            this.garreriaUpDownCom1.TabIndex = 0;
            this.garreriaUpDownCom1.Text = "Jumlah Desimal";
            // 
            // garreriaUpDownCom2
            // 
            this.garreriaUpDownCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreriaUpDownCom2.HelpText = "";
            this.garreriaUpDownCom2.IsChanged = false;
            this.garreriaUpDownCom2.LabelLength = 110;
            this.garreriaUpDownCom2.LabelText = "Jumlah Desimal";
            this.garreriaUpDownCom2.Location = new System.Drawing.Point(8, 43);
            this.garreriaUpDownCom2.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.garreriaUpDownCom2.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreriaUpDownCom2.Name = "garreriaUpDownCom2";
            this.garreriaUpDownCom2.Size = new System.Drawing.Size(180, 18);
            this.garreriaUpDownCom2.TabIndex = 0;
            this.garreriaUpDownCom2.Text = "Jumlah Desimal";
            // 
            // garreriaUpDownCom6
            // 
            this.garreriaUpDownCom6.BackColor = System.Drawing.Color.Transparent;
            this.garreriaUpDownCom6.HelpText = "";
            this.garreriaUpDownCom6.IsChanged = false;
            this.garreriaUpDownCom6.LabelLength = 110;
            this.garreriaUpDownCom6.LabelText = "Debit Currency";
            this.garreriaUpDownCom6.Location = new System.Drawing.Point(8, 67);
            this.garreriaUpDownCom6.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.garreriaUpDownCom6.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreriaUpDownCom6.Name = "garreriaUpDownCom6";
            this.garreriaUpDownCom6.Size = new System.Drawing.Size(180, 18);
            this.garreriaUpDownCom6.TabIndex = 0;
            this.garreriaUpDownCom6.Text = "Debit Currency";
            // 
            // garreriaUpDownCom3
            // 
            this.garreriaUpDownCom3.BackColor = System.Drawing.Color.Transparent;
            this.garreriaUpDownCom3.HelpText = "";
            this.garreriaUpDownCom3.IsChanged = false;
            this.garreriaUpDownCom3.LabelLength = 110;
            this.garreriaUpDownCom3.LabelText = "Credit Currency";
            this.garreriaUpDownCom3.Location = new System.Drawing.Point(8, 91);
            this.garreriaUpDownCom3.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.garreriaUpDownCom3.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreriaUpDownCom3.Name = "garreriaUpDownCom3";
            this.garreriaUpDownCom3.Size = new System.Drawing.Size(180, 18);
            this.garreriaUpDownCom3.TabIndex = 0;
            this.garreriaUpDownCom3.Text = "Credit Currency";
            // 
            // garreriaUpDownCom4
            // 
            this.garreriaUpDownCom4.BackColor = System.Drawing.Color.Transparent;
            this.garreriaUpDownCom4.HelpText = "";
            this.garreriaUpDownCom4.IsChanged = false;
            this.garreriaUpDownCom4.LabelLength = 110;
            this.garreriaUpDownCom4.LabelText = "Saldo Negatif Currency";
            this.garreriaUpDownCom4.Location = new System.Drawing.Point(8, 115);
            this.garreriaUpDownCom4.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.garreriaUpDownCom4.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreriaUpDownCom4.Name = "garreriaUpDownCom4";
            this.garreriaUpDownCom4.Size = new System.Drawing.Size(180, 18);
            this.garreriaUpDownCom4.TabIndex = 0;
            this.garreriaUpDownCom4.Text = "Saldo Negatif Currency";
            // 
            // garreriaUpDownCom5
            // 
            this.garreriaUpDownCom5.BackColor = System.Drawing.Color.Transparent;
            this.garreriaUpDownCom5.HelpText = "";
            this.garreriaUpDownCom5.IsChanged = false;
            this.garreriaUpDownCom5.LabelLength = 110;
            this.garreriaUpDownCom5.LabelText = "Kolom Unit Lebih dari";
            this.garreriaUpDownCom5.Location = new System.Drawing.Point(8, 139);
            this.garreriaUpDownCom5.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.garreriaUpDownCom5.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreriaUpDownCom5.Name = "garreriaUpDownCom5";
            this.garreriaUpDownCom5.Size = new System.Drawing.Size(180, 18);
            this.garreriaUpDownCom5.TabIndex = 0;
            this.garreriaUpDownCom5.Text = "Kolom Unit Lebih dari";
            // 
            // CtrlCultureInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "CtrlCultureInfo";
            this.Size = new System.Drawing.Size(265, 160);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private GARRERIAGroupBox groupBox1;
        private GARRERIAUpDownCom garreriaUpDownCom1;
        private GARRERIAUpDownCom garreriaUpDownCom2;
        private GARRERIAUpDownCom garreriaUpDownCom6;
        private GARRERIAUpDownCom garreriaUpDownCom3;
        private GARRERIAUpDownCom garreriaUpDownCom4;
        private GARRERIAUpDownCom garreriaUpDownCom5;

    }
}
