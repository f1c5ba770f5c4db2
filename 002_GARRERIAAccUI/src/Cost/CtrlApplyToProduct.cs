/*
 * Lets the user apply product costs for one report period, job class and job by pressing a single
 * button. The constructor only stores those three values, and no cost object exists until the
 * button is clicked. On each click a new CA_Product_Cost is built, given the stored values, loaded
 * and then applied, in that order. An exception from any of these steps goes to the main window's
 * exception manager instead of leaving the handler, and success is shown as a localized info
 * message.
 */
namespace GARRERIA.AccUI.Cost
{
    using GARRERIA.AccBusiness;
    using GARRERIA.AccBusiness.Cost;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Layout;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CtrlApplyToProduct : GARRERIAUserControl
    {
        private IContainer components;
        private CA_Product_Cost mCA_Product_Cost;
        private string mJobClassId;
        private string mJobId;
        private ReportPeriod mDataPeriod;
        private GARRERIA.Base.Controls.GARRERIAButton cmdApplyToProduct;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupMain;

        public CtrlApplyToProduct(GARRERIAMain ftsmain, ReportPeriod dataperiod, string jobclassid, string jobid) : base(ftsmain)
        {
            // InitializeComponent runs first so that groupMain exists before the layout code below
            // refers to it.
            this.InitializeComponent();
            this.mJobClassId = jobclassid;
            this.mJobId = jobid;
            this.mDataPeriod = dataperiod;
            this.LoadLayout(base.GARRERIAMain);
            GARRERIA.Base.Layout.FlowLayout layout = new GARRERIA.Base.Layout.FlowLayout {
                    ContainerControl = this.groupMain,
                    TopMargin = 150,
                    AutoLayout = true,
                    Alignment = FlowAlignment.Center
                };
        }

        private void cmdApplyToProduct_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh cost object is made on every click, so each run reads current data
                // instead of reusing results from an earlier click.
                this.mCA_Product_Cost = new CA_Product_Cost(base.GARRERIAMain);
                this.mCA_Product_Cost.SetParameter(this.mDataPeriod, this.mJobClassId, this.mJobId);
                this.mCA_Product_Cost.LoadData();
                this.mCA_Product_Cost.ApplyToProduct();
                // This message appears only when SetParameter, LoadData and ApplyToProduct all
                // finish without throwing.
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("MSG_OPERATION_COMPLETED"));
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupMain = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cmdApplyToProduct = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupMain.BeginInit();
            this.groupMain.SuspendLayout();
            base.SuspendLayout();
            this.groupMain.Controls.Add(this.cmdApplyToProduct);
            this.groupMain.Dock = DockStyle.Fill;
            this.groupMain.Location = new System.Drawing.Point(0, 0);
            this.groupMain.Name = "groupMain";
            this.groupMain.Size = new System.Drawing.Size(490, 0x115);
            this.groupMain.TabIndex = 4;
            this.groupMain.Text = "Chọn công việc để tính giá thành";
            this.cmdApplyToProduct.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdApplyToProduct.HelpText = "";
            this.cmdApplyToProduct.Location = new System.Drawing.Point(140, 0x73);
            this.cmdApplyToProduct.Name = "cmdApplyToProduct";
            this.cmdApplyToProduct.Size = new System.Drawing.Size(0xd3, 0x38);
            this.cmdApplyToProduct.TabIndex = 2;
            this.cmdApplyToProduct.Text = "Áp giá thành vào chứng từ nhập kho";
            this.cmdApplyToProduct.Click += new EventHandler(this.cmdApplyToProduct_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.groupMain);
            base.Name = "CtrlApplyToProduct";
            base.Size = new System.Drawing.Size(490, 0x115);
            this.groupMain.EndInit();
            this.groupMain.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
