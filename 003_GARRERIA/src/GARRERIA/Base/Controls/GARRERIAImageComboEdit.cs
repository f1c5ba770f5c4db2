/*
 * A DevExpress ImageComboBoxEdit that only adds a component container, created in
 * InitializeComponent and disposed with the control.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;

namespace GARRERIA.Base.Controls
{
    public class GARRERIAImageComboEdit: ImageComboBoxEdit
    {
        private IContainer components;

        public GARRERIAImageComboEdit() : base() {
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

        private void InitializeComponent()
        {
            components = new Container();
        }

    }
}
