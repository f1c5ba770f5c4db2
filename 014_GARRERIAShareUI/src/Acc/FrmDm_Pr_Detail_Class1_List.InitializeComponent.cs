/*
 * Designer half of the detail-class list form. It creates an empty component container and gives
 * the form a 300 by 300 size and a title. When disposed explicitly, it releases that container
 * before the base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Pr_Detail_Class1_List
    {
        private Container components;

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
            components = new Container();
            this.Size = new Size(300, 300);
            this.Text = "FrmDm_Pr_Detail_Class1_List";
            this.Name = "FrmDm_Pr_Detail_Class1_List";
        }
    }
}
