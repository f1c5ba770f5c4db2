/*
 * Lets the user preview or print the overtime-plan report for the entry selected in the inherited
 * report list. The constructors fix where the report reads from: the business object's in-memory
 * table, a single key (with an employee filter in preview), or a list of keys. Preview and print
 * first save any pending changes on the business object. They then get a working file for the
 * selected entry from GetFile, build a Rpt_Hr_Plan_OverTime_New_Print in a numbered mode and pass
 * it to FrmTranPrintOutput. Only preview checks whether the working file was rewritten and, if it
 * was, stores it back.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Plan_OverTime_New_Print : FrmTranPrint
    {
        private GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_OverTime_New _Hr_Plan_OverTime_New;
        /// <summary>
        /// Null makes both preview and print read the business object's table. A non-null key makes
        /// print use mode 4 and, when a business object is present, makes preview use mode 1.
        /// </summary>
        private object _pr_key = null;
        /// <summary>
        /// Stays empty when no employee id is given. Only preview's mode 1 passes it on.
        /// </summary>
        private string recipientFilter = string.Empty;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts empty rather than null, so the Length tests in preview and print need no null
        /// check. Only the list constructor fills it.
        /// </summary>
        private string list_pr_key = string.Empty;

        /// <summary>
        /// Both the business object and the key stay null here, and the list is empty, so neither
        /// preview nor print builds a report.
        /// </summary>
        public FrmHr_Plan_OverTime_New_Print()
        {
            InitializeComponent();
        }

        public FrmHr_Plan_OverTime_New_Print(GARRERIAMain ftsmain, GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_OverTime_New pHr_Plan_OverTime_New)
            : base(ftsmain, null, "rptHr_Plan_OverTime_New", true)
        {
            InitializeComponent();
            this.LoadLayout();
            _Hr_Plan_OverTime_New = pHr_Plan_OverTime_New;
        }

        public FrmHr_Plan_OverTime_New_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_OverTime_New pHr_Plan_OverTime_New, object pr_key, object employee_id)
            : base(ftsmain, null, "rptHr_Plan_OverTime_New", true)
        {
            // Key and filter are set before the layout loads. The group box is made visible here
            // and in the list constructor, but not in the two-argument one.
            _pr_key = pr_key;
            if (employee_id != null)
            {
                recipientFilter = employee_id.ToString();
            }
            InitializeComponent();
            this.LoadLayout();
            this.groupBox.Visible = true;
            _Hr_Plan_OverTime_New = pHr_Plan_OverTime_New;
        }

        /// <summary>
        /// Leaves the business object null, so nothing is saved and preview depends only on
        /// list_pr_key. Print still uses mode 4 whenever pr_key is non-null.
        /// </summary>
        public FrmHr_Plan_OverTime_New_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, object pr_key, object list_pr_key)
            : base(ftsmain, null, "rptHr_Plan_OverTime_New", true)
        {
            InitializeComponent();
            _pr_key = pr_key;
            if (list_pr_key != null)
            {
                this.list_pr_key = list_pr_key.ToString();
            }
            this.LoadLayout();
            this.groupBox.Visible = true;
        }

        public override void PreviewTransaction()
        {
            FrmTranPrint.TransactionOutputObject _transactStatusObj = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
            if (_transactStatusObj != null)
            {
                if (_Hr_Plan_OverTime_New != null)
                {
                    // Data is written back only when a business object was supplied and it reports
                    // changes.
                    if (_Hr_Plan_OverTime_New.HasChanged())
                    {
                        _Hr_Plan_OverTime_New.UpdateData();
                    }
                }

                string fileout = GetFile(_transactStatusObj.Pr_Key);
                // The timestamp is taken before the dialog, so a write made while the dialog is
                // open shows up at the comparison below.
                DateTime writetime = File.GetLastWriteTimeUtc(fileout);
                XtraReport xtraReportPrint = null;
                if (_Hr_Plan_OverTime_New != null)
                {
                    // Example: the two-argument constructor leaves _pr_key null and gives mode 0
                    // over the in-memory table. The four-argument one gives mode 1 with the key
                    // and the employee filter.
                    if (_pr_key == null)
                        xtraReportPrint = new Rpt_Hr_Plan_OverTime_New_Print(GARRERIAMain, _Hr_Plan_OverTime_New.TableName, fileout, 0, _Hr_Plan_OverTime_New.DataTable);
                    else
                        xtraReportPrint = new Rpt_Hr_Plan_OverTime_New_Print(GARRERIAMain, _Hr_Plan_OverTime_New.TableName, fileout, 1, _pr_key, recipientFilter);
                }
                else if (list_pr_key != null)
                {
                    // A list of 36 characters or fewer leaves xtraReportPrint null, so no dialog
                    // opens and the working file is not deleted.
                    if (list_pr_key.Length > 36)
                    {
                        if (list_pr_key != string.Empty)
                        {
                            xtraReportPrint = new Rpt_Hr_Plan_OverTime_New_Print(GARRERIAMain, "rptHr_Plan_OverTime_New", fileout, 2, list_pr_key);
                        }
                    }
                }
                if (xtraReportPrint != null)
                {
                    FrmTranPrintOutput _print = new FrmTranPrintOutput(GARRERIAMain, xtraReportPrint, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                    DialogResult _result = _print.ShowDialog();

                    // Any difference in the UTC write time, earlier or later, counts as a change
                    // and stores the file for the selected entry.
                    if (DateTime.Compare(writetime, File.GetLastWriteTimeUtc(fileout)) != 0)
                    {
                        StoreReportFile(_transactStatusObj.Pr_Key, fileout);
                    }
                    GARRERIA.Base.Utilities.Functions.FileDelete(fileout);
                }

            }
        }

        public override void PrintTransaction()
        {
            FrmTranPrint.TransactionOutputObject _transactStatusObj = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
            if (_transactStatusObj != null)
            {
                if (_Hr_Plan_OverTime_New != null)
                {
                    if (_Hr_Plan_OverTime_New.HasChanged())
                    {
                        _Hr_Plan_OverTime_New.UpdateData();
                    }
                }

                string fileout = GetFile(_transactStatusObj.Pr_Key);

                // With both a business object and a key, print uses mode 4 with the key alone,
                // unlike preview's mode 1, so recipientFilter is not applied.
                XtraReport xtraReportPrint = null;

                // As in preview, the list-only constructor prints its list of keys, and a list
                // of 36 characters or fewer builds no report.
                if (_pr_key == null)
                {
                    if (_Hr_Plan_OverTime_New != null)
                        xtraReportPrint = new Rpt_Hr_Plan_OverTime_New_Print(GARRERIAMain, "rptHr_Plan_OverTime_New", fileout, 3, _Hr_Plan_OverTime_New.DataTable);
                    else if (list_pr_key.Length > 36)
                        xtraReportPrint = new Rpt_Hr_Plan_OverTime_New_Print(GARRERIAMain, "rptHr_Plan_OverTime_New", fileout, 2, list_pr_key);
                }
                else
                    xtraReportPrint = new Rpt_Hr_Plan_OverTime_New_Print(GARRERIAMain, "rptHr_Plan_OverTime_New", fileout, 4, _pr_key);

                if (xtraReportPrint != null)
                {
                    // The output form is created with the flag set to true and closed without
                    // ShowDialog. No write-time check follows, so nothing is stored back.
                    FrmTranPrintOutput _print = new FrmTranPrintOutput(GARRERIAMain, xtraReportPrint, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                    _print.Close();
                }

                // Unlike preview, the working file is deleted even when no report was built.
                GARRERIA.Base.Utilities.Functions.FileDelete(fileout);

            }
        }

        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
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

        /// <summary>
        /// Sets a fixed 915 by 125 client size with no automatic scaling, and sets the window
        /// title.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(915, 125);
            this.Text = "Phiếu làm thêm giờ";
        }
    }
}
