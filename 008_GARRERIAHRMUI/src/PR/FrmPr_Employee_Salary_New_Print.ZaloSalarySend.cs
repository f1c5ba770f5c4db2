/*
 * Records which employees in the form's EmployeeTable were handled for the current period, keyed
 * by employee code, DayStart, DayEnd and TypeData. SaveSalarySendRecords loads that period's rows
 * through Hr_Salary_Send_Zalo, adds a row for each employee without one or refreshes the report
 * key and times on an existing row, then saves them in one call. SendSalaryByZalo loads the same
 * rows and runs a parameterised UPDATE that sets Times to 0 for the employees that already have
 * one. Both close the wait dialog on each exit path and log exceptions rather than rethrowing
 * them.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.HRMReport.PR;
using GARRERIA.HRMReport.BM;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Forms;
namespace GARRERIA.HRMUI.PR
{   
    public partial class FrmPr_Employee_Salary_New_Print : FrmTranPrint
    {
        /// <summary>
        /// Adds or refreshes one send record per employee for the selected report and period, then
        /// saves them together.
        /// </summary>
        void SaveSalarySendRecords(object sender, EventArgs e)
        {
            var frm = new DevExpress.Utils.WaitDialogForm(AppConstants.PROCESSING_WAIT_FORM, this.GARRERIAMain.ResourceManager.GetLocalizedText("PROCESSING_", "Xin chờ trong giây lát..."), new Size(320, 65)); ;
            try
            {
                // With no employees the method returns with no save and no message, so the dialog
                // must be closed here because the cleanup further down is skipped.
                if (this.EmployeeTable == null || this.EmployeeTable.Rows.Count== 0)
                {
                    
                    if (frm != null)
                    {
                        frm.Hide();
                        frm.Dispose();
                    }
                    return;
                }

                
                // If no report is selected this is null, and the Pr_Key read in the first loop
                // pass throws; the catch then logs it before any row is added or saved.
                var selectReport = base.listReport.SelectedItem as TransactionOutputObject;
                var salarySend = new Hr_Salary_Send_Zalo(this.GARRERIAMain,false);
                // Loads the period's rows first so that Rows.Find can tell new employees from
                // existing ones.
                salarySend.LoadDataByTimeKeepingAndPeriod(this.TypeData, this.DayStart, this.DayEnd);

                // Convert.ToInt32 turns a null EditValue into 0, so an empty box stores 0 times.
                this.ThirdNumericValue = Convert.ToInt32(this.ThirdNumericBox.NumericTextBox.EditValue);
                var selectedRow = null as DataRow;
                var existedSalPrint = null as DataRow;
                foreach (DataRow empRow in this.EmployeeTable.Rows)
                {
                    var emp_code = empRow[AppConstants.EMP_COLUMN_CODE].ToString();
                    // The key values must follow the order of the table's primary key columns;
                    // DataRowCollection.Find throws if the table has no primary key.
                    existedSalPrint = salarySend.DataTable.Rows.Find(new object[] { emp_code,
                        this.DayStart,
                        this.DayEnd,
                        this.TypeData });
                    if (existedSalPrint == null)
                    {
                        // New rows carry the same period values that were used in the lookup, so a
                        // later Find on this period matches them.
                        selectedRow = salarySend.DataTable.NewRow();
                        selectedRow[AppConstants.EMP_COLUMN_CODE] = emp_code;
                        selectedRow[CsPrSalaryTranPrintZaLo.REPORT_COLUMN_KEY] = selectReport.Pr_Key.ToString();
                        selectedRow[AppConstants.MONTH_YEAR_COLUMN] = this.TypeData;
                        selectedRow[AppConstants.DATE_PRINT_COLUMN] = this.DayStart;
                        selectedRow[AppConstants.FROM_DATE_PRINT_COLUMN] = this.DayEnd;
                        selectedRow[AppConstants.HR_SALARY_SEND_ZALO_COLUMN_TIMES] = this.ThirdNumericValue;
                        selectedRow[AppConstants.HR_SALARY_SEND_ZALO_COLUMN_STATUS] = AppConstants.HR_SALARY_SEND_ZALO_STATUS_OK;

                        salarySend.DataTable.Rows.Add(selectedRow);
                    }
                    else
                    {
                        // Existing rows keep their status; only the report key and times are
                        // overwritten.
                        existedSalPrint[CsPrSalaryTranPrintZaLo.REPORT_COLUMN_KEY] = selectReport.Pr_Key.ToString();
                        existedSalPrint[AppConstants.HR_SALARY_SEND_ZALO_COLUMN_TIMES] = this.ThirdNumericValue;
                    }
                }
                // Saves all added and changed rows at once; if this throws, the success message is
                // skipped and the catch logs the error.
                salarySend.UpdateData();
                if (frm != null)
                {
                    frm.Hide();
                    frm.Dispose();
                }
                GARRERIAMessageBox.ShowInfoMessage("Đã cập nhật những NV đã in phiếu lương thành công");
            }
            catch (Exception ex)
            {
                if (frm != null)
                {
                    frm.Hide();
                    frm.Dispose();
                }
                // Errors are only logged and no message is shown to the user.
                ExceptionManager.SaveLogError("cmdAccept_zalo_print_Click", ex);
            }
        }        
        void SendSalaryByZalo(object sender, EventArgs e)
        {
            var frm = new DevExpress.Utils.WaitDialogForm(AppConstants.PROCESSING_WAIT_FORM, this.GARRERIAMain.ResourceManager.GetLocalizedText("PROCESSING_", "Xin chờ trong giây lát..."), new Size(350, 65)); ;
            try
            {
                if (this.EmployeeTable == null || this.EmployeeTable.Rows.Count== 0)
                {
                    
                    if (frm != null)
                    {
                        frm.Hide();
                        frm.Dispose();
                    }
                    return;
                }
                // report_code only serves as a non-empty check; the codes list holds the values
                // that are bound. For found employees A01 and B02 it becomes "A01,B02" and codes
                // holds [A01, B02].
                var report_code = string.Empty;
                var codes = new System.Collections.Generic.List<string>();
                
                var salarySend = new Hr_Salary_Send_Zalo(this.GARRERIAMain,false);
                salarySend.LoadDataByTimeKeepingAndPeriod(this.TypeData, this.DayStart, this.DayEnd);

                foreach (DataRow empRow in this.EmployeeTable.Rows)
                {
                    var emp_code = empRow[AppConstants.EMP_COLUMN_CODE].ToString();
                    
                    var existedSalPrint = salarySend.DataTable.Rows.Find(new object[] { emp_code,
                        this.DayStart,
                        this.DayEnd,
                        this.TypeData });
                    
                    // Only employees that already have a record for this period are reset; the
                    // others are left out.
                    if (existedSalPrint != null)
                    {
                        report_code = string.IsNullOrEmpty(report_code)? emp_code: report_code +','+ emp_code;
                        codes.Add(emp_code);
                    }
                }
                if (!string.IsNullOrEmpty(report_code))
                {
                    const string strSql = @"UPDATE hr_salary_send_zalo 
                        SET Times=0 
                        WHERE Emp_Code in (@Codes) And Date_Print = @Date_Print
                            AND From_Date_Print =  @From_Date_Print And Month_Year = @Month_Year"
                        ;
                    var codeParams = new string[codes.Count];
                    // Builds one placeholder per code. For two codes, "in (@Codes)" becomes "in
                    // (@Codes0,@Codes1)", and each code is bound as its own parameter rather than
                    // written into the SQL text.
                    for (int i = 0; i < codeParams.Length; i++) codeParams[i] = "@Codes" + i;
                    var dbCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(strSql.Replace("@Codes", string.Join(",", codeParams)));
                    for (int i = 0; i < codeParams.Length; i++)
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Codes" + i, DbType.String, codes[i]);
                    // These parameter names come from AppConstants and must match the @Date_Print,
                    // @From_Date_Print and @Month_Year placeholders in strSql, with DayStart bound
                    // to Date_Print as in the save method.
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, AppConstants.DATE_PRINT_COLUMN, DbType.Int32,DayStart);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, AppConstants.FROM_DATE_PRINT_COLUMN, DbType.Int32,DayEnd);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, AppConstants.MONTH_YEAR_COLUMN, DbType.Int32,TypeData);

                    var result = this.GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                }
                if (frm != null)
                {
                    frm.Hide();
                    frm.Dispose();
                }
                GARRERIAMessageBox.ShowInfoMessage("Đã cập nhật những NV đã in phiếu lương thành công");
            }
            catch (Exception ex)
            {
                if (frm != null)
                {
                    frm.Hide();
                    frm.Dispose();
                }
                // The log tag is the same as in the save method, so the message alone does not
                // show which of the two handlers failed.
                ExceptionManager.SaveLogError("cmdAccept_zalo_print_Click", ex);
            }
        }
        /// <summary>
        /// Releases the form's Components container only on an explicit dispose, then lets the base
        /// form free the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.Components != null)
                {
                    this.Components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
