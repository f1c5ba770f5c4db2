/*
 * A plain form with no child controls. Its constructor only runs InitializeComponent, which
 * creates the component container that Dispose later releases and sets the scaling mode and
 * caption.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CastHelpers;

namespace GARRERIA.Base.Forms
{
    public class FrmSelectRow : System.Windows.Forms.Form
    {
        private IContainer components;

        public FrmSelectRow()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = (AutoScaleMode)EmbeddedDataReader.ReadInt32(112044);
            this.Text = StringTable.ReadInternedString(350620);
        }
    }
}
