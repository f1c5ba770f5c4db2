/*
 * Prints or previews a candidate document detail record. Each action first saves unsaved changes
 * on the detail object and fetches the selected report layout into a local file. It then builds
 * the report from the in-memory object, or from a stored key when one was given. Finally it hands
 * the report to an output form with the chosen copy count. Preview also writes the layout back
 * when its file changed during the dialog, and both actions delete the file at the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Candidates_Document_Print : FrmTranPrint
    {
        /// <summary>
        /// Set only by the two parameterized constructors; the parameterless one leaves it null,
        /// yet both actions call HasChanged on it.
        /// </summary>
        private Hr_Candidates_Document_Detail _obj;
        /// <summary>
        /// When non-null, reports are built from this key with the flag set to true instead of from
        /// the detail object.
        /// </summary>
        private object _pr_key;
        private System.ComponentModel.IContainer components;

        public FrmHr_Candidates_Document_Print()
        {
            this.InitializeComponent();
        }

        public FrmHr_Candidates_Document_Print(GARRERIAMain ftsmain, Hr_Candidates_Document_Detail pHrCandidatesDocumentDetail)
            : base(ftsmain, null, "69A133F5-A57C-4EB7-97EC-A1E6A49827B1", true)
        {
            InitializeComponent();
            this.LoadLayout();
            this._obj = pHrCandidatesDocumentDetail;
        }

        public FrmHr_Candidates_Document_Print(GARRERIAMain ftsmain, Hr_Candidates_Document_Detail pHrCandidatesDocumentDetail, object pr_key)
            : base(ftsmain, null, "69A133F5-A57C-4EB7-97EC-A1E6A49827B1", true)
        {
            this._pr_key = pr_key;
            InitializeComponent();
            this.LoadLayout();
            this._obj = pHrCandidatesDocumentDetail;
        }

        public override void PreviewTransaction()
        {
            TransactionOutputObject p_sl = listReport.SelectedItem as TransactionOutputObject;
            if (p_sl != null)
            {

                // Pending edits are saved first so the report reflects the current data of the
                // detail object.
                if (_obj.HasChanged())
                {
                    _obj.UpdateData();
                }

                string file = GetFile(p_sl.Pr_Key);
                // Captured before the output form opens so a layout edit made while it is shown
                // can be detected afterwards.
                DateTime LastWriteTime = System.IO.File.GetLastWriteTimeUtc(file);

                XtraReport xtraReport = null;
                // Null key selects the object-based constructor (flag false); any other value
                // selects the key-based one (flag true).
                if (_pr_key == null)
                {
                    xtraReport = new Rpt_Hr_Candidates_Document_Detail(this.GARRERIAMain, _obj.TableName, file, false, _obj);
                }
                else
                {
                    xtraReport = new Rpt_Hr_Candidates_Document_Detail(this.GARRERIAMain, _obj.TableName, file, true, _pr_key);
                }

                FrmTranPrintOutput frm = new FrmTranPrintOutput(this.GARRERIAMain, xtraReport
                    , false, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                frm.ShowDialog();

                // Any difference in UTC write time, earlier or later, stores the file back under
                // the selected report's key.
                if (DateTime.Compare(LastWriteTime, System.IO.File.GetLastWriteTimeUtc(file)) != 0)
                {
                    this.StoreReportFile(p_sl.Pr_Key, file);
                }
                // The fetched layout file is temporary and is removed whether or not it was
                // stored.
                Functions.FileDelete(file);
            }
        }

        public override void PrintTransaction()
        {
            TransactionOutputObject p_sl = listReport.SelectedItem as TransactionOutputObject;
            if (p_sl != null)
            {

                if (_obj.HasChanged())
                {
                    _obj.UpdateData();
                }

                string file = GetFile(p_sl.Pr_Key);

                XtraReport xtraReport;
                if (_pr_key == null)
                {
                    xtraReport = new Rpt_Hr_Candidates_Document_Detail(this.GARRERIAMain, _obj.TableName, file, false, _obj);
                }
                else
                {
                    xtraReport = new Rpt_Hr_Candidates_Document_Detail(this.GARRERIAMain, _obj.TableName, file, true, _pr_key);
                }

                // Passes true where PreviewTransaction passes false, and the form is closed
                // without ShowDialog.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(this.GARRERIAMain, xtraReport
                    , true, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                frm.Close();
                Functions.FileDelete(file);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on explicit disposal, then defers to the
            // base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(global::Resources.IntConstants.FloatResources(385396), global::Resources.IntConstants.FloatResources(385400));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)global::Resources.IntConstants.Get(385404);
            this.ClientSize = new System.Drawing.Size(global::Resources.IntConstants.Get(385408), global::Resources.IntConstants.Get(385412));
            this.Name = global::Resources.StringTable.Get(981741);
            this.Text = global::Resources.StringTable.Get(981741);
            this.ResumeLayout(global::Resources.IntConstants.Get(385416) != 0);
        }
    }
}
