/*
 * Print window for payment-transfer orders. Its constructor takes the bank, organization,
 * salary-type, date-range, payment-type and condition filters and keeps them in fields, and they
 * are passed to Rpt_LenhChuyentien whenever the report selected in listReport is previewed,
 * printed or exported to Excel. Preview and print fetch the selected entry into a temporary file
 * through GetFile and delete that file afterwards; preview also stores the file back if its write
 * time changed. Three mutually exclusive checkboxes set _type_data, while chkList0 and chkListBank
 * are read at the moment each report or dialog is built. When the payment type is the literal
 * "Payment_Type", preview and print use the main report template as is, and the action button
 * edits an Excel template instead of opening FrmPaymentOrder.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

using System.Data;
using GARRERIA.Base.Utilities;
using Newtonsoft.Json.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.HRMReport.Rpt.PR.PaymentOrder;
using GARRERIA.Base.Controls;
using Microsoft.Office.Interop.Excel;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmLenhChuyenRenbevan_Pint : FrmTranPrint
    { 
        #region VARIABLES DECLARATION
        /// <summary>
        /// Date range passed unchanged to every report and to FrmPaymentOrder; the parameterless
        /// constructor sets both ends to today.
        /// </summary>
        private DateTime _day_start;
        private DateTime _day_end;
        private string _bank_id;
        private string _org_list;
        /// <summary>
        /// Holds one of All_BankAccount, BankAccount or No_BankAccount, written only by the
        /// constructors and the three checkbox handlers.
        /// </summary>
        private string _type_data;
        private string _salary_type_list;
        private DataSet _ds_data;
        private string _filter_list;
        /// <summary>
        /// Compared against the literal "Payment_Type" to choose between the default template and
        /// Excel path or the Rpt_LenhChuyentien and FrmPaymentOrder path.
        /// </summary>
        private string _payment_type;
        private string _payment_order_no;
        private bool _bank_default ;
        private string _conditions;
        private bool _isSalaryNew;
        /// <summary>
        /// True while a checkbox handler is changing the other boxes, so a box unchecked during
        /// that cascade does not check the others again.
        /// </summary>
        private bool _updating_type;
        #endregion

        #region [VARIABLES]
        /// <summary>
        /// These keys are stored in _type_data and are also used as lookup keys for localized
        /// labels.
        /// </summary>
        public static string All_BankAccount = "all_bankaccount";
        public static string No_BankAccount = "no_bankaccount";
        public static string BankAccount = "bankaccount";
        /// <summary>
        /// Hàng giá trị TypeData
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <returns></returns>
        public List<ObjectInfo> GetTypeDataAccBank(GARRERIAMain ftsmain)
        {
            // Returns key and label pairs in the order all, with account, without account, with
            // each label localized from its own key.
            return new List<ObjectInfo>()
            {
                new ObjectInfo(All_BankAccount,ftsmain.MsgManager.Localize(All_BankAccount)),
                new ObjectInfo(BankAccount,ftsmain.MsgManager.Localize(BankAccount)),
                new ObjectInfo(No_BankAccount,ftsmain.MsgManager.Localize(No_BankAccount))
            };
        }
        #endregion
       
        #region LoadMethod
        /// <summary>
        /// Sets _type_data directly and does not call LoadLayout or touch the checkboxes.
        /// </summary>
        public FrmLenhChuyenRenbevan_Pint()
          {
            _day_start = DateTime.Today;
            _day_end = DateTime.Today;
            _bank_id = string.Empty;
            _org_list = string.Empty;
            _type_data = All_BankAccount;
            _salary_type_list = string.Empty;
            _filter_list = string.Empty;
            _payment_type = string.Empty;
            _payment_order_no = string.Empty;
            _bank_default = false;
            _conditions = string.Empty;
              InitializeComponent();
        }
        /// <summary>
        /// isSalaryNew defaults to false and is forwarded to every Rpt_LenhChuyentien built by this
        /// form.
        /// </summary>
        public FrmLenhChuyenRenbevan_Pint(GARRERIAMain ftsmain,bool bank_default, string bank_id, string organization_list, string salary_type_list,
                                        DateTime daystart, DateTime dayend, string paymenttype, string paymentorderno, string _condittion,bool isSalaryNew = false)
            : base(ftsmain, null, "Rpt_LenhChuyentien", true)
        {
            _bank_id = bank_id; _bank_default = bank_default; _org_list = organization_list;_salary_type_list = salary_type_list;
            _day_start = daystart; _day_end = dayend; _payment_type = paymenttype; _payment_order_no = paymentorderno;
            _conditions = _condittion;
            _isSalaryNew = isSalaryNew;

            // Must run before the checkbox lines below, because those controls are only created
            // here.
            InitializeComponent();
            chkList0.CheckBox.Checked = false;
            base.LoadLayout();
            groupBox.Visible = true;
            // Checking this box runs chkListType_CheckedChanged, which sets _type_data to
            // All_BankAccount and clears the other two boxes; this constructor assigns _type_data
            // nowhere else.
            chkListType.CheckBox.Checked = true;
        }       
        #endregion
        #region "Properties"
        #endregion
        #region "Event"

        public override void PreviewTransaction()
        {
            {
                TransactionOutputObject transaction_output_object = listReport.SelectedItem as TransactionOutputObject;
                if (transaction_output_object != null)
                {
                    // The last write time is read before the dialog opens so that edits made
                    // through it can be detected afterwards.
                    string _temp_file = GetFile(transaction_output_object.Pr_Key);

                    DateTime date_modify = System.IO.File.GetLastWriteTimeUtc(_temp_file);
                    
                    DevExpress.XtraReports.UI.XtraReport _xtra_report = base.GARRERIAMain.ReportTemplate;
                  
                    // Otherwise a Rpt_LenhChuyentien is built on the temporary file with the
                    // current checkbox state, using 0 where PrintTransaction uses 1.
                    if (Convert.ToString(_payment_type) != "Payment_Type")
                    {
                        _xtra_report = new GARRERIA.HRMReport.Rpt.PR.PaymentOrder.Rpt_LenhChuyentien(this.GARRERIAMain, null, "Rpt_LenhChuyentien", _temp_file, 0, _bank_default, _bank_id, _org_list, _salary_type_list, _day_start, _day_end, chkList0.CheckBox.Checked, _type_data,_conditions,_isSalaryNew);
                    }

                    GARRERIA.Base.Forms.FrmTranPrintOutput dlgtranprint = new FrmTranPrintOutput(base.GARRERIAMain, _xtra_report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                    System.Windows.Forms.DialogResult drst = dlgtranprint.ShowDialog();

                    // The file is stored back under the same Pr_Key only when its write time
                    // changed, and it is deleted after the dialog returns.
                    if (DateTime.Compare(date_modify, System.IO.File.GetLastWriteTimeUtc(_temp_file)) != 0)
                    {
                        base.StoreReportFile(transaction_output_object.Pr_Key, _temp_file);
                    }
                    Functions.FileDelete(_temp_file);
                }
            }
        }
        public override void PrintTransaction()
        {
            {
                TransactionOutputObject transaction_output_object = listReport.SelectedItem as TransactionOutputObject;
                if (transaction_output_object != null)
                {
                    string _temp_file = GetFile(transaction_output_object.Pr_Key);

                    DevExpress.XtraReports.UI.XtraReport _xtra_report = base.GARRERIAMain.ReportTemplate;
                    if (Convert.ToString(_payment_type) != "Payment_Type")
                    {
                        _xtra_report = new GARRERIA.HRMReport.Rpt.PR.PaymentOrder.Rpt_LenhChuyentien(this.GARRERIAMain, null, "Rpt_LenhChuyentien", _temp_file, 1, _bank_default, _bank_id, _org_list, _salary_type_list, _day_start, _day_end, chkList0.CheckBox.Checked, _type_data, _conditions, _isSalaryNew);
                    }
                    // The output form is built with false and then closed at once, and the
                    // temporary file is deleted without being stored back.
                    GARRERIA.Base.Forms.FrmTranPrintOutput dlgtranprint = new FrmTranPrintOutput(base.GARRERIAMain, _xtra_report, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                    dlgtranprint.Close();
                    Functions.FileDelete(_temp_file);
                }
            }
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired in the designer to the btnOK button.
        /// </summary>
        private void btnExp_OnClick(object sender, EventArgs e)
        {
            try
            {
                // This branch writes a title into cell A1 of the workbook's first sheet, autofits
                // that column and saves over the same path.
                if (Convert.ToString(_payment_type) == "Payment_Type")
                {
                    _Application _appExcel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    object m = System.Reflection.Missing.Value;
                    // The path is resolved against the process's current directory, so the workbook
                    // is opened from and saved back to the Template folder under it.
                    string path = System.IO.Path.GetFullPath(@"Template/QL07-T05.xlsx");
                    Workbook _wbexcel = null;
                    try
                    {
                        // Every optional Open parameter is passed as Missing.Value, so Excel's
                        // defaults apply.
                        _wbexcel = _appExcel.Workbooks.Open(path, m, m, m, m, m, m, m, m, m, m, m, m, m, m);
                        Worksheet wsheet = (Worksheet)_wbexcel.Worksheets[1];
                        wsheet.Activate();
                        Range range = (Range)wsheet.Cells[1, 1];
                        range.Value2 = "ĐỀ NGHỊ CHUYỂN TIỀN QUA TÀI KHOẢN";
                        object result = range.Columns.AutoFit();
                        _appExcel.Visible = false;
                        _wbexcel.SaveAs(path, XlFileFormat.xlWorkbookDefault, null, null, true, false, XlSaveAsAccessMode.xlNoChange, false, false, false, false, false);
                        _wbexcel.Close(true, false, false);
                        _appExcel.Quit();
                        // The COM references are released in the order sheet, workbook,
                        // application, after Quit.
                        ReleaseObject(wsheet);
                        ReleaseObject(_wbexcel);
                        ReleaseObject(_appExcel);
                    }
                    catch (Exception)
                    {
                        // On failure the workbook, if it was opened, is closed without saving, and
                        // then Excel is quit and released.
                        if (_wbexcel != null)
                        {
                            _wbexcel.Close(false, false, false);
                            int releaseworkbook = Marshal.ReleaseComObject(_wbexcel);
                        }
                        _appExcel.Quit();
                        int releaseapplication = Marshal.ReleaseComObject(_appExcel);
                    }
                }
                else
                {
                    // FrmPaymentOrder gets the date range, organizations, bank choice, _type_data
                    // and both extra checkbox values.
                    FrmPaymentOrder dlg = new FrmPaymentOrder(base.GARRERIAMain, _day_start, _day_end, _org_list, _bank_default, _bank_id, chkList0.CheckBox.Checked, _type_data, chkListBank.CheckBox.Checked);
                    System.Windows.Forms.DialogResult drst = dlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Errors from either branch are reported here and are not rethrown.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

        }
        /// <summary>
        /// Assigning null clears only the local parameter, not the caller's variable. A release
        /// failure is shown in a message box, and GC.Collect runs in every case.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                int release = Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Together with the two handlers below, this keeps the three type checkboxes mutually
        /// exclusive, and _type_data takes the value of whichever box was checked last. Setting
        /// another box from inside a handler raises that box's own handler; a box unchecked
        /// during that cascade does not check the others in turn.
        /// </summary>
        private void chkListType_CheckedChanged(object sender, EventArgs e)
        {
            if (chkListType.CheckBox.Checked)
            {
                _type_data = All_BankAccount;
                // The earlier flag value is restored instead of cleared, so the flag stays set
                // when this handler runs inside another handler's cascade.
                bool updating = _updating_type;
                _updating_type = true;
                chkListEmloyee1.CheckBox.Checked = false;
                chkListEmloyee2.CheckBox.Checked = false;
                _updating_type = updating;
            }
            else if (!_updating_type)
            {
                // Example: with only this box checked, unchecking it checks chkListEmloyee1, whose
                // handler sets BankAccount. It then checks chkListEmloyee2, whose handler sets
                // No_BankAccount and clears the others, so only chkListEmloyee2 stays checked.
                _updating_type = true;
                chkListEmloyee1.CheckBox.Checked = true;
                chkListEmloyee2.CheckBox.Checked = true;
                _updating_type = false;
            }
        }

        private void chkListEmloyee1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkListEmloyee1.CheckBox.Checked)
            {
                _type_data = BankAccount;
                bool updating = _updating_type;
                _updating_type = true;
                chkListType.CheckBox.Checked = false;
                chkListEmloyee2.CheckBox.Checked = false;
                _updating_type = updating;
            }
            else if (!_updating_type)
            {
                // Example: with only this box checked, unchecking it checks chkListType, whose
                // handler sets All_BankAccount. It then checks chkListEmloyee2, whose handler sets
                // No_BankAccount and clears chkListType, so only chkListEmloyee2 remains.
                _updating_type = true;
                chkListType.CheckBox.Checked = true;
                chkListEmloyee2.CheckBox.Checked = true;
                _updating_type = false;
            }
        }

        private void chkListEmloyee2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkListEmloyee2.CheckBox.Checked)
            {
                _type_data = No_BankAccount;
                bool updating = _updating_type;
                _updating_type = true;
                chkListType.CheckBox.Checked = false;
                chkListEmloyee1.CheckBox.Checked = false;
                _updating_type = updating;
            }
            else if (!_updating_type)
            {
                // Example: with only this box checked, unchecking it checks chkListType, whose
                // handler sets All_BankAccount and clears this box. It then checks
                // chkListEmloyee1, whose handler sets BankAccount and clears chkListType, so only
                // chkListEmloyee1 remains.
                _updating_type = true;
                chkListType.CheckBox.Checked = true;
                chkListEmloyee1.CheckBox.Checked = true;
                _updating_type = false;
            }
        }

        private void btnVCBOption_Click(object sender, EventArgs e)
        {
        }

        private void btnBIDV_Click(object sender, EventArgs e)
        {
            TransactionOutputObject transaction_output_object = listReport.SelectedItem as TransactionOutputObject;
            if (transaction_output_object != null)
            {
                string _temp_file = GetFile(transaction_output_object.Pr_Key);
                Rpt_LenhChuyentien _xtra_report = null;

                // Built with the same arguments as the preview report.
                _xtra_report = new Rpt_LenhChuyentien(this.GARRERIAMain, null, "Rpt_LenhChuyentien", _temp_file, 0, _bank_default, _bank_id, _org_list, _salary_type_list, _day_start, _day_end, chkList0.CheckBox.Checked, _type_data, _conditions, _isSalaryNew);
                // Export runs only when the report produced a DataSource, which is then cast to
                // DataSet for the Excel writer.
                if (_xtra_report.DataSource != null)
                {
                    string path = base.ShowSaveFileDialog("File Excel (*.xls)|*.xlsx", "File Excel - NSNN", "TMP_EXCEL*", string.Empty);
                    JObject jObject = new JObject();
                    _xtra_report.DataSet = (DataSet)_xtra_report.DataSource;
                    try
                    {
                        // Pr_Key is formatted with "yyyy", so the writer receives only the
                        // four-digit year of the selected entry.
                        ExportReportToExcelTemplate.CreateFile_Excel(GARRERIAMain, path, _xtra_report.DataSet, transaction_output_object.Pr_Key.ToString("yyyy"), jObject);
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("msg_complete", "Export To Excel Complete"));
                    }
                    catch (Exception ex)
                    {
                        // Export failures are logged and shown to the user as a localized error,
                        // and the method then returns normally.
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("msg_export_error", "Error When Export To Excel, Please Check Again Or Contact Admin"));
                    }
                }
            }
        }
        #endregion
        #region "Method Declare"
        #endregion 
    }
}
