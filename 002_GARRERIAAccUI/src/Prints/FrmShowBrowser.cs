using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// Shows an e-invoice rendered as an HTML file.
    /// </summary>
    public class FrmShowBrowser : GARRERIAForm
    {
        private WebBrowser browser;

        public FrmShowBrowser()
        {
            InitializeComponent();
        }

        public FrmShowBrowser(GARRERIAMain ftsmain, string filename)
            : base(ftsmain)
        {
            InitializeComponent();
            browser.Navigate(filename);
            LoadLayout();
        }

        private void InitializeComponent()
        {
            this.browser = new WebBrowser();
            this.SuspendLayout();
            this.browser.Dock = DockStyle.Fill;
            this.browser.Name = "browser";
            this.Controls.Add(this.browser);
            this.ClientSize = new System.Drawing.Size(900, 650);
            this.Name = "FrmShowBrowser";
            this.ResumeLayout(false);
        }
    }
}
