/*
 * Keeps the ObjectBase and transaction id given by its caller, and always passes true as the base
 * form's second argument. The designer setup only sets the size and title.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace GARRERIA.Base.Forms
{
    public class FrmTranPrintExcel : FrmBaseForm
    {
        ManagerBase ManagerTemp;
        ObjectBase ObjectTemp;
        private System.ComponentModel.IContainer components;
        string VOUCHER_ID = string.Empty;
        public FrmTranPrintExcel()
        {
            InitializeComponent();
        }
        public FrmTranPrintExcel(GARRERIAMain ftsmain, ObjectBase ob, string tranid)
            : base(ftsmain, true)
        {            
            // Set before InitializeComponent; the parameterless constructor leaves the object null
            // and the voucher id empty.
            ObjectTemp = ob;
            VOUCHER_ID = tranid;
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1222, 600);
            this.Text = "FrmTranPrintExcel";
        }
    }
}
