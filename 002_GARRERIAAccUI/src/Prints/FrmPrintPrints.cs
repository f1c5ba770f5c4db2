using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// Preview of an e-invoice rendered from its XML (the HTML file) with printing; the PDF made
    /// beside it is opened by the PDF button.
    /// </summary>
    public class FrmPrintPrints : GARRERIAForm
    {
        private WebBrowser browser;
        private GARRERIAButton cmdPrint;
        private GARRERIAButton cmdPdf;
        private string mPdfFile;
        private string mPrKey;

        public FrmPrintPrints()
        {
            InitializeComponent();
        }

        public FrmPrintPrints(GARRERIAMain ftsmain, string htmlfile, string pdffile, string pr_key)
            : base(ftsmain)
        {
            mPdfFile = pdffile;
            mPrKey = pr_key;
            InitializeComponent();
            browser.Navigate(htmlfile);
            LoadLayout();
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            browser.ShowPrintDialog();
        }

        private void cmdPdf_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(mPdfFile);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void InitializeComponent()
        {
            this.browser = new WebBrowser();
            this.cmdPrint = new GARRERIAButton();
            this.cmdPdf = new GARRERIAButton();
            this.SuspendLayout();
            this.browser.Location = new System.Drawing.Point(0, 0);
            this.browser.Size = new System.Drawing.Size(900, 610);
            this.browser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.browser.Name = "browser";
            this.cmdPrint.Location = new System.Drawing.Point(730, 618);
            this.cmdPrint.Size = new System.Drawing.Size(75, 23);
            this.cmdPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Click += new EventHandler(this.cmdPrint_Click);
            this.cmdPdf.Location = new System.Drawing.Point(815, 618);
            this.cmdPdf.Size = new System.Drawing.Size(75, 23);
            this.cmdPdf.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdPdf.Name = "cmdPdf";
            this.cmdPdf.Click += new EventHandler(this.cmdPdf_Click);
            this.Controls.Add(this.browser);
            this.Controls.Add(this.cmdPrint);
            this.Controls.Add(this.cmdPdf);
            this.ClientSize = new System.Drawing.Size(900, 650);
            this.Name = "FrmPrintPrints";
            this.ResumeLayout(false);
        }
    }
}
