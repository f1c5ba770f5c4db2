/*
 * Shows email-sending records in a list grid and, once the Email button is pressed, runs automatic
 * email sending on a one-minute timer until the form closes. Timer ticks call Scada_Timer_Start,
 * which uses mHold to skip a tick while an earlier run is still in progress. AutoPrints separately
 * goes through active organizations that have today's matching prints rows with no PDF_FILE row,
 * points the user's organization context and working year at each one, and runs UpdateSale and
 * then UpdatePosSale. Those two load each matching voucher, draw an unused ten-character code and
 * pass the voucher to Export. Export writes files into a fresh temporary directory, records the
 * code on success and then removes the directory.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.AccUI.Prints;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Prints;
using System.IO;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.POSBusiness.Sale;
using System.Timers;
using GARRERIA.Base.Controls;

namespace GARRERIA.AccUI.Systems
{
    public partial class FrmEmail_Sending : FrmDataList
    {
        /// <summary>
        /// Set while a tick is sending, so a tick that finds it true does nothing; it is cleared in
        /// finally so that a failed run does not block later ticks.
        /// </summary>
        private bool mHold;
        /// <summary>
        /// The one running timer, kept so a later click or closing the form can stop and dispose
        /// it; it is null before the first click and after close.
        /// </summary>
        private System.Timers.Timer mScadaTimer;

        /// <summary>
        /// Builds the controls only; unlike the other constructors it binds no grid and loads no
        /// layout.
        /// </summary>
        public FrmEmail_Sending()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first with the list key. Then controls are built, the grid is
        /// bound, and grid settings, actions and saved layout are applied in that order. BindGrid
        /// reads DataObject, so DataObject must be set before BindGrid runs.
        /// </summary>
        public FrmEmail_Sending(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "EMAIL_SENDING")
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// Hands an existing DataSet, table name, condition, value and empty flag to the base; the
        /// setup steps after it match the other constructor.
        /// </summary>
        public FrmEmail_Sending(Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// Elapsed handler of System.Timers.Timer, which runs on a thread-pool thread rather than
        /// the UI thread when no synchronizing object is set.
        /// </summary>
        private void Scada_Timer_Start(object sender, ElapsedEventArgs e)
        {
            if (!mHold)
            {
                try
                {
                    mHold = true;
                    // A new Email object is built on each tick. AutoEmail runs before
                    // AutoEmailFail, so an exception in the first skips the second for that tick.
                    GARRERIA.ShareUI.Common.Email.Email email = new GARRERIA.ShareUI.Common.Email.Email(this.GARRERIAMain);
                    email.AutoEmail();
                    email.AutoEmailFail();
                }
                catch (Exception ex)
                {
                    // Reported through the background handler, since no user action is waiting on
                    // this tick.
                    GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                }
                finally
                {
                    mHold = false;
                }
            }
        }

        /// <summary>
        /// SELECT mode wraps the form's existing DataSet; every other mode constructs Email_Sending
        /// with a true flag instead.
        /// </summary>
        public override void LoadData()
        {
            if (this.Mode == Base.Classes.ListMode.SELECT)
            {
                this.DataObject = new GARRERIA.ShareUI.Common.Email.Email_Sending(this.GARRERIAMain, DataSet);
            }
            else
            {
                this.DataObject = new GARRERIA.ShareUI.Common.Email.Email_Sending(this.GARRERIAMain, true);
            }
        }

        public override void BindGrid()
        {
            // Creates the grid on the data object's table and then gives each field a column type
            // from GetFieldInfo: dates for EMAIL_DATE and SENDING_DATE, a check box for
            // IS_PROCESS, and text for the rest.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            // PR_KEY is the only text column passed true; all other text columns pass false.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), true);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("EMAIL_DATE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMAIL_FROM"), false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMAIL_TO"), false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMAIL_CC"), false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMAIL_BCC"), false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("SUBJECT"), false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("BODY"), false);


            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_PROCESS"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("STATUS"), false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("SENDING_DATE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COMMENTS"), false);
            // BindData runs only after every column has been declared.
            this.grid.BindData();
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                // Ticks every 60000 ms, one minute. Each click replaces the previous timer, which
                // is stopped and disposed, so only one timer runs at a time.
                if (mScadaTimer != null)
                {
                    mScadaTimer.Stop();
                    mScadaTimer.Dispose();
                }
                System.Timers.Timer scada_timer = new System.Timers.Timer(60000);
                scada_timer.Elapsed += new System.Timers.ElapsedEventHandler(Scada_Timer_Start);
                mScadaTimer = scada_timer;
                scada_timer.Enabled = true;
            }
            catch (Base.Systems.GARRERIAException ex)
            {
                // Errors while creating the timer go to the exception manager instead of escaping
                // the click handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Stops and disposes the timer on close so that no new ticks start after the form is gone.
        /// Setting the field to null makes a second close pass harmless.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (mScadaTimer != null)
            {
                mScadaTimer.Stop();
                mScadaTimer.Dispose();
                mScadaTimer = null;
            }
            base.OnFormClosed(e);
        }
        public void AutoPrints()
        {
            // Saved so the finally block can put WorkingYear back, even when an organization's
            // processing throws.
            var savedWorkingYear = GARRERIAMain.WorkingYear;
            try
            {
                // Lists organizations with prints dated today that have no PDF_FILE row for their
                // key, a matching ledger or warehouse row, and the STATUS_PRINTS value shown.
                string query = @"SELECT distinct ORGANIZATION_ID FROM prints where TRAN_DATE = " + Functions.ParseDate(DateTime.Today.Date) + @" and not exists(select 'true' from pdf_File where prints.pr_key=PDF_FILE.pr_key)
                    and  (exists(select 'true' from ledger where ledger.pr_key=prints.pr_key)
                    or exists(select 'true' from warehouse where warehouse.pr_key=prints.pr_key))
                    and prints.STATUS_PRINTS = 'PHATHANH'";
                DataTable dtOrganization = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), "dt");
                // Keying on ORGANIZATION_ID lets Rows.Find test each active organization with one
                // lookup; DISTINCT in the query keeps the key unique.
                dtOrganization.PrimaryKey = new DataColumn[] { dtOrganization.Columns["ORGANIZATION_ID"] };
                // Organizations are visited in the order of the active DM_ORGANIZATION rows; those
                // absent from dtOrganization are skipped.
                DataTable dt_org = GARRERIAMain.TableManager.LoadTableWithFilter("DM_ORGANIZATION", "ACTIVE=1");
                foreach (DataRow org in dt_org.Rows)
                {
                    if (dtOrganization.Rows.Find(org["ORGANIZATION_ID"]) != null)
                    {
                        // UpdateSale and UpdatePosSale read OrganizationID from UserInfo for their
                        // query parameter, so it must be set first; the sub-organization flag and
                        // the independent parent are derived from dt_org.
                        GARRERIAMain.UserInfo.OrganizationID = org["ORGANIZATION_ID"].ToString();
                        GARRERIAMain.UserInfo.IsSubOrg = Dm_Organization.IsSubOrganization(GARRERIAMain, dt_org, GARRERIAMain.UserInfo.OrganizationID);
                        GARRERIAMain.UserInfo.ParentOrganizationID = Dm_Organization.GetIndependantParentOrganization(dt_org, GARRERIAMain.UserInfo.OrganizationID);
                        // WorkingYear is set to today's year for every organization before the
                        // exports run, and restored afterwards.
                        GARRERIAMain.WorkingYear = DateTime.Today.Year;
                        // Sales run before POS sales for each organization. An exception that
                        // escapes either one reaches the outer catch and stops the remaining
                        // organizations.
                        UpdateSale();
                        UpdatePosSale();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                GARRERIAMain.WorkingYear = savedWorkingYear;
            }
        }
        private void UpdateSale()
        {
            // Uses the same date, PDF, ledger/warehouse and status filters as AutoPrints, narrowed
            // to the listed transaction ids and the current organization.
            string query = @"SELECT DISTINCT PR_KEY,TRAN_ID,TRAN_NO FROM prints where TRAN_DATE = " + Functions.ParseDate(DateTime.Today.Date) + @" and not exists(select 'true' from pdf_File where prints.pr_key=PDF_FILE.pr_key)
        and tran_id in ('BH5','XDCNB5','XDCNB2','XDCNB_ADJUST2','HDKHAC','XDCNB2_ADJUST3')
and  (exists(select 'true' from ledger where ledger.pr_key=prints.pr_key)
or exists(select 'true' from warehouse where warehouse.pr_key=prints.pr_key))
and prints.STATUS_PRINTS ='PHATHANH'
            AND ORGANIZATION_ID=@ORGANIZATION_ID";
            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // In ADO.NET a CommandTimeout of zero removes the time limit on the command.
            dbcommand.CommandTimeout = 0;
            DbParameter organizationParameter = dbcommand.CreateParameter();
            organizationParameter.ParameterName = "@ORGANIZATION_ID";
            // A null OrganizationID is replaced by an empty string so the parameter always carries
            // a value.
            organizationParameter.Value = (object)GARRERIAMain.UserInfo.OrganizationID ?? string.Empty;
            dbcommand.Parameters.Add(organizationParameter);
            DataTable dt_sale = GARRERIAMain.DbMain.LoadDataTable(dbcommand, "DT");
            // One manager is reused for all rows. It starts on BH5, and its TranId changes only
            // when a row's trimmed TRAN_ID differs, so consecutive rows of the same type keep the
            // current setting.
            GARRERIA.AccBusiness.Sale.SaleManager voucherManager = new GARRERIA.AccBusiness.Sale.SaleManager(GARRERIAMain, "BH5");
            foreach (DataRow dr in dt_sale.Rows)
            {
                if (voucherManager.TranId != dr["TRAN_ID"].ToString().Trim())
                {
                    voucherManager.TranId = dr["TRAN_ID"].ToString();
                }
                voucherManager.LoadRecordWithPrkey(dr["PR_KEY"]);
                // A voucher that fails IsValidRow(0) after loading is skipped without an error.
                if (voucherManager.sale.IsValidRow(0))
                {
                    try
                    {
                        // Codes are redrawn until CheckExitsCode reports one not already used. The
                        // surrounding try logs a failed export in the background and moves on to
                        // the next row.
                        string code = PrintsExport.GeneratedCode(10);
                        while (PrintsExport.CheckExitsCode(GARRERIAMain, code))
                        {
                            code = PrintsExport.GeneratedCode(10);
                        }
                        Export(voucherManager, code);
                    }
                    catch (Exception ex)
                    {
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }
            }
        }
        private void UpdatePosSale()
        {
            // POS variant: only the two POS transaction ids, and only a warehouse match counts,
            // not a ledger one.
            string query = @"SELECT DISTINCT PR_KEY,TRAN_ID,TRAN_NO FROM prints where TRAN_DATE=" + Functions.ParseDate(DateTime.Today.Date) + @" and not exists(select ')true' from pdf_File where prints.pr_key=PDF_FILE.pr_key)
        and tran_id in ('POS_SALE_HDDT','POS_SALE_XLHDDT')
and  exists(select 'true' from WAREHOUSE where WAREHOUSE.pr_key=prints.pr_key)
and prints.STATUS_PRINTS ='PHATHANH'
            AND ORGANIZATION_ID=@ORGANIZATION_ID";
            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            dbcommand.CommandTimeout = 0;
            DbParameter organizationParameter = dbcommand.CreateParameter();
            organizationParameter.ParameterName = "@ORGANIZATION_ID";
            organizationParameter.Value = (object)GARRERIAMain.UserInfo.OrganizationID ?? string.Empty;
            dbcommand.Parameters.Add(organizationParameter);
            DataTable dt_Possale = GARRERIAMain.DbMain.LoadDataTable(dbcommand, "DT");

            // Starts on POS_SALE_HDDT and switches TranId per row the same way UpdateSale does.
            GARRERIA.POSBusiness.Sale.Pos_SaleManager voucherManager = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(GARRERIAMain, "POS_SALE_HDDT");
            foreach (DataRow dr in dt_Possale.Rows)
            {
                if (voucherManager.TranId != dr["TRAN_ID"].ToString().Trim())
                {
                    voucherManager.TranId = dr["TRAN_ID"].ToString();
                }
                voucherManager.LoadRecordWithPrkey(dr["PR_KEY"]);
                // Invalid POS vouchers are skipped silently, as in UpdateSale.
                if (voucherManager.Pos_Sale.IsValidRow(0))
                {
                    try
                    {

                        string code = PrintsExport.GeneratedCode(10);
                        while (PrintsExport.CheckExitsCode(GARRERIAMain, code))
                        {
                            code = PrintsExport.GeneratedCode(10);
                        }
                        Export(voucherManager, code);
                    }
                    catch (Exception ex)
                    {
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }
            }
        }
        /// <summary>
        /// Works from the first object in voucherManaer.ObjectList, so a voucher must already be
        /// loaded.
        /// </summary>
        private void Export(ManagerBase voucherManaer, string code)
        {
            string directories_tempfile = string.Empty;
            string FileToCreate = string.Empty;
            // A new GUID-named directory under the temp folder gives each call its own place for
            // files.
            directories_tempfile = GARRERIA.AccUI.Prints.PrintsExport.getForderTemp() + System.Guid.NewGuid().ToString();
            string directories = string.Empty;
            string VND = string.Empty;
            DataRow dr = null;
            GARRERIA.AccUI.Prints.PrintsExport.CreateDirectory(directories_tempfile);
            string XMLFile = string.Empty;
            // The name joins VAT_TRAN_NO, PRINTS_ID and VAT_TRAN_SERIE, with "/" replaced by "_",
            // and the server date. For example, the values 0001, A/1 and C/22 give 0001_A_1_C_22_
            // followed by the yyyy-MM-dd date and ".xml".
            XMLFile = directories_tempfile + @"\" + voucherManaer.ObjectList[0].GetValue("VAT_TRAN_NO").ToString().Replace("/", "_") + "_" + voucherManaer.ObjectList[0].GetValue("PRINTS_ID").ToString().Replace("/", "_") + "_" + voucherManaer.ObjectList[0].GetValue("VAT_TRAN_SERIE").ToString().Replace("/", "_") + "_" + Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd") + ".xml";
            // The same name without the directory, passed to Export as the file URL part.
            string fileUrlPath = voucherManaer.ObjectList[0].GetValue("VAT_TRAN_NO").ToString().Replace("/", "_") + "_" + voucherManaer.ObjectList[0].GetValue("PRINTS_ID").ToString().Replace("/", "_") + "_" + voucherManaer.ObjectList[0].GetValue("VAT_TRAN_SERIE").ToString().Replace("/", "_") + "_" + Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd") + ".xml";
            string prkey = string.Empty;
            string prints_id = voucherManaer.ObjectList[0].GetValue("PRINTS_ID").ToString();
            // Looks up the DM_PRINTS row for this PRINTS_ID. When none is found, dr is null: prkey
            // stays empty, and the report name stays empty unless IS_NEW_XML supplies one.
            dr = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", prints_id);
            string new_reportname = string.Empty;
            // With IS_NEW_XML on, GetReportName by PR_KEY is tried first, and DM_PRINTS
            // REPORT_NAME is used only when it returns empty; otherwise DM_PRINTS is the only
            // source.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
            {
                new_reportname = GARRERIA.AccUI.Prints.PrintsExport.GetReportName(GARRERIAMain, voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString());
                if (new_reportname == string.Empty && dr != null)
                {
                    new_reportname = dr["REPORT_NAME"].ToString();
                }

            }
            else if (dr != null)
            {
                new_reportname = dr["REPORT_NAME"].ToString();
            }
            if (dr != null && voucherManaer != null)
            {
                prkey = voucherManaer.ObjectList[0].GetValue("PR_KEY").ToString();
            }
            // Same full path as XMLFile.
            string attachmentfile = directories_tempfile + @"\" + voucherManaer.ObjectList[0].GetValue("VAT_TRAN_NO").ToString().Replace("/", "_") + "_" + voucherManaer.ObjectList[0].GetValue("PRINTS_ID").ToString().Replace("/", "_") + "_" + voucherManaer.ObjectList[0].GetValue("VAT_TRAN_SERIE").ToString().Replace("/", "_") + "_" + Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd") + ".xml";
            VND = ShareBusiness.Prints.PrintsForm.VND;
            // Only a successful export records the code through Create_Sale_Prints_Warehouse.
            if (GARRERIA.AccUI.Prints.PrintsExport.Export(GARRERIAMain, voucherManaer, XMLFile, attachmentfile, directories_tempfile, prkey, code, VND, fileUrlPath, new_reportname, dr))
            {
                voucherManaer.Create_Sale_Prints_Warehouse(code);
            }
            // The temporary directory is removed after Export returns, whether it reported success
            // or not.
            GARRERIA.AccUI.Prints.PrintsExport.DeleteDirectories(directories_tempfile);
        }
    }
}
