using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Common;


namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Connection dialog form with no controls; it only sets size and caption.
    /// </summary>
    public class FrmConnectMBox : Form
    {
        private System.ComponentModel.IContainer components = null;

        public FrmConnectMBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; base disposal always
            // runs.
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 266);
            this.Text = "FrpConnectMBox";
        }
        #endregion
    }
}
