/*
 * Lets the user pick a report period and a tax-software data folder, then runs a report and writes
 * its rows as a Sections/Section/Cells/Cell text file under that folder's DataFiles subfolder. The
 * constructor fills the period combo and restores the folder from the registry. The OK click
 * stores the chosen period and calls ExportData, which checks the folder, builds the organization
 * filter and calls ExportPrints; only then is the folder written back to the registry.
 * ExportPrints depends on mDataPeriod and mOrganizationFilter having been set by those earlier
 * steps. GetChild walks the organization tree recursively to build the filter.
 */
namespace GARRERIA.AccUI.Prints
{
	using System;
	using System.Data;
    using System.Windows.Forms;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Utilities;
    using System.Collections.Generic;


	/// <summary>
	/// Dialog form with a period combo, a folder textbox with a browse button, and OK/Cancel
	/// buttons; the group box the controls sit in is provided by FrmBaseForm.
	/// </summary>
	public class FrmExportPrints : FrmBaseForm
	{
		/// <summary>
		/// Container released in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private GARRERIAButton btnCancel;
		private GARRERIAButton btnOk;
        private GARRERIASingleComboCom cboPeriod;		
		/// <summary>
		/// Period chosen at the last successful OK click; it stays null until then, and
		/// ExportPrints and GetQuater both read it.
		/// </summary>
		ReportPeriod mDataPeriod;
		
		
		/// <summary>
		/// InitializeComponent must run first because the following lines use cboPeriod and
		/// txtTaxDataFolder, which it creates.
		/// </summary>
		public FrmExportPrints(GARRERIAMain ftsmain): base(ftsmain,false)
		{
			InitializeComponent();
			LoadLayout();
			System.Collections.ArrayList lstperiod = ReportPeriod.LoadReportPeriod(GARRERIAMain,false);
			cboPeriod.Set(lstperiod);
			// Selecting index 0 assumes LoadReportPeriod returned at least one period; on an empty
			// list the combo throws ArgumentOutOfRangeException.
			cboPeriod.ComboBox.SelectedIndex = 0;
			// Restores the folder last saved by ExportData under the same registry key.
			this.txtTaxDataFolder.Textbox .EditValue = RegManager.GetKey("TAXDATAFOLDER");
		}

		#region " Get Data"

		private decimal item23 = 0;        
		private decimal item24 = 0;
		#endregion

		#region " Event Button"

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Does nothing when no ReportPeriod is selected. Any exception from the export, such as a
		/// file or report error, goes to the shared exception manager instead of escaping the
		/// handler.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
            try
            {
                ReportPeriod period = this.cboPeriod.ComboBox.SelectedItem as ReportPeriod;
                if (period != null)
                {
                    // The period is stored in a field rather than passed as an argument, because
                    // ExportPrints reads it from there.
                    this.mDataPeriod = period;
                    this.ExportData();
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_JOB_COMPLETE"));
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
		}

		#endregion

        /// <summary>
        /// Temporary report table from the latest export, read row by row in ExportPrints.
        /// </summary>
        private DataTable taxData;

        /// <summary>
        /// Trimmed folder text; the output path is built beneath it.
        /// </summary>
        private string mTaxFolder = string.Empty;

        #region KKTHSDHD
        private string[] cellID1 = new string[12];
        private string[] cellID2 = new string[12];

        /// <summary>
        /// SQL-style filter on ORGANIZATION_ID; applied to the report only when the application
        /// runs in multi-organization mode.
        /// </summary>
        private string mOrganizationFilter = string.Empty;        

        private void ExportData()
        {
            cellID1[0] = "C_"; cellID1[1] = "D_"; cellID1[2] = "E_"; cellID1[3] = "F_";
            cellID1[4] = "G_"; cellID1[5] = "H_"; cellID1[6] = "I_"; cellID1[7] = "J_";
            cellID1[8] = "K_"; cellID1[9] = "L_"; cellID1[10] = "M_"; cellID1[11] = "N_";

            cellID2[0] = "AU_"; cellID2[1] = "C_"; cellID2[2] = "E_"; cellID2[3] = "G_";
            cellID2[4] = "M_"; cellID2[5] = "R_"; cellID2[6] = "X_"; cellID2[7] = "AB_";
            cellID2[8] = "AF_"; cellID2[9] = "AJ_"; cellID2[10] = "AN_"; cellID2[11] = "AR_";


            //Kiểm tra nơi lưu dữ liệu của HTKK
            this.mTaxFolder = this.txtTaxDataFolder.Textbox.EditValue.ToString().Trim();
            // A blank folder stops the export after an error message. A null EditValue would
            // instead throw on ToString and reach the catch in btnOk_Click.
            if (this.mTaxFolder == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("MSG_INVALID_TAX_FOLDER"));
                return;
            }

            // This information box appears before every export, and the file is written only after
            // the user dismisses it.
            GARRERIAMessageBox.ShowInfoMessage("Chức năng này làm việc với phiên bản HTKK 3.3.4");

            // The filter is built even in single-organization mode, where ExportPrints ignores it.
            this.mOrganizationFilter = this.GetOrganizationFilter();            

            // An exception here skips the registry write below, so the folder is saved only after
            // a completed export.
            this.ExportPrints();

            //Lưu vào file reg
            RegManager.WriteKey("TAXDATAFOLDER", this.mTaxFolder);
        }

