using System.Windows.Forms;
using System.ComponentModel;
using GARRERIA.Base.Forms;
using System.ComponentModel.Design;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;


namespace GARRERIA.Base.Controls
{
    /// <summary>
    /// Specifies a GARRERIA Devexpress button control
    /// </summary>
    public class GARRERIAButton : DevExpress.XtraEditors.SimpleButton, IHelpField
    {
        private System.ComponentModel.IContainer components = null;
        private string fls_TooltipText = string.Empty;

        /// <summary>
        /// Constructor.
        /// </summary>
        public GARRERIAButton()
        {
            this.InitializeComponent();
            this.Initialize();
            // Set after InitializeComponent so that long captions break across several lines
            // inside the button.
            Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// Change Font of Control
        /// </summary>
        /// <param name="fontname"></param>
        public void SetFont(string fontname)
        {
            // Only the font family comes from the caller. The size is always 9 point.
            this.Font = new System.Drawing.Font(fontname, 9f);
        }

        /// <summary>
        /// Gets or sets the text in Tooltip
        /// </summary>
        public string HelpText
        {
            get { return this.fls_TooltipText; }
            set
            {
                this.fls_TooltipText = value;
                // The tooltip is registered only if the control already sits on a GARRERIAForm. If
                // this is set earlier, the text is just stored and no tooltip shows until HelpText
                // is set again.
                GARRERIAForm _mainForm = this.FindForm() as GARRERIAForm;
                if (_mainForm != null) _mainForm.SetBalloonTooltip(this, this.fls_TooltipText);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
