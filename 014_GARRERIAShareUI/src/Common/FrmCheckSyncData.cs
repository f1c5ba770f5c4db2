/*
 * Lets the user pick a date range and compares point-of-sale records for the current organization
 * between two sources. One source is reached through a Communicate object built from the
 * SERVICE_URL setting in the transfer service config file; the other is the same queries run on
 * GARRERIAMain.DbMain. cmdOK_Click checks that the config file exists and that DATA_LOG has no row
 * with IS_UPLOAD=0, and only then creates mCommunicate and calls CheckPosSale. CheckPosSale loads
 * five table pairs (sales, sale details, ledger, warehouse, VAT transactions), deletes through the
 * service each row whose key has no match in DbMain, and collects parent sale keys of matched rows
 * whose compared columns differ. Any exception is passed to the ExceptionManager and leaves the
 * form open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.TransferData;
using GARRERIA.ShareBusiness;

namespace GARRERIA.ShareUI.Common
{
    /// <summary>
    /// Dialog whose layout comes from InitializeComponent and whose work starts from the OK button.
    /// </summary>
    public class FrmCheckSyncData : FrmBaseForm
    {
        private GARRERIAButton cmdOK;
        private GARRERIAButton cmdClose;
        private GARRERIADateCom txtDay_Start;
        private ProgressBar pgBar;
        private GARRERIADateCom txtDay_End;
        /// <summary>
        /// Stays null in the shown code, so the Dispose override skips it.
        /// </summary>
        private Container components = null;
        /// <summary>
        /// Service connection. It is null until cmdOK_Click builds it from the config file, and
        /// CheckPosSale dereferences it, so CheckPosSale may only run after that assignment.
        /// </summary>
        private Communicate mCommunicate = null;
        /// <summary>
        /// Builds only the controls and passes no main object to the base form. The cmdOK handler
        /// reads GARRERIAMain, so the other constructor is the one that can run the check.
        /// </summary>
        public FrmCheckSyncData()
        {
            InitializeComponent(); 
        }
        /// <summary>
        /// Passes the main object and false to the base form, then loads the layout once the
        /// controls from InitializeComponent exist.
        /// </summary>
        public FrmCheckSyncData(GARRERIAMain garreriaMain) : base(garreriaMain,false)
        {
            InitializeComponent();
            LoadLayout();
        }
        /// <summary>
        /// Disposes the component container only when called with disposing true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Places both date pickers side by side in the inherited groupBox, with the buttons below
        /// them and the progress bar docked at the bottom. cmdClose also carries
        /// DialogResult.Cancel, so it both sets a cancel result and closes through its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOK = new GARRERIAButton();
            this.cmdClose = new GARRERIAButton();
            this.txtDay_Start = new GARRERIADateCom();
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.txtDay_End = new GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.txtDay_End);
            this.groupBox.Controls.Add(this.pgBar);
            this.groupBox.Controls.Add(this.txtDay_Start);
            this.groupBox.Controls.Add(this.cmdOK);
            this.groupBox.Controls.Add(this.cmdClose);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new System.Drawing.Size(346, 122);
            // 
            // cmdOK
            // 
            this.cmdOK.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdOK.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdOK.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdOK.Appearance.Options.UseBackColor = true;
            this.cmdOK.Appearance.Options.UseFont = true;
            this.cmdOK.Appearance.Options.UseForeColor = true;
            this.cmdOK.HelpText = "";
            this.cmdOK.Location = new System.Drawing.Point(80,64);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 19;
            this.cmdOK.Text = "Đồng ý";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdClose.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdClose.Appearance.Options.UseBackColor = true;
            this.cmdClose.Appearance.Options.UseFont = true;
            this.cmdClose.Appearance.Options.UseForeColor = true;
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.HelpText = "";
            this.cmdClose.Location = new System.Drawing.Point(192, 64);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 20;
            this.cmdClose.Text = "Bỏ qua";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 60;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(12, 24);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(155, 20);
            this.txtDay_Start.TabIndex = 21;
            this.txtDay_Start.Text = "Từ ngày:";
            // 
            // pgBar
            // 
            this.pgBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgBar.Location = new System.Drawing.Point(0, 105);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(346, 17);
            this.pgBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pgBar.TabIndex = 24;
            // 
            // txtDay_End
            // 
            this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 60;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(180, 24);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(155, 20);
            this.txtDay_End.TabIndex = 25;
            this.txtDay_End.Text = "Đến ngày:";
            // 
            // FrmCheckSyncData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(346, 122);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmCheckSyncData";
            this.Text = "Kiểm tra đồng bộ dữ liệu";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion  
        #region -- Event --
        /// <summary>
        /// Closes without running any check; no state has been changed at this point.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Each guard that fails throws a GARRERIAException with a message key. The success message
        /// and Close are reached only when CheckPosSale returns without throwing.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is the application folder from Functions.GetPathName plus the service's
                // config file. The same path is loaded again below to read the service address.
                if (System.IO.File.Exists(Functions.GetPathName()+"Service\\GARRERIA.TransferData.exe.config"))
                {
                    // COUNT(*) always returns exactly one row, so Rows[0][0] exists. Any pending
                    // upload, for example a count of 3, sends control to the else branch and stops
                    // the check.
                    if (Convert.ToInt32(GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT COUNT(*) FROM DATA_LOG WHERE IS_UPLOAD=0"), "DATA_LOG").Rows[0][0]) == 0)
                    {
                        System.Xml.XmlDocument aDoc= new System.Xml.XmlDocument();
                        aDoc.Load(Functions.GetPathName() + "Service\\GARRERIA.TransferData.exe.config");
                        // The XPath selects the appSettings add element whose key is SERVICE_URL.
                        // If that element is missing, SelectSingleNode returns null, and the
                        // resulting NullReferenceException is reported by the catch below.
                        mCommunicate = new Communicate(GARRERIAMain, aDoc.DocumentElement.SelectSingleNode("/configuration/appSettings/add[@key='SERVICE_URL']").Attributes["value"].Value);
                        // Runs only after mCommunicate has been assigned on the line above.
                        CheckPosSale();
                    }
                    else
                    {
                        // Raised when DATA_LOG still holds rows with IS_UPLOAD=0.
                        throw new GARRERIAException("MSG_DATA_UPLOAD_NO_FINISHED");
                    }
                }
                else
                {
                    // Raised when the transfer service config file is not found.
                    throw new GARRERIAException("MSG_TRANSFER_SERVICE_CONFIG_NOT_AVAILABLE");
                }
                // Reached only if no guard or step in CheckPosSale threw.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_JOB_COMPLETE"));
                this.Close();
            }
            catch (Exception ex)
            {
                // Every failure, including empty date pickers or a missing config key, ends here,
                // and the form stays open for another try.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        #region Private functions
        /// <summary>
        /// All queries are built first, so every table pair is loaded before any row is compared or
        /// deleted. Each table gets a primary key because Rows.Find needs one and throws
        /// MissingPrimaryKeyException without it.
        /// </summary>
        private void CheckPosSale()
        {
            // Unboxing EditValue to DateTime throws if a picker is empty. cmdOK_Click's catch then
            // reports the error before any query runs.
            DateTime aDay_Start = (DateTime)this.txtDay_Start.DateTime.EditValue;
            DateTime aDay_End = (DateTime)this.txtDay_End.DateTime.EditValue;
            // Both bounds are inclusive, so a sale dated exactly on the end day is included. Sale
            // rows are also limited to the logged-in user's OrganizationID.
            DataTable tblPOS_SALE = mCommunicate.DoLoadDataTable("select PR_KEY,TRAN_DATE,TRAN_NO,PR_DETAIL_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID " +
                                                                    "from POS_SALE WHERE ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(aDay_Start) + " and TRAN_DATE <= "+Functions.ParseDate(aDay_End), "POS_SALE");
            tblPOS_SALE.PrimaryKey = new DataColumn[] { tblPOS_SALE.Columns["PR_KEY"] };


            // Detail rows are chosen by their parent sale's date and organization through FR_KEY,
            // not by any date of their own.
            DataTable tblPOS_SALE_DETAIL = mCommunicate.DoLoadDataTable("select PR_KEY,FR_KEY,ITEM_ID,UNIT_ID,QUANTITY,QUANTITY_WH,AMOUNT,VAT_TAX_AMOUNT,FIXED_AMOUNT,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID " +
                                                                   "from POS_SALE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM POS_SALE WHERE POS_SALE.PR_KEY=POS_SALE_DETAIL.FR_KEY AND ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(aDay_Start) + " and TRAN_DATE <= " + Functions.ParseDate(aDay_End) + ")" , "POS_SALE_DETAIL");
            tblPOS_SALE_DETAIL.PrimaryKey = new DataColumn[] { tblPOS_SALE_DETAIL.Columns["PR_KEY"] };


            // Same query as the service-side POS_SALE load, run on DbMain, so the two tables can
            // be matched row by row on PR_KEY.
            DataTable clnPOS_SALE = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,TRAN_DATE,TRAN_NO,PR_DETAIL_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID " +
                                                                    "from POS_SALE WHERE ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(aDay_Start) + " and TRAN_DATE <= " + Functions.ParseDate(aDay_End)) ,"POS_SALE");
            clnPOS_SALE.PrimaryKey = new DataColumn[] { clnPOS_SALE.Columns["PR_KEY"] };


            DataTable clnPOS_SALE_DETAIL = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,FR_KEY,ITEM_ID,UNIT_ID,QUANTITY,QUANTITY_WH,AMOUNT,VAT_TAX_AMOUNT,FIXED_AMOUNT,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID " +
                                                                   "from POS_SALE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM POS_SALE WHERE POS_SALE.PR_KEY=POS_SALE_DETAIL.FR_KEY AND ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(aDay_Start) + " and TRAN_DATE <= " + Functions.ParseDate(aDay_End) + ")")  ,"POS_SALE_DETAIL");
            clnPOS_SALE_DETAIL.PrimaryKey = new DataColumn[] { clnPOS_SALE_DETAIL.Columns["PR_KEY"] };

            // Ledger rows must match a sale on TRAN_ID, PR_KEY and ORGANIZATION_ID, and are
            // filtered by the ledger's own TRAN_DATE. A ledger row dated outside the range is left
            // out even if its sale is inside it.
            DataTable tblLEDGER = mCommunicate.DoLoadDataTable("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,ACCOUNT_ID,ACCOUNT_ID_CONTRA,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID,QUANTITY " +
                                                                    "from LEDGER  WHERE EXISTS(SELECT 'TRUE' FROM POS_SALE WHERE POS_SALE.TRAN_ID=LEDGER.TRAN_ID AND POS_SALE.PR_KEY=LEDGER.PR_KEY AND POS_SALE.ORGANIZATION_ID=LEDGER.ORGANIZATION_ID AND POS_SALE.ORGANIZATION_ID='"+ GARRERIAMain.UserInfo.OrganizationID + "' and LEDGER.TRAN_DATE >= " + Functions.ParseDate(aDay_Start) + " and LEDGER.TRAN_DATE <= " + Functions.ParseDate(aDay_End) + ")", "LEDGER");
            tblLEDGER.PrimaryKey = new DataColumn[] { tblLEDGER.Columns["PR_KEY_LEDGER"] };

            DataTable clnLEDGER = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,ACCOUNT_ID,ACCOUNT_ID_CONTRA,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID,QUANTITY " +
                                                                    "from LEDGER  WHERE EXISTS(SELECT 'TRUE' FROM POS_SALE WHERE POS_SALE.TRAN_ID=LEDGER.TRAN_ID AND POS_SALE.PR_KEY=LEDGER.PR_KEY AND POS_SALE.ORGANIZATION_ID=LEDGER.ORGANIZATION_ID AND POS_SALE.ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and LEDGER.TRAN_DATE >= " + Functions.ParseDate(aDay_Start) + " and LEDGER.TRAN_DATE <= " + Functions.ParseDate(aDay_End) + ")"), "LEDGER");
            clnLEDGER.PrimaryKey = new DataColumn[] { clnLEDGER.Columns["PR_KEY_LEDGER"] };

            // The key column is selected as PR_KEY_warehouse but read later as PR_KEY_WAREHOUSE.
            // DataTable column lookup ignores case when only one column matches, so both names
            // reach the same column.
            DataTable tblWAREHOUSE = mCommunicate.DoLoadDataTable("select PR_KEY_warehouse,PR_KEY,PR_KEY_DETAIL,WAREHOUSE_ID,ITEM_ID,ITEM_OP_ID,ITEM_SOURCE_ID,QUANTITY,UNIT_PRICE,AMOUNT " +
                                                                      "from warehouse  WHERE EXISTS(SELECT 'TRUE' FROM POS_SALE WHERE POS_SALE.TRAN_ID=warehouse.TRAN_ID AND POS_SALE.PR_KEY=warehouse.PR_KEY AND POS_SALE.ORGANIZATION_ID=warehouse.ORGANIZATION_ID AND POS_SALE.ORGANIZATION_ID='"+ GARRERIAMain.UserInfo.OrganizationID + "' and warehouse.TRAN_DATE >= " + Functions.ParseDate(aDay_Start) + " and warehouse.TRAN_DATE <= " + Functions.ParseDate(aDay_End) + ")", "warehouse");
            tblWAREHOUSE.PrimaryKey = new DataColumn[] { tblWAREHOUSE.Columns["PR_KEY_warehouse"] };

            DataTable clnWAREHOUSE = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_warehouse,PR_KEY,PR_KEY_DETAIL,WAREHOUSE_ID,ITEM_ID,ITEM_OP_ID,ITEM_SOURCE_ID,QUANTITY,UNIT_PRICE,AMOUNT " +
                                                                        "from warehouse  WHERE EXISTS(SELECT 'TRUE' FROM POS_SALE WHERE POS_SALE.TRAN_ID=warehouse.TRAN_ID AND POS_SALE.PR_KEY=warehouse.PR_KEY AND POS_SALE.ORGANIZATION_ID=warehouse.ORGANIZATION_ID AND POS_SALE.ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and warehouse.TRAN_DATE >= " + Functions.ParseDate(aDay_Start) + " and warehouse.TRAN_DATE <= " + Functions.ParseDate(aDay_End) + ")"), "warehouse");
            clnWAREHOUSE.PrimaryKey = new DataColumn[] { clnWAREHOUSE.Columns["PR_KEY_warehouse"] };

            // VAT rows link to sales through TRAN_ID_ORIG and PR_KEY_ORIG and are filtered by
            // TRAN_DATE_ORIG, so their own PR_KEY is a different key from the sale's.
            DataTable tblVAT_TRANSACTION = mCommunicate.DoLoadDataTable("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM,AMOUNT,VAT_TAX_ID " +
                                                                      "from vat_transaction  WHERE EXISTS(SELECT 'TRUE' FROM POS_SALE WHERE POS_SALE.TRAN_ID=vat_transaction.TRAN_ID_ORIG AND POS_SALE.PR_KEY=vat_transaction.PR_KEY_ORIG AND POS_SALE.ORGANIZATION_ID=vat_transaction.ORGANIZATION_ID AND POS_SALE.ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and vat_transaction.TRAN_DATE_ORIG >= " + Functions.ParseDate(aDay_Start) + " and vat_transaction.TRAN_DATE_ORIG <= " + Functions.ParseDate(aDay_End) + ")", "vat_transaction");
            tblVAT_TRANSACTION.PrimaryKey = new DataColumn[] { tblVAT_TRANSACTION.Columns["PR_KEY"] };

            DataTable clnVAT_TRANSACTION = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM,AMOUNT,VAT_TAX_ID " +
                                                                        "from vat_transaction  WHERE EXISTS(SELECT 'TRUE' FROM POS_SALE WHERE POS_SALE.TRAN_ID=vat_transaction.TRAN_ID_ORIG AND POS_SALE.PR_KEY=vat_transaction.PR_KEY_ORIG AND POS_SALE.ORGANIZATION_ID=vat_transaction.ORGANIZATION_ID AND POS_SALE.ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and vat_transaction.TRAN_DATE_ORIG >= " + Functions.ParseDate(aDay_Start) + " and vat_transaction.TRAN_DATE_ORIG <= " + Functions.ParseDate(aDay_End) + ")"), "vat_transaction");
            clnVAT_TRANSACTION.PrimaryKey = new DataColumn[] { clnVAT_TRANSACTION.Columns["PR_KEY"] };


            // One delete list per table, filled with service-side keys that have no matching row
            // in DbMain.
            List<Guid> aListDelPosSaleClient = new List<Guid>();
            List<Guid> aListDelPosSaleDetailClient = new List<Guid>();
            List<Guid> aListDelLedgerClient = new List<Guid>();
            List<Guid> aListDelWarehouseClient = new List<Guid>();
            List<Guid> aListDelVatTransactionClient = new List<Guid>();

            // Gathers sale keys for any sale that has a changed row in any of the five tables. A
            // sale can be added more than once, once per differing row that points to it.
            List<Guid> aListUpdatePosSaleClient = new List<Guid>();

            #region/////thừa bên máy khách
            // Example: the service returns sales A, B and C while DbMain returns A and C. Find
            // fails only for B, so only B goes into the delete list.
            foreach (DataRow R in tblPOS_SALE.Rows)
            {
                if (clnPOS_SALE.Rows.Find(R["PR_KEY"])==null)
                {
                    aListDelPosSaleClient.Add((Guid)R["PR_KEY"]);
                }
            }
            foreach(DataRow R in tblPOS_SALE_DETAIL.Rows)
            {
                if (clnPOS_SALE_DETAIL.Rows.Find(R["PR_KEY"])==null)
                {
                    aListDelPosSaleDetailClient.Add((Guid)R["PR_KEY"]);
                }
            }
            foreach(DataRow R in tblLEDGER.Rows)
            {
                if (clnLEDGER.Rows.Find(R["PR_KEY_LEDGER"])==null)
                {
                    aListDelLedgerClient.Add((Guid)R["PR_KEY_LEDGER"]);
                }
            }
            foreach(DataRow R in tblWAREHOUSE.Rows)
            {
                // Uses the upper-case column name, which resolves to PR_KEY_warehouse through the
                // case-insensitive lookup.
                if (clnWAREHOUSE.Rows.Find(R["PR_KEY_WAREHOUSE"])==null)
                {
                    aListDelWarehouseClient.Add((Guid)R["PR_KEY_WAREHOUSE"]);
                }
            }
            foreach(DataRow R in tblVAT_TRANSACTION.Rows)
            {
                if (clnVAT_TRANSACTION.Rows.Find(R["PR_KEY"])==null)
                {
                    aListDelVatTransactionClient.Add((Guid)R["PR_KEY"]);
                }
            }
            #endregion
            // Deletes start only after all five lists are complete, and sales are deleted before
            // their detail, ledger, warehouse and VAT rows. Each statement also matches
            // ORGANIZATION_ID, so a key can only remove a row of the current organization.
            foreach(Guid aGuid in aListDelPosSaleClient)
            {
                mCommunicate.ExecuteNonQuery("delete from POS_SALE WHERE PR_KEY='" + aGuid.ToString() + "' and ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'");
            }
            foreach(Guid aGuid in aListDelPosSaleDetailClient)
            {
                mCommunicate.ExecuteNonQuery("delete from POS_SALE_DETAIL WHERE PR_KEY='" + aGuid.ToString() + "' and ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'");
            }
            foreach(Guid aGuid in aListDelLedgerClient)
            {
                mCommunicate.ExecuteNonQuery("delete from LEDGER WHERE PR_KEY_LEDGER='" + aGuid.ToString() + "' and ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'");
            }
            foreach(Guid aGuid in aListDelWarehouseClient)
            {
                mCommunicate.ExecuteNonQuery("delete from WAREHOUSE WHERE PR_KEY_WAREHOUSE='" + aGuid.ToString() + "' and ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'");
            }
            foreach(Guid aGuid in aListDelVatTransactionClient)
            {
                mCommunicate.ExecuteNonQuery("delete from VAT_TRANSACTION WHERE PR_KEY='" + aGuid.ToString() + "' and ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'");
            }
            #region//////Thiếu phía máy client
            // Only rows present on both sides are compared here. Rows missing from DbMain were
            // already handled by the delete lists above.
            foreach (DataRow R in tblPOS_SALE.Rows)
            {
                DataRow R1 = clnPOS_SALE.Rows.Find(R["PR_KEY"]);
                if (R1!=null)
                {
                    // Checks the date, number, warehouse, option, source and detail id columns. A
                    // difference in any one of them is enough to flag the sale.
                    if ((DateTime)R1["TRAN_DATE"] != (DateTime)R["TRAN_DATE"] || (string)R1["TRAN_NO"] != (string)R["TRAN_NO"]
                        || (string)R1["WAREHOUSE_ID"]!=(string)R["WAREHOUSE_ID"] || (string)R1["ITEM_OP_ID"]!=(string)R["ITEM_OP_ID"] 
                        || (string)R1["ITEM_SOURCE_ID"] != (string)R["ITEM_SOURCE_ID"] || (string)R1["PR_DETAIL_ID"]!=(string)R["PR_DETAIL_ID"])
                    {
                        aListUpdatePosSaleClient.Add((Guid)R["PR_KEY"]);
                    }
                }
            }
            // Detail rows are compared on item, unit, both quantities, amounts, tax and the
            // warehouse-related ids.
            foreach(DataRow R in tblPOS_SALE_DETAIL.Rows)
            {
                DataRow R1 = clnPOS_SALE_DETAIL.Rows.Find(R["PR_KEY"]);
                if (R1!=null)
                {
                    if((string)R1["ITEM_ID"]!=(string)R["ITEM_ID"] || (decimal)R1["QUANTITY"]!=(decimal)R["QUANTITY"] 
                        || (decimal)R1["QUANTITY_WH"]!=(decimal)R["QUANTITY_WH"] || (decimal)R1["AMOUNT"] != (decimal)R["AMOUNT"]
                        || (decimal)R1["VAT_TAX_AMOUNT"]!=(decimal)R["VAT_TAX_AMOUNT"] || (decimal)R1["FIXED_AMOUNT"]!=(decimal)R["FIXED_AMOUNT"]
                        || (string)R1["WAREHOUSE_ID"]!=(string)R["WAREHOUSE_ID"] || (string)R1["ITEM_OP_ID"]!=(string)R["ITEM_OP_ID"]
                        || (string)R1["ITEM_SOURCE_ID"]!=(string)R["ITEM_SOURCE_ID"] || (string)R1["UNIT_ID"]!=(string)R["UNIT_ID"])
                        {
                            // Adds the parent sale's key (FR_KEY), not the detail row's own key.
                            // For example, a detail row of sale A with QUANTITY 2 on one side and
                            // 3 on the other flags A.
                            aListUpdatePosSaleClient.Add((Guid)R["FR_KEY"]);
                        }
                }
            }
            // Ledger rows are compared on item, quantity, amount and the detail, job and expense
            // ids. Account columns are loaded but not compared.
            foreach(DataRow R in tblLEDGER.Rows)
            {
                DataRow R1 = clnLEDGER.Rows.Find(R["PR_KEY_LEDGER"]);
                if (R1!=null)
                {
                    if ((string)R1["ITEM_ID"] != (string)R["ITEM_ID"] || (decimal)R1["QUANTITY"] != (decimal)R["QUANTITY"]
                        || (decimal)R1["AMOUNT"]!=(decimal)R["AMOUNT"] || (string)R1["PR_DETAIL_ID"]!=(string)R["PR_DETAIL_ID"]
                        || (string)R1["JOB_ID"]!=(string)R["JOB_ID"] || (string)R1["EXPENSE_ID"]!=(string)R["EXPENSE_ID"])
                        {
                            // PR_KEY here is the sale key the ledger row was matched on, so the
                            // sale, not the ledger entry, is flagged.
                            aListUpdatePosSaleClient.Add((Guid)R["PR_KEY"]);
                        }
                }
            }
            foreach(DataRow R in tblWAREHOUSE.Rows)
            {
                DataRow R1 = clnWAREHOUSE.Rows.Find(R["PR_KEY_WAREHOUSE"]);
                if (R1!=null)
                {
                    if ((string)R1["ITEM_ID"]!=(string)R["ITEM_ID"] || (decimal)R1["QUANTITY"]!=(decimal)R["QUANTITY"]
                        || (decimal)R1["AMOUNT"]!=(decimal)R["AMOUNT"] || (string)R1["WAREHOUSE_ID"]!=(string)R["WAREHOUSE_ID"]
                        || (string)R1["ITEM_SOURCE_ID"]!=(string)R["ITEM_SOURCE_ID"] || (string)R1["ITEM_OP_ID"]!=(string)R["ITEM_OP_ID"])
                        {
                            aListUpdatePosSaleClient.Add((Guid)R["PR_KEY"]);
                        }
                }
            }
            // VAT rows are compared on original date, VAT number, item, both amounts, tax id and
            // detail id.
            foreach(DataRow R in tblVAT_TRANSACTION.Rows)
            {
                DataRow R1 = clnVAT_TRANSACTION.Rows.Find(R["PR_KEY"]);
                if (R1 != null)
                {
                    if ((DateTime)R1["TRAN_DATE_ORIG"]!=(DateTime)R["TRAN_DATE_ORIG"] || (string)R1["VAT_TRAN_NO"]!=(string)R["VAT_TRAN_NO"]
                        || (string)R1["ITEM_ID"] != (string)R["ITEM_ID"] || (decimal)R1["AMOUNT_ITEM"]!=(decimal)R["AMOUNT_ITEM"]
                        || (decimal)R1["AMOUNT"]!=(decimal)R["AMOUNT"] || (string)R1["VAT_TAX_ID"]!=(string)R["VAT_TAX_ID"]
                        || (string)R1["PR_DETAIL_ID"]!=(string)R["PR_DETAIL_ID"])
                        {
                            // PR_KEY_ORIG points back to the sale, so a changed VAT line flags its
                            // originating sale.
                            aListUpdatePosSaleClient.Add((Guid)R["PR_KEY_ORIG"]);
                        }
                }
            }
            #endregion
        }
        #endregion
    }
}
