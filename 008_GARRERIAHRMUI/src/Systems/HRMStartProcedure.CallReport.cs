/*
 * Opens training reports and checks whether a form for a slip caption is already open. CallReport
 * runs a stored procedure filtered by language, selected organization and the user's organization.
 * With exactly one row and the UseVews setting false, it builds a TransactionOutput for the report
 * key and opens the report input form directly; otherwise it shows the training print dialog.
 * CheckIsOpenTab looks up an open form by name for three captions and brings it to the front when
 * found.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Systems
{
    public partial class HRMStartProcedure : StartProcedures
    {
        private GARRERIAMain ftsmain;

        private void CallReport(string p_sKey, string p_sUserID)
        {
            string sSql = string.Empty;
            string[] saSql = new string[5];
            // The five pieces join into one EXEC text whose @ names are filled by the
            // AddInParameter calls below. Note that p_sUserID is the value bound to
            // @V_VchLanguage.
            saSql[0] = "EXEC SP_RPT_TRAING_COURSE @V_IntPr_Key= @V_VchLanguage\n,@V_VchOrganization_Code = ";
            saSql[1] = "@V_VchOrganization_Code";
            saSql[2] = "\n,@V_VchOrganizationId = ";
            saSql[3] = "@V_VchOrganizationId";
            saSql[4] = "\n,@V_VchPlan_Idea_Code = ''";
            sSql = String.Concat(saSql);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sSql);
            ftsmain.DbMain.AddInParameter(cmd, "@V_VchLanguage", DbType.String, p_sUserID);
            ftsmain.DbMain.AddInParameter(cmd, "@V_VchOrganization_Code", DbType.String, ftsmain.GetOrganizationSelected);
            ftsmain.DbMain.AddInParameter(cmd, "@V_VchOrganizationId", DbType.String, ftsmain.UserInfo.OrganizationID);
            // When exactly one row comes back, its columns 0, 1 and 2 are later read as a decimal
            // key, a string and a short.
            DataTable dtb = ftsmain.DbMain.LoadDataTable(cmd, "DB.Rp.ES.Rl_Sd_Work_Shift");
            bool bViewPrint = false;
            try
            {
                // A null value converts to false. Text other than true or false makes
                // Convert.ToBoolean throw FormatException, which is rethrown to the caller.
                bViewPrint = Convert.ToBoolean(ftsmain.SystemVars["UseVews"]);
            }
            catch (Exception)
            {
                throw;
            }
            // For example, zero or two rows, or UseVews true, open the print dialog; exactly one
            // row with UseVews false goes straight to the report.
            if (dtb.Rows.Count != 1 || bViewPrint)
            {
                Training.FrmRpt_Training_Print frmDetail = new Training.FrmRpt_Training_Print(ftsmain, p_sUserID);
                DialogResult rs = frmDetail.ShowDialog();
            }
            else
            {
                GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject objTransactionPrint
                    = new GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject(Convert.ToDecimal(dtb.Rows[0][0]),
                        dtb.Rows[0][1].ToString(), Convert.ToInt16(dtb.Rows[0][2]));
                // The report file is found from Pr_Key, and its UTC last write time is passed to
                // the report form along with the path.
                string fileName = GetFile(objTransactionPrint.Pr_Key);
                DateTime dLastModified = System.IO.File.GetLastWriteTimeUtc(fileName);
                TransactionOutput transaction = null;
                // The key is upper-cased and trimmed, so " rpt_traing_course_sum " matches the
                // first case. Any other key returns without opening a form, after the query has
                // already run.
                switch (p_sKey.ToUpper().Trim())
                {
                    case "RPT_TRAING_COURSE_SUM":
                        transaction = new Training.Rpt_Training_Course_TP(ftsmain, null, p_sUserID, fileName, (int)Forms.Report.TransactionOption.Read);
                        break;
                    case "RPT_TRAING_HITORY_PERSONAL":
                        transaction = new Training.Rpt_Training_Hitory_Personal(ftsmain, null, p_sUserID, fileName, (int)Forms.Report.TransactionOption.Read);
                        break;
                    default:
                        return;
                }
                // Show is non-modal, unlike the ShowDialog used for the print dialog.
                GARRERIA.ReportBase.FrmReportInputNew frmDetail = new GARRERIA.ReportBase.FrmReportInputNew(ftsmain, p_sUserID, transaction, objTransactionPrint, dLastModified, fileName);
                frmDetail.Show();
            }
        }

        /// <summary>
        /// Returns true and brings the form to front when a form named TabNameNew is open under one
        /// of the three captions, and false when none is. Any other caption returns true without
        /// checking, and any exception yields false.
        /// </summary>
        private Boolean CheckIsOpenTab(string sCaption, string TabNameNew)
        {
            try
            {
                switch (sCaption)
                {
                    case GARRERIA.HRMBusiness.HR.HR.Very_Slipper:
                        {
                            // Application.OpenForms indexed by name returns null when no open form
                            // has that Name, which leads to the break and the final false.
                            System.Windows.Forms.Form Frm = Application.OpenForms[TabNameNew];
                            if (Frm != null)
                            {
                                Frm.BringToFront(); return true;
                            }
                            break;
                        }
                    case GARRERIA.HRMBusiness.HR.HR.Slipper:
                        {
                            System.Windows.Forms.Form Frm = Application.OpenForms[TabNameNew];
                            if (Frm != null)
                            {
                                Frm.BringToFront(); return true;
                            }
                            break;
                        }
                    case GARRERIA.HRMBusiness.HR.HR.SlipperTIW:
                        {
                            System.Windows.Forms.Form Frm = Application.OpenForms[TabNameNew];
                            if (Frm != null)
                            {
                                Frm.BringToFront(); return true;
                            }
                            break;
                        }
                    default:
                        return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