        /// <summary>
        /// Builds the file path, runs the report, then writes three sections in order: the period
        /// dates, one Cells group per report row from row 22 on, and a closing block placed a fixed
        /// distance below the last data row.
        /// </summary>
        private void ExportPrints()
        {

            string subpath = string.Empty;

            // This value is overwritten in both branches below; the path always ends up rebuilt
            // from the tax folder.
            subpath = this.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
            
            // A period counts as a quarter only when it starts and ends on the calendar quarter's
            // first and last months. A period from month 4 to month 6 names the file
            // BC26_AC_BLP_02 followed by the four-digit DayEnd year.
            if ((this.mDataPeriod.DayStart.Month == 1 && this.mDataPeriod.DayEnd.Month == 3) ||
                (this.mDataPeriod.DayStart.Month == 4 && this.mDataPeriod.DayEnd.Month == 6) ||
                (this.mDataPeriod.DayStart.Month == 7 && this.mDataPeriod.DayEnd.Month == 9) ||
                (this.mDataPeriod.DayStart.Month == 10 && this.mDataPeriod.DayEnd.Month == 12))
            {
                subpath = this.mTaxFolder + "\\DataFiles\\" + this.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim() + "\\BC26_AC_BLP_" + this.GetQuater(this.mDataPeriod) + this.mDataPeriod.DayEnd.Year.ToString() + ".XML";
            }
            else
            {
                // Any other period is named by its end month. A period ending in month 7 gives
                // BC26_AC_BLP_07 plus the year, and a period from month 1 to month 6 also lands
                // here, as 06.
                subpath = this.mTaxFolder + "\\DataFiles\\" + this.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim() + "\\BC26_AC_BLP_" + this.mDataPeriod.DayEnd.Month.ToString().PadLeft(2, '0') + this.mDataPeriod.DayEnd.Year.ToString() + ".XML";
            }            
                        

            GARRERIA.ReportBase.GARRERIAReport report = new GARRERIA.AccReport.Prints.Rpt_BCTHSDHD("RPT_BCTHSDHD", this.GARRERIAMain, false);
            GARRERIA.ReportBase.ReportManager reportmanager = new GARRERIA.ReportBase.ReportManager(report, this.GARRERIAMain);

            // The always-true filter keeps every row when multi-organization mode is off.
            report.FilterString = "1 = 1";
            if (this.GARRERIAMain.IsMultiOrganization)
            {
                report.FilterString = this.mOrganizationFilter;
            }


            report.ReportPeriod = this.mDataPeriod;
            reportmanager.RunReportData();
            // The report is taken back from the manager after the run, because the data set read
            // on the next line is the one held there.
            report = reportmanager.Report;

            // The rows come from the data set table whose name the report exposes as
            // Template_Table_Tmp.
            this.taxData = report.DataSet.Tables[report.Template_Table_Tmp];

           // FileMode.Create replaces an existing file of the same name; if the DataFiles or
           // tax-number subfolder does not exist, the constructor throws
           // DirectoryNotFoundException.
           System.IO.FileStream fileStream = new System.IO.FileStream(subpath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            System.IO.StreamWriter interfaceWriter = new System.IO.StreamWriter(fileStream);
            // Writes a header comment, a DOCTYPE pointing to a DTD by a relative path two levels
            // up, and the root Sections element.
            interfaceWriter.WriteLine(@"<!-- edited with XML Spy v4.1 U (http://www.xmlspy.com) by CMCSoft-->");
            interfaceWriter.WriteLine(@"<!DOCTYPE Sections SYSTEM '..\..\InterfaceTemplates\Schema.dtd'>");
            interfaceWriter.WriteLine(@"<Sections Version='320'>");
            //Section 1
            interfaceWriter.WriteLine(@"<Section Dynamic='1' MaxRows='0'>");
            interfaceWriter.WriteLine(@"<Cells>");
            // The start date is written as dd/MM/yyyy by padding each part. Day 5 of month 3
            // becomes 05/03 followed by the four-digit year.
            interfaceWriter.WriteLine("<Cell CellID='E_13' CellID2='E_13' Encode='1' Receive='1' Value='" + this.mDataPeriod.DayStart.Day.ToString().PadLeft(2, '0') + "/" + this.mDataPeriod.DayStart.Month.ToString().PadLeft(2, '0') + "/" + this.mDataPeriod.DayStart.Year.ToString().PadLeft(4, '0') + "' StatusID='0001'/>");
            // The end date uses the same dd/MM/yyyy padding.
            interfaceWriter.WriteLine("<Cell CellID='F_13' CellID2='F_13' Encode='1' Receive='1' Value='" + this.mDataPeriod.DayEnd.Day.ToString().PadLeft(2, '0') + "/" + this.mDataPeriod.DayEnd.Month.ToString().PadLeft(2, '0') + "/" + this.mDataPeriod.DayEnd.Year.ToString().PadLeft(4, '0') + "' StatusID='0001'/>");

            interfaceWriter.WriteLine("</Cells>");
            interfaceWriter.WriteLine(@"</Section>");

            //Section 2
            interfaceWriter.WriteLine(@"<Section Dynamic='1' MaxRows='0'>");

            // Rows are emitted in SERI_START order, so the numbering of the output rows follows
            // that sort rather than the report's own row order.
            DataView taxRowDataView = new DataView(this.taxData, "1=1", "SERI_START", DataViewRowState.CurrentRows);

            // Data rows are numbered from 22. Each report row uses one number, and the closing
            // section is placed relative to the final value.
            int countrow = 22;

            // Rows.Find below needs this table to have a primary key. If a PRINTS_ID is not found,
            // rowprints is null and the next column read throws NullReferenceException.
            DataTable tableprints = this.GARRERIAMain.TableManager.LoadTableDefinition("DM_PRINTS");

            foreach (DataRowView taxRowView in taxRowDataView)
            {

                // The type name, name and template come from this DM_PRINTS row. Serial and
                // quantity columns come from the report row.
                DataRow rowprints = tableprints.Rows.Find(taxRowView["PRINTS_ID"]);
                //Row
                interfaceWriter.WriteLine(@"<Cells>");
                // Only the first data row is marked FirstCell='0'; every later row gets
                // FirstCell='1'.
                if (countrow == 22)
                {
                    // Text values pass through SecurityElement.Escape so that characters such as
                    // an apostrophe or ampersand cannot break the single-quoted attribute. A
                    // DBNull column gives an empty string through ToString.
                    interfaceWriter.WriteLine("<Cell CellID='C_" + countrow.ToString() + "' CellID2='D_" + countrow.ToString() + "' FirstCell='0' Encode='0' Receive='1' Value='" + System.Security.SecurityElement.Escape(rowprints["PRINTS_TYPE_NAME"]?.ToString()) + "' StatusID='0001'/>");
                }
                else
                {
                    interfaceWriter.WriteLine("<Cell CellID='C_" + countrow.ToString() + "' CellID2='D_" + countrow.ToString() + "' FirstCell='1' Encode='0' Receive='1' Value='" + System.Security.SecurityElement.Escape(rowprints["PRINTS_TYPE_NAME"]?.ToString()) + "' StatusID='0001'/>");
                }
                interfaceWriter.WriteLine("<Cell CellID='D_" + countrow.ToString() + "' CellID2='D_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.Security.SecurityElement.Escape(rowprints["PRINTS_NAME"]?.ToString()) + "' StatusID='0001'/>");

                interfaceWriter.WriteLine("<Cell CellID='E_" + countrow.ToString() + "' CellID2='E_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.Security.SecurityElement.Escape(rowprints["SAMPLE_TEMPLATE_PRINTS"]?.ToString()) + "' StatusID='0001'/>");

                interfaceWriter.WriteLine("<Cell CellID='F_" + countrow.ToString() + "' CellID2='F_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.Security.SecurityElement.Escape(taxRowView["PRINTS_SERIE"]?.ToString()) + "' StatusID='0001'/>");

                // Quantity columns are written as they are, without escaping.
                interfaceWriter.WriteLine("<Cell CellID='G_" + countrow.ToString() + "' CellID2='G_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + taxRowView["SERI_QUANTITY_IN"]?.ToString() + "' StatusID='0001'/>");

                //Tồn đầu chuwa in

                interfaceWriter.WriteLine("<Cell CellID='H_" + countrow.ToString() + "' CellID2='H_" + countrow.ToString() + "' Encode='1' Receive='1' Value='' StatusID=''/>");
                interfaceWriter.WriteLine("<Cell CellID='I_" + countrow.ToString() + "' CellID2='I_" + countrow.ToString() + "' Encode='1' Receive='1' Value='' StatusID='0001'/>");

                interfaceWriter.WriteLine("<Cell CellID='J_" + countrow.ToString() + "' CellID2='J_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.Security.SecurityElement.Escape(taxRowView["SERI_START"]?.ToString()) + "' StatusID='0001'/>");
                interfaceWriter.WriteLine("<Cell CellID='K_" + countrow.ToString() + "' CellID2='K_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.Security.SecurityElement.Escape(taxRowView["SERI_END"]?.ToString()) + "' StatusID='0001'/>");
                interfaceWriter.WriteLine("<Cell CellID='L_" + countrow.ToString() + "' CellID2='L_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.Security.SecurityElement.Escape(taxRowView["SERI_OUT_SU_DUNG"]?.ToString()) + "' StatusID='0001'/>");

                // Column M repeats the SERI_OUT_SU_DUNG value already written to column L.
                interfaceWriter.WriteLine("<Cell CellID='M_" + countrow.ToString() + "' CellID2='M_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.Security.SecurityElement.Escape(taxRowView["SERI_OUT_SU_DUNG"]?.ToString()) + "' StatusID='0001'/>");
                // Column O is skipped; the row goes from N straight to P.
                interfaceWriter.WriteLine("<Cell CellID='N_" + countrow.ToString() + "' CellID2='N_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + taxRowView["SERI_QUANTITY_OUT"]?.ToString() + "' StatusID='0001'/>");
                interfaceWriter.WriteLine("<Cell CellID='P_" + countrow.ToString() + "' CellID2='P_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + taxRowView["SERI_QUANTITY_OUT_SU_DUNG"]?.ToString() + "' StatusID='0001'/>");
                interfaceWriter.WriteLine("<Cell CellID='Q_" + countrow.ToString() + "' CellID2='Q_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + taxRowView["SERI_QUANTITY_OUT_HONG"]?.ToString() + "' StatusID='0001'/>");
                interfaceWriter.WriteLine("<Cell CellID='R_" + countrow.ToString() + "' CellID2='R_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.Security.SecurityElement.Escape(taxRowView["SERI_OUT_HONG"]?.ToString()) + "' StatusID='0001'/>");
                interfaceWriter.WriteLine("<Cell CellID='S_" + countrow.ToString() + "' CellID2='S_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + taxRowView["SERI_QUANTITY_OUT_MAT"]?.ToString() + "' StatusID='0001'/>");

                interfaceWriter.WriteLine("<Cell CellID='T_" + countrow.ToString() + "' CellID2='T_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.Security.SecurityElement.Escape(taxRowView["SERI_OUT_MAT"]?.ToString()) + "' StatusID='0001'/>");
                interfaceWriter.WriteLine("<Cell CellID='U_" + countrow.ToString() + "' CellID2='U_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + taxRowView["SERI_QUANTITY_OUT_HUY"]?.ToString() + "' StatusID='0001'/>");
                interfaceWriter.WriteLine("<Cell CellID='V_" + countrow.ToString() + "' CellID2='V_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.Security.SecurityElement.Escape(taxRowView["SERI_OUT_HUY"]?.ToString()) + "' StatusID='0001'/>");

                interfaceWriter.WriteLine("<Cell CellID='X_" + countrow.ToString() + "' CellID2='X_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.Security.SecurityElement.Escape(taxRowView["SERI_ENDING"]?.ToString()) + "' StatusID='0001'/>");
                // Column Y repeats the SERI_ENDING value written to column X.
                interfaceWriter.WriteLine("<Cell CellID='Y_" + countrow.ToString() + "' CellID2='Y_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.Security.SecurityElement.Escape(taxRowView["SERI_ENDING"]?.ToString()) + "' StatusID='0001'/>");
                interfaceWriter.WriteLine("<Cell CellID='Z_" + countrow.ToString() + "' CellID2='Z_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + taxRowView["SERI_QUANTITY_ENDING"]?.ToString() + "' StatusID='0001'/>");


                //AA
                interfaceWriter.WriteLine("<Cell CellID='AA_" + countrow.ToString() + "' CellID2='AA_" + countrow.ToString() + "' Encode='0' Receive='1' Value='0 " + System.Security.SecurityElement.Escape(rowprints["PRINTS_TYPE_NAME"]?.ToString()) + " " + System.Security.SecurityElement.Escape(rowprints["PRINTS_NAME"]?.ToString()) + "' StatusID='0001'/>");

                //Đang sử dụng
                interfaceWriter.WriteLine("<Cell CellID='AB_" + countrow.ToString() + "' CellID2='AB_" + countrow.ToString() + "' Encode='0' Receive='1' Value='0' StatusID='0001'/>");

                //Hủy vô hình
                interfaceWriter.WriteLine("<Cell CellID='AC_" + countrow.ToString() + "' CellID2='AB_" + countrow.ToString() + "' Encode='0' Receive='1' Value='0' StatusID='0001'/>");

                //Row
                interfaceWriter.WriteLine("</Cells>");

                //Next row
                countrow = countrow + 1;
            }
            //Row
            interfaceWriter.WriteLine(@"</Section>");

            // After the loop, countrow is 22 plus the number of rows. With 3 rows it is 25, so the
            // closing block starts at row 32 and the date goes to row 34.
            countrow = countrow + 7;
            interfaceWriter.WriteLine(@"<Section Dynamic='0' MaxRows='0'>");

            interfaceWriter.WriteLine(@"<Cells>");
            // The D cell of the closing block is written with an empty value.
            interfaceWriter.WriteLine("<Cell CellID='D_" + countrow.ToString() + "' CellID2='E_" + countrow.ToString() + "' Encode='1' Receive='1' Value='' StatusID='0001'/>");
            interfaceWriter.WriteLine("<Cell CellID='N_" + countrow.ToString() + "' CellID2='K_" + countrow.ToString() + "' Encode='1' Receive='1' Value='Tên thủ trưởng' StatusID='0001'/>");

            // The date cell goes two rows below the name cell.
            countrow += 2;
            // Uses today's date at export time, padded as dd/MM/yyyy, not a date from the period.
            interfaceWriter.WriteLine("<Cell CellID='N_" + countrow.ToString() + "' CellID2='K_" + countrow.ToString() + "' Encode='1' Receive='1' Value='" + System.DateTime.Today.Day.ToString().PadLeft(2, '0') + "/" + System.DateTime.Today.Month.ToString().PadLeft(2, '0') + "/" + System.DateTime.Today.Year.ToString().PadLeft(4, '0') + "' StatusID='0001'/>");
            //Row
            interfaceWriter.WriteLine(@"</Cells>");
            //Row
            interfaceWriter.WriteLine(@"</Section>");

            interfaceWriter.WriteLine("</Sections>");
            // The writer is flushed before the stream is closed, so buffered text reaches the
            // file.
            interfaceWriter.Flush();
            fileStream.Close();
        }

        #endregion
       
        #region Event Button
        /// <summary>
        /// The result of ShowDialog is not checked. On cancel, the textbox receives whatever
        /// SelectedPath holds, which for a new dialog is an empty string, so the next export stops
        /// at the empty-folder check.
        /// </summary>
        private void btnFolder_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = false;
            dlg.ShowDialog();
            this.txtTaxDataFolder.Textbox.EditValue = dlg.SelectedPath;
        }

        #endregion

        /// <summary>
        /// Returns the rate rounded to a whole number by Convert.ToInt64, so 10.0 gives "10". The
        /// VAT_TAX_IDs "99" and "YY" return an empty string instead.
        /// </summary>
        private string GetTaxRate(DataRow row)
        {
            if (row["VAT_TAX_ID"].ToString() != "99" && row["VAT_TAX_ID"].ToString() != "YY") 
                return Convert.ToInt64(row["VAT_TAX_RATE"]).ToString();
            return string.Empty;
        }

        /// <summary>
        /// Combines the user's organization with every descendant found by GetChild into an IN
        /// list. With children A and B under X, the result is ORGANIZATION_ID IN ('A','B','X').
        /// </summary>
        private string GetOrganizationFilter()
        {
            // Only active organizations are loaded, so inactive ones and everything beneath them
            // are left out of the tree walk.
            DataTable dmorganization = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,TAX_FILE_NUMBER", "ACTIVE =1");
            List<string> childs = GetChild(dmorganization, this.GARRERIAMain.UserInfo.OrganizationID);
            childs.Add(this.GARRERIAMain.UserInfo.OrganizationID);

            string organizationfilter = string.Empty;
            foreach (string str in childs)
            {
                if (organizationfilter == string.Empty)
                {
                    organizationfilter += "'" + str + "'";
                }
                else
                {
                    organizationfilter += ",'" + str + "'";
                }
            }

            if (organizationfilter == string.Empty)
            {
                return " 1 = 0 ";
            }

            return " ORGANIZATION_ID IN (" + organizationfilter + ")";
        }

        /// <summary>
        /// Depth-first walk: each child is added and then followed by its own descendants. Only
        /// children with an empty TAX_FILE_NUMBER qualify, so a child with its own tax number is
        /// left out together with its whole subtree.
        /// </summary>
        private List<string> GetChild(DataTable dmorganization, string organizationid)
        {
            List<string> childs = new List<string>();
            DataView departmentview = new DataView(dmorganization, "PARENT_ORGANIZATION_ID='" + organizationid + "' and TAX_FILE_NUMBER=''", string.Empty, DataViewRowState.CurrentRows);
            foreach (DataRowView row in departmentview)
            {
                childs.Add(row["ORGANIZATION_ID"].ToString());
                List<string> toberemoved = GetChild(dmorganization, row["ORGANIZATION_ID"].ToString());
                childs.AddRange(toberemoved);
            }
            return childs;
        }

        /// <summary>
        /// Maps a calendar-quarter period to a two-digit quarter number; month 10 to month 12 gives
        /// "04". Any other period gives "00", but ExportPrints calls this only after the same
        /// quarter test has passed.
        /// </summary>
        private string GetQuater(ReportPeriod reportperiod)
        {
            int quarter = 0;
            if (reportperiod.DayStart.Month == 1)
            {
                if (reportperiod.DayEnd.Month == 3)
                {
                    quarter = 1;
                }
            }
            if (reportperiod.DayStart.Month == 4)
            {
                if (reportperiod.DayEnd.Month == 6)
                {
                    quarter = 2;
                }
            }
            if (reportperiod.DayStart.Month == 7)
            {
                if (reportperiod.DayEnd.Month == 9)
                {
                    quarter = 3;
                }
            }
            if (reportperiod.DayStart.Month == 10)
            {
                if (reportperiod.DayEnd.Month == 12)
                {
                    quarter = 4;
                }
            }
            return quarter.ToString().PadLeft(2, '0');
        }

		#region "Windows Form Designer Generated Code "
		
		/// <summary>
		/// Releases the components container when disposing and then lets the base form clean up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates the five controls, positions them on the base form's groupBox and wires the
		/// click handlers. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs put off
		/// layout until every property is set.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnCancel = new GARRERIAButton();
            this.btnOk = new GARRERIAButton();
            this.cboPeriod = new GARRERIASingleComboCom();
            this.txtTaxDataFolder = new GARRERIATextCom();
            this.btnFolder = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
			#region " Property Window"
			
			// 
			// this
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 116);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;            
            this.MinimizeBox = false;
            this.Name = "FrmExportPrints";
            this.Text = "FrmExportPrints";
			#endregion

			#region " Panel 1 "

			groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
			groupBox.Appearance.Options.UseBackColor = true;
			groupBox.BlankWidth = 2;
			#region " Button Cancel "

            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(246, 77);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "Bỏ qua";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			#endregion

			#region " Button Ok "
						
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(165, 77);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 33;
            this.btnOk.Text = "Đồng ý";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);

			#endregion
			
			#region " Combo Period "

			this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Kỳ số liệu:";            
            this.cboPeriod.Location = new System.Drawing.Point(37, 12);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(289, 21);
            this.cboPeriod.TabIndex = 32;
            this.cboPeriod.Text = "Kỳ số liệu:";			
			#endregion

            #region " Text Folder"
       
            this.txtTaxDataFolder.BackColor = System.Drawing.Color.Transparent;
            this.txtTaxDataFolder.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTaxDataFolder.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTaxDataFolder.HelpText = "";
            this.txtTaxDataFolder.LabelLength = 125;
            this.txtTaxDataFolder.LabelText = "Thư mục phần mềm thuế:";
            this.txtTaxDataFolder.Location = new System.Drawing.Point(37, 39);
            this.txtTaxDataFolder.Name = "txtTaxDataFolder";
            this.txtTaxDataFolder.Size = new System.Drawing.Size(264, 21);
            this.txtTaxDataFolder.TabIndex = 36;
            this.txtTaxDataFolder.Text = "Thư mục phần mềm thuế:";
            #endregion

            #region " Button Folder"

            this.btnFolder.HelpText = "";
            this.btnFolder.Location = new System.Drawing.Point(302, 39);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(24, 23);
            this.btnFolder.TabIndex = 37;
            this.btnFolder.Text = "...";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
			#endregion

			#region " Add Control to Panel 1 "

			this.groupBox.Controls.Add(this.btnFolder);
            this.groupBox.Controls.Add(this.txtTaxDataFolder);
			this.groupBox.Controls.Add(this.btnCancel);
			this.groupBox.Controls.Add(this.btnOk);
			this.groupBox.Controls.Add(this.cboPeriod);
			this.groupBox.Dock = DockStyle.Fill;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
			this.groupBox.Size = new System.Drawing.Size(355, 116);
			#endregion

			#endregion
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);            
            this.ResumeLayout(false);
		}
        /// <summary>
        /// Created in InitializeComponent and wired to btnFolder_Click.
        /// </summary>
        private GARRERIAButton btnFolder;
        /// <summary>
        /// Holds the tax folder path; it is read by ExportData and written by the constructor and
        /// by btnFolder_Click.
        /// </summary>
        private GARRERIATextCom txtTaxDataFolder;
		#endregion

	}
}
