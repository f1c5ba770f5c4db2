/*
 * Shows a print form for a Hr_Vm_Register object: the user picks a report entry in listReport and
 * then either previews or prints it. Both actions first save any pending changes to the register
 * and fetch the report definition into a temporary file. They then build an Rpt_Hr_Vm_Register
 * from the register's DataTable and show it in FrmTranPrintOutput. If the dialog left the
 * temporary file with a new write time, the file is stored back under the entry's key, and the
 * temporary file is then deleted.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.VM;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data.SqlTypes;

namespace GARRERIA.HRMUI.VM
{
    public partial class FrmHr_Vm_Register_Print : FrmTranPrint
    {
        /// <summary>
        /// Register whose DataTable feeds the report; the optional key (_pr_key) and the feedback
        /// flag are set only by the longer constructors.
        /// </summary>
        Hr_Vm_Register _hr_Vm_Register;
        string _pr_key;
        bool _is_FeedBack;
        public FrmHr_Vm_Register_Print()
        {
            InitializeComponent();
        }
        public FrmHr_Vm_Register_Print(GARRERIAMain ftsmain, Hr_Vm_Register _hr_Vm_Register) : base(ftsmain, null, "frmHr_Vm_Register", DebugEdit ? true : false)
        {
            InitializeComponent();
            base.LoadLayout();
            this._hr_Vm_Register = _hr_Vm_Register;
        }
        public FrmHr_Vm_Register_Print(GARRERIAMain ftsmain, Hr_Vm_Register _hr_Vm_Register, string _pr_key) : base(ftsmain, null, "frmHr_Vm_Register", DebugEdit ? true : false)
        {
            this._pr_key = _pr_key;
            InitializeComponent();
            base.LoadLayout();
            this._hr_Vm_Register = _hr_Vm_Register;
        }
        /// <summary>
        /// Unlike the other constructors, this one passes frmHr_Vm_Register_Print rather than
        /// frmHr_Vm_Register to the base form.
        /// </summary>
        public FrmHr_Vm_Register_Print(GARRERIAMain ftsmain, Hr_Vm_Register _hr_Vm_Register, string _pr_key, bool _is_feedBack) : base(ftsmain, null, "frmHr_Vm_Register_Print", DebugEdit ? true : false)
        {
            this._pr_key = _pr_key;
            this._is_FeedBack = _is_feedBack;
            InitializeComponent();
            base.LoadLayout();
            this._hr_Vm_Register = _hr_Vm_Register;
        }
        public override void PreviewTransaction()
        {
            if (listReport.SelectedItem is TransactionOutputObject TranObj)
            {
                // Pending edits are written first so the report is built from saved data.
                if (_hr_Vm_Register.HasChanged())
                {
                    _hr_Vm_Register.UpdateData();
                }
                string tmpFile = GetFile(TranObj.Pr_Key);
                // The write time is taken before the dialog opens; comparing it afterwards tells
                // whether the report file was edited.
                DateTime lastModifiedDate = File.GetLastWriteTimeUtc(tmpFile);
                XtraReport xtraReport = null;
                // With no key, preview builds the report with mode 0; with a key, it uses mode 1
                // plus the key.
                if (_pr_key == null)
                    xtraReport = new Rpt_Hr_Vm_Register(GARRERIAMain, _hr_Vm_Register.DataTable, _hr_Vm_Register.TableName, tmpFile, 0);
                else
                    xtraReport = new Rpt_Hr_Vm_Register(GARRERIAMain, _hr_Vm_Register.DataTable, _hr_Vm_Register.TableName, tmpFile, 1, _pr_key);
                FrmTranPrintOutput frmTranPrintOutput = new FrmTranPrintOutput(GARRERIAMain, xtraReport, PrintPreview, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                DialogResult dlg = frmTranPrintOutput.ShowDialog();
                // Only a changed file is stored back; the temporary file is deleted whatever the
                // dialog returned.
                if (DateTime.Compare(lastModifiedDate, File.GetLastWriteTimeUtc(tmpFile)) != 0) StoreReportFile(TranObj.Pr_Key, tmpFile);
                Functions.FileDelete(tmpFile);
            }
        }
        public override void PrintTransaction()
        {
            if (listReport.SelectedItem is TransactionOutputObject TranObj)
            {
                if (_hr_Vm_Register.HasChanged())
                {
                    _hr_Vm_Register.UpdateData();
                }
                string tmpFile = GetFile(TranObj.Pr_Key);
                DateTime lastModifiedDate = File.GetLastWriteTimeUtc(tmpFile);
                XtraReport xtraReport = null;
                // Printing passes mode 1 in both branches and differs only by adding _pr_key when
                // one was given.
                if (_pr_key == null)
                    xtraReport = new Rpt_Hr_Vm_Register(GARRERIAMain, _hr_Vm_Register.DataTable, _hr_Vm_Register.TableName, tmpFile, 1);
                else
                    xtraReport = new Rpt_Hr_Vm_Register(GARRERIAMain, _hr_Vm_Register.DataTable, _hr_Vm_Register.TableName, tmpFile, 1, _pr_key);
                FrmTranPrintOutput frmTranPrintOutput = new FrmTranPrintOutput(GARRERIAMain, xtraReport, PrintPreview, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                DialogResult dlg = frmTranPrintOutput.ShowDialog();
                if (DateTime.Compare(lastModifiedDate, File.GetLastWriteTimeUtc(tmpFile)) != 0) StoreReportFile(TranObj.Pr_Key, tmpFile);
                Functions.FileDelete(tmpFile);
            }

        }
    }
}
