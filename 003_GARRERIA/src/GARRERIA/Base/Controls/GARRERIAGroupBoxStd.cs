/*
 * A WinForms GroupBox that creates its own component container and exposes a UseEnable flag, off
 * by default. SetFont swaps the font family while keeping a fixed size.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.Base.Controls
{
    public class GARRERIAGroupBoxStd : GroupBox
    {
        private bool _UseEnable = false;
        private IContainer components;

        public GARRERIAGroupBoxStd()
        {
            InitializeComponent();
        }
        public void SetFont(string fontname)
        {
            // Each call builds a new Font at 9.75 points, so only the family changes between
            // calls.
            this.Font = new System.Drawing.Font(fontname, 9.75F);
        }

        /// <summary>
        /// The attribute matches the field initializer, so the designer does not serialize the
        /// false value.
        /// </summary>
        [DefaultValue(false)]
        public bool UseEnable {
            get { return _UseEnable; }
            set { _UseEnable = value; }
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
