namespace GARRERIA.TransportUI.Cost
{
    partial class FrmTp_Salary_Cost_EditList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmTp_Salary_Cost_EditList";
            this.Text = "Đơn giá tiền lương";
        }
    }
}
