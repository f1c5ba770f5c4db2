/*
 * Sets up and loads the sale voucher form: it arranges the header groups and grid columns from
 * configuration, fills header defaults into new detail rows, and copies header fields in when a
 * source document is picked. LoadData has to run before the other methods, because it creates the
 * SaleManager that they read through salemanager. LayoutItems gives each group box a FlowLayout
 * and, when the IS_WAREHOUSE config is on, also places the groups on a GridBagLayout grid.
 * LoadLayout and LayoutGrid then hide or lock controls and columns by system and config flags. The
 * SBO and SII handlers copy partner, payment and currency values from the picked row and rerun the
 * matching change handlers.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.AccBusiness.Sale;
namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSale : FrmBase2
    {
        #region Public Functions
        
        /// <summary>
        /// - FrmSale
        /// - Aug 6th 2008            
        /// </summary>
        public override DataRow InsertDetail()
        {
            // The base class builds the row; this override only adds header defaults, so a null
            // row from the base is passed back untouched.
            DataRow R = base.InsertDetail();
            if (R != null)
            {
                // When the VAT column is hidden in the grid, the user cannot set VAT per line, so
                // the header VAT code shown in txtVat_Tax is copied into the new line instead.
                if (!Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible && txtVat_Tax.Visible)
                {
                    R["vat_tax_id"] = txtVat_Tax.txtID.EditValue.ToString();
                    // Rows.Find searches dm_vat_tax by its primary key; if the code is not found,
                    // the line keeps its VAT id but its vat_tax_rate is left as it was.
                    DataRow row = salemanager.GetDm("dm_vat_tax").Rows.Find(R["vat_tax_id"]);
                    if (row != null)
                    {
                        R["vat_tax_rate"] = row["vat_tax_rate"];
                    }
                    // EndEdit commits the pending column values on the row before it is returned
                    // to the grid.
                    R.EndEdit();
                }
                // Same rule for discount: if the grid hides the discount column but the header
                // discount control is shown, the header percentage becomes the line's
                // DISCOUNT_RATE.
                if (!Grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].Visible && txtDiscount.Visible)
                {
                    R["DISCOUNT_RATE"] = txtDiscount.txtPercent.EditValue.ToString();
                    R.EndEdit();
                }
            }
            return R;
        }
        #endregion

        #region Protected Functions
        /// <summary>
        /// FrmSale
        /// </summary>
        protected override void LayoutGrid()
        {
            // The base layout runs first; the hiding below only overrides columns whose values are
            // entered on the header instead of per line.
            base.LayoutGrid();
            // Each *_ON_HEADER config flag moves one field to the header; setting a grid column's
            // VisibleIndex to -1 removes that column from the visible grid.
            if (Convert.ToBoolean(ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER")))
                this.grid.ViewGrid.Columns["ITEM_OP_ID"].VisibleIndex = -1;
            if (Convert.ToBoolean(ObjectManager.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER")))
                this.grid.ViewGrid.Columns["ITEM_SOURCE_ID"].VisibleIndex = -1;
            if (Convert.ToBoolean(ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER")))
                this.grid.ViewGrid.Columns["WAREHOUSE_ID"].VisibleIndex = -1;
           
        }

        /// <summary>
        /// - FrmSale
        /// - Aug 6th 2008
        /// </summary>
        public override void LayoutItems()
        {

            #region Define Layout
            //////////////////////// groupPr_Detail 
            FlowLayout layoutPr_Detail = new FlowLayout();
            // Every group box gets its own FlowLayout, which arranges that group's child controls
            // in rows; Center, Near and Far set how each row is aligned.
            layoutPr_Detail.Alignment = FlowAlignment.Center;
            layoutPr_Detail.TopMargin = 3;
            layoutPr_Detail.BottomMargin = 3;
            layoutPr_Detail.HorzNearMargin = 5;
            layoutPr_Detail.VGap = 1;
            layoutPr_Detail.HGap = 0;
            layoutPr_Detail.ContainerControl = groupPr_Detail;
            layoutPr_Detail.AutoHeight = true;
            layoutPr_Detail.AutoLayout = true;

            //////////////////////// groupContract
            FlowLayout layoutContract = new FlowLayout();
            // The contract group is left-aligned and starts with AutoHeight off; the IS_WAREHOUSE
            // branch below switches it on.
            layoutContract.Alignment = FlowAlignment.Near;
            layoutContract.TopMargin = 3;
            layoutContract.BottomMargin = 3;
            layoutContract.HorzNearMargin = 5;
            layoutContract.VGap = 1;
            layoutContract.HGap = 4;
            layoutContract.ContainerControl = groupContract;
            layoutContract.AutoHeight = false;
            layoutContract.AutoLayout = true;
            //////////////////////// groupOther
            FlowLayout layoutOther = new FlowLayout();
            layoutOther.Alignment = FlowAlignment.Center;
            layoutOther.TopMargin = 3;
            layoutOther.BottomMargin = 3;
            layoutOther.HorzNearMargin = 5;
            layoutOther.VGap = 2;
            layoutOther.HGap = 4;
            layoutOther.ContainerControl = groupOther;
            layoutOther.AutoHeight = true;
            layoutOther.AutoLayout = true;

            //////////////////////// groupPayment
            FlowLayout layoutPayment = new FlowLayout();
            // The payment group also starts with AutoHeight off and has it switched on only in the
            // IS_WAREHOUSE branch.
            layoutPayment.Alignment = FlowAlignment.Center;
            layoutPayment.TopMargin = 3;
            layoutPayment.BottomMargin = 3;
            layoutPayment.HorzNearMargin = 5;
            layoutPayment.VGap = 1;
            layoutPayment.HGap = 4;
            layoutPayment.ContainerControl = groupPayment;
            layoutPayment.AutoHeight = false;
            layoutPayment.AutoLayout = true;
            //////////////////////// groupVat
            FlowLayout layoutVat = new FlowLayout();
            layoutVat.Alignment = FlowAlignment.Near;
            layoutVat.TopMargin = 3;
            layoutVat.BottomMargin = 3;
            layoutVat.HorzNearMargin = 5;
            layoutVat.VGap = 1;
            layoutVat.HGap = 4;
            layoutVat.ContainerControl = groupVat;
            layoutVat.AutoHeight = true;
            layoutVat.AutoLayout = true;

            //////////////////////// groupWarehouse
            FlowLayout layoutWarehouse = new FlowLayout();
            layoutWarehouse.Alignment = FlowAlignment.Center;
            layoutWarehouse.TopMargin = 3;
            layoutWarehouse.BottomMargin = 3;
            layoutWarehouse.HorzNearMargin = 5;
            layoutWarehouse.VGap = 1;
            layoutWarehouse.HGap = 4;
            layoutWarehouse.ContainerControl = groupWarehouse;
            layoutWarehouse.AutoHeight = true;
            layoutWarehouse.AutoLayout = true;

            //////////////////////// groupEmployee
            FlowLayout layoutEmployee = new FlowLayout();
            layoutEmployee.Alignment = FlowAlignment.Center;
            layoutEmployee.TopMargin = 3;
            layoutEmployee.BottomMargin = 3;
            layoutEmployee.HorzNearMargin = 5;
            layoutEmployee.VGap = 1;
            layoutEmployee.HGap = 4;
            layoutEmployee.ContainerControl = groupEmployee;
            layoutEmployee.AutoHeight = true;
            layoutEmployee.AutoLayout = true;
            
            //////////////////////// groupVoucher
            FlowLayout layoutVoucher = new FlowLayout();
            layoutVoucher.Alignment = FlowAlignment.Near;
            layoutVoucher.TopMargin = 3;
            layoutVoucher.BottomMargin = 3;
            layoutVoucher.HorzNearMargin = 5;
            layoutVoucher.VGap = 1;
            layoutVoucher.HGap = 4;
            layoutVoucher.ContainerControl = groupVoucher;
            layoutVoucher.AutoHeight = true;
            layoutVoucher.AutoLayout = true;

            //////////////////////// groupBottom1
            FlowLayout layoutBottom1 = new FlowLayout();
            // The two bottom groups use a wider horizontal gap of 15 and tighter margins of 2 than
            // the header groups.
            layoutBottom1.Alignment = FlowAlignment.Center;
            layoutBottom1.TopMargin = 2;
            layoutBottom1.BottomMargin = 2;
            layoutBottom1.HorzNearMargin = 10;
            layoutBottom1.VGap = 1;
            layoutBottom1.HGap = 15;
            layoutBottom1.ContainerControl = groupBottom1;
            layoutBottom1.AutoHeight = true;
            layoutBottom1.AutoLayout = true;

            //////////////////////// groupBottom2
            FlowLayout layoutBottom2 = new FlowLayout();
            layoutBottom2.Alignment = FlowAlignment.Center;
            layoutBottom2.TopMargin = 2;
            layoutBottom2.BottomMargin = 2;
            layoutBottom2.HorzNearMargin = 5;
            layoutBottom2.VGap = 1;
            layoutBottom2.HGap = 15;
            layoutBottom2.ContainerControl = groupBottom2;
            layoutBottom2.AutoHeight = true;
            layoutBottom2.AutoLayout = true;

            //////////////////////// Bottom
            FlowLayout layoutBottom = new FlowLayout();
            layoutBottom.Alignment = FlowAlignment.Center;
            layoutBottom.TopMargin = 2;
            layoutBottom.BottomMargin = 2;
            layoutBottom.HorzNearMargin = 5;
            layoutBottom.VGap = 1;
            layoutBottom.HGap = 4;
            layoutBottom.ContainerControl = groupBottom;
            layoutBottom.AutoHeight = true;
            layoutBottom.AutoLayout = true;

            // Amount fields are aligned to the far side with a far margin of 15, the only layout
            // here that uses HorzFarMargin instead of HorzNearMargin.
            FlowLayout layoutAmount = new FlowLayout();
            layoutAmount.Alignment = FlowAlignment.Far;
            layoutAmount.TopMargin = 2;
            layoutAmount.BottomMargin = 2;
            layoutAmount.HorzFarMargin = 15;
            layoutAmount.VGap = 1;
            layoutAmount.HGap = 14;
            layoutAmount.ContainerControl = groupAmount;
            layoutAmount.AutoHeight = true;
            layoutAmount.AutoLayout = true;
            #endregion

            #region Apply Layout for this Form
            //Check Value config
            if ((bool)salemanager.GetConfigValue("IS_WAREHOUSE"))
            {
                // groupOther
                groupOther.Width = this.groupHeader.Width - 20;
                // txtComments
                txtComments.Width = this.groupHeader.Width - 40;

                // Column 1 stacks the visible voucher, VAT, contract and payment groups from row i
                // = 1 downward; a hidden group takes no row.
                GridBagLayout layoutHeader = new GridBagLayout(this.groupHeader);
                int i = 1;
                int height = 0;
                // A single GridBagConstraints object is reused for every group, so each block sets
                // every field it needs again before calling SetConstraints.
                GridBagConstraints gbcHeader = new GridBagConstraints();
                if (IsVisible(groupVoucher))
                {
                    gbcHeader.GridPosX = 1;
                    gbcHeader.GridPosY = i;
                    gbcHeader.IpadX = 5;
                    gbcHeader.IpadY = 5;
                    gbcHeader.Fill = FillType.Horizontal;
                    // i is advanced after each placed group, so it always holds the next free row
                    // in column 1.
                    i++;
                    layoutHeader.SetConstraints(groupVoucher, gbcHeader);
                    height += groupVoucher.Height;
                }                
                if (IsVisible(groupVat))
                {
                    gbcHeader.GridPosX = 1;
                    gbcHeader.GridPosY = i;
                    gbcHeader.IpadX = 5;
                    gbcHeader.IpadY = 5;
                    gbcHeader.Fill = FillType.Horizontal;
                    i++;
                    layoutHeader.SetConstraints(groupVat, gbcHeader);
                    height += groupVat.Height;
                }
                if (IsVisible(groupContract))
                {
                    gbcHeader.GridPosX = 1;
                    gbcHeader.GridPosY = i;
                    gbcHeader.IpadX = 5;
                    gbcHeader.IpadY = 5;
                    gbcHeader.Fill = FillType.Horizontal;
                    i++;
                    layoutHeader.SetConstraints(groupContract, gbcHeader);
                    height += groupContract.Height;
                }
                if (IsVisible(groupPayment))
                {
                    gbcHeader.GridPosX = 1;
                    gbcHeader.GridPosY = i;
                    gbcHeader.IpadX = 5;
                    gbcHeader.IpadY = 5;
                    gbcHeader.Fill = FillType.Horizontal;
                    i++;
                    layoutHeader.SetConstraints(groupPayment, gbcHeader);
                    height += groupPayment.Height;
                }
                // Column 2 holds the partner group in row 1 and the warehouse group in row 2, with
                // Fill None so they keep their own size.
                gbcHeader.GridPosX = 2;
                gbcHeader.GridPosY = 1;
                gbcHeader.IpadX = 5;
                gbcHeader.IpadY = 5;
                gbcHeader.Fill = FillType.None;
                layoutHeader.SetConstraints(groupPr_Detail, gbcHeader);

                gbcHeader.GridPosX = 2;
                gbcHeader.GridPosY = 2;
                gbcHeader.IpadX = 5;
                gbcHeader.IpadY = 5;
                gbcHeader.Fill = FillType.None;
                layoutHeader.SetConstraints(groupWarehouse, gbcHeader);

                // groupOther spans both columns on the row below the column-1 stack, but never
                // above row 3, so it sits below the column-2 groups. For example, with only
                // voucher and VAT shown, i is 3 and groupOther goes on row 3; with all four shown,
                // i is 5 and it goes on row 5.
                gbcHeader.GridPosX = 1;
                if (i > 3)
                    gbcHeader.GridPosY = i;
                else
                    gbcHeader.GridPosY = 3;
                // CellSpanX = 2 stays set on the shared constraints, so the groupBOM block below
                // also spans both columns.
                gbcHeader.CellSpanX = 2;
                gbcHeader.IpadX = 5;
                gbcHeader.IpadY = 5;
                gbcHeader.Fill = FillType.Horizontal;
                layoutHeader.SetConstraints(groupOther, gbcHeader);
                i++;

                // groupBOM takes the row after groupOther, using the same minimum of row 3; for
                // example, if groupOther was on row 3, i is now 4 and groupBOM goes on row 4.
                if (IsVisible(groupBOM))
                {
                    gbcHeader.GridPosX = 1;
                    if (i > 3)
                        gbcHeader.GridPosY = i;
                    else
                        gbcHeader.GridPosY = 3;
                    gbcHeader.CellSpanX = 2;
                    gbcHeader.IpadX = 5;
                    gbcHeader.IpadY = 5;
                    gbcHeader.Fill = FillType.Horizontal;
                    layoutHeader.SetConstraints(groupBOM, gbcHeader);
                    // Auto layout is switched on only after all constraints are set, and the
                    // header height is then reduced by 20 when the BOM group is shown or by 50
                    // when it is not.
                    layoutHeader.AutoLayout = true;
                    this.groupHeader.Height -= 20;
                }
                else
                {
                    layoutHeader.AutoLayout = true;
                    this.groupHeader.Height -=50;
                }
                
                // In the grid layout the column-1 groups switch to AutoHeight.
                layoutContract.AutoHeight = true;
                layoutPayment.AutoHeight = true;
                layoutVat.AutoHeight = true;
                layoutVoucher.AutoHeight = true;
            }
            else
            {
                //Line 1
                FlowLayout layoutHeader = new FlowLayout();
                layoutHeader.Alignment = FlowAlignment.Near;
                layoutHeader.TopMargin = 4;
                layoutHeader.BottomMargin = 4;
                layoutHeader.VGap = 2;
                layoutHeader.HGap = 4;
                layoutHeader.ContainerControl = groupHeader;
                layoutHeader.AutoHeight = true;
                layoutHeader.AutoLayout = true; 
            }
            //Setup property of TextEdit Discount
            this.txtDiscount.txtPercent.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.txtDiscount.txtPercent.Properties.Appearance.Options.UseBackColor = true;
            this.txtDiscount.txtAmount.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
            this.txtDiscount.txtAmount.Properties.Appearance.Options.UseBackColor = true;
            //Setup property of TextEdit Vat
            txtVat_Tax.txtID.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
            txtVat_Tax.txtID.Properties.Appearance.Options.UseBackColor = true;
            txtVat_Tax.txtAmount.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
            txtVat_Tax.txtAmount.Properties.Appearance.Options.UseBackColor = true;
            txtAccount_Id_Credit_Vat_Tax.txtID.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
            txtAccount_Id_Credit_Vat_Tax.txtID.Properties.Appearance.Options.UseBackColor = true;
            //Setup property of TextEdit Amount
            txtAccount_Id_Debit_Amount.txtID.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
            txtAccount_Id_Debit_Amount.txtID.Properties.Appearance.Options.UseBackColor = true;

            #endregion

            // Tab order is set last, after every group has its layout.
            SetTabIndex(this);
        }
        public override void LoadData()
        {
            // Creates the sale business object for this form's transaction id and stores it as the
            // base ObjectManager.
            base.ObjectManager = new SaleManager(base.GARRERIAMain, base.TranId);
            // salemanager is a typed copy of the same object; InsertDetail, LoadFormFind, the SBO
            // and SII handlers and the others all go through it, so they need LoadData to have run
            // first.
            salemanager = (SaleManager)base.ObjectManager;
        }

        /// <summary>
        ///  FrmSale
        ///  - Call form search data
        /// </summary>
        public override void LoadFormFind()
        {
            // The search form is created once and kept, so later calls reopen the same dialog with
            // its previous state.
            if (base.FormFind == null)
                base.FormFind = new FrmSale_Listing(GARRERIAMain, salemanager, salemanager.GetTranClass(), string.Empty, salemanager.TranId, true);
            base.FormFind.ShowDialog();
            // Only when the dialog ends with Ok is the chosen primary key loaded into the form
            // through the manager; cancelling leaves the current record as it is.
            if (base.FormFind.Ok)
                salemanager.LoadRecordWithPrkey(FormFind.RetValue);
        }

        /// <summary>
        /// - FrmSale
        /// - Aug 6th 2008
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first; the code below only shows, hides or locks controls by
            // system settings.
            base.LoadLayout(ftsmain);
            // Without foreign currency support, the currency, exchange rate and original-currency
            // total fields are hidden.
            if (!GARRERIAMain.UseForeignCurrency)
            {
                txtCurrency_Id.Visible = false;
                txtExchange_Rate.Visible = false;
                txtTotal_Amount_Orig.Visible = false;
            }
            // The extra exchange rate is shown only when the second currency differs from the main
            // currency.
            if (GARRERIAMain.SecondCurrency != GARRERIAMain.MainCurrency)
            {
                txtExchange_Rate_Extra.Visible = true;
            }
            else
            {
                txtExchange_Rate_Extra.Visible = false;
            }
            if (GARRERIAMain.IsMultiOrganization == true)
            {
                palExtTop.Visible = true;
                txtOrganization_ID.Visible = true;
                // In multi-organization mode, a user who already has an organization cannot change
                // txtOrganization_ID; a user with an empty OrganizationID can choose one.
                if (GARRERIAMain.UserInfo.OrganizationID != String.Empty)
                {
                    txtOrganization_ID.Enabled = false;
                }
                else
                {
                    txtOrganization_ID.Enabled = true;
                }
            }
            else
            {
                palExtTop.Visible = false;
            }
            // With DRAFT_STATUS_ON_NEW on, the status combo is shown but read-only and the Approve
            // and UnApprove buttons appear; with it off, all three are hidden.
            if (Convert.ToBoolean(salemanager.GetConfigValue("DRAFT_STATUS_ON_NEW")))
            {
                this.cboStatus.Visible = true;
                this.cboStatus.Enabled = false;
                this.cmdApprove.Visible = true;
                this.cmdUnApprove.Visible = true;
            }
            else
            {
                this.cboStatus.Visible = false;
                this.cmdApprove.Visible = false;
                this.cmdUnApprove.Visible = false;
            }
        }
        /// <summary>
        /// - FrmSale
        /// - Aug 6th 2008            
        /// </summary>
        public override DataRow NewDetail()
        {
            // Applies the same header defaults as InsertDetail to a row from the base NewDetail:
            // the header VAT code and its rate, and the header discount rate, each only when its
            // grid column is hidden and its header control is visible.
            DataRow R = base.NewDetail();
            if (R != null)
            {
                if (!Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible && txtVat_Tax.Visible)
                {
                    R["vat_tax_id"] = txtVat_Tax.txtID.EditValue.ToString();
                    DataRow row = salemanager.GetDm("dm_vat_tax").Rows.Find(R["vat_tax_id"]);
                    if (row != null)
                    {
                        R["vat_tax_rate"] = row["vat_tax_rate"];
                    }
                    R.EndEdit();
                }
                if (!Grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].Visible && txtDiscount.Visible)
                {
                    R["DISCOUNT_RATE"] = txtDiscount.txtPercent.EditValue.ToString();
                    R.EndEdit();
                }
            }
            return R;
        }

        /// <summary>
        /// - FrmSale
        /// - Aug 6th 2008
        /// </summary>
        private void PrAccountChanged()
        {
            // When the VAT debit account field is shown, it follows the amount debit account, so
            // both debit accounts hold the same value.
            if (txtAccount_Id_Debit_Vat_Tax.Visible)
            {
                txtAccount_Id_Debit_Vat_Tax.txtID.EditValue = txtAccount_Id_Debit_Amount.txtID.EditValue;
            }
        }

        /// <summary>
        /// - FrmSale
        /// - Aug 6th 2008
        /// </summary>
        private void PrDetailChanged()
        {
            // The manager reacts to the new partner id first; the employee info and bottom totals
            // are then refreshed from the updated data.
            salemanager.PrDetailChanged(txtPr_Detail_Id.txtID.Text);
            txtEmployee_Id.UpdateInfo();
            UpdateBottom();
            // For the generic customer id from the system variables, the name field is unlocked
            // and focused so the user can type the customer's name.
            if (txtPr_Detail_Name.Visible && txtPr_Detail_Id.txtID.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID").ToString())
            {
                txtPr_Detail_Name.Enabled = true;
                txtPr_Detail_Name.Focus();
            }
        }

        /// <summary>
        /// - FrmSale
        /// - Aug 6th 2008
        /// </summary>
        public override void PrintRecord()
        {
            // Nothing happens unless the toolbar allows printing; the print dialog is created on
            // first use and reused afterwards.
            if (ToolBar.PrintEnable)
            {
                if (mFrmTranPrint == null)
                    mFrmTranPrint = new FrmSale_Print(GARRERIAMain, salemanager);
                mFrmTranPrint.ShowDialog();
            }
        }
        /// <summary>
        /// - FrmSale
        /// - Aug 6th 2008
        /// </summary>
        protected override void RemoveRow(int prerowhandle)
        {
            // Takes the grid row at prerowhandle; only a row that is newly added (RowState Added)
            // and has a blank description after trimming is dropped.
            DataRow R = this.Grid.ViewGrid.GetDataRow(prerowhandle);
            if (R != null && R.RowState == DataRowState.Added && R["description"].ToString().Trim().Length == 0)
            {
                this.Grid.BeginInit();
                // RejectChanges on an Added row removes it from its table; BeginInit and EndInit
                // wrap the grid around this change, and focus goes back to the grid.
                R.RejectChanges();
                this.Grid.EndInit();
                this.Grid.Focus();
            }
        }

        /// <summary>
        /// - FrmSale
        /// - Aug 6th 2008
        /// </summary>
        private void SBOTranNoChanged()
        {
            // Looks up the chosen SBO number by primary key in DM_SBO; if it is not found, nothing
            // on the form changes.
            DataRow R = salemanager.DataSet.Tables["DM_SBO"].Rows.Find(txtSBO_Tran_No.txtID.EditValue.ToString());
            if (R != null)
            {
                // The number and id of the picked document are written to the sale header before
                // the dependent fields are synced.
                salemanager.sale.SetValue("SBO_TRAN_NO", R["SBO_TRAN_NO"]);
                salemanager.sale.SetValue("SBO_TRAN_ID", R["SBO_TRAN_ID"]);
                // Each synced field is copied only when its control is visible and its value
                // differs; for example, a stored partner id of "C001 " trims to "C001" and
                // matches, so no change is made.
                if (txtPr_Detail_Id.Visible && R["PR_DETAIL_ID"].ToString().Trim() != txtPr_Detail_Id.txtID.EditValue.ToString())
                {
                    txtPr_Detail_Id.txtID.EditValue = R["PR_DETAIL_ID"];
                    // EndScreenEdit is called after each assignment, before the matching change
                    // handler runs.
                    EndScreenEdit();
                    PrDetailChanged();
                }
                if (txtPayment_Method_Id.Visible && R["PAYMENT_METHOD_ID"].ToString() != txtPayment_Method_Id.ComboBox.EditValue.ToString())
                {
                    txtPayment_Method_Id.ComboBox.EditValue = R["PAYMENT_METHOD_ID"];
                    EndScreenEdit();
                }
                if (txtPayment_Term_Id.Visible && R["PAYMENT_TERM_ID"].ToString() != txtPayment_Term_Id.ComboBox.EditValue.ToString())
                {
                    txtPayment_Term_Id.ComboBox.EditValue = R["PAYMENT_TERM_ID"];
                    EndScreenEdit();
                    // Runs the payment-term combo handler directly, with a null event argument,
                    // because the value was set in code.
                    txtPayment_Term_Id_ComboChange(txtPayment_Term_Id, null);
                }
                if (txtCurrency_Id.Visible && R["CURRENCY_ID"].ToString().Trim() != txtCurrency_Id.txtID.EditValue.ToString())
                {
                    txtCurrency_Id.txtID.EditValue = R["CURRENCY_ID"];
                    EndScreenEdit();
                    // A currency change reruns the currency handler and then refreshes the bottom
                    // totals.
                    CurrencyChanged(null);
                    UpdateBottom();
                }
            }
        }

        /// <summary>
        /// - FrmSale
        /// - Aug 6th 2008
        /// </summary>
        private void SIITranNoChanged()
        {
            // Same sync as SBOTranNoChanged, but it reads the DM_SII table and writes SII_TRAN_NO
            // and SII_TRAN_ID; partner, payment method, payment term and currency follow the same
            // visible-and-different rule.
            DataRow R = salemanager.DataSet.Tables["DM_SII"].Rows.Find(txtSII_Tran_No.txtID.EditValue.ToString());
            if (R != null)
            {
                salemanager.sale.SetValue("SII_TRAN_NO", R["SII_TRAN_NO"]);
                salemanager.sale.SetValue("SII_TRAN_ID", R["SII_TRAN_ID"]);
                if (txtPr_Detail_Id.Visible && R["PR_DETAIL_ID"].ToString().Trim() != txtPr_Detail_Id.txtID.EditValue.ToString())
                {
                    txtPr_Detail_Id.txtID.EditValue = R["PR_DETAIL_ID"];
                    EndScreenEdit();
                    PrDetailChanged();
                }
                if (txtPayment_Method_Id.Visible && R["PAYMENT_METHOD_ID"].ToString() != txtPayment_Method_Id.ComboBox.EditValue.ToString())
                {
                    txtPayment_Method_Id.ComboBox.EditValue = R["PAYMENT_METHOD_ID"];
                    EndScreenEdit();
                }
                if (txtPayment_Term_Id.Visible && R["PAYMENT_TERM_ID"].ToString() != txtPayment_Term_Id.ComboBox.EditValue.ToString())
                {
                    txtPayment_Term_Id.ComboBox.EditValue = R["PAYMENT_TERM_ID"];
                    EndScreenEdit();
                    txtPayment_Term_Id_ComboChange(txtPayment_Term_Id, null);
                }
                if (txtCurrency_Id.Visible && R["CURRENCY_ID"].ToString().Trim() != txtCurrency_Id.txtID.EditValue.ToString())
                {
                    txtCurrency_Id.txtID.EditValue = R["CURRENCY_ID"];
                    EndScreenEdit();
                    CurrencyChanged(null);
                    UpdateBottom();
                }
            }
        }
        #endregion
    }
}
