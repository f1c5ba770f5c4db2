/*
 * Previews or prints uniform exchange transactions. The layout the user picks in listReport is
 * fetched to a working file by its key, built into an Rpt_Hr_Uniform_Exchange_Print report and
 * handed to FrmTranPrintOutput, and the working file is then deleted. Preview also stores the
 * layout back when the file's write time changed while the dialog was open. Only the
 * three-argument constructor sets pr_key; otherwise the report receives null.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Web;

using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Uniform;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.Uniform
{
    public class FrmHr_Uniform_Exchange_Print : FrmTranPrint
    {
        private Hr_Uniform_Exchange pHr_Uniform_Exchange;
        /// <summary>
        /// Forwarded to every report built here, and stays null unless the three-argument
        /// constructor supplied it.
        /// </summary>
        private string pr_key;

        private IContainer components = null;

        public FrmHr_Uniform_Exchange_Print()
        {
            InitializeComponent();
        }

        public FrmHr_Uniform_Exchange_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Hr_Uniform_Exchange pHr_Uniform_Exchange)
            : base(ftsmain, null, "Hr_Uniform_Exchange", false)
        {
            InitializeComponent();

            //Load Layout
            LoadLayout();

            this.pHr_Uniform_Exchange = pHr_Uniform_Exchange;
        }

        /// <summary>
        /// Differs from the two-argument constructor by passing true to the base form and keeping
        /// the given key.
        /// </summary>
        public FrmHr_Uniform_Exchange_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Hr_Uniform_Exchange pHr_Uniform_Exchange, string pr_key)
            : base(ftsmain, null, "Hr_Uniform_Exchange", true)
        {
            this.pr_key = pr_key;

            InitializeComponent();

            //Load Layout
            LoadLayout();

            this.pHr_Uniform_Exchange = pHr_Uniform_Exchange;
        }

        public override void PreviewTransaction()
        {
            TransactionOutputObject obj = listReport.SelectedItem as TransactionOutputObject;
            if (obj != null)
            {
                string reportFileName = GetFile(obj.Pr_Key);
                // UTC write time taken before the dialog opens, so it can be compared with the
                // time after it closes.
                DateTime lastWrite = File.GetLastWriteTimeUtc(reportFileName);

                DevExpress.XtraReports.UI.XtraReport rptResult = null;

                rptResult = new Rpt_Hr_Uniform_Exchange_Print
                        (base.GARRERIAMain, pHr_Uniform_Exchange.TableName, reportFileName, "Preview", pr_key);

                // The copy count comes from the txtNoCopy editor and is converted to int, which
                // throws if the value cannot be converted.
                FrmTranPrintOutput dlg = new FrmTranPrintOutput(base.GARRERIAMain, rptResult, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                dlg.ShowDialog();

                // Any difference in the timestamp counts as an edit, so an unchanged layout is
                // never written back before the file is deleted.
                if (DateTime.Compare(lastWrite, File.GetLastWriteTimeUtc(reportFileName)) != 0)
                {
                    StoreReportFile(obj.Pr_Key, reportFileName);
                }

                //Delete
                Base.Utilities.Functions.FileDelete(reportFileName);
            }
        }

        public override void PrintTransaction()
        {
            TransactionOutputObject obj = listReport.SelectedItem as TransactionOutputObject;
            if (obj != null)
            {
                string reportFileName = GetFile(obj.Pr_Key);

                DevExpress.XtraReports.UI.XtraReport rptResult = null;

                rptResult = new Rpt_Hr_Uniform_Exchange_Print
                        (base.GARRERIAMain, pHr_Uniform_Exchange.TableName, reportFileName, "Print", pr_key);

                FrmTranPrintOutput dlg = new FrmTranPrintOutput(base.GARRERIAMain, rptResult, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                dlg.Close();

                //Delete
                Base.Utilities.Functions.FileDelete(reportFileName);
            }
        }


        /// <summary>
        /// Releases the designer container before the base form disposes.
        /// </summary>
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
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "Hr_Uniform_Exchange";
            this.Text = "Hr_Uniform_Exchange";
            this.ResumeLayout(false);
        }
    }
}
