using System;
using System.Data;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// The piece of the electricity / water meter reading screen that the other pieces use and
    /// none holds: its controls, its manager (Electric_IndexManager) and its construction. The
    /// header is the customer (txtPr_Detail_ID), the month and the totals; the grid holds one line
    /// a meter (ELECTRIC_INDEX_DETAIL).
    /// </summary>
    public partial class FrmElectric_Meter_Index
    {
        private System.ComponentModel.IContainer components;
        protected Electric_IndexManager electric_meter_manager;
        private object vat_tax_rate = 0;

        protected GARRERIANameIDCom txtPr_Detail_ID;
        protected GARRERIANumericCom txtMonth;
        protected GARRERIAComboCom cboVatTax;
        protected GARRERIAComboCom cboCurrency;
        protected GARRERIANumericCom txtExchange_Rate_Extra;
        protected GARRERIAReadOnlyNumericCom txtTotal_Used;
        protected GARRERIAReadOnlyNumericCom txtAmountOrig;
        protected GARRERIAReadOnlyNumericCom txtAmount;
        protected GARRERIAReadOnlyNumericCom txtAmountOrig_Vat;
        protected GARRERIAReadOnlyNumericCom txtAmount_Vat;
        protected GARRERIAReadOnlyNumericCom txtTotalAmount_Orig;
        protected GARRERIAReadOnlyNumericCom txtTotal_Amount;
        private GARRERIAButton cmdPayment;

        public FrmElectric_Meter_Index()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The readings of the transaction tranid (ELECTRIC or WATER).
        /// </summary>
        public FrmElectric_Meter_Index(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain)
        {
            InitializeComponent();
            TranId = tranid;
            Name = Name + "_" + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();
            FocusControl = txtPr_Detail_ID;
        }

        public override void LoadData()
        {
            ObjectManager = new Electric_IndexManager(GARRERIAMain, TranId);
            electric_meter_manager = (Electric_IndexManager)ObjectManager;
        }

        public override void BindHeaderControls()
        {
            string table = electric_meter_manager.electric_index.TableName;
            txtPr_Detail_ID.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, table + ".PR_DETAIL_ID");
            txtMonth.NumericTextBox.DataBindings.Add("EditValue", ObjectManager.DataSet, table + ".MONTH");
            cboVatTax.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, table + ".VAT_TAX_ID");
            cboCurrency.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, table + ".CURRENCY_ID");
            txtExchange_Rate_Extra.NumericTextBox.DataBindings.Add("EditValue", ObjectManager.DataSet, table + ".EXCHANGE_RATE_EXTRA");
            txtTotal_Used.NumericTextBox.DataBindings.Add("EditValue", ObjectManager.DataSet, table + ".TOTAL_USED");
        }

        public override void BindGrid()
        {
            Electric_Index_Detail detail = electric_meter_manager.electric_index_detail;
            Grid.CreateGrid(ObjectManager.DataSet, detail.DataTable, detail.TableName);
            AccGrid.AddColumns(GARRERIAMain, Grid, detail.FieldCollection, detail.DataTable);
            Grid.BindData();
        }

        public override void SetControls()
        {
            txtPr_Detail_ID.Set(GARRERIAMain, ObjectManager.DataSet, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList, string.Empty, true);
            cboVatTax.Set(GARRERIAMain, "DM_VAT_TAX", ObjectManager.DataSet, "VAT_TAX_ID", "VAT_TAX_NAME", ComboComType.NameID, false);
            cboCurrency.Set(GARRERIAMain, "DM_CURRENCY", ObjectManager.DataSet, "CURRENCY_ID", "CURRENCY_NAME", ComboComType.IDOnly, false);
            txtMonth.SetDecimalPlace(0);
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            txtExchange_Rate_Extra.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
            txtTotal_Used.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
            txtAmountOrig.SetDecimalPlace(decimalAmountOrig);
            txtAmountOrig_Vat.SetDecimalPlace(decimalAmountOrig);
            txtTotalAmount_Orig.SetDecimalPlace(decimalAmountOrig);
            txtAmount.SetDecimalPlace(decimalAmount);
            txtAmount_Vat.SetDecimalPlace(decimalAmount);
            txtTotal_Amount.SetDecimalPlace(decimalAmount);
        }

        /// <summary>
        /// Refills the reading history of the meter lines from startrow on for the entered month
        /// (as entering a meter number does); a meter with no reading that month gets the index
        /// value.
        /// </summary>
        private void UpdateDataIndex(string index, int startrow)
        {
            DataTable detail = ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"];
            for (int i = startrow; i < detail.Rows.Count; i++)
            {
                DataRow row = detail.Rows[i];
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                DataTable history = electric_meter_manager.GetDataWater(txtMonth.NumericTextBox.EditValue.ToString(), txtPr_Detail_ID.txtID.EditValue.ToString(), row["METER_NO"].ToString(), ((DateTime)ObjectManager.DataSet.Tables["ELECTRIC_INDEX"].Rows[0]["TRAN_DATE"]).Year.ToString());
                if (history.Rows.Count > 0)
                {
                    row["INDEX_1"] = Convert.ToDouble(history.Rows[0]["EVERAGE"].ToString());
                    row["INDEX_2"] = Convert.ToDouble(history.Rows[0]["INDEX_1"].ToString());
                    row["INDEX_3"] = Convert.ToDouble(history.Rows[0]["INDEX_2"].ToString());
                    row["BEGIN_INDEX"] = Convert.ToDouble(history.Rows[0]["EVERAGE"].ToString());
                }
                else
                {
                    row["INDEX_1"] = Convert.ToDouble(index);
                    row["INDEX_2"] = Convert.ToDouble(index);
                    row["INDEX_3"] = Convert.ToDouble(index);
                    row["BEGIN_INDEX"] = Convert.ToDouble(index);
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtPr_Detail_ID = new GARRERIANameIDCom();
            this.txtMonth = new GARRERIANumericCom();
            this.cboVatTax = new GARRERIAComboCom();
            this.cboCurrency = new GARRERIAComboCom();
            this.txtExchange_Rate_Extra = new GARRERIANumericCom();
            this.txtTotal_Used = new GARRERIAReadOnlyNumericCom();
            this.txtAmountOrig = new GARRERIAReadOnlyNumericCom();
            this.txtAmount = new GARRERIAReadOnlyNumericCom();
            this.txtAmountOrig_Vat = new GARRERIAReadOnlyNumericCom();
            this.txtAmount_Vat = new GARRERIAReadOnlyNumericCom();
            this.txtTotalAmount_Orig = new GARRERIAReadOnlyNumericCom();
            this.txtTotal_Amount = new GARRERIAReadOnlyNumericCom();
            this.cmdPayment = new GARRERIAButton();
            this.SuspendLayout();
            System.Windows.Forms.Control[] header = { txtPr_Detail_ID, txtMonth, cboVatTax, cboCurrency, txtExchange_Rate_Extra, txtTotal_Used };
            string[] headerNames = { "txtPr_Detail_ID", "txtMonth", "cboVatTax", "cboCurrency", "txtExchange_Rate_Extra", "txtTotal_Used" };
            for (int i = 0; i < header.Length; i++)
            {
                header[i].Name = headerNames[i];
                header[i].Location = new System.Drawing.Point(5 + (i / 3) * 360, 5 + (i % 3) * 22);
                header[i].Size = new System.Drawing.Size(350, 20);
                header[i].TabIndex = i;
                this.groupHeader.Controls.Add(header[i]);
            }
            System.Windows.Forms.Control[] bottom = { txtAmountOrig, txtAmountOrig_Vat, txtTotalAmount_Orig, txtAmount, txtAmount_Vat, txtTotal_Amount };
            string[] bottomNames = { "txtAmountOrig", "txtAmountOrig_Vat", "txtTotalAmount_Orig", "txtAmount", "txtAmount_Vat", "txtTotal_Amount" };
            for (int i = 0; i < bottom.Length; i++)
            {
                bottom[i].Name = bottomNames[i];
                bottom[i].Location = new System.Drawing.Point(5 + (i % 3) * 230, 3 + (i / 3) * 22);
                bottom[i].Size = new System.Drawing.Size(220, 20);
                this.groupBottom.Controls.Add(bottom[i]);
            }
            this.cmdPayment.Name = "cmdPayment";
            this.cmdPayment.Location = new System.Drawing.Point(720, 5);
            this.cmdPayment.Size = new System.Drawing.Size(110, 23);
            this.groupHeader.Controls.Add(this.cmdPayment);
            this.cmdPayment.Click += new System.EventHandler(this.cmdPayment_Click);
            this.cboVatTax.ComboChange += new System.EventHandler(this.cboVatTax_ComboChange);
            this.cboCurrency.ComboChange += new System.EventHandler(this.cboCurrency_ComboChange);
            this.txtExchange_Rate_Extra.Leave += new System.EventHandler(this.txtExchange_Rate_Extra_Leave);
            this.txtMonth.Leave += new System.EventHandler(this.txtMonth_Leave);
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Name = "FrmElectric_Meter_Index";
            this.ResumeLayout(false);
        }
    }
}
