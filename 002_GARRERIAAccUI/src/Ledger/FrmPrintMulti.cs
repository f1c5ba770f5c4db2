/*
 * This form prints, in one batch, every transaction of a chosen type that falls within a date
 * range, using one output layout stored in the database. The constructor loads the active
 * transaction types into mDataSet, binds them to the transaction combo and fills the period combo,
 * which seeds the two date editors. Choosing a transaction type reloads the list of its output
 * layouts and caches its TRAN_CLASS in tran_class. The print button branches on that cached class.
 * For each matching row it loads the record into the matching manager, builds a report from the
 * layout file and hands it to FrmTranPrintOutput.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.AccBusiness.Sale;
using DevExpress.XtraEditors;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using DevExpress.XtraReports.UI;


using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using System.IO;

using GARRERIA.Base.Business;
using GARRERIA.AccBusiness.Voucher;
using GARRERIA.AccBusiness.Journal;

namespace GARRERIA.AccUI.Ledger
{
    public class FrmPrintMulti : FrmBaseForm
    {
        /// <summary>
        /// Holds the SYS_TRAN rows loaded by LoadData, so it must be filled before SetControls
        /// binds txtTranId to it.
        /// </summary>
        DataSet mDataSet;
        /// <summary>
        /// Builds the controls only; no data is loaded and neither combo is bound or filled.
        /// </summary>
        public FrmPrintMulti()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: controls must exist before LoadData and SetControls use them. Setting
        /// SelectedIndex to 0 expects LoadReportPeriod to return at least one period; the first
        /// period's start and end then become the initial date range.
        /// </summary>
        public FrmPrintMulti(GARRERIAMain ftsmain) : base(ftsmain, false)
        {
            InitializeComponent();
            LoadData();
            LoadLayout();
            SetControls();

            ArrayList cacKy = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cboPeriod.Set(cacKy);
            cboPeriod.ComboBox.SelectedIndex = 0;
            
            ReportPeriod period = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
            txtDay_Start.DateTime.EditValue = period.DayStart;
            txtDay_End.DateTime.EditValue = period.DayEnd;
        }
        /// <summary>
        /// The managers below are replaced on every loop pass in btnPrint_Click, so after a batch
        /// each holds only the last record printed.
        /// </summary>
        private VoucherManager vouchermanager;
        private SaleManager salemanager;
        private PurchaseManager purchasemanager;
        /// <summary>
        /// Cached class of the selected transaction type, set only in txtTranId_ComboChange; it
        /// stays null until a type is chosen, and then no print branch matches.
        /// </summary>
        private string tran_class;
        private SOManager so;
        private JournalManager journalmanager;

        private System.ComponentModel.IContainer components;
        private GARRERIASingleComboCom cboPeriod;
        public GARRERIADateCom txtDay_Start;
        public GARRERIADateCom txtDay_End;
        private GARRERIAListBox ListReport;
        private GARRERIAComboCom txtTranId;
        private GARRERIAShadowPanel garreriaShadowPanel1;
        private GARRERIAButton btnPrint;

        /// <summary>
        /// Binds txtTranId to the SYS_TRAN table in mDataSet, with TRAN_ID as the value and
        /// TRAN_NAME as the displayed text.
        /// </summary>
        private void SetControls()
        {
            txtTranId.Set(GARRERIAMain, "SYS_TRAN", mDataSet, "TRAN_ID", "TRAN_NAME", ComboComType.NameOnly, false);
        }

        /// <summary>
        /// Copies the chosen period's bounds into the date editors. The editors are left editable
        /// only when the period's start equals its end, so a period of that kind lets the user type
        /// a custom range, while other periods lock the range. A negative SelectedIndex means
        /// nothing is chosen and changes nothing.
        /// </summary>
        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (cboPeriod != null && cboPeriod.ComboBox.SelectedIndex >= 0)
                {
                    ReportPeriod period = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                    txtDay_Start.DateTime.EditValue = period.DayStart;
                    txtDay_End.DateTime.EditValue = period.DayEnd;

                    if (period.DayStart == period.DayEnd)
                    {
                        txtDay_Start.Enabled = true;
                        txtDay_End.Enabled = true;
                    }
                    else
                    {
                        txtDay_Start.Enabled = false;
                        txtDay_End.Enabled = false;
                    }
                }
            }
            catch (System.Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }


        /// <summary>
        /// Loads active transaction types of the five classes handled by btnPrint_Click into
        /// mDataSet, ordered by class and then by id, so types of one class appear together in the
        /// combo.
        /// </summary>
        private void LoadData()
        {
            mDataSet = new DataSet();
            GARRERIAMain.TableManager.LoadTableByCommand(mDataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME,TRAN_CLASS", "ACTIVE=1 and TRAN_CLASS in ('KT','SALE','PURCHASE','SO','JOURNAL')", "SELECT TRAN_ID,TRAN_NAME FROM SYS_TRAN WHERE ACTIVE=1 and TRAN_CLASS in ('KT','SALE','PURCHASE','SO','JOURNAL') ORDER BY TRAN_CLASS,TRAN_ID");
        }

        /// <summary>
        /// Rebuilds ListReport from the active SYS_TRAN_OUTPUT rows of the selected transaction,
        /// ordered by PR_KEY. A row whose ORGANIZATION_ID is empty is shared and listed for every
        /// organization; other rows are listed only for the user's own organization. The casts to
        /// decimal and short unbox the column values directly, so the columns must come back with
        /// exactly those types or an InvalidCastException is thrown.
        /// </summary>
        private void LoadOutputList()
        {
            ListReport.Items.Clear();
            string firstSql = "select PR_KEY,OUTPUT_NAME,IS_COPY from SYS_TRAN_OUTPUT where tran_id="
              + GARRERIAMain.BuildParameterName("tran_id")
              + " and (ORGANIZATION_ID='' OR ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + ") and active=1 ORDER BY PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(firstSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, txtTranId.ComboBox.EditValue.ToString());
            GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            foreach (DataRow row in GARRERIAMain.DbMain.LoadDataTable(cmd, "SYS_TRAN_OUTPUT").Rows)
            {
                TransactionOutputObject obj = new TransactionOutputObject((decimal)row["pr_key"], row["output_name"].ToString(), (short)row["is_copy"]);
                ListReport.Items.Add(obj);
            }
        }

        /// <summary>
        /// Writes the REPORT_FILE_DATA bytes of one output row to a new temporary .repx file and
        /// returns its path. When there is no such row, or the column is NULL, no file is written
        /// and an empty string is returned.
        /// </summary>
        public string GetFile(decimal pr_key)
        {
            // lay du lieu tu database ra folder temp ngoài win
            string sql = "SELECT REPORT_FILE_DATA FROM SYS_TRAN_OUTPUT WHERE PR_KEY=" + GARRERIAMain.BuildParameterName("PR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // The key is passed as DbType.Currency, which carries the decimal PR_KEY taken from
            // TransactionOutputObject.
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Currency, pr_key);
            Object value = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (value != null && value != DBNull.Value)
            {
                byte[] buffer = (byte[])value;
                string targetfile = Functions.GetTempFilePathWithExtension(".repx");
                FileStream target = new FileStream(targetfile, FileMode.Create, FileAccess.Write);
                target.Write(buffer, 0, buffer.Length);
                target.Close();

                return targetfile;
            }
            return string.Empty;
        }

        /// <summary>
        /// Same read as the overload above, but it writes the bytes to the path the caller
        /// supplies, creating or overwriting that file. It writes nothing when the row or its data
        /// is missing.
        /// </summary>
        public void GetFile(decimal pr_key, string filename)
        {
            string sql = "SELECT REPORT_FILE_DATA FROM SYS_TRAN_OUTPUT WHERE PR_KEY=" + GARRERIAMain.BuildParameterName("PR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Currency, pr_key);
            Object value = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (value != null && value != DBNull.Value)
            {
                byte[] buffer = (byte[])value;
                FileStream target = new FileStream(filename, FileMode.Create, FileAccess.Write);
                target.Write(buffer, 0, buffer.Length);
                target.Close();
            }
        }

        /// <summary>
        /// class containt 3 attribute (Pr_Key, Output_Name, Is_copy) of table sys_tran_output
        /// </summary>
        public class TransactionOutputObject
        {
            /// <summary>
            /// Wraps one SYS_TRAN_OUTPUT row so it can sit in ListReport. ToString returns
            /// Output_Name, and that is the text the list box shows for the item.
            /// </summary>
            public TransactionOutputObject(decimal key, string outputname, short iscopy)
            {
                this.Is_Copy = iscopy;
                this.Pr_Key = key;
                this.Output_Name = outputname;
            }
            public decimal Pr_Key;
            public string Output_Name;
            public short Is_Copy;
            public override string ToString()
            {
                return Output_Name;
            }
        }
        /// <summary>
        /// Load danh sach output of selected transactions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTranId_ComboChange(object sender, EventArgs e)
        {
            // The output list is reloaded first, and the class is looked up afterwards. If
            // GetRowByID finds no row, tran_class keeps the value from the previous selection.
            LoadOutputList();
            DataRow r = ObjectBase.GetRowByID(GARRERIAMain, "SYS_TRAN", "TRAN_ID", txtTranId.ComboBox.EditValue.ToString());
            if (r != null) tran_class = r["TRAN_CLASS"].ToString();
        }

        /// <summary>
        /// Print sct
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Every branch below follows the same steps. It queries the class's own table with the
            // shared filter, then loads each row by PR_KEY into a new manager. It builds the
            // class's report from the chosen layout file and creates FrmTranPrintOutput with that
            // report. The form is closed straight after construction and is never shown. An empty
            // result shows MSG_INVOICE_NOT_FOUND instead. Any exception is passed to
            // ExceptionManager.
            try
            {
                // Both date bounds are inclusive and are formatted into the SQL text by
                // Functions.ParseDate. Only the transaction id is a bound parameter, and the
                // organization filter is appended last. Both date editors must hold DateTime
                // values, or the casts throw.
                string sql_where = " tran_date >= " + Functions.ParseDate((DateTime)txtDay_Start.DateTime.EditValue) + " and tran_date <= " + Functions.ParseDate((DateTime)txtDay_End.DateTime.EditValue) + " and Tran_id = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, null);
                string tranId = txtTranId.ComboBox.EditValue.ToString();
                DbCommand cmd;

                TransactionOutputObject temp = ListReport.SelectedItem as TransactionOutputObject;
                // With no layout selected, temp is null; no file is read and the switch below is
                // skipped, so the click does nothing.
                string reportfile = temp != null ? GetFile(temp.Pr_Key) : string.Empty;
                string strSql = string.Empty;
                // Each case matches an exact TRAN_CLASS value loaded from SYS_TRAN; a class
                // outside these five prints nothing.
                if (temp != null)
                    switch (tran_class)
                    {
                        case "KT":
                            strSql = "select * from VOUCHER where " + sql_where + " ORDER BY TRAN_DATE,TRAN_NO";
                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranId);

                            DataTable tableVoucher = GARRERIAMain.DbMain.LoadDataTable(cmd, "VOUCHER_VIEW");
                            if (tableVoucher.Rows.Count > 0)
                            {
                                foreach (DataRow row in tableVoucher.Rows)
                                {
                                    vouchermanager = new VoucherManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                    // LoadRecordWithPrkey loads the full record by key; the row
                                    // from the VOUCHER query only supplies the key and the
                                    // transaction id.
                                    vouchermanager.LoadRecordWithPrkey(row["PR_KEY"]);

                                    // The report is built from the temporary layout file returned
                                    // by GetFile. That argument is an empty string when the output
                                    // row had no stored data.
                                    var report = new Voucher.Rpt_Voucher(GARRERIAMain, vouchermanager, reportfile, 0, false);

                                    FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, 1);
                                    frm.Close();
                                }
                            }
                            else
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_INVOICE_NOT_FOUND"));
                            break;
                        case "SALE":
                            // VAT mode is switched on only for the ARINVOICE and PTHUK transaction
                            // ids; every other SALE id prints with isVat false.
                            bool isVat = false;
                            if (txtTranId.ComboBox.EditValue.ToString() == "ARINVOICE" || txtTranId.ComboBox.EditValue.ToString() == "PTHUK")
                            {
                                isVat = true;
                            }

                            strSql = "select * from SALE where " + sql_where + " ORDER BY TRAN_DATE,TRAN_NO";
                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranId);

                            DataTable tableTran = GARRERIAMain.DbMain.LoadDataTable(cmd, "SALE_TRAN_VIEW");
                            if (tableTran.Rows.Count > 0)
                            {
                                foreach (DataRow row in tableTran.Rows)
                                {
                                    salemanager = new SaleManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                    salemanager.LoadRecordWithPrkey(row["PR_KEY"]);

                                    // Unlike the voucher report, the sale report also receives the
                                    // isVat flag and an empty string argument.
                                    var report = new Sale.Rpt_Sale(GARRERIAMain, salemanager, reportfile, 0, isVat, string.Empty, false);

                                    FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, 1);
                                    frm.Close();
                                }
                            }
                            else
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_INVOICE_NOT_FOUND"));
                            break;
                        case "PURCHASE":
                            // The PURCHASE branch mirrors the SALE branch, with APINVOICE and PTK
                            // as the ids that turn on VAT mode.
                            bool isVat1 = false;
                            if (txtTranId.ComboBox.EditValue.ToString() == "APINVOICE" || txtTranId.ComboBox.EditValue.ToString() == "PTK")
                            {
                                isVat1 = true;
                            }

                            strSql = "select * from PURCHASE where " + sql_where + " ORDER BY TRAN_DATE,TRAN_NO";
                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranId);

                            DataTable tableTran1 = GARRERIAMain.DbMain.LoadDataTable(cmd, "PURCHASE_TRAN_VIEW");
                            if (tableTran1.Rows.Count > 0)
                            {
                                foreach (DataRow row in tableTran1.Rows)
                                {
                                    purchasemanager = new PurchaseManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                    purchasemanager.LoadRecordWithPrkey(row["PR_KEY"]);

                                    var report = new Purchase.Rpt_Purchase(GARRERIAMain, purchasemanager, reportfile, 0, isVat1, string.Empty);

                                    FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, 1);
                                    frm.Close();
                                }
                            }
                            else
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_INVOICE_NOT_FOUND"));
                            break;
                        case "SO":
                            // SO records are printed with Rpt_SO, which takes no VAT flag.
                            strSql = "select * from SO where " + sql_where + " ORDER BY TRAN_DATE,TRAN_NO";
                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranId);

                            DataTable table = GARRERIAMain.DbMain.LoadDataTable(cmd, "SO_VIEW");
                            if (table.Rows.Count > 0)
                            {
                                foreach (DataRow row in table.Rows)
                                {
                                    so = new SOManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                    so.LoadRecordWithPrkey(row["PR_KEY"]);

                                    var report = new Sale.Rpt_SO(GARRERIAMain, so, reportfile, 0, string.Empty);

                                    FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, 1);
                                    frm.Close();
                                }
                            }
                            else
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_INVOICE_NOT_FOUND"));
                            break;
                        case "JOURNAL":
                            // JOURNAL records use Rpt_Journal, which takes only the manager, the
                            // layout file and a zero argument.
                            strSql = "select * from JOURNAL where " + sql_where + " ORDER BY TRAN_DATE,TRAN_NO";
                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranId);

                            DataTable table2 = GARRERIAMain.DbMain.LoadDataTable(cmd, "JOURNAL_VIEW");
                            if (table2.Rows.Count > 0)
                            {
                                foreach (DataRow row in table2.Rows)
                                {
                                    journalmanager = new JournalManager(GARRERIAMain, row["TRAN_ID"].ToString());
                                    journalmanager.LoadRecordWithPrkey(row["PR_KEY"]);

                                   
                                    var report = new Journal.Rpt_Journal(GARRERIAMain, journalmanager, reportfile, 0);

                                    FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, 1);
                                    frm.Close();
                                }
                            }
                            else
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_INVOICE_NOT_FOUND"));
                            break;
                    }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer container when it was created, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the period, date, transaction and print controls in the inherited groupBox on the
        /// left, and ListReport in a shadow panel on the right. It also wires cboPeriod and
        /// txtTranId changes and the print click to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboPeriod = new GARRERIASingleComboCom();
            this.txtDay_Start = new GARRERIADateCom();
            this.txtDay_End = new GARRERIADateCom();
            this.ListReport = new GARRERIAListBox();
            this.txtTranId = new GARRERIAComboCom();
            this.garreriaShadowPanel1 = new GARRERIAShadowPanel();
            this.btnPrint = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
            this.garreriaShadowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.cboPeriod);
            this.groupBox.Controls.Add(this.txtDay_Start);
            this.groupBox.Controls.Add(this.txtDay_End);
            this.groupBox.Controls.Add(this.txtTranId);
            this.groupBox.Controls.Add(this.btnPrint);
            this.groupBox.Location = new System.Drawing.Point(15, 1);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(357, 194);
            // 
            // cboPeriod
            // 
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Kỳ số liệu:";
            this.cboPeriod.Location = new System.Drawing.Point(9, 7);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(326, 20);
            this.cboPeriod.TabIndex = 31;
            this.cboPeriod.Text = "Kỳ số liệu:";
            this.cboPeriod.ComboChange += new ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelText = "Từ ngày";
            this.txtDay_Start.Location = new System.Drawing.Point(9, 32);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(160, 20);
            this.txtDay_Start.TabIndex = 32;
            this.txtDay_Start.Text = "Từ ngày";
            // 
            // txtDay_End
            // 
            this.txtDay_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelText = "Đến ngày";
            this.txtDay_End.Location = new System.Drawing.Point(175, 32);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(160, 20);
            this.txtDay_End.TabIndex = 33;
            this.txtDay_End.Text = "Đến ngày";
            // 
            // ListReport
            // 
            this.ListReport.FormattingEnabled = true;
            this.ListReport.Location = new System.Drawing.Point(6, 7);
            this.ListReport.Name = "ListReport";
            this.ListReport.Size = new System.Drawing.Size(212, 173);
            this.ListReport.TabIndex = 2;
            // 
            // txtTranId
            // 
            this.txtTranId.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTranId.HelpText = "";
            this.txtTranId.IsChanged = false;
            this.txtTranId.LabelText = "Mã chứng từ";
            this.txtTranId.Location = new System.Drawing.Point(9, 58);
            this.txtTranId.Name = "txtTranId";
            this.txtTranId.Size = new System.Drawing.Size(160, 20);
            this.txtTranId.TabIndex = 37;
            this.txtTranId.Text = "Mã chứng từ";
            this.txtTranId.ComboChange += new System.EventHandler(this.txtTranId_ComboChange);
            // 
            // garreriaShadowPanel1
            // 
            this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel1.Controls.Add(this.ListReport);
            this.garreriaShadowPanel1.Location = new System.Drawing.Point(378, 1);
            this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this.garreriaShadowPanel1.NoBorderColor = true;
            this.garreriaShadowPanel1.Size = new System.Drawing.Size(221, 194);
            this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.TabIndex = 2;
            this.garreriaShadowPanel1.Text = "garreriaShadowPanel1";
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.Location = new System.Drawing.Point(260, 161);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 38;
            this.btnPrint.Text = "Prints";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // FrmPrintMulti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 211);
            this.Controls.Add(this.garreriaShadowPanel1);
            this.Name = "FrmPrintMulti";
            this.Text = "FrmPrintMulti";
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.garreriaShadowPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
            this.garreriaShadowPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
