/*
 * Shows a DevExpress spreadsheet inside the inherited group box, with a formula bar tied to it.
 * The main constructor stores the copy count, passes the print-direct flag to the base form, and
 * applies the saved layout once the controls exist.
 */
namespace GARRERIA.Base.Forms
{
    public class FrmTranExcelTemplateOutPut : FrmBaseForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl;
        private DevExpress.XtraSpreadsheet.SpreadsheetFormulaBar spreadsheetFormulaBar;
        int Copies = 1;

        public FrmTranExcelTemplateOutPut()
        {
            InitializeComponent();
        }

        int _Copies = 1;
        public FrmTranExcelTemplateOutPut(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, bool printdirect, int copies) : base(garreriaMain, printdirect)
        {
            // Stored before InitializeComponent; the parameterless constructor leaves it at 1.
            Copies = copies;
            InitializeComponent();
            LoadLayout(garreriaMain);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.spreadsheetControl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.spreadsheetFormulaBar = new DevExpress.XtraSpreadsheet.SpreadsheetFormulaBar();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.spreadsheetControl);
            this.groupBox.Location = new System.Drawing.Point(15, 41);
            this.groupBox.Size = new System.Drawing.Size(441, 99);
            // 
            // spreadsheetControl
            // 
            this.spreadsheetControl.Location = new System.Drawing.Point(13, 37);
            this.spreadsheetControl.Name = "spreadsheetControl";
            this.spreadsheetControl.Size = new System.Drawing.Size(416, 45);
            this.spreadsheetControl.TabIndex = 3;
            this.spreadsheetControl.Text = "spreadsheetControl1";
            // 
            // spreadsheetFormulaBar
            // 
            this.spreadsheetFormulaBar.Location = new System.Drawing.Point(6, 6);
            this.spreadsheetFormulaBar.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.spreadsheetFormulaBar.MinimumSize = new System.Drawing.Size(0, 24);
            this.spreadsheetFormulaBar.Name = "spreadsheetFormulaBar";
            this.spreadsheetFormulaBar.SpreadsheetControl = this.spreadsheetControl;
            this.spreadsheetFormulaBar.Size = new System.Drawing.Size(740, 50);
            this.spreadsheetFormulaBar.TabIndex = 4;
            // 
            // FrmTranExcelTemplateOutPut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 212);
            this.Controls.Add(this.spreadsheetFormulaBar);
            this.Name = "FrmTranExcelTemplateOutPut";
            this.Text = "FrmTranExcelTemplateOutPut";
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.spreadsheetFormulaBar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
