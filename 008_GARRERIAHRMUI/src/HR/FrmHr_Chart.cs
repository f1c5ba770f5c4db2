/*
 * Plain form with designer setup only: a component container, a scale mode and a title.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHR_Chart : Form
    {
        private IContainer components = null;

        public FrmHR_Chart()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = (AutoScaleMode)Lookups.IntLookup.Get(518080);
            this.Text = Lookups.StringLookup.Get(1520402);
        }
    }
}
