using StringTable = Lookups.StringTable;

namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Employee_Info_List
    {
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = StringTable.Get(1665678);
            this.Name = StringTable.Get(1665678);
        }

        #endregion
    }
}
