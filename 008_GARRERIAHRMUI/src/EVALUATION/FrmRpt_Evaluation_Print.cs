/*
 * Builds, previews and prints evaluation reports picked by a report ID. A constructor stores the
 * ID and, in its longer form, a key, an employee list and a date range. Preview and print both
 * read the selected output entry, fetch its layout file with GetFile, and choose a report class by
 * matching the normalized ID against table strings. Each matched class receives the stored filter
 * values, while the fallback class receives none. Preview shows an output dialog and stores the
 * layout back only when the file's write time changed, and both paths delete the file at the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraReports.UI;
using Resources;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class FrmRpt_Evaluation_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        #region Constructor
        /// <summary>
        /// Passed unchanged to each matched report constructor; it stays null when the short
        /// constructor is used.
        /// </summary>
        private object _pr_key;
        private System.ComponentModel.IContainer components;
        public FrmRpt_Evaluation_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These defaults of empty strings and today's date stay in effect when the short
        /// constructor is used.
        /// </summary>
        private string _Report_ID = string.Empty;
        private string _employee_list = string.Empty;
        private DateTime _start_date = DateTime.Today;
        private DateTime _end_date = DateTime.Today;
        /// <summary>
        /// Sets only the report ID, so reports built from this instance get the default filter
        /// values. LoadLayout runs after InitializeComponent has created the components container.
        /// </summary>
        public FrmRpt_Evaluation_Print(GARRERIAMain ftsmain, string Report_ID)
            : base(ftsmain, (ObjectBase)null, Report_ID, IntConstants.Get(469148) != 0)
        {
            _Report_ID = Report_ID;
            InitializeComponent();
            this.LoadLayout();
        }
        /// <summary>
        /// The filter fields are assigned before InitializeComponent and LoadLayout, so they are
        /// already set when the layout loads.
        /// </summary>
        public FrmRpt_Evaluation_Print(GARRERIAMain ftsmain, string Report_ID, object pr_key, string employee_list, DateTime start_date, DateTime end_date)
            : base(ftsmain, (ObjectBase)null, Report_ID, IntConstants.Get(469152) != 0)
        {
            _Report_ID = Report_ID;
            _employee_list = employee_list;

            _pr_key = pr_key;
            _start_date = start_date;
            _end_date = end_date;
            InitializeComponent();
            this.LoadLayout();
        }
        #endregion
        #region PreviewTransaction & PrintTransaction
        public override void PreviewTransaction()
        {
            // When no entry is selected, or the entry is not a TransactionOutputObject, the method
            // does nothing.
            TransactionOutputObject Output = listReport.SelectedItem as TransactionOutputObject;

            if (Output != null)
            {
                string reportfilename = GetFile(Output.Pr_Key);

                // The write time is captured before the dialog opens so that a change saved while
                // it is open can be detected afterwards.
                DateTime filestamp = File.GetLastWriteTimeUtc(reportfilename);

                XtraReport xreport = null;

                // Upper-casing and trimming make, for example, " rpt " and "RPT" select the same
                // branch.
                string report_id = _Report_ID.ToUpper().Trim();
                if (report_id == StringTable.Get(161974))
                {
                    xreport = new Rpt_Evaluation_Personal(GARRERIAMain, null, _Report_ID, reportfilename, IntConstants.Get(469100)
                        , _pr_key, _employee_list, _start_date, _end_date);
                }
                else if (report_id == StringTable.Get(179425))
                {
                    xreport = new Rpt_Evaluation_Personal_Detail(GARRERIAMain, null, _Report_ID, reportfilename, IntConstants.Get(469104)
                        , _pr_key, _employee_list, _start_date, _end_date);
                }
                else if (report_id == StringTable.Get(176008))
                {
                    xreport = new Rpt_Em_Qualification_On_Period(GARRERIAMain, null, _Report_ID, reportfilename, IntConstants.Get(469108),
                         _pr_key, _employee_list, _start_date, _end_date);
                }
                else if (report_id == StringTable.Get(1261178))
                {
                    xreport = new Rpt_Em_KPI_On_Period(GARRERIAMain, null, _Report_ID, reportfilename, IntConstants.Get(469112),
                         _pr_key, _employee_list, _start_date, _end_date);
                }
                else if (report_id == StringTable.Get(1261219))
                {
                    xreport = new Rpt_Em_Rule_On_Period(GARRERIAMain, null, _Report_ID, reportfilename, IntConstants.Get(469116),
                         _pr_key, _employee_list, _start_date, _end_date);
                }
                else
                {
                    // The fallback uses the shorter report constructor and passes no key, employee
                    // list or dates.
                    xreport = new Rpt_Evaluation_Personal(GARRERIAMain, null, _Report_ID, reportfilename, IntConstants.Get(469120));
                }

                // The copy count comes from the up-down editor's value and is converted to an
                // integer.
                GARRERIA.Base.Forms.FrmTranPrintOutput frm = new GARRERIA.Base.Forms.FrmTranPrintOutput(GARRERIAMain, xreport, IntConstants.Get(469124) != 0, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                // ShowDialog blocks until the output form closes, so the timestamp check below
                // sees any edit made in it.
                frm.ShowDialog();

                // The file is written back under the same key only when its write time differs
                // from the one captured before the dialog.
                if (DateTime.Compare(filestamp, File.GetLastWriteTimeUtc(reportfilename)) != 0)
                    StoreReportFile(Output.Pr_Key, reportfilename);

                // The local layout file is removed after any store, so each call works from a
                // fresh copy fetched by GetFile.
                Functions.FileDelete(reportfilename);

            }
        }

        public override void PrintTransaction()
        {
            // Uses the same selection guard as preview; without a valid entry, nothing is built or
            // deleted.
            TransactionOutputObject Output = listReport.SelectedItem as TransactionOutputObject;

            if (Output != null)
            {
                string reportfilename = GetFile(Output.Pr_Key);

                XtraReport xreport = null;


                // Printing recognizes the same report IDs as preview.
                string report_id = _Report_ID.ToUpper().Trim();
                if (report_id == StringTable.Get(161974))
                {
                    xreport = new Rpt_Evaluation_Personal(GARRERIAMain, null, _Report_ID, reportfilename, IntConstants.Get(469128)
                        , _pr_key, _employee_list, _start_date, _end_date);
                }
                else if (report_id == StringTable.Get(176008))
                {
                    xreport = new Rpt_Em_Qualification_On_Period(GARRERIAMain, null, _Report_ID, reportfilename, IntConstants.Get(469132),
                         _pr_key, _employee_list, _start_date, _end_date);
                }
                else if (report_id == StringTable.Get(179425))
                {
                    xreport = new Rpt_Evaluation_Personal_Detail(GARRERIAMain, null, _Report_ID, reportfilename, IntConstants.Get(469104)
                        , _pr_key, _employee_list, _start_date, _end_date);
                }
                else if (report_id == StringTable.Get(1261178))
                {
                    xreport = new Rpt_Em_KPI_On_Period(GARRERIAMain, null, _Report_ID, reportfilename, IntConstants.Get(469112),
                         _pr_key, _employee_list, _start_date, _end_date);
                }
                else if (report_id == StringTable.Get(1261219))
                {
                    xreport = new Rpt_Em_Rule_On_Period(GARRERIAMain, null, _Report_ID, reportfilename, IntConstants.Get(469116),
                         _pr_key, _employee_list, _start_date, _end_date);
                }
                else
                {
                    xreport = new Rpt_Evaluation_Personal(GARRERIAMain, null, _Report_ID, reportfilename, IntConstants.Get(469136));
                }

                // The output form gets the report and copy count and is then closed. Unlike
                // preview, no dialog is shown and no write-time check or store follows.
                GARRERIA.Base.Forms.FrmTranPrintOutput frm = new GARRERIA.Base.Forms.FrmTranPrintOutput(GARRERIAMain, xreport, IntConstants.Get(469140) != 0, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.Close();

                // Deletes the layout file fetched at the start of this method.
                Functions.FileDelete(reportfilename);
            }
        }        
        #endregion

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, when disposing is true.
        /// Base cleanup runs in both cases.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Text = "Administration - Print Reports";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }            

        #endregion
    }
}
