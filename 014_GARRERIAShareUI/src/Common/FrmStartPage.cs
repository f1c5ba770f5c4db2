/*
 * Shows a start page that hosts one WebBrowser control. The browser's layout, starting address and
 * the form's own appearance all come from NumberTable and StringTable lookups inside
 * InitializeComponent.
 */
using GARRERIA.Base.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TypeHandles;

namespace GARRERIA.ShareUI.Common
{
    public class FrmStartPage : GARRERIAForm
    {
        private IContainer components;
        private WebBrowser webBrowser;

        public FrmStartPage()
        {
            InitializeComponent();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Runs after the base close handling, then clears the caption of the MDI parent this
            // form is expected to belong to.
            this.MdiParent.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All property changes sit between SuspendLayout and ResumeLayout, so layout runs once
        /// after every lookup value is applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowser = new WebBrowser();
            this.SuspendLayout();
            this.webBrowser.Dock = (DockStyle)NumberTable.GetInt32(53452);
            this.webBrowser.Location = new Point(NumberTable.GetInt32(53456), NumberTable.GetInt32(53460));
            this.webBrowser.Margin = new Padding(NumberTable.GetInt32(53464), NumberTable.GetInt32(53468), NumberTable.GetInt32(53472), NumberTable.GetInt32(53476));
            this.webBrowser.MinimumSize = new Size(NumberTable.GetInt32(53480), NumberTable.GetInt32(53484));
            this.webBrowser.Name = StringTable.GetString(276858);
            this.webBrowser.ScriptErrorsSuppressed = NumberTable.GetInt32(53488) != 0;
            this.webBrowser.Size = new Size(NumberTable.GetInt32(53492), NumberTable.GetInt32(53496));
            this.webBrowser.TabIndex = NumberTable.GetInt32(53500);
            this.webBrowser.Url = new Uri(StringTable.GetString(276881), (UriKind)NumberTable.GetInt32(53504));
            this.AutoScaleDimensions = new SizeF(NumberTable.GetSingle(53508), NumberTable.GetSingle(53512));
            this.AutoScaleMode = (AutoScaleMode)NumberTable.GetInt32(53516);
            this.ClientSize = new Size(NumberTable.GetInt32(53520), NumberTable.GetInt32(53524));
            this.Controls.Add(this.webBrowser);
            this.Margin = new Padding(NumberTable.GetInt32(53528), NumberTable.GetInt32(53532), NumberTable.GetInt32(53536), NumberTable.GetInt32(53540));
            this.MaximizeBox = NumberTable.GetInt32(53544) != 0;
            this.MinimizeBox = NumberTable.GetInt32(53548) != 0;
            this.Name = StringTable.GetString(276920);
            this.ShowIcon = NumberTable.GetInt32(53552) != 0;
            this.Text = StringTable.GetString(276945);
            this.ResumeLayout(NumberTable.GetInt32(53556) != 0);
        }
    }
}
