using System.Drawing;
namespace GARRERIA.HRMUI.PIT
{
    partial class FrmPeriodPit
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.garreriaComboCom_cYear = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreriaSingleComboCom_Year = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.garreriaButton_OK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton_Close = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.groupBox.Controls.Add(this.garreriaButton_OK);
            this.groupBox.Controls.Add(this.garreriaButton_Close);
            this.groupBox.Controls.Add(this.garreriaSingleComboCom_Year);
            this.groupBox.Controls.Add(this.garreriaComboCom_cYear);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Money Twins";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(295, 67);
            // 
            // garreriaComboCom_cYear
            // 
            this.garreriaComboCom_cYear.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboCom_cYear.HelpText = "";
            this.garreriaComboCom_cYear.IsChanged = false;
            this.garreriaComboCom_cYear.LabelLength = 35;
            this.garreriaComboCom_cYear.LabelText = "Kỳ  :";
            this.garreriaComboCom_cYear.Location = new System.Drawing.Point(5, 35);
            this.garreriaComboCom_cYear.Margin = new System.Windows.Forms.Padding(3);
            this.garreriaComboCom_cYear.Name = "garreriaComboCom_cYear";
            this.garreriaComboCom_cYear.Size = new System.Drawing.Size(200, 27);
            this.garreriaComboCom_cYear.TabIndex = 0;
            this.garreriaComboCom_cYear.Text = "Kỳ  :";
            // 
            // garreriaSingleComboCom_Year
            // 
            this.garreriaSingleComboCom_Year.BackColor = System.Drawing.Color.Transparent;
            this.garreriaSingleComboCom_Year.HelpText = "";
            this.garreriaSingleComboCom_Year.LabelLength = 35;
            this.garreriaSingleComboCom_Year.LabelText = "Năm";
            this.garreriaSingleComboCom_Year.Location = new System.Drawing.Point(5, 6);
            this.garreriaSingleComboCom_Year.Margin = new System.Windows.Forms.Padding(3);
            this.garreriaSingleComboCom_Year.Name = "garreriaSingleComboCom_Year";
            this.garreriaSingleComboCom_Year.Size = new System.Drawing.Size(200, 27);
            this.garreriaSingleComboCom_Year.TabIndex = 1;
            this.garreriaSingleComboCom_Year.Text = "Năm";
            // 
            // garreriaButton_OK
            // 
            this.garreriaButton_OK.HelpText = "";
            this.garreriaButton_OK.Location = new System.Drawing.Point(211, 6);
            this.garreriaButton_OK.Margin = new System.Windows.Forms.Padding(3);
            this.garreriaButton_OK.Name = "garreriaButton_OK";
            this.garreriaButton_OK.Size = new System.Drawing.Size(40, 27);
            this.garreriaButton_OK.TabIndex = 2;
            this.garreriaButton_OK.Text = "Chọn";
            this.garreriaButton_OK.Click += new System.EventHandler(this.garreriaButton_OK_Click);
            // 
            // garreriaButton_Close
            // 
            this.garreriaButton_Close.HelpText = "";
            this.garreriaButton_Close.Location = new System.Drawing.Point(211, 35);
            this.garreriaButton_Close.Margin = new System.Windows.Forms.Padding(3);
            this.garreriaButton_Close.Name = "garreriaButton_Close";
            this.garreriaButton_Close.Size = new System.Drawing.Size(40, 27);
            this.garreriaButton_Close.TabIndex = 3;
            this.garreriaButton_Close.Text = "Huỷ";
            this.garreriaButton_Close.Click += new System.EventHandler(this.garreriaButton_Close_Click);
            // 
            // FrmPeriodPit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 67);
            this.ControlBox = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmPeriodPit";
            this.Text = "FrmPeriodPit";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;

        private GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboCom_cYear;
        private Base.Controls.GARRERIASingleComboCom garreriaSingleComboCom_Year;
        private Base.Controls.GARRERIAButton garreriaButton_Close;
        private Base.Controls.GARRERIAButton garreriaButton_OK;
    }
}
