namespace GARRERIA.POSUI.Sale
{
    partial class FrmPos_Sale_History_List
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
            this.Text = "FrmPos_Sale_History_List";
            this.Name = "FrmPos_Sale_History_List";
        }
    }
}
