/*
 * Looks up the open SI_9 print record for an input code in the current user's branch, resolves the
 * report file behind it, and opens a report input form chosen by a report code. PrintSiReport runs
 * the whole path: it queries the record, reads the VIEW_SAMPLE_BEFORE_PRINT setting, may let the
 * user pick another file in FrmRpt_SI_Print, then builds a TransactionOutput subclass and shows it
 * in FrmReportInputNew. PrepareReportData repeats the same query, setting read and file lookup,
 * but stops without showing any form. Both methods reach the database, settings, user data and
 * resources through garreriaMain.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.Building;
using GARRERIA.HRMUI.SI;
using GARRERIA.ReportBase;
using GARRERIA.ShareUI;
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Systems
{
    public partial class HRMStartProcedure : StartProcedures
    {

        #region SI
        /// <summary>
        /// pInputCode is matched against Pr_Key, and pReportCode picks the report class. An unknown
        /// report code ends the method without opening a report, though dialogs may already have
        /// been shown by then.
        /// </summary>
        private void PrintSiReport(string pInputCode, string pReportCode)
        {
            string filter = string.Empty;
            string[] parameters = new string[5];
            // The command text is only a condition. The transaction type 'SI_9' and status 'O' are
            // literals, while the key and branch go in as placeholders built by
            // BuildParameterName.
            parameters[0] = "Pr_Tran_Type = 'SI_9' AND Pr_Key = ";
            parameters[1] = garreriaMain.BuildParameterName("PR_KEY");
            parameters[2] = " AND Pr_Branch = ";
            parameters[3] = garreriaMain.BuildParameterName("PR_BRANCH");
            parameters[4] = " AND Pr_Status = 'O'";
            filter = string.Concat(parameters);
            DbCommand commandToExecute = garreriaMain.DbMain.GetSqlStringCommand(filter);
            garreriaMain.DbMain.AddInParameter(commandToExecute, "@PR_KEY", DbType.String, pInputCode);
            // The branch value is the logged-in user's OrganizationID, so a key that belongs to
            // another branch finds no row.
            garreriaMain.DbMain.AddInParameter(commandToExecute, "@PR_BRANCH", DbType.String, garreriaMain.UserInfo.OrganizationID);
            DataTable printRecords = garreriaMain.DbMain.LoadDataTable(commandToExecute, "_PR_TRAN_OUTPUT_HD");
            bool ViewSampleBeforePrint = false;
            try
            {
                // Convert.ToBoolean on a null object yields false, and "True" or "False" strings
                // parse. Any other value throws, and the catch passes that exception on unchanged
                // to the caller.
                ViewSampleBeforePrint = Convert.ToBoolean((object)this.garreriaMain.SystemVars.GetSystemVar("VIEW_SAMPLE_BEFORE_PRINT"));
            }
            catch (Exception)
            {
                throw;
            }
            // With no saved print record, the print form is shown modally and an info message
            // follows. No report form is opened in this case.
            if (printRecords.Rows.Count == 0)
            {
                FrmRpt_SI_Print _Rpt_SI_Print = new FrmRpt_SI_Print(this.garreriaMain, pInputCode);
                DialogResult dRtnMsg = _Rpt_SI_Print.ShowDialog();
                GARRERIAMessageBox.ShowInfoMessage(this.garreriaMain.ResourceManager.GetLocalizedText("HRM_P_SI_MSG_B_9", "HRM_P_SI_MSG_B_9"));
                return;
            }
            // Only the first row is read. PR_DATA must hold a decimal and RP_TEMP_OUTPUT a short,
            // or the unboxing casts throw InvalidCastException, and a DBNull value in either
            // column fails the same way.
            FrmTranPrint.TransactionOutputObject sourceHD = new FrmTranPrint.TransactionOutputObject((decimal)printRecords.Rows[0]["PR_DATA"], printRecords.Rows[0]["RP_FILENAME_PATH"].ToString(), (short)printRecords.Rows[0]["RP_TEMP_OUTPUT"]);
            // GetFile turns the key held in sourceHD into the path of the stored report file. This
            // path is the default when no preview is shown.
            string pFileLocationTemp = this.GetFile(sourceHD.Pr_Key);
            // When the setting is on, the user sees the sample first. Only a Yes result swaps in
            // the form's Reportfilename, and any other result keeps the GetFile path.
            if (ViewSampleBeforePrint)
            {
                FrmRpt_SI_Print _Rpt_SI_Print = new FrmRpt_SI_Print(this.garreriaMain, pInputCode);
                DialogResult dRtnMsg = _Rpt_SI_Print.ShowDialog();
                if (_Rpt_SI_Print.DialogResult == DialogResult.Yes)
                {
                    pFileLocationTemp = _Rpt_SI_Print.Reportfilename;
                }
            }
            // The UTC write time is read from whichever path won above. It is handed to
            // FrmReportInputNew together with that path.
            DateTime modifiedTime = File.GetLastWriteTimeUtc(pFileLocationTemp);
            TransactionOutput outputHexagon = null;
            // The code is upper-cased and trimmed only for matching, so " si_1 " selects the SI_1
            // case. The constructors still receive the original pReportCode, and a null code
            // throws here.
            string str = pReportCode.ToUpper().Trim();
            switch (str)
            {
                // Each case follows one pattern: it builds a report object with a null DataTable,
                // the raw code, the file path and an integer, then shows FrmReportInputNew
                // modelessly. Because Show is modeless, the method returns while the form stays
                // open. The integers differ per case, but 10 and 11 are each used by two cases.
                case "01":
                    outputHexagon = new Rpt_Adjust_Labor_And_Adhere_BH(this.garreriaMain, (DataTable)null, pReportCode, pFileLocationTemp, 0);
                    FrmReportInputNew report = new FrmReportInputNew(this.garreriaMain, pReportCode, outputHexagon, sourceHD, modifiedTime, pFileLocationTemp);
                    report.Show();
                    return;
                case "02":
                    outputHexagon = new Rpt_A01_TS(this.garreriaMain, (DataTable)null, pReportCode, pFileLocationTemp, 3);
                    FrmReportInputNew report2 = new FrmReportInputNew(this.garreriaMain, pReportCode, outputHexagon, sourceHD, modifiedTime, pFileLocationTemp);
                    report2.Show();
                    return;
                case "SI_1":
                    outputHexagon = new Rpt_A02_TS(this.garreriaMain, (DataTable)null, pReportCode, pFileLocationTemp, 4);
                    FrmReportInputNew reportFour = new FrmReportInputNew(this.garreriaMain, pReportCode, outputHexagon, sourceHD, modifiedTime, pFileLocationTemp);
                    reportFour.Show();
                    return;
                case "SI_3":
                    outputHexagon = new Rpt_D02_TS(this.garreriaMain, (DataTable)null, pReportCode, pFileLocationTemp, 5);
                    FrmReportInputNew reportFive = new FrmReportInputNew(this.garreriaMain, pReportCode, outputHexagon, sourceHD, modifiedTime, pFileLocationTemp);
                    reportFive.Show();
                    return;
                case "SI_DIEU_CHINH":
                    outputHexagon = new Rpt_D02a_TS(this.garreriaMain, (DataTable)null, pReportCode, pFileLocationTemp, 10);
                    FrmReportInputNew reportSix = new FrmReportInputNew(this.garreriaMain, pReportCode, outputHexagon, sourceHD, modifiedTime, pFileLocationTemp);
                    reportSix.Show();
                    return;
                case "SI_DT_LD_MOI_GIAM":
                    outputHexagon = new Rpt_D02_TS_Labor_Reduction(this.garreriaMain, (DataTable)null, pReportCode, pFileLocationTemp, 10);
                    FrmReportInputNew reportSeven = new FrmReportInputNew(this.garreriaMain, pReportCode, outputHexagon, sourceHD, modifiedTime, pFileLocationTemp);
                    reportSeven.Show();
                    return;
                case "SI_16":
                    outputHexagon = new Rpt_List_Labor_Reduction(this.garreriaMain, (DataTable)null, pReportCode, pFileLocationTemp, 11);
                    FrmReportInputNew reportEight = new FrmReportInputNew(this.garreriaMain, pReportCode, outputHexagon, sourceHD, modifiedTime, pFileLocationTemp);
                    reportEight.Show();
                    return;
                case "D03_TS":
                    outputHexagon = new DateHeaderReport(this.garreriaMain, (DataTable)null, pReportCode, pFileLocationTemp, 12);
                    FrmReportInputNew reportNine = new FrmReportInputNew(this.garreriaMain, pReportCode, outputHexagon, sourceHD, modifiedTime, pFileLocationTemp);
                    reportNine.Show();
                    return;
                case "D03A_TS":
                    outputHexagon = new DateHeaderReportA(this.garreriaMain, (DataTable)null, pReportCode, pFileLocationTemp, 11);
                    FrmReportInputNew reportNinePointOne = new FrmReportInputNew(this.garreriaMain, pReportCode, outputHexagon, sourceHD, modifiedTime, pFileLocationTemp);
                    reportNinePointOne.Show();
                    return;
                case "C70A_HD":
                    outputHexagon = new SocialInsuranceReport(this.garreriaMain, (DataTable)null, pReportCode, pFileLocationTemp, 13);
                    FrmReportInputNew reportTen = new FrmReportInputNew(this.garreriaMain, pReportCode, outputHexagon, sourceHD, modifiedTime, pFileLocationTemp);
                    reportTen.Show();
                    return;
                case "SI_STATISTICS_TP":
                    outputHexagon = new Rpt_Si_Insurance_Statistics_Tp(this.garreriaMain, (DataTable)null, pReportCode, pFileLocationTemp, 15);
                    FrmReportInputNew reportFifteen = new FrmReportInputNew(this.garreriaMain, pReportCode, outputHexagon, sourceHD, modifiedTime, pFileLocationTemp);
                    reportFifteen.Show();
                    return;
                case "BUILDING_PROGRESS":
                    outputHexagon = new Rpt_Building_Progress(this.garreriaMain, (DataTable)null, pReportCode, pFileLocationTemp, 19);
                    FrmReportInputNew reportNineteen = new FrmReportInputNew(this.garreriaMain, pReportCode, outputHexagon, sourceHD, modifiedTime, pFileLocationTemp);
                    reportNineteen.Show();
                    return;
                // Codes that match no case return silently, and no message tells the user the code
                // was not handled.
                default:
                    return;
            }
        }
        /// <summary>
        /// Note that the argument order is (report code, input code), the reverse of PrintSiReport.
        /// The query and filter text match PrintSiReport exactly.
        /// </summary>
        private void PrepareReportData(string pReportCode, string pInputCode)
        {
            string filter = string.Empty;
            string[] parameters = new string[5];
            parameters[0] = "Pr_Tran_Type = 'SI_9' AND Pr_Key = ";
            parameters[1] = garreriaMain.BuildParameterName("PR_KEY");
            parameters[2] = " AND Pr_Branch = ";
            parameters[3] = garreriaMain.BuildParameterName("PR_BRANCH");
            parameters[4] = " AND Pr_Status = 'O'";
            filter = string.Concat(parameters);
            DbCommand commandToExecute = garreriaMain.DbMain.GetSqlStringCommand(filter);
            garreriaMain.DbMain.AddInParameter(commandToExecute, "@PR_KEY", DbType.String, pInputCode);
            garreriaMain.DbMain.AddInParameter(commandToExecute, "@PR_BRANCH", DbType.String, garreriaMain.UserInfo.OrganizationID);
            DataTable printRecords = garreriaMain.DbMain.LoadDataTable(commandToExecute, "_PR_TRAN_OUTPUT_HD");
            bool ViewSampleBeforePrint = false;
            try
            {
                ViewSampleBeforePrint = Convert.ToBoolean((object)this.garreriaMain.SystemVars.GetSystemVar("VIEW_SAMPLE_BEFORE_PRINT"));
            }
            catch (Exception)
            {
                throw;
            }

            // Unlike PrintSiReport, an empty result or an enabled preview setting returns at once,
            // with no dialog and no message.
            if (printRecords.Rows.Count == 0 || ViewSampleBeforePrint)
            {
                return;
            }
            // The same column type rules as in PrintSiReport apply here. PR_DATA must unbox to
            // decimal and RP_TEMP_OUTPUT to short.
            FrmTranPrint.TransactionOutputObject sourceHD = new FrmTranPrint.TransactionOutputObject((decimal)printRecords.Rows[0]["PR_DATA"], printRecords.Rows[0]["RP_FILENAME_PATH"].ToString(), (short)printRecords.Rows[0]["RP_TEMP_OUTPUT"]);
            string pFileLocationTemp = GetFile(sourceHD.Pr_Key);
            // The path and write time are kept only in locals. The method returns nothing and sets
            // no field.
            DateTime modifiedTime = File.GetLastWriteTimeUtc(pFileLocationTemp);
        }
        #endregion
    }
}
