/*
 * Exports VAT data for one chosen reporting period as XML files under a user-chosen tax folder,
 * one file for each selected declaration or invoice list. btnOk_Click stores the chosen period and
 * calls ExportData. ExportData fills the two column-prefix arrays and builds the organization
 * filter, then runs the sale, purchase and declaration exports in that order. Each export runs a
 * report through ReportManager, loads its result table into taxData and writes Section and Cell
 * elements line by line. The purchase exports leave their invoice totals in item23 and item24, and
 * the declaration exports write those totals, so the purchase export must run first in the same
 * call for the declaration to carry fresh totals.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.DXErrorProvider;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;

using GARRERIA.ShareBusiness.Acc;

using GARRERIA.AccReport.Ledger;
using GARRERIA.AccReport.VAT;
using System.Collections;
using System.Collections.Generic;

namespace GARRERIA.AccUI.Vat
{
    /// <summary>
    /// Dialog that picks a period, an output folder and which files to produce. All export work
    /// runs inside the OK button's click handler.
    /// </summary>
    public class FrmExportVat : GARRERIA.Base.Forms.FrmBaseForm
    {
        #region Declaration

        /// <summary>
        /// Period chosen in btnOk_Click. Every export reads its start and end months to build the
        /// file name and passes it on to its report.
        /// </summary>
        ReportPeriod mDataPeriod;

        /// <summary>
        /// Trimmed folder text read in ExportData. Files go under its DataFiles subfolder, and the
        /// value is written back to TAXDATAFOLDER once all selected exports finish.
        /// </summary>
        string mTaxFolder = string.Empty;

        /// <summary>
        /// Column prefixes for the CellID attribute, filled in ExportData. Index i joined with a
        /// row number gives a cell name, so index 0 with row 8 gives C_8. The row writers index 0
        /// to 11, so all twelve entries must be set before they run.
        /// </summary>
        string [] cellID1 = new string[12];

        /// <summary>
        /// Column prefixes for the CellID2 attribute, paired with cellID1 by index, so index 0 with
        /// row 18 gives AU_18.
        /// </summary>
        string[] cellID2 = new string[12];

        /// <summary>
        /// Totals of AMOUNT_ITEM and AMOUNT left by the last purchase export, which the declaration
        /// exports write. If no purchase export has run on this form, both stay zero.
        /// </summary>
        decimal item23, item24;

        /// <summary>
        /// Result table of the most recent report run. Each export replaces it, and GetValue reads
        /// whatever the declaration export last loaded.
        /// </summary>
        DataTable taxData;

        /// <summary>
        /// Organization filter built once per ExportData call. Every report uses it when the
        /// program runs in multi-organization mode.
        /// </summary>
        string mOrganizationFilter = string.Empty;

        private System.ComponentModel.IContainer components = null;

        private GARRERIAButton btnCancel;

        private GARRERIAButton btnOk;

        private GARRERIASingleComboCom cboPeriod;

        private GARRERIATextCom txtTaxDataFolder;

        private GARRERIAGroupBox groupReport;

        private GARRERIACheckCom chkTokhai;

        private GARRERIACheckCom chkPurchaseVat;

        private GARRERIACheckCom chkSaleVat;

        /// <summary>
        /// When checked, this box switches the purchase and declaration exports to their project
        /// variants and adds the rate cell in WriteCellsSale.
        /// </summary>
        private GARRERIACheckCom chkProject;

        private GARRERIAButton btnFolder;

        #endregion

        #region FrmExportVat
        /// <summary>
        /// Fills the period list and selects its first entry, and restores the last folder. It
        /// checks the three export boxes and leaves the project box clear. The security check for
        /// EXPORT_VAT runs last, after the form is fully built.
        /// </summary>
        public FrmExportVat(GARRERIAMain ftsmain)
            : base(ftsmain, false)
        {
            InitializeComponent();

            LoadLayout();

            ArrayList dsKyKeToan = ReportPeriod.LoadReportPeriod(base.GARRERIAMain, false);

            cboPeriod.Set(dsKyKeToan);

            // Index 0 requires LoadReportPeriod to have returned at least one period.
            cboPeriod.ComboBox.SelectedIndex = 0;

            // ExportData writes to the same key after a run, so the folder used in the last export
            // shows up here.
            txtTaxDataFolder.Textbox.EditValue = RegManager.GetKey("TAXDATAFOLDER");

            chkPurchaseVat.CheckBox.Checked = true;

            chkSaleVat.CheckBox.Checked = true;

            chkTokhai.CheckBox.Checked = true;

            base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.EXPORT_VAT, DataAction.ExecuteAction, string.Empty);
        }
        #endregion

        #region btnCancel
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region btnOk
        /// <summary>
        /// The export runs only when the selected item is a ReportPeriod; otherwise nothing happens
        /// and no message appears. Any exception from an export goes to the exception manager and
        /// skips the completion message, but files already written stay on disk.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                ReportPeriod reportPeriod = cboPeriod.ComboBox.SelectedItem as ReportPeriod;

                if (reportPeriod != null)
                {
                    // Stored in the field because every export method reads mDataPeriod instead of
                    // taking the period as a parameter.
                    mDataPeriod = reportPeriod;

                    ExportData();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_JOB_COMPLETE"));
                }
            }
            catch (Exception err)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(err);
            }
        }
        #endregion

        #region ExportData

        /// <summary>
        /// Sets up the shared state, then calls the selected exports. Sale runs before purchase and
        /// purchase before the declaration, so the declaration reads the totals that were just
        /// computed.
        /// </summary>
        private void ExportData()
        {
            // The prefixes are reassigned on every call, and every row writer depends on them, so
            // this block must run before any export.
            cellID1[0] = "C_";
            cellID1[1] = "D_";
            cellID1[2] = "E_";
            cellID1[3] = "F_";
            cellID1[4] = "G_";
            cellID1[5] = "H_";
            cellID1[6] = "I_";
            cellID1[7] = "J_";
            cellID1[8] = "K_";
            cellID1[9] = "L_";
            cellID1[10] = "M_";
            cellID1[11] = "N_";

            // Pairs with cellID1 by index, so the first field goes to C_ in one layout and to AU_
            // in the other. The order here must match the field order in WriteCells and
            // WriteCellsSale.
            cellID2[0] = "AU_";
            cellID2[1] = "C_";
            cellID2[2] = "E_";
            cellID2[3] = "G_";
            cellID2[4] = "M_";
            cellID2[5] = "R_";
            cellID2[6] = "X_";
            cellID2[7] = "AB_";
            cellID2[8] = "AF_";
            cellID2[9] = "AJ_";
            cellID2[10] = "AN_";
            cellID2[11] = "AR_";

            // Trimmed, so a folder made only of spaces counts as empty and is refused below.
            mTaxFolder = txtTaxDataFolder.Textbox.EditValue.ToString().Trim();

            if (mTaxFolder == string.Empty)
            {
                // Shows an error and returns before any export runs and before the folder is
                // saved.
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_INVALID_TAX_FOLDER")); return;
            }

            GARRERIAMessageBox.ShowInfoMessage("Chức năng này làm việc với phiên bản HTKK 3.3.0");

            // Built once and shared by all exports, so every file covers the same set of
            // organizations.
            mOrganizationFilter = GetOrganizationFilter();

            if (chkSaleVat.CheckBox.Checked)
            {
                ExportSaleTax();
            }

            // With the project box checked, the single-group project purchase list replaces the
            // grouped one. Both variants set item23 and item24.
            if (chkPurchaseVat.CheckBox.Checked)
            {
                if (chkProject.CheckBox.Checked)
                {
                    ExportPurchaseTaxProject();
                }
                else
                {
                    ExportPurchaseTax();
                }
            }

            // When the declaration box is clear but the project box is checked, the project
            // declaration still runs, so the project box alone produces that file.
            if (chkTokhai.CheckBox.Checked)
            {
                if (chkProject.CheckBox.Checked)
                {
                    ExportTokhaiProject();
                }
                else
                {
                    ExportTokhai();
                }
            }else if (chkProject.CheckBox.Checked)
            {
                ExportTokhaiProject();
            }

            // Reached only when no export threw, so a failed run leaves the stored folder
            // unchanged.
            RegManager.WriteKey("TAXDATAFOLDER", mTaxFolder);

        }
        #endregion

        #region ExportTokhai

        /// <summary>
        /// Writes the declaration file from two sources. The RPT_TKVAT report rows are looked up by
        /// ID_FIELD through GetValue, and the purchase totals come from item23 and item24. Cells
        /// with no source get fixed values.
        /// </summary>
        private void ExportTokhai()
        {
            string taxXMLFileName = string.Empty;

            // Only month numbers are compared. A period from month 4 to month 6 counts as a
            // quarter and gets Q02 in the name, while a period from month 5 to month 5 gets 05.
            // The year always comes from the end date.
            if ((mDataPeriod.DayStart.Month == 1 && mDataPeriod.DayEnd.Month == 3) ||
                (mDataPeriod.DayStart.Month == 4 && mDataPeriod.DayEnd.Month == 6) ||
                (mDataPeriod.DayStart.Month == 7 && mDataPeriod.DayEnd.Month == 9) ||
                (mDataPeriod.DayStart.Month == 10 && mDataPeriod.DayEnd.Month == 12))
            {
                // The path is the folder, then DataFiles, then the TAX_FILE_NUMBER system
                // variable, then the file name. These folders must already exist, because
                // FileStream does not create them.
                taxXMLFileName = mTaxFolder + "\\DataFiles\\" + GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim() + "\\" + "01_GTGT_Q" + GetQuater(mDataPeriod) + mDataPeriod.DayEnd.Year.ToString() + ".XML";
            }
            else
            {
                taxXMLFileName = mTaxFolder + "\\DataFiles\\" + GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim() + "\\" + "01_GTGT_" + mDataPeriod.DayEnd.Month.ToString().PadLeft(2, '0') + mDataPeriod.DayEnd.Year.ToString() + ".XML";
            }

            // RPT_TKVAT runs with the current period and filter. Only its data table is used, not
            // its printed layout.
            GARRERIAReport report = new Rpt_FinancialReport("RPT_TKVAT", base.GARRERIAMain);

            ReportManager XRepManager = new ReportManager(report, base.GARRERIAMain);

            // The default filter matches every row. In multi-organization mode it is replaced, not
            // combined.
            report.FilterString = "1 = 1";

            if (GARRERIAMain.IsMultiOrganization)
            {
                report.FilterString = mOrganizationFilter;
            }

            report.ReportPeriod = mDataPeriod;

            XRepManager.RunReportData();

            report = XRepManager.Report;

            // After RunReportData, the table named by Template_Table_Tmp holds the computed lines
            // that GetValue reads.
            taxData = report.DataSet.Tables[report.Template_Table_Tmp];

            // Rows.Find in GetValue needs a primary key, so this must be set before the first
            // GetValue call. Duplicate ID_FIELD values make this assignment throw.
            taxData.PrimaryKey = new DataColumn[] { taxData.Columns["ID_FIELD"] };

            // FileMode.Create replaces any existing file with the same name, so a rerun for the
            // same period overwrites the earlier export.
            FileStream fs = new FileStream(taxXMLFileName, FileMode.Create, FileAccess.Write);

            StreamWriter m_streamWriter = new StreamWriter(fs);

            // The DOCTYPE points at a schema path given relative to the output file's location.
            m_streamWriter.WriteLine("<!DOCTYPE Sections SYSTEM '..\\..\\InterfaceTemplates\\Schema.dtd'>");
            m_streamWriter.WriteLine("<Sections Version='320'>");

            m_streamWriter.WriteLine("<Section Dynamic='0' MaxRows='0'>");
            m_streamWriter.WriteLine("<Cells>");
            m_streamWriter.WriteLine("<Cell CellID='D_7' CellID2='R_63' Encode='1' Value='' MCT=''/>");
            m_streamWriter.WriteLine("</Cells>");
            m_streamWriter.WriteLine("</Section>");

            m_streamWriter.WriteLine("<Section Dynamic='0' MaxRows='0'>");

            m_streamWriter.WriteLine("<Cells>");

            // Fixed zeros; these two cells take no value from the report.
            m_streamWriter.WriteLine("<Cell CellID='I_23' CellID2='BS_36' Encode='1' Value='0' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_24' CellID2='CT_37' Encode='1' Value='0' MCT='11'/>");

            // item23 holds the purchase AMOUNT_ITEM total and item24 the AMOUNT total. Both are
            // written as whole numbers, and item24 fills two cells.
            m_streamWriter.WriteLine("<Cell CellID='J_27' CellID2='BW_40' Encode='1' Value='" + Convert.ToInt64(item23).ToString() + "' MCT='11'/>");
            m_streamWriter.WriteLine("<Cell CellID='L_27' CellID2='CT_40' Encode='1' Receive='0' Value='" + Convert.ToInt64(item24).ToString() + "' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_28' CellID2='CT_41' Encode='1' Value='" + Convert.ToInt64(item24).ToString() + "' MCT=''/>");

            // GetValue finds the row whose ID_FIELD is 26 and writes its C1, or 0 if the row is
            // missing. The ids go up from 26 to 43, in order, down the following cells.
            m_streamWriter.WriteLine("<Cell CellID='J_30' CellID2='BW_43' Encode='1' Value='" + GetValue("26") + "' MCT=''/>");

            m_streamWriter.WriteLine("<Cell CellID='J_31' CellID2='BW_44' Encode='1' Value='" + GetValue("27") + "' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_31' CellID2='CT_44' Encode='1' Value='" + GetValue("28") + "' MCT=''/>");

            m_streamWriter.WriteLine("<Cell CellID='J_32' CellID2='BW_45' Encode='1' Value='" + GetValue("29") + "' MCT=''/>");

            m_streamWriter.WriteLine("<Cell CellID='J_33' CellID2='BW_46' Encode='1' Value='" + GetValue("30") + "' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_33' CellID2='CT_46' Encode='1' Value='" + GetValue("31") + "' MCT=''/>");

            m_streamWriter.WriteLine("<Cell CellID='J_34' CellID2='BW_47' Encode='1' Value='" + GetValue("32") + "' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_34' CellID2='CT_47' Encode='1' Receive='0' Value='" + GetValue("33") + "' MCT=''/>");

            m_streamWriter.WriteLine("<Cell CellID='J_35' CellID2='BW_48' Encode='1' Value='" + GetValue("34") + "' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_35' CellID2='CT_48' Encode='1' Receive='0' Value='" + GetValue("35") + "' MCT=''/>");

            m_streamWriter.WriteLine("<Cell CellID='L_36' CellID2='CT_49' Encode='1' Receive='0' Value='" + GetValue("36") + "' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_38' CellID2='CT_51' Encode='1' Value='" + GetValue("37") + "' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_39' CellID2='CT_52' Encode='1' Receive='0' Value='" + GetValue("38") + "' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_40' CellID2='CT_53' Encode='1' Receive='0' Value='" + GetValue("39") + "' MCT=''/>");
            // These two cells stay at zero whatever the report holds; ids 40 to 43 fill the four
            // cells after them.
            m_streamWriter.WriteLine("<Cell CellID='L_42' CellID2='CT_55' Encode='1' Value='0' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_43' CellID2='CT_56' Encode='1' Value='0' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_44' CellID2='CT_57' Encode='1' Value='" + GetValue("40") + "' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_45' CellID2='CT_58' Encode='1' Value='" + GetValue("41") + "' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_46' CellID2='CT_59' Encode='1' Value='" + GetValue("42") + "' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_47' CellID2='CT_60' Encode='1' Value='" + GetValue("43") + "' MCT=''/>");

            m_streamWriter.WriteLine("</Cells>");
            m_streamWriter.WriteLine("</Section>");

            m_streamWriter.WriteLine("<Section Dynamic='0' MaxRows='0'>");
            m_streamWriter.WriteLine("<Cells>");
            m_streamWriter.WriteLine("<Cell CellID='D_49' CellID2='U_65' Encode='1' Value='' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='D_50' CellID2='U_66' Encode='1' Receive='0' Value='' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='K_49' CellID2='BV_67' Encode='1' Value='' MCT=''/>");

            // Today's date is built by hand as a two-digit day, a two-digit month and a four-digit
            // year joined by slashes, so it does not depend on the current culture.
            m_streamWriter.WriteLine("<Cell CellID='K_50' CellID2='C_63' Encode='1' Value='" + DateTime.Today.Day.ToString().PadLeft(2, '0') + "/" + DateTime.Today.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Today.Year.ToString().PadLeft(4, '0') + "' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='K_52' CellID2='Y_63' Encode='1' Value='1' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_52' CellID2='AG_63' Encode='1' Value='' MCT=''/>");
            m_streamWriter.WriteLine("<Cell CellID='O_52' CellID2='AH_63' Encode='1' Receive='1' Value=''/>");
            m_streamWriter.WriteLine("<Cell CellID='L_14' CellID2='' Encode='1' Receive='1' Value='1701'/>");
            m_streamWriter.WriteLine("<Cell CellID='B_18' CellID2='C_33' Encode='1' Receive='1' Value=''/>");
            m_streamWriter.WriteLine("<Cell CellID='D_20' CellID2='O_34' Encode='0' Receive='1' Value=''/>");
            m_streamWriter.WriteLine("<Cell CellID='P_20' CellID2='W_63' Encode='1' Receive='1' Value=''/>");

            m_streamWriter.WriteLine("<Cell CellID='N_52' CellID2='AM_63' Encode='1' Receive='1' Value='0'/>");


            m_streamWriter.WriteLine("</Cells>");
            m_streamWriter.WriteLine("</Section>");

            m_streamWriter.WriteLine("</Sections>");

            // Flush moves the writer's buffer into fs before the stream closes. The writer itself
            // is never closed, so without Flush the last buffered lines would be lost.
            m_streamWriter.Flush();
            fs.Close();
        }
        #endregion

        #region ExportTokhaiProject

        /// <summary>
        /// Writes the project declaration file. It runs the same RPT_TKVAT report and sets the same
        /// key as ExportTokhai. Its cells, however, take values only from item23, item24, today's
        /// date and fixed text, and GetValue is not called.
        /// </summary>
        private void ExportTokhaiProject()
        {
            string taxXMLFileName = string.Empty;

            if ((mDataPeriod.DayStart.Month == 1 && mDataPeriod.DayEnd.Month == 3) ||
                (mDataPeriod.DayStart.Month == 4 && mDataPeriod.DayEnd.Month == 6) ||
                (mDataPeriod.DayStart.Month == 7 && mDataPeriod.DayEnd.Month == 9) ||
                (mDataPeriod.DayStart.Month == 10 && mDataPeriod.DayEnd.Month == 12))
            {
                // Same naming rule as ExportTokhai but with the prefix 02_GTGT_, so both
                // declaration files can sit side by side in one folder.
                taxXMLFileName = mTaxFolder + "\\DataFiles\\" + GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim() + "\\" + "02_GTGT_Q" + GetQuater(mDataPeriod) + mDataPeriod.DayEnd.Year.ToString() + ".XML";
            }
            else
            {
                taxXMLFileName = mTaxFolder + "\\DataFiles\\" + GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim() + "\\" + "02_GTGT_" + mDataPeriod.DayEnd.Month.ToString().PadLeft(2, '0') + mDataPeriod.DayEnd.Year.ToString() + ".XML";
            }

            GARRERIAReport report = new Rpt_FinancialReport("RPT_TKVAT", base.GARRERIAMain);

            ReportManager XRepManager = new ReportManager(report, base.GARRERIAMain);

            report.FilterString = "1 = 1";

            if (GARRERIAMain.IsMultiOrganization)
            {
                report.FilterString = mOrganizationFilter;
            }

            report.ReportPeriod = mDataPeriod;

            XRepManager.RunReportData();

            report = XRepManager.Report;

            taxData = report.DataSet.Tables[report.Template_Table_Tmp];
            taxData.PrimaryKey = new DataColumn[] { taxData.Columns["ID_FIELD"] };

            FileStream fs = new FileStream(taxXMLFileName, FileMode.Create, FileAccess.Write);

            StreamWriter m_streamWriter = new StreamWriter(fs);

            m_streamWriter.WriteLine("<!DOCTYPE Sections SYSTEM '..\\..\\InterfaceTemplates\\Schema.dtd'>");
            m_streamWriter.WriteLine("<Sections Version='320'>");
            m_streamWriter.WriteLine("<Section Dynamic='0' MaxRows='0'>");
            m_streamWriter.WriteLine("<Cells>");
            m_streamWriter.WriteLine("<Cell CellID='AH_24' CellID2='AH_33' Encode='1' Value=''/>");
            m_streamWriter.WriteLine("</Cells>");
            m_streamWriter.WriteLine("</Section>");
            m_streamWriter.WriteLine("<Section Dynamic='0' MaxRows='0'>");
            m_streamWriter.WriteLine("<Cells>");
            // In this layout, CellID and CellID2 name the same cell.
            m_streamWriter.WriteLine("<Cell CellID='CT_40' CellID2='CT_40' Encode='1' Value='0'/>");
            m_streamWriter.WriteLine("<Cell CellID='CT_41' CellID2='CT_41' Encode='1' Value='0'/>");
            // item23 goes to BW_43, and item24 is written twice, to CT_43 and CT_47. All other
            // amounts here are fixed zeros.
            m_streamWriter.WriteLine("<Cell CellID='BW_43' CellID2='BW_43' Encode='1' Value='" + Convert.ToInt64(item23).ToString() + "'/>");
            m_streamWriter.WriteLine("<Cell CellID='CT_43' CellID2='CT_43' Encode='1' Receive='0' Value='" + Convert.ToInt64(item24).ToString() + "'/>");
            m_streamWriter.WriteLine("<Cell CellID='BW_45' CellID2='BW_45' Encode='1' Value='0'/>");
            m_streamWriter.WriteLine("<Cell CellID='CT_45' CellID2='CT_45' Encode='1' Value='0'/>");
            m_streamWriter.WriteLine("<Cell CellID='BW_46' CellID2='BW_46' Encode='1' Value='0'/>");
            m_streamWriter.WriteLine("<Cell CellID='CT_46' CellID2='CT_46' Encode='1' Value='0'/>");
            m_streamWriter.WriteLine("<Cell CellID='CT_47' CellID2='CT_47' Encode='1' Value='" + Convert.ToInt64(item24).ToString() + "'/>");
            m_streamWriter.WriteLine("<Cell CellID='CT_48' CellID2='CT_48' Encode='1' Value='0'/>");
            m_streamWriter.WriteLine("<Cell CellID='CT_49' CellID2='CT_49' Encode='1' Value='0'/>");
            m_streamWriter.WriteLine("<Cell CellID='CT_51' CellID2='CT_51' Encode='1' Value='0'/>");
            m_streamWriter.WriteLine("<Cell CellID='CT_52' CellID2='CT_52' Encode='1' Value='0'/>");
            m_streamWriter.WriteLine("<Cell CellID='CT_53' CellID2='CT_53' Encode='1' Value='0'/>");
            m_streamWriter.WriteLine("<Cell CellID='CT_54' CellID2='CT_54' Encode='1' Value='0'/>");
            m_streamWriter.WriteLine("</Cells>");
            m_streamWriter.WriteLine("</Section>");
            m_streamWriter.WriteLine("<Section Dynamic='0' MaxRows='0'>");
            m_streamWriter.WriteLine("<Cells>");
            m_streamWriter.WriteLine("<Cell CellID='V_57' CellID2='O_59' Encode='1' Value=''/>");
            m_streamWriter.WriteLine("<Cell CellID='CB_57' CellID2='BM_64' Encode='1' Value=''/>");
            m_streamWriter.WriteLine("<Cell CellID='V_59' CellID2='X_60' Encode='1' Value=''/>");
            // Same hand-built day/month/year text as the other declaration, independent of
            // culture.
            m_streamWriter.WriteLine("<Cell CellID='CB_59' CellID2='C_56' Encode='1' Value='" + DateTime.Today.Day.ToString().PadLeft(2, '0') + "/" + DateTime.Today.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Today.Year.ToString().PadLeft(4, '0') + "'/>");
            m_streamWriter.WriteLine("<Cell CellID='C_61' CellID2='C_62' Encode='1' Value='1'/>");
            m_streamWriter.WriteLine("<Cell CellID='F_61' CellID2='F_62' Encode='1' Value=''/>");
            m_streamWriter.WriteLine("<Cell CellID='I_61' CellID2='I_62' Encode='1' Value=''/>");
            m_streamWriter.WriteLine("<Cell CellID='K_61' CellID2='O_62' Encode='1' Value='1'/>");
            m_streamWriter.WriteLine("</Cells>");
            m_streamWriter.WriteLine("</Section>");
            m_streamWriter.WriteLine("</Sections>");

            m_streamWriter.Flush();
            fs.Close();
        }
        #endregion

        #region GetValue
        /// <summary>
        /// Returns the C1 of the taxData row whose key equals id, as a whole number, or 0 when no
        /// row matches. It needs the primary key set by the declaration exports. A DBNull in C1
        /// makes Convert.ToInt64 throw.
        /// </summary>
        private string GetValue(string id)
        {
            DataRow dr = taxData.Rows.Find(id);

            if (dr != null)
            {
                return Convert.ToInt64(dr["C1"]).ToString();
            }

            return "0";
        }
        #endregion

        #region ExportPurchaseTax

        /// <summary>
        /// Writes the purchase invoice list from RPT_VATJOURNALPURCHASE in five groups by
        /// VAT_PURCHASE_ID, each sorted by VAT_TRAN_DATE and then VAT_TRAN_NO. A section with two
        /// totals follows. Two row counters move together: outputDynamicRow for CellID and
        /// outputRow for CellID2. Groups 1 to 4 add to the totals; group 5 writes its rows but adds
        /// nothing.
        /// </summary>
        private void ExportPurchaseTax()
        {
            string taxXMLFileName = string.Empty;

            if ((mDataPeriod.DayStart.Month == 1 && mDataPeriod.DayEnd.Month == 3) ||
                (mDataPeriod.DayStart.Month == 4 && mDataPeriod.DayEnd.Month == 6) ||
                (mDataPeriod.DayStart.Month == 7 && mDataPeriod.DayEnd.Month == 9) ||
                (mDataPeriod.DayStart.Month == 10 && mDataPeriod.DayEnd.Month == 12))
            {
                taxXMLFileName = mTaxFolder + "\\DataFiles\\" + GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim() + "\\" + "01_2_GTGT_Q" + GetQuater(mDataPeriod) + mDataPeriod.DayEnd.Year.ToString() + ".XML";
            }
            else
            {
                taxXMLFileName = mTaxFolder + "\\DataFiles\\" + GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim() + "\\" + "01_2_GTGT_" + mDataPeriod.DayEnd.Month.ToString().PadLeft(2, '0') + mDataPeriod.DayEnd.Year.ToString() + ".XML";
            }

            // The same report class with DebitCredit.CRD and a different report id serves the sale
            // list.
            GARRERIAReport report = new Rpt_VATJournal("RPT_VATJOURNALPURCHASE", base.GARRERIAMain, DebitCredit.DEB);

            ReportManager XRepManager = new ReportManager(report, base.GARRERIAMain);

            report.FilterString = "1 = 1";

            if (GARRERIAMain.IsMultiOrganization)
            {
                report.FilterString = mOrganizationFilter;
            }

            report.ReportPeriod = mDataPeriod;

            XRepManager.RunReportData();

            report = XRepManager.Report;

            taxData = report.DataSet.Tables[report.Template_Table_Tmp];

            FileStream fs = new FileStream(taxXMLFileName, FileMode.Create, FileAccess.Write);

            // The StreamWriter(Stream) constructor writes UTF-8, which carries the Vietnamese text
            // of the name columns unchanged.
            StreamWriter m_streamWriter = new StreamWriter(fs);

            m_streamWriter.WriteLine("<!-- edited with XML Spy v4.1 U (http://www.xmlspy.com) by CMCSoft-->");
            m_streamWriter.WriteLine("<!DOCTYPE Sections SYSTEM '..\\..\\InterfaceTemplates\\Schema.dtd'>");
            m_streamWriter.WriteLine("<Sections Version='320'>");

            // First invoice row number in each layout. A group with k invoices uses k rows, and an
            // empty group still uses one.
            int outputDynamicRow = 8;

            int outputRow = 18;

            decimal total1 = 0;

            decimal total2 = 0;
            bool firstCell;
            DataView groupInvoices;

            // The filter compares VAT_PURCHASE_ID with the text 1. including the dot, so stored
            // ids must match that form exactly to be listed.
            groupInvoices = new DataView(taxData, "VAT_PURCHASE_ID='1.'", "VAT_TRAN_DATE,VAT_TRAN_NO", DataViewRowState.CurrentRows);
            if(groupInvoices.Count == 0)
            {
                // An empty group still gets one placeholder row so the layout keeps the section.
                // The counters then move by one, just as for a single invoice.
                WriteEmptySectionPurchase(m_streamWriter, "", outputDynamicRow.ToString(), outputRow.ToString());
                outputDynamicRow++;
                outputRow++;
            }
            else
            {
                firstCell = true;
                // All rows of one group share a single Dynamic section, and WriteCells adds only a
                // Cells block for each row inside it.
                m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
                foreach (DataRowView invoice in groupInvoices)
                {
                    if (firstCell)
                    {
                        // FirstCell is 0 for the first row of a group and 1 for every later row.
                        WriteCells(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "0");
                    }
                    else
                    {
                        WriteCells(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "1");
                    }

                    outputDynamicRow++;

                    outputRow++;

                    firstCell = false;

                    // These casts need non-null decimal columns. A DBNull throws
                    // InvalidCastException and stops the export, leaving the file partly written.
                    total1 += (decimal)invoice.Row["AMOUNT_ITEM"];
                    total2 += (decimal)invoice.Row["AMOUNT"];
                }
                m_streamWriter.WriteLine("</Section>");
            }
                                 

            // Leaves four rows between groups. With two invoices in group 1, the counters go from
            // 8 and 18 to 10 and 20, so group 2 starts at 14 and 24.
            outputDynamicRow += 4;

            outputRow += 4;

            groupInvoices = new DataView(taxData, "VAT_PURCHASE_ID='2.'", "VAT_TRAN_DATE,VAT_TRAN_NO", DataViewRowState.CurrentRows);
            if (groupInvoices.Count == 0)
            {
                WriteEmptySectionPurchase(m_streamWriter, "", outputDynamicRow.ToString(), outputRow.ToString());
                outputDynamicRow++;
                outputRow++;
            }
            else
            {
                firstCell = true;
                m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
                foreach (DataRowView invoice in groupInvoices)
                {
                    if (firstCell)
                    {
                        WriteCells(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "0");
                    }
                    else
                    {
                        WriteCells(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "1");
                    }

                    outputDynamicRow++;

                    outputRow++;

                    firstCell = false;

                    total1 += (decimal)invoice.Row["AMOUNT_ITEM"];
                    total2 += (decimal)invoice.Row["AMOUNT"];
                }
                m_streamWriter.WriteLine("</Section>");
            }

            outputDynamicRow += 4;

            outputRow += 4;

            groupInvoices = new DataView(taxData, "VAT_PURCHASE_ID='3.'", "VAT_TRAN_DATE,VAT_TRAN_NO", DataViewRowState.CurrentRows);
            if (groupInvoices.Count == 0)
            {
                WriteEmptySectionPurchase(m_streamWriter, "", outputDynamicRow.ToString(), outputRow.ToString());
                outputDynamicRow++;
                outputRow++;
            }
            else
            {
                firstCell = true;
                m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
                foreach (DataRowView invoice in groupInvoices)
                {
                    if (firstCell)
                    {
                        WriteCells(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "0");
                    }
                    else
                    {
                        WriteCells(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "1");
                    }

                    outputDynamicRow++;

                    outputRow++;

                    firstCell = false;

                    total1 += (decimal)invoice.Row["AMOUNT_ITEM"];
                    total2 += (decimal)invoice.Row["AMOUNT"];
                }
                m_streamWriter.WriteLine("</Section>");
            }

            outputDynamicRow += 4;

            outputRow += 4;

            groupInvoices = new DataView(taxData, "VAT_PURCHASE_ID='4.'", "VAT_TRAN_DATE,VAT_TRAN_NO", DataViewRowState.CurrentRows);
            if (groupInvoices.Count == 0)
            {
                WriteEmptySectionPurchase(m_streamWriter, "", outputDynamicRow.ToString(), outputRow.ToString());
                outputDynamicRow++;
                outputRow++;
            }
            else
            {
                firstCell = true;
                m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
                foreach (DataRowView invoice in groupInvoices)
                {
                    if (firstCell)
                    {
                        WriteCells(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "0");
                    }
                    else
                    {
                        WriteCells(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "1");
                    }

                    outputDynamicRow++;

                    outputRow++;

                    firstCell = false;

                    total1 += (decimal)invoice.Row["AMOUNT_ITEM"];
                    total2 += (decimal)invoice.Row["AMOUNT"];
                }
                m_streamWriter.WriteLine("</Section>");
            }

            outputDynamicRow += 4;

            outputRow += 4;

            groupInvoices = new DataView(taxData, "VAT_PURCHASE_ID='5.'", "VAT_TRAN_DATE,VAT_TRAN_NO", DataViewRowState.CurrentRows);
            if (groupInvoices.Count == 0)
            {
                WriteEmptySectionPurchase(m_streamWriter, "", outputDynamicRow.ToString(), outputRow.ToString());
                outputDynamicRow++;
                outputRow++;
            }
            else
            {
                firstCell = true;
                m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
                foreach (DataRowView invoice in groupInvoices)
                {
                    if (firstCell)
                    {
                        WriteCells(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "0");
                    }
                    else
                    {
                        WriteCells(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "1");
                    }

                    outputDynamicRow++;

                    outputRow++;

                    // Unlike groups 1 to 4, this group adds nothing to total1 or total2.
                    firstCell = false;
                }
                m_streamWriter.WriteLine("</Section>");
            }

            // The two counters jump by different amounts before the totals. Traced with every
            // group empty, the counters end group 5 at 29 and 39 and then become 41 and 47. The
            // totals therefore land in H_41 with V_47 and in H_42 with V_49.
            outputDynamicRow += 12;

            outputRow += 8;

            m_streamWriter.WriteLine("<Section Dynamic='0' MaxRows='0'>");
            m_streamWriter.WriteLine("<Cells>");

            // Kept in fields for the declaration exports, which run later in the same ExportData
            // call.
            item23 = total1;
            item24 = total2;

            m_streamWriter.WriteLine("<Cell CellID='H_" + outputDynamicRow.ToString() + "' CellID2='V_" + outputRow.ToString() + "' Encode='1' Value='" + Convert.ToInt64(total1).ToString() + "'/>");

            outputDynamicRow++;
            // The second layout leaves a gap row between the two totals, so CellID2 moves by two
            // while CellID moves by one.
            outputRow += 2;

            m_streamWriter.WriteLine("<Cell CellID='H_" + outputDynamicRow.ToString() + "' CellID2='V_" + outputRow.ToString() + "' Encode='1' Value='" + Convert.ToInt64(total2).ToString() + "'/>");

            m_streamWriter.WriteLine("</Cells>");
            m_streamWriter.WriteLine("</Section>");

            m_streamWriter.WriteLine("</Sections>");

            m_streamWriter.Flush();
            fs.Close();
        }
        #endregion

        #region ExportPurchaseTaxProject

        /// <summary>
        /// Writes the project purchase list. All purchase journal rows form one group sorted by
        /// date and number, followed by two totals in column S of the second layout. The totals
        /// cover every row and are stored in item23 and item24, as in ExportPurchaseTax.
        /// </summary>
        private void ExportPurchaseTaxProject()
        {
            string taxXMLFileName = string.Empty;

            if ((mDataPeriod.DayStart.Month == 1 && mDataPeriod.DayEnd.Month == 3) ||
                (mDataPeriod.DayStart.Month == 4 && mDataPeriod.DayEnd.Month == 6) ||
                (mDataPeriod.DayStart.Month == 7 && mDataPeriod.DayEnd.Month == 9) ||
                (mDataPeriod.DayStart.Month == 10 && mDataPeriod.DayEnd.Month == 12))
            {
                taxXMLFileName = mTaxFolder + "\\DataFiles\\" + GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim() + "\\" + "02_1_GTGT_Q" + GetQuater(mDataPeriod) + mDataPeriod.DayEnd.Year.ToString() + ".XML";
            }
            else
            {
                taxXMLFileName = mTaxFolder + "\\DataFiles\\" + GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim() + "\\02_1_GTGT_" + mDataPeriod.DayEnd.Month.ToString().PadLeft(2, '0') + mDataPeriod.DayEnd.Year.ToString() + ".XML";
            }

            GARRERIAReport report = new Rpt_VATJournal("RPT_VATJOURNALPURCHASE", base.GARRERIAMain, DebitCredit.DEB);

            ReportManager XRepManager = new ReportManager(report, base.GARRERIAMain);

            report.FilterString = "1 = 1";

            if (GARRERIAMain.IsMultiOrganization)
            {
                report.FilterString = mOrganizationFilter;
            }

            report.ReportPeriod = mDataPeriod;

            XRepManager.RunReportData();

            report = XRepManager.Report;

            taxData = report.DataSet.Tables[report.Template_Table_Tmp];

            FileStream fs = new FileStream(taxXMLFileName, FileMode.Create, FileAccess.Write);

            StreamWriter m_streamWriter = new StreamWriter(fs);

            m_streamWriter.WriteLine("<!-- edited with XML Spy v4.1 U (http://www.xmlspy.com) by CMCSoft-->");
            m_streamWriter.WriteLine("<!DOCTYPE Sections SYSTEM '..\\..\\InterfaceTemplates\\Schema.dtd'>");
            m_streamWriter.WriteLine("<Sections Version='320'>");

            int outputDynamicRow = 8;

            int outputRow = 18;
     
            bool firstCell;

            decimal total1, total2;

            total1 = 0;

            total2 = 0;

            // The filter 1=1 keeps every current row, so no grouping by VAT_PURCHASE_ID happens
            // here.
            DataView invoices = new DataView(taxData, "1=1", "VAT_TRAN_DATE,VAT_TRAN_NO", DataViewRowState.CurrentRows);
            if(invoices.Count == 0)
            {
                WriteEmptySectionPurchase(m_streamWriter, "", outputDynamicRow.ToString(), outputRow.ToString());
                outputDynamicRow++;
                outputRow++;
            }
            else
            {
                firstCell = true;
                m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
                foreach (DataRowView invoice in invoices)
                {
                    if (firstCell)
                    {
                        WriteCells(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "0");
                    }
                    else
                    {
                        WriteCells(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "1");
                    }

                    outputDynamicRow++;

                    outputRow++;

                    firstCell = false;

                    total1 += (decimal)invoice.Row["AMOUNT_ITEM"];
                    total2 += (decimal)invoice.Row["AMOUNT"];
                }
                m_streamWriter.WriteLine("</Section>");
            }

            // With no invoices, the counters reach 9 and 19 and then 12 and 22, so the totals go
            // to H_12 with S_22 and H_13 with S_24.
            outputDynamicRow += 3;

            outputRow += 3;

            m_streamWriter.WriteLine("<Section Dynamic='0' MaxRows='0'>");
            m_streamWriter.WriteLine("<Cells>");

            item23 = total1;

            item24 = total2;

            m_streamWriter.WriteLine("<Cell CellID='H_" + outputDynamicRow.ToString() + "' CellID2='S_" + outputRow.ToString() + "' Encode='1' Value='" + Convert.ToInt64(total1).ToString() + "'/>");

            outputDynamicRow++;
            outputRow += 2;

            m_streamWriter.WriteLine("<Cell CellID='H_" + outputDynamicRow.ToString() + "' CellID2='S_" + outputRow.ToString() + "' Encode='1' Value='" + Convert.ToInt64(total2).ToString() + "'/>");

            m_streamWriter.WriteLine("</Cells>");
            m_streamWriter.WriteLine("</Section>");

            m_streamWriter.WriteLine("</Sections>");
            m_streamWriter.Flush();
            fs.Close();
        }
        #endregion

        #region ExportSaleTax

        /// <summary>
        /// Writes the sale invoice list from RPT_VATJOURNALSALE in five groups by VAT_TAX_ID, in
        /// the order 99, 00, 05, 10 and YY, each sorted by date and number. total1 sums AMOUNT_ITEM
        /// over the first four groups, and total2 sums it over 00, 05 and 10 only. total3 sums
        /// AMOUNT over the first four groups. YY rows add to none of them, and these totals never
        /// reach item23 or item24.
        /// </summary>
        private void ExportSaleTax()
        {
            string taxXMLFileName = string.Empty;

            taxXMLFileName = GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();

            if ((mDataPeriod.DayStart.Month == 1 && mDataPeriod.DayEnd.Month == 3) ||
                (mDataPeriod.DayStart.Month == 4 && mDataPeriod.DayEnd.Month == 6) ||
                (mDataPeriod.DayStart.Month == 7 && mDataPeriod.DayEnd.Month == 9) ||
                (mDataPeriod.DayStart.Month == 10 && mDataPeriod.DayEnd.Month == 12))
            {
                taxXMLFileName = mTaxFolder + "\\DataFiles\\" + GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim() + "\\" + "01_1_GTGT_Q" + GetQuater(mDataPeriod) + mDataPeriod.DayEnd.Year.ToString() + ".XML";
            }
            else
            {
                taxXMLFileName = mTaxFolder + "\\DataFiles\\" + GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim() + "\\" + "01_1_GTGT_" + mDataPeriod.DayEnd.Month.ToString().PadLeft(2, '0') + mDataPeriod.DayEnd.Year.ToString() + ".XML";
            }

            GARRERIAReport report = new Rpt_VATJournal("RPT_VATJOURNALSALE", base.GARRERIAMain, DebitCredit.CRD);

            ReportManager XRepManager = new ReportManager(report, base.GARRERIAMain);

            report.FilterString = "1 = 1";

            if (GARRERIAMain.IsMultiOrganization)
            {
                report.FilterString = mOrganizationFilter;
            }

            report.ReportPeriod = mDataPeriod;

            XRepManager.RunReportData();

            report = XRepManager.Report;

            taxData = report.DataSet.Tables[report.Template_Table_Tmp];

            FileStream fs = new FileStream(taxXMLFileName, FileMode.Create, FileAccess.Write);

            StreamWriter m_streamWriter = new StreamWriter(fs);

            m_streamWriter.WriteLine("<!-- edited with XML Spy v4.1 U (http://www.xmlspy.com) by CMCSoft-->");
            m_streamWriter.WriteLine("<!DOCTYPE Sections SYSTEM '..\\..\\InterfaceTemplates\\Schema.dtd'>");
            m_streamWriter.WriteLine("<Sections Version='320'>");

            int outputDynamicRow = 8;

            int outputRow = 18;

            decimal total1 = 0;
            decimal total2 = 0;
            decimal total3 = 0;

            bool firstCell;

            // Group 99 adds to total1 and total3 but not to total2, so total2 covers only the
            // rated groups.
            DataView groupInvoices = new DataView(taxData, "VAT_TAX_ID='99'", "VAT_TRAN_DATE,VAT_TRAN_NO", DataViewRowState.CurrentRows);
            if (groupInvoices.Count == 0)
            {
                WriteEmptySectionSale(m_streamWriter, "", outputDynamicRow.ToString(), outputRow.ToString());
                outputDynamicRow++;
                outputRow++;
            }
            else
            {
                firstCell = true;
                m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
                foreach (DataRowView invoice in groupInvoices)
                {
                    if (firstCell)
                    {
                        // WriteCellsSale is used here, so whether each row has a rate cell depends
                        // on the project box at the moment of export.
                        WriteCellsSale(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "0");
                    }
                    else
                    {
                        WriteCellsSale(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "1");
                    }

                    outputDynamicRow++;

                    outputRow++;

                    firstCell = false;

                    total1 += (decimal)invoice.Row["AMOUNT_ITEM"];
                    total3 += (decimal)invoice.Row["AMOUNT"];
                }
                m_streamWriter.WriteLine("</Section>");
            }
                                    
            outputDynamicRow += 4;

            outputRow += 4;

            groupInvoices = new DataView(taxData, "VAT_TAX_ID='00'", "VAT_TRAN_DATE,VAT_TRAN_NO", DataViewRowState.CurrentRows);
            if (groupInvoices.Count == 0)
            {
                WriteEmptySectionSale(m_streamWriter, "", outputDynamicRow.ToString(), outputRow.ToString());
                outputDynamicRow++;
                outputRow++;
            }
            else
            {
                firstCell = true;
                m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
                foreach (DataRowView invoice in groupInvoices)
                {
                    if (firstCell)
                    {
                        WriteCellsSale(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "0");
                    }
                    else
                    {
                        WriteCellsSale(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "1");
                    }

                    outputDynamicRow++;

                    outputRow++;

                    firstCell = false;

                    total1 += (decimal)invoice.Row["AMOUNT_ITEM"];
                    total2 += (decimal)invoice.Row["AMOUNT_ITEM"];
                    total3 += (decimal)invoice.Row["AMOUNT"];
                }
                m_streamWriter.WriteLine("</Section>");
            }
                                    
            outputDynamicRow += 4;

            outputRow += 4;

            groupInvoices = new DataView(taxData, "VAT_TAX_ID='05'", "VAT_TRAN_DATE,VAT_TRAN_NO", DataViewRowState.CurrentRows);
            if (groupInvoices.Count == 0)
            {
                WriteEmptySectionSale(m_streamWriter, "", outputDynamicRow.ToString(), outputRow.ToString());
                outputDynamicRow++;
                outputRow++;
            }
            else
            {
                firstCell = true;
                m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
                foreach (DataRowView invoice in groupInvoices)
                {
                    if (firstCell)
                    {
                        WriteCellsSale(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "0");
                    }
                    else
                    {
                        WriteCellsSale(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "1");
                    }

                    outputDynamicRow++;

                    outputRow++;

                    firstCell = false;

                    total1 += (decimal)invoice.Row["AMOUNT_ITEM"];
                    total2 += (decimal)invoice.Row["AMOUNT_ITEM"];
                    total3 += (decimal)invoice.Row["AMOUNT"];
                }
                m_streamWriter.WriteLine("</Section>");
            }
                                    
            outputDynamicRow += 4;

            outputRow += 4;

            groupInvoices = new DataView(taxData, "VAT_TAX_ID='10'", "VAT_TRAN_DATE,VAT_TRAN_NO", DataViewRowState.CurrentRows);
            if (groupInvoices.Count == 0)
            {
                WriteEmptySectionSale(m_streamWriter, "", outputDynamicRow.ToString(), outputRow.ToString());
                outputDynamicRow++;
                outputRow++;
            }
            else
            {
                firstCell = true;
                m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
                foreach (DataRowView invoice in groupInvoices)
                {
                    if (firstCell)
                    {
                        WriteCellsSale(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "0");
                    }
                    else
                    {
                        WriteCellsSale(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "1");
                    }

                    outputDynamicRow++;

                    outputRow++;

                    firstCell = false;

                    total1 += (decimal)invoice.Row["AMOUNT_ITEM"];
                    total2 += (decimal)invoice.Row["AMOUNT_ITEM"];
                    total3 += (decimal)invoice.Row["AMOUNT"];
                }
                m_streamWriter.WriteLine("</Section>");
            }
                                    
            outputDynamicRow += 4;

            outputRow += 4;

            groupInvoices = new DataView(taxData, "VAT_TAX_ID='YY'", "VAT_TRAN_DATE,VAT_TRAN_NO", DataViewRowState.CurrentRows);
            if (groupInvoices.Count == 0)
            {
                WriteEmptySectionSale(m_streamWriter, "", outputDynamicRow.ToString(), outputRow.ToString());
                outputDynamicRow++;
                outputRow++;
            }
            else
            {
                firstCell = true;
                m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
                foreach (DataRowView invoice in groupInvoices)
                {
                    if (firstCell)
                    {
                        WriteCellsSale(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "0");
                    }
                    else
                    {
                        WriteCellsSale(m_streamWriter, invoice.Row, outputDynamicRow.ToString(), outputRow.ToString(), "1");
                    }

                    outputDynamicRow++;

                    outputRow++;

                    firstCell = false;
                }
                m_streamWriter.WriteLine("</Section>");
            }

            // Traced with every group empty, the counters reach 29 and 39 after group YY and then
            // 32 and 42. The three totals go to H_32 with V_42, H_33 with V_44 and H_34 with V_46.
            outputDynamicRow += 3;

            outputRow += 3;

            m_streamWriter.WriteLine("<Section Dynamic='0' MaxRows='0'>");
            m_streamWriter.WriteLine("<Cells>");

            m_streamWriter.WriteLine("<Cell CellID='H_" + outputDynamicRow.ToString() + "' CellID2='V_" + outputRow.ToString() + "' Encode='1' Value='" + Convert.ToInt64(total1).ToString() + "'/>");

            outputDynamicRow++;
            outputRow += 2;

            m_streamWriter.WriteLine("<Cell CellID='H_" + outputDynamicRow.ToString() + "' CellID2='V_" + outputRow.ToString() + "' Encode='1' Value='" + Convert.ToInt64(total2).ToString() + "'/>");

            outputDynamicRow++;
            outputRow += 2;

            m_streamWriter.WriteLine("<Cell CellID='H_" + outputDynamicRow.ToString() + "' CellID2='V_" + outputRow.ToString() + "' Encode='1' Value='" + Convert.ToInt64(total3).ToString() + "'/>");
            m_streamWriter.WriteLine("</Cells>");
            m_streamWriter.WriteLine("</Section>");

            m_streamWriter.WriteLine("</Sections>");

            m_streamWriter.Flush();
            fs.Close();
        }
        #endregion

        #region WriteEmptySectionPurchase
        /// <summary>
        /// Writes a whole Dynamic section holding one placeholder row of all twelve cells. The
        /// first cell has FirstCell 0, the text cells are empty, and the cells at indexes 8, 9 and
        /// 10 are set to 0. The caller moves the row counters afterwards.
        /// </summary>
        private void WriteEmptySectionPurchase(StreamWriter m_streamWriter, string taxFee, string cellID1_suffix, string cellID2_suffix)
        {
            m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
            m_streamWriter.WriteLine("<Cells>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[0] + cellID1_suffix + "' CellID2='" + cellID2[0] + cellID2_suffix + "' FirstCell='0' Encode='1' Receive='1' Value='' StatusID='0001'/>");

            // count runs from 0 to 10 and writes index count + 1, so the test on 7, 8 and 9
            // selects array indexes 8, 9 and 10.
            for (int count = 0; count < 11; count++)
            {
                if ((count != 7) && (count != 8) && (count != 9))
                {
                    m_streamWriter.WriteLine("<Cell CellID='" + cellID1[count + 1] + cellID1_suffix + "' CellID2='" + cellID2[count + 1] + cellID2_suffix + "' Encode='1' Receive='1' Value='' StatusID='0001'/>");
                }
                else
                {
                    m_streamWriter.WriteLine("<Cell CellID='" + cellID1[count + 1] + cellID1_suffix + "' CellID2='" + cellID2[count + 1] + cellID2_suffix + "' Encode='1' Receive='1' Value='0' StatusID='0001'/>");
                }
            }

            m_streamWriter.WriteLine("</Cells>");
            m_streamWriter.WriteLine("</Section>");

        }
        #endregion

        #region WriteEmptySectionSale
        /// <summary>
        /// Like the purchase placeholder, but it never writes index 9, the rate column. The row
        /// therefore has eleven cells, with indexes 8 and 10 set to 0.
        /// </summary>
        private void WriteEmptySectionSale(StreamWriter m_streamWriter, string taxFee, string cellID1_suffix, string cellID2_suffix)
        {
            m_streamWriter.WriteLine("<Section Dynamic='1' MaxRows='0'>");
            m_streamWriter.WriteLine("<Cells>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[0] + cellID1_suffix + "' CellID2='" + cellID2[0] + cellID2_suffix + "' FirstCell='0' Encode='1' Receive='1' Value='' StatusID='0001'/>");

            for (int count = 0; count < 11; count++)
            {
                if (count != 8)
                {
                    if ((count != 7) && (count != 9))
                    {
                        m_streamWriter.WriteLine("<Cell CellID='" + cellID1[count + 1] + cellID1_suffix + "' CellID2='" + cellID2[count + 1] + cellID2_suffix + "' Encode='1' Receive='1' Value='' StatusID='0001'/>");
                    }
                    else
                    {
                        m_streamWriter.WriteLine("<Cell CellID='" + cellID1[count + 1] + cellID1_suffix + "' CellID2='" + cellID2[count + 1] + cellID2_suffix + "' Encode='1' Receive='1' Value='0' StatusID='0001'/>");
                    }
                }
            }

            m_streamWriter.WriteLine("</Cells>");
            m_streamWriter.WriteLine("</Section>");
        }
        #endregion

        #region WriteCells
        /// <summary>
        /// Writes one invoice row as a Cells block; the caller must already have opened its
        /// Section. Cells 0 to 11 hold TEMPLATE_ID, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_NO,
        /// VAT_TRAN_DATE, PR_DETAIL_NAME, TAX_FILE_NUMBER, ITEM_NAME, AMOUNT_ITEM, the rate, AMOUNT
        /// and an empty cell. Each cell name is a prefix plus the given row number.
        /// </summary>
        private void WriteCells(StreamWriter m_streamWriter, DataRow row, string cellID1_suffix, string cellID2_suffix, string firstCellValue)
        {
            m_streamWriter.WriteLine("<Cells>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[0] + cellID1_suffix + "' CellID2='" + cellID2[0] + cellID2_suffix + "' FirstCell='" + firstCellValue + "' Encode='1' Receive='1' Value='" + row["TEMPLATE_ID"] + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[1] + cellID1_suffix + "' CellID2='" + cellID2[1] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + row["TEMPLATE_SERIE"] + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[2] + cellID1_suffix + "' CellID2='" + cellID2[2] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + row["VAT_TRAN_SERIE"] + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[3] + cellID1_suffix + "' CellID2='" + cellID2[3] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + row["VAT_TRAN_NO"] + "' StatusID='0001'/>");

            // The date text follows GARRERIACultureInfo. A change to that culture changes the
            // format the tax software receives.
            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[4] + cellID1_suffix + "' CellID2='" + cellID2[4] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + Convert.ToString((DateTime)row["VAT_TRAN_DATE"], GARRERIAMain.GARRERIACultureInfo) + "' StatusID='0001'/>");

            // The ampersand is replaced first so the ampersands of the entities added afterwards
            // are not escaped again.
            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[5] + cellID1_suffix + "' CellID2='" + cellID2[5] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + row["PR_DETAIL_NAME"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;") + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[6] + cellID1_suffix + "' CellID2='" + cellID2[6] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + row["TAX_FILE_NUMBER"] + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[7] + cellID1_suffix + "' CellID2='" + cellID2[7] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + row["ITEM_NAME"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;") + "' StatusID='0001'/>");

            // Amounts are written as whole numbers. Convert.ToInt64 rounds half to even, so 1500.5
            // becomes 1500 and 1501.5 becomes 1502.
            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[8] + cellID1_suffix + "' CellID2='" + cellID2[8] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + Convert.ToInt64(row["AMOUNT_ITEM"]).ToString() + "' StatusID='0001'/>");

            // A rate of 10 gives 10%. For VAT_TAX_ID 99 or YY, GetTaxRate returns an empty string,
            // so the cell holds only the % sign.
            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[9] + cellID1_suffix + "' CellID2='" + cellID2[9] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + GetTaxRate(row) + "%' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[10] + cellID1_suffix + "' CellID2='" + cellID2[10] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + Convert.ToInt64(row["AMOUNT"]).ToString() + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[11] + cellID1_suffix + "' CellID2='" + cellID2[11] + cellID2_suffix + "' Encode='1' Receive='1' Value='' StatusID='0001'/>");

            m_streamWriter.WriteLine("</Cells>");
        }
        #endregion

        #region WriteCellsSale
        /// <summary>
        /// Same cell order, escaping and rounding as WriteCells; only the rate cell at index 9 is
        /// handled differently.
        /// </summary>
        private void WriteCellsSale(StreamWriter m_streamWriter, DataRow row, string cellID1_suffix, string cellID2_suffix, string firstCellValue)
        {
            m_streamWriter.WriteLine("<Cells>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[0] + cellID1_suffix + "' CellID2='" + cellID2[0] + cellID2_suffix + "' FirstCell='" + firstCellValue + "' Encode='1' Receive='1' Value='" + row["TEMPLATE_ID"] + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[1] + cellID1_suffix + "' CellID2='" + cellID2[1] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + row["TEMPLATE_SERIE"] + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[2] + cellID1_suffix + "' CellID2='" + cellID2[2] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + row["VAT_TRAN_SERIE"] + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[3] + cellID1_suffix + "' CellID2='" + cellID2[3] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + row["VAT_TRAN_NO"] + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[4] + cellID1_suffix + "' CellID2='" + cellID2[4] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + Convert.ToString((DateTime)row["VAT_TRAN_DATE"], GARRERIAMain.GARRERIACultureInfo) + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[5] + cellID1_suffix + "' CellID2='" + cellID2[5] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + row["PR_DETAIL_NAME"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;") + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[6] + cellID1_suffix + "' CellID2='" + cellID2[6] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + row["TAX_FILE_NUMBER"] + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[7] + cellID1_suffix + "' CellID2='" + cellID2[7] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + row["ITEM_NAME"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;") + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[8] + cellID1_suffix + "' CellID2='" + cellID2[8] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + Convert.ToInt64(row["AMOUNT_ITEM"]).ToString() + "' StatusID='0001'/>");

            // The rate cell is written only when the project box is checked, taken straight from
            // VAT_TAX_RATE with no % sign. Otherwise the row has eleven cells, the same shape as
            // WriteEmptySectionSale.
            if (chkProject.CheckBox.Checked)
            {
                m_streamWriter.WriteLine("<Cell CellID='" + cellID1[9] + cellID1_suffix + "' CellID2='" + cellID2[9] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + Convert.ToInt64(row["VAT_TAX_RATE"]) + "' StatusID='0001'/>");
            }

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[10] + cellID1_suffix + "' CellID2='" + cellID2[10] + cellID2_suffix + "' Encode='1' Receive='1' Value='" + Convert.ToInt64(row["AMOUNT"]).ToString() + "' StatusID='0001'/>");

            m_streamWriter.WriteLine("<Cell CellID='" + cellID1[11] + cellID1_suffix + "' CellID2='" + cellID2[11] + cellID2_suffix + "' Encode='1' Receive='1' Value='' StatusID='0001'/>");

            m_streamWriter.WriteLine("</Cells>");
        }
        #endregion

        #region btnFolder_Click
        /// <summary>
        /// Only an OK result replaces the folder text; cancelling keeps the typed or restored path.
        /// </summary>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fdb = new FolderBrowserDialog();
            fdb.ShowNewFolderButton = false;

            if (fdb.ShowDialog() == DialogResult.OK)
            {
                txtTaxDataFolder.Textbox.EditValue = fdb.SelectedPath;
            }
        }
        #endregion

        #region GetTaxRate
        /// <summary>
        /// Returns VAT_TAX_RATE as a whole number, or an empty string for VAT_TAX_ID 99 and YY, so
        /// those rows show no rate figure.
        /// </summary>
        private string GetTaxRate(DataRow row)
        {
            if (row["VAT_TAX_ID"].ToString() == "99" || row["VAT_TAX_ID"].ToString() == "YY")
            {
                return string.Empty;
            }
            else
            {
                return Convert.ToInt64(row["VAT_TAX_RATE"]).ToString();
            }
        }
        #endregion

        #region GetOrganizationFilter
        /// <summary>
        /// Builds a filter listing the user's organization and every active descendant reached
        /// through organizations with no tax number. Example: user organization A has children B,
        /// with an empty tax number, and C, with one; B has a child D. GetChild returns B and D, A
        /// is appended, and the result is ORGANIZATION_ID IN ('B','D','A'). C and everything under
        /// it are left out.
        /// </summary>
        private string GetOrganizationFilter()
        {
            DataTable dmorganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION",
                                       "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,TAX_FILE_NUMBER", "ACTIVE =1");

            List<string> datalist = GetChild(dmorganization,GARRERIAMain.UserInfo.OrganizationID);

            // Added after the descendants, so the user's own organization always comes last in the
            // list.
            datalist.Add(GARRERIAMain.UserInfo.OrganizationID);

            string orgidfilter = string.Empty;

            foreach(string id in datalist)
            {
                // Single quotes are doubled so an id containing one cannot close the quoted
                // literal early. A null id becomes an empty literal.
                string safeId = (id ?? string.Empty).Replace("'", "''");

                if (orgidfilter == string.Empty)
                {
                    orgidfilter = orgidfilter + "'" + safeId + "'";
                }
                else
                {
                    orgidfilter = orgidfilter + ",'" + safeId + "'";
                }
            }

            if (orgidfilter == string.Empty)
            {
                return " 1 = 0 ";
            }

            return " ORGANIZATION_ID IN (" + orgidfilter + ")";
        }
        #endregion

        #region GetChild
        /// <summary>
        /// Depth-first recursion: each matching child is added and then, at once, its own
        /// descendants, so every parent comes before its children in the list.
        /// </summary>
        private List<string> GetChild(DataTable dmorganization,string organizationid)
        {
            List<string> givenList = new List<string>();

            // Only rows whose TAX_FILE_NUMBER equals the empty text match, so the search stops at
            // any organization that has its own tax number.
            DataView organizationdv = new DataView(dmorganization, "PARENT_ORGANIZATION_ID='" + (organizationid ?? string.Empty).Replace("'", "''") + "' and TAX_FILE_NUMBER=''", string.Empty, DataViewRowState.CurrentRows);

            foreach (DataRowView dr in organizationdv)
            {
                givenList.Add(dr["ORGANIZATION_ID"].ToString());

                List<string> childlist = GetChild(dmorganization, dr["ORGANIZATION_ID"].ToString());

                givenList.AddRange(childlist);
                
            }

            return givenList;
        }
        #endregion

        #region GetQuater
        /// <summary>
        /// Returns the quarter as two digits, 01 to 04, from the start and end months, and 00 for
        /// any other pair. Callers check the same month pairs before calling.
        /// </summary>
        private string GetQuater(ReportPeriod reportperiod)
        {
            int quater = 0;

            if (reportperiod.DayStart.Month == 1 && reportperiod.DayEnd.Month == 3)
            {
                quater = 1;
            }

            if (reportperiod.DayStart.Month == 4 && reportperiod.DayEnd.Month == 6)
            {
                quater = 2;
            }

            if (reportperiod.DayStart.Month == 7 && reportperiod.DayEnd.Month == 9)
            {
                quater = 3;
            }

            if (reportperiod.DayStart.Month == 10 && reportperiod.DayEnd.Month == 12)
            {
                quater = 4;
            }

            return quater.ToString().PadLeft(2,'0');
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the designer components, when any exist, before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Designer layout: places the controls on the groupBox inherited from the base form, fixes
        /// the dialog at 355 by 231 and wires the three button handlers. Layout is suspended during
        /// setup and resumed at the end, so the controls are arranged in a single pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new GARRERIAButton();
            this.btnOk = new GARRERIAButton();
            this.cboPeriod = new GARRERIASingleComboCom();
            this.groupReport = new GARRERIAGroupBox();
            this.chkTokhai = new GARRERIACheckCom();
            this.chkPurchaseVat = new GARRERIACheckCom();
            this.chkSaleVat = new GARRERIACheckCom();
            this.chkProject = new GARRERIACheckCom();
            this.txtTaxDataFolder = new GARRERIATextCom();
            this.btnFolder = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupReport)).BeginInit();
            this.groupReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.BlankWidth = 2;
            this.groupBox.Controls.Add(this.btnFolder);
            this.groupBox.Controls.Add(this.txtTaxDataFolder);
            this.groupBox.Controls.Add(this.groupReport);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Controls.Add(this.cboPeriod);
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Location = new Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new Size(355, 231);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new Point(250, 196);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "Bỏ qua";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new Point(169, 196);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 33;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = Color.Transparent;
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Kỳ số liệu:";
            this.cboPeriod.Location = new Point(37, 12);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new Size(289, 21);
            this.cboPeriod.TabIndex = 32;
            this.cboPeriod.Text = "Kỳ số liệu:";
            // 
            // groupReport
            // 
            this.groupReport.Controls.Add(this.chkTokhai);
            this.groupReport.Controls.Add(this.chkPurchaseVat);
            this.groupReport.Controls.Add(this.chkSaleVat);
            this.groupReport.Controls.Add(this.chkProject);
            this.groupReport.Location = new Point(37, 39);
            this.groupReport.Name = "groupReport";
            this.groupReport.Size = new Size(289, 120);
            this.groupReport.TabIndex = 35;
            this.groupReport.Text = "Chọn báo cáo";
            // 
            // chkTokhai
            // 
            this.chkTokhai.AutoSize = true;
            this.chkTokhai.BackColor = Color.Transparent;
            this.chkTokhai.HelpText = "";
            this.chkTokhai.LabelLenght = 220;
            this.chkTokhai.LabelText = "Tờ khai thuế GTGT";
            this.chkTokhai.Location = new Point(24, 27);
            this.chkTokhai.Name = "chkTokhai";
            this.chkTokhai.Size = new Size(240, 17);
            this.chkTokhai.TabIndex = 2;
            this.chkTokhai.TabStop = true;
            this.chkTokhai.Text = "Tờ khai thuế GTGT";
            // 
            // chkPurchaseVat
            // 
            this.chkPurchaseVat.AutoSize = true;
            this.chkPurchaseVat.BackColor = Color.Transparent;
            this.chkPurchaseVat.HelpText = "";
            this.chkPurchaseVat.LabelLenght = 220;
            this.chkPurchaseVat.LabelText = "Bảng kê đầu vào";
            this.chkPurchaseVat.Location = new Point(24, 50);
            this.chkPurchaseVat.Name = "chkPurchaseVat";
            this.chkPurchaseVat.Size = new Size(240, 17);
            this.chkPurchaseVat.TabIndex = 0;
            this.chkPurchaseVat.Text = "Bảng kê đầu vào";
            // 
            // chkSaleVat
            // 
            this.chkSaleVat.AutoSize = true;
            this.chkSaleVat.BackColor = Color.Transparent;
            this.chkSaleVat.HelpText = "";
            this.chkSaleVat.LabelLenght = 220;
            this.chkSaleVat.LabelText = "Bảng kê đầu ra";
            this.chkSaleVat.Location = new Point(24, 73);
            this.chkSaleVat.Name = "chkSaleVat";
            this.chkSaleVat.Size = new Size(240, 17);
            this.chkSaleVat.TabIndex = 1;
            this.chkSaleVat.TabStop = true;
            this.chkSaleVat.Text = "Bảng kê đầu ra";
            // 
            // chkProject
            // 
            this.chkProject.AutoSize = true;
            this.chkProject.BackColor = Color.Transparent;
            this.chkProject.HelpText = "";
            this.chkProject.LabelLenght = 220;
            this.chkProject.LabelText = "Tờ khai dự án đầu tư";
            this.chkProject.Location = new Point(24, 96);
            this.chkProject.Name = "chkProject";
            this.chkProject.Size = new Size(240, 17);
            this.chkProject.TabIndex = 1;
            this.chkProject.TabStop = true;
            this.chkProject.Text = "Tờ khai dự án đầu tư";
            // 
            // txtTaxDataFolder
            // 
            this.txtTaxDataFolder.BackColor = Color.Transparent;
            this.txtTaxDataFolder.CharacterCasing = CharacterCasing.Normal;
            this.txtTaxDataFolder.HelpText = "";
            this.txtTaxDataFolder.LabelLength = 125;
            this.txtTaxDataFolder.LabelText = "Thư mục phần mềm thuế:";
            this.txtTaxDataFolder.Location = new Point(37, 165);
            this.txtTaxDataFolder.Name = "txtTaxDataFolder";
            this.txtTaxDataFolder.Size = new Size(264, 21);
            this.txtTaxDataFolder.TabIndex = 36;
            this.txtTaxDataFolder.Text = "Thư mục phần mềm thuế:";
            // 
            // btnFolder
            // 
            this.btnFolder.HelpText = "";
            this.btnFolder.Location = new Point(302, 165);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new Size(24, 23);
            this.btnFolder.TabIndex = 37;
            this.btnFolder.Text = "...";
            this.btnFolder.Click += new EventHandler(this.btnFolder_Click);
            // 
            // FrmExportVat
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(355, 231);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExportVat";
            this.Text = "FrmExportVat";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupReport)).EndInit();
            this.groupReport.ResumeLayout(false);
            this.groupReport.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
