/*
 * Designer half of the priority-level list form. It creates its component container, uses
 * font-based autoscaling and sets its title. On explicit disposal it releases the container before
 * the base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;


namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Priority_Level_List
    {
        private IContainer components;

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
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmDm_Priority_Level_List";
            this.Name = "FrmDm_Priority_Level_List";
        }
    }
}
