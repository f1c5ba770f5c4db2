/*
 * Opens the report for an HR menu item by looking up its APP_MENU row and routing on the menu code
 * to a report-specific print dialog and report form. ShowReport queries the menu row for the
 * current module, organization and user language, and reads the DevelopmentMode system setting. It
 * builds the report output key and file from the first row's report fields. A switch then builds
 * the matching report object and opens it in a FrmReportInputNew window, which is shown without
 * waiting. In development mode, a report-specific dialog runs first and may replace the report
 * file, or for NAMECARD the output key as well.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.HR;

namespace GARRERIA.HRMUI.Systems
{
    public partial class HRMStartProcedure : StartProcedures
    {

        #region Private Member Variables


        #endregion

        #region Member Methods

        /// <summary>
        /// Show the report of a menu item
        /// </summary>
        /// <param name="pr_applicationcode"></param>
        /// <param name="pr_parentcode"></param>
        private void ShowReport(string pr_applicationcode, string pr_parentcode)
        {
            string strSQL = string.Empty;
            // Four conditions are joined with AND: module code equals pr_applicationcode, menu
            // code equals pr_parentcode, organization equals the current organization, and
            // language is matched with LIKE against the user's language.
            string[] arg_filter = FTSSQLFilter.p_CreateVarFilter(this.garreriaMain.DbMain.c_SystemVariable.LogicalOperator.And, FTSSQLFilter.p_csFilter_Equal(this.garreriaMain.DbMain.c_SystemVariable.c_Application_Tag.MODULECODE, pr_applicationcode), FTSSQLFilter.p_csFilter_Equal(this.garreriaMain.DbMain.c_SystemVariable.c_Application_Tag.MENUCODE, pr_parentcode), FTSSQLFilter.p_csFilter_Equal(this.garreriaMain.DbMain.c_SystemVariable.c_Organization_Tag.ORGANIZATIONCODE, this.garreriaMain.Organization_Code), FTSSQLFilter.p_csFilter_Like(this.garreriaMain.DbMain.c_SystemVariable.c_Language_Tag.LANGUAGE, this.garreriaMain.UserInfo.Language));

            strSQL = FTSSQLMaker.p_strMakeSelectSQLStatement(this.garreriaMain.DbMain.c_SystemVariable.c_Table.APP_MENU, arg_filter);
            System.Data.Common.DbCommand strParent = this.garreriaMain.DbMain.GetSqlStringCommand(strSQL);
            // Only pr_parentcode is bound as a command parameter, under the MENUCODE column name;
            // the other values reach the query through the filter array above.
            this.garreriaMain.DbMain.AddInParameter(strParent, this.garreriaMain.DbMain.c_SystemVariable.c_Application_Tag.MENUCODE, DbType.AnsiString, pr_parentcode);
            DataTable dt_parent = this.garreriaMain.DbMain.LoadDataTable(strParent, this.garreriaMain.DbMain.c_SystemVariable.c_Table.APP_MENU);

            bool isDevelopmentMode = false;
            try
            {
                // Any exception from reading or converting the setting is rethrown unchanged, so
                // the method stops before any query result is used or any form is opened.
                isDevelopmentMode = Convert.ToBoolean(this.garreriaMain.SystemVars.GetSystemVar("DevelopmentMode"));
            }
            catch (Exception)
            {
                throw;
            }

            // With no matching menu row there is no report key to read. A name card print dialog
            // is shown for pr_parentcode, then an info message, and the method returns whatever
            // the dialog result was.
            if (dt_parent.Rows.Count == 0)
            {
                FrmRpt_NameCard_Print frmNew = new FrmRpt_NameCard_Print(this.garreriaMain, pr_parentcode);
                DialogResult result1 = frmNew.ShowDialog();
                GARRERIAMessageBox.ShowInfoMessage(garreriaMain.ResourceManager.GetLocalizedText("ERR_CASHBOOK_NOPAYMENTDETAIL", "HRMTag_ERR_RPT_NOTREPORTFORMAT"));
                return;
            }

            // Only the first row is used; reportkey, version and transactionkey are converted to
            // decimal, string and Int16, so a null key column throws here.
            Base.Forms.FrmTranPrint.TransactionOutputObject udpReportOutput = new Base.Forms.FrmTranPrint.TransactionOutputObject(Convert.ToDecimal(dt_parent.Rows[0]["reportkey"]), dt_parent.Rows[0]["version"].ToString(), Convert.ToInt16(dt_parent.Rows[0]["transactionkey"]));
            // Resolves the report file from the report key; this path is the default that the
            // dialogs below may overwrite.
            string ol_strfilename = GetFile(udpReportOutput.Pr_Key);
            // The file's last write time, in UTC, is passed unchanged to every FrmReportInputNew
            // below.
            DateTime updte_Format = File.GetLastWriteTimeUtc(ol_strfilename);
            Base.Forms.TransactionOutput tr_transoutput = null;
            // Upper-casing and trimming make the match ignore case and outer spaces, e.g. "
            // seniority " becomes "SENIORITY". A code matching no case falls through and opens
            // nothing.
            switch (pr_parentcode.ToUpper().Trim())
            {
                case "NAMECARD":
                    // An empty table has already returned above, so this branch runs when
                    // DevelopmentMode is true.
                    if ((dt_parent.Rows.Count == 0) || isDevelopmentMode)
                    {
                        // Unlike the other cases, this dialog and the report below receive
                        // pr_applicationcode rather than pr_parentcode.
                        FrmRpt_NameCard_Print frmrpt = new FrmRpt_NameCard_Print(this.garreriaMain, pr_applicationcode);
                        DialogResult reredResult = frmrpt.ShowDialog();

                        if (frmrpt.DialogResult == DialogResult.OK)
                        {
                            GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject newudpReportOutput = frmrpt.GetTransactionOutputObject();
                            // Only a non-null output object from the dialog replaces both the
                            // output key and the file name; on cancel or null, the values from the
                            // menu row stay in use.
                            if (newudpReportOutput != null)
                            {
                                udpReportOutput = newudpReportOutput;

                                ol_strfilename = frmrpt.Reportfilename;
                            }
                        }
                    }

                    // Builds the name card report from the chosen file and hands it, with the
                    // output key and file time, to the report input window.
                    tr_transoutput = new Rpt_Employee_NameCard(this.garreriaMain, null, pr_applicationcode, ol_strfilename, 0);
                    GARRERIA.ReportBase.FrmReportInputNew udpReport = new ReportBase.FrmReportInputNew(this.garreriaMain, pr_applicationcode, tr_transoutput, udpReportOutput, updte_Format, ol_strfilename);
                    udpReport.Show();
                    break;
                case "NAMECARDFORMAT":
                    if (dt_parent.Rows.Count == 0 || isDevelopmentMode)
                    {
                        // The CV print dialog gets an employee manager bound to HR_EMPLOYEE. Only
                        // its Reportfilename is taken back; the output key from the menu row is
                        // kept.
                        Hr_Employee_Manager store_bs = new Hr_Employee_Manager(this.garreriaMain, "HR_EMPLOYEE");
                        FrmHr_Employee_PrintCV frmrpt = new FrmHr_Employee_PrintCV(garreriaMain, pr_parentcode, store_bs);
                        DialogResult reredResult = frmrpt.ShowDialog();

                        if (frmrpt.DialogResult == DialogResult.OK)
                        {
                            ol_strfilename = frmrpt.Reportfilename;
                        }
                    }
                    // Runs whether or not the dialog was shown, so outside development mode the
                    // file from GetFile is used.
                    tr_transoutput = new Rpt_CV_Employee_V2(garreriaMain, null, pr_parentcode, ol_strfilename, 0);
                    GARRERIA.ReportBase.FrmReportInputNew udpReport_mtcv = new ReportBase.FrmReportInputNew(this.garreriaMain, pr_parentcode, tr_transoutput, udpReportOutput, updte_Format, ol_strfilename);
                    udpReport_mtcv.Show();
                    break;
                case "SENIORITY":
                    // For SENIORITY, the dialog is the only way to reach the report. Outside
                    // development mode the else branch leaves the switch, so nothing is shown.
                    if (dt_parent.Rows.Count == 0 || isDevelopmentMode)
                    {
                        FrmHr_Employee_Seniority_Print frmrpt = new FrmHr_Employee_Seniority_Print(garreriaMain, "SENIORITY");
                        DialogResult reredResult = frmrpt.ShowDialog();

                        if (frmrpt.DialogResult == DialogResult.OK)
                        {
                            ol_strfilename = frmrpt.Reportfilename;
                        }
                    }
                    else
                    {
                        break;
                    }


                    // If the file name is empty, no report window opens. The name is either
                    // GetFile's result or, when the dialog returns OK, its Reportfilename.
                    if (ol_strfilename == string.Empty) break;
                    // This report type takes no null argument and uses the fixed code "SENIORITY"
                    // instead of pr_parentcode. The window below still receives pr_parentcode.
                    tr_transoutput = new Rpt_Hr_Seniority(garreriaMain, "SENIORITY", ol_strfilename, 0);
                    GARRERIA.ReportBase.FrmReportInputNew udpReport_Seniority = new ReportBase.FrmReportInputNew(this.garreriaMain, pr_parentcode, tr_transoutput, udpReportOutput, updte_Format, ol_strfilename);
                    udpReport_Seniority.Show();
                    break;
                case "CONTRACT":
                    if (dt_parent.Rows.Count == 0 || isDevelopmentMode)
                    {
                        Hr_Employee_Contract store_bs = new Hr_Employee_Contract(this.garreriaMain);
                        // The contract print dialog starts with empty strings, today's date and
                        // true, on a fresh Hr_Employee_Contract store.
                        FrmHr_Contract_Print frmrpt = new FrmHr_Contract_Print(this.garreriaMain, store_bs, string.Empty, string.Empty, DateTime.Today, true);

                        DialogResult reredResult = frmrpt.ShowDialog();
                        if (frmrpt.DialogResult == DialogResult.OK)
                        {
                            ol_strfilename = frmrpt.Reportfilename;
                        }
                    }
                    else
                    {
                        // As with SENIORITY, outside development mode the contract report is never
                        // opened from this menu path.
                        break;
                    }
                    // An empty file name from the dialog or from GetFile stops the contract report
                    // from opening.
                    if (ol_strfilename == string.Empty) break;
                    tr_transoutput = new Rpt_HrContract(this.garreriaMain, null, "CONTRACT", ol_strfilename, 0);
                    GARRERIA.ReportBase.FrmReportInputNew udpReport_Contract = new ReportBase.FrmReportInputNew(this.garreriaMain, pr_parentcode, tr_transoutput, udpReportOutput, updte_Format, ol_strfilename);
                    udpReport_Contract.Show();
                    break;
                case "MERGEDCV":
                    // MERGEDCV, 03-BCHUNGCANHO, 03-BCDSNHANVIEN and HR-DANHSACHLAMTHEM share this
                    // pattern. The name card dialog may replace the file name, then a report type
                    // specific to the code always opens.
                    if (dt_parent.Rows.Count == 0 || isDevelopmentMode)
                    {
                        FrmRpt_NameCard_Print frmNew = new FrmRpt_NameCard_Print(this.garreriaMain, pr_parentcode);
                        DialogResult result1 = frmNew.ShowDialog();

                        if (frmNew.DialogResult == DialogResult.OK)
                        {
                            ol_strfilename = frmNew.Reportfilename;
                        }
                    }
                    // The candidate CV report type comes from the Recruitment namespace rather
                    // than HR.
                    tr_transoutput = new GARRERIA.HRMUI.Recruitment.Rpt_CV_Candidates(this.garreriaMain, null, pr_parentcode, ol_strfilename, 0);
                    GARRERIA.ReportBase.FrmReportInputNew udpReport_mtcv_new = new ReportBase.FrmReportInputNew(this.garreriaMain, pr_parentcode, tr_transoutput, udpReportOutput, updte_Format, ol_strfilename);
                    udpReport_mtcv_new.Show();
                    break;
                case "03-BCHUNGCANHO":
                    if (dt_parent.Rows.Count == 0 || isDevelopmentMode)
                    {
                        FrmRpt_NameCard_Print frmNew = new FrmRpt_NameCard_Print(this.garreriaMain, pr_parentcode);
                        DialogResult result1 = frmNew.ShowDialog();

                        if (frmNew.DialogResult == DialogResult.OK)
                        {
                            ol_strfilename = frmNew.Reportfilename;
                        }
                    }
                    // Builds the monthly labor statistics report for the chosen file.
                    tr_transoutput = new Rpt_Hr_Labor_Statistics_With_Month_TP(this.garreriaMain, null, pr_parentcode, ol_strfilename, 0);
                    GARRERIA.ReportBase.FrmReportInputNew udpReport_Inquire_Statistics = new ReportBase.FrmReportInputNew(this.garreriaMain, pr_parentcode, tr_transoutput, udpReportOutput, updte_Format, ol_strfilename);
                    udpReport_Inquire_Statistics.Show();
                    break;
                case "03-BCDSNHANVIEN":
                    if (dt_parent.Rows.Count == 0 || isDevelopmentMode)
                    {
                        FrmRpt_NameCard_Print frmNew = new FrmRpt_NameCard_Print(this.garreriaMain, pr_parentcode);
                        DialogResult result1 = frmNew.ShowDialog();

                        if (frmNew.DialogResult == DialogResult.OK)
                        {
                            ol_strfilename = frmNew.Reportfilename;
                        }
                    }
                    // Builds the employee plan report for the chosen file.
                    tr_transoutput = new Rpt_Hr_Plan_Employee_TP(this.garreriaMain, null, pr_parentcode, ol_strfilename, 0);
                    GARRERIA.ReportBase.FrmReportInputNew udpReport_Price_Statistics = new ReportBase.FrmReportInputNew(this.garreriaMain, pr_parentcode, tr_transoutput, udpReportOutput, updte_Format, ol_strfilename);
                    udpReport_Price_Statistics.Show();
                    break;
                case "HR-DANHSACHLAMTHEM":
                    if (dt_parent.Rows.Count == 0 || isDevelopmentMode)
                    {
                        FrmRpt_NameCard_Print frmNew = new FrmRpt_NameCard_Print(this.garreriaMain, pr_parentcode);
                        DialogResult result1 = frmNew.ShowDialog();

                        if (frmNew.DialogResult == DialogResult.OK)
                        {
                            ol_strfilename = frmNew.Reportfilename;
                        }
                    }
                    // Builds the employee overtime list report; like every case here, its window
                    // is shown without waiting, so ShowReport returns while the report stays open.
                    tr_transoutput = new Rpt_Hr_Time_Work_List_Employee_MP(this.garreriaMain, null, pr_parentcode, ol_strfilename, 0);
                    GARRERIA.ReportBase.FrmReportInputNew udpReport_List_Working = new ReportBase.FrmReportInputNew(this.garreriaMain, pr_parentcode, tr_transoutput, udpReportOutput, updte_Format, ol_strfilename);
                    udpReport_List_Working.Show();
                    break;
            }
        }

        #endregion
    }
}
