/*
 * Lays out and drives the sale entry form: it arranges the header group boxes, creates the sale
 * manager, and lets the user find and load a saved sale. It shows or hides header controls from
 * system and transaction settings and binds the lookup boxes to tables in the manager's DataSet.
 * It also fills new detail rows from header VAT and discount values, copies customer data into the
 * header row, and sets the grid footer text for the current column. LoadData must run first,
 * because the other methods reach the manager through mPos_SaleManager or ObjectManager, and both
 * are assigned there.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.POSUI.Sale
{
    public partial class FrmPos_Sale : FrmBase2
    {
        /// <summary>
        /// Builds one FlowLayout for each header group box and then decides whether the
        /// shipping-related employee and driver boxes are shown. Every layout sets AutoHeight and
        /// AutoLayout, so each container resizes and rearranges itself as its controls change.
        /// </summary>
        public override void LayoutItems()
        {
            // 
            // FlowLayout1
            // 
            FlowLayout FlowLayout1 = new FlowLayout { Alignment = FlowAlignment.Vertical };
            FlowLayout1.TopMargin = 3;
            FlowLayout1.BottomMargin = 3;
            FlowLayout1.HorzNearMargin = 5;
            FlowLayout1.VGap = 1;
            FlowLayout1.HGap = 0;
            FlowLayout1.ContainerControl = this.groupPr_Detail;

            FlowLayout1.AutoHeight = true;
            FlowLayout1.AutoLayout = true;


            // Uses the same vertical settings for the shift group, so its controls line up with
            // the customer-detail group.
            FlowLayout FlowLayout1a = new FlowLayout { Alignment = FlowAlignment.Vertical };
            FlowLayout1a.TopMargin = 3;
            FlowLayout1a.BottomMargin = 3;
            FlowLayout1a.HorzNearMargin = 5;
            FlowLayout1a.VGap = 1;
            FlowLayout1a.HGap = 0;
            FlowLayout1a.ContainerControl = this.groupShift;

            FlowLayout1a.AutoHeight = true;
            FlowLayout1a.AutoLayout = true;

            // 
            // FlowLayout2
            // 
            FlowLayout FlowLayout2 = new FlowLayout();
            FlowLayout2.Alignment = FlowAlignment.Vertical;
            FlowLayout2.TopMargin = 3;
            FlowLayout2.BottomMargin = 3;
            FlowLayout2.HorzNearMargin = 5;
            FlowLayout2.VGap = 1;
            // The payment group uses a 4-pixel horizontal gap, where the two vertical layouts
            // above use 0.
            FlowLayout2.HGap = 4;
            FlowLayout2.ContainerControl = this.groupPayment;

            FlowLayout2.AutoHeight = true;
            FlowLayout2.AutoLayout = true;

            // 
            // FlowLayout3
            // 
            FlowLayout FlowLayout3 = new FlowLayout { Alignment = FlowAlignment.Horizontal };
            FlowLayout3.TopMargin = 3;
            FlowLayout3.BottomMargin = 3;
            FlowLayout3.HorzNearMargin = 5;
            FlowLayout3.VGap = 1;
            FlowLayout3.HGap = 4;
            FlowLayout3.ContainerControl = this.groupVat;

            FlowLayout3.AutoHeight = true;
            FlowLayout3.AutoLayout = true;

            // 
            // FlowLayout4
            // 
            FlowLayout FlowLayout4 = new FlowLayout { Alignment = FlowAlignment.Vertical };
            FlowLayout4.TopMargin = 3;
            FlowLayout4.BottomMargin = 3;
            FlowLayout4.HorzNearMargin = 5;
            FlowLayout4.VGap = 1;
            FlowLayout4.HGap = 4;
            FlowLayout4.ContainerControl = this.groupWarehouse;

            FlowLayout4.AutoHeight = true;
            FlowLayout4.AutoLayout = true;

            // 
            // FlowLayout5
            // 
            FlowLayout FlowLayout5 = new FlowLayout();
            FlowLayout5.Alignment = FlowAlignment.Horizontal;
            FlowLayout5.TopMargin = 3;
            FlowLayout5.BottomMargin = 3;
            FlowLayout5.HorzNearMargin = 5;
            FlowLayout5.VGap = 1;
            FlowLayout5.HGap = 4;
            FlowLayout5.ContainerControl = this.groupVoucher;

            FlowLayout5.AutoHeight = true;
            FlowLayout5.AutoLayout = true;

            // Arranges the header container itself, with 6-pixel margins and gaps on every side,
            // around the customer-detail group, the shift group and the comments box.
            FlowLayout FlowLayout6 = new FlowLayout { Alignment = FlowAlignment.Vertical };
            FlowLayout6.TopMargin = 6;
            FlowLayout6.BottomMargin = 6;
            FlowLayout6.HorzNearMargin = 6;
            FlowLayout6.VGap = 6;
            FlowLayout6.HGap = 6;
            FlowLayout6.ContainerControl = this.groupHeader;

            FlowLayout6.AutoHeight = true;
            FlowLayout6.AutoLayout = true;

            // All three header children get the same constraints: left- and top-aligned, with the
            // same three trailing flags.
            FlowLayout6.SetConstraints(this.groupPr_Detail, new FlowLayoutConstraints(true, HorzFlowAlign.Left, VertFlowAlign.Top,
                true, false, false));

            FlowLayout6.SetConstraints(this.groupShift, new FlowLayoutConstraints(true, HorzFlowAlign.Left, VertFlowAlign.Top,
                true, false, false));

            FlowLayout6.SetConstraints(this.txtComments, new FlowLayoutConstraints(true, HorzFlowAlign.Left, VertFlowAlign.Top,
                true, false, false));

            // The comments box is made as wide as the customer-detail group plus the warehouse
            // group plus 6 pixels, the HGap used by FlowLayout6. For example, widths of 300 and
            // 250 give 300 + 6 + 250 = 556.
            txtComments.Width = groupPr_Detail.Width + 6 + groupWarehouse.Width;
            // The shift group takes the same width, so the shift group and the comments box have
            // equal widths.
            this.groupShift.Width = txtComments.Width;

            // 
            // FlowLayout7
            // 
            FlowLayout FlowLayout7 = new FlowLayout { Alignment = FlowAlignment.Horizontal };
            FlowLayout7.TopMargin = 6;
            FlowLayout7.BottomMargin = 6;
            FlowLayout7.HorzNearMargin = 6;
            FlowLayout7.HorzFarMargin = 6;
            FlowLayout7.VGap = 6;
            FlowLayout7.HGap = 6;
            FlowLayout7.ContainerControl = this.palExtTop;

            FlowLayout7.AutoHeight = true;
            FlowLayout7.AutoLayout = true;

            // Tab order is assigned once every layout has been configured.
            this.SetTabIndex(this);
            try
            {
                // Only a single loaded header row decides visibility; no rows, or more than one,
                // hides both boxes. An exception here, such as an empty ObjectList, is swallowed
                // by the empty catch and leaves visibility as it was.
                if (mPos_SaleManager.ObjectList[0] != null && mPos_SaleManager.ObjectList[0].DataTable.Rows.Count == 1)
                {
                    // The code is trimmed before it is compared, so "0101 " also matches. This
                    // shipping code shows the implemented-employee box and hides the driver name.
                    if (mPos_SaleManager.ObjectList[0].DataTable.Rows[0]["SHIPPING_METHOD_ID"].ToString().Trim() == "0101")
                    {
                        txtImplemented_Employee_Id.Visible = true;
                        txtName_Driver.Visible = false;
                    }
                    else if (mPos_SaleManager.ObjectList[0].DataTable.Rows[0]["SHIPPING_METHOD_ID"].ToString().Trim() == "0103")
                    {
                        txtImplemented_Employee_Id.Visible = false;
                        txtName_Driver.Visible = true;
                    }
                    else
                    {
                        txtImplemented_Employee_Id.Visible = false;
                        txtName_Driver.Visible = false;
                    }
                }
                else
                {
                    txtImplemented_Employee_Id.Visible = false;
                    txtName_Driver.Visible = false;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Creates the manager for this transaction id. mPos_SaleManager is the same object as
        /// ObjectManager, cast to its concrete type so sale-specific members can be reached.
        /// </summary>
        public override void LoadData()
        {
            ObjectManager = new Pos_SaleManager(GARRERIAMain, TranId);
            mPos_SaleManager = (Pos_SaleManager)ObjectManager;
        }

        /// <summary>
        /// The listing dialog is created on the first call and reused afterwards. A record is
        /// loaded by its primary key only when the user confirms with Ok.
        /// </summary>
        public override void LoadFormFind()
        {
            if (FormFind == null)
            {
                FormFind = new FrmPos_Sale_Listing(GARRERIAMain, mPos_SaleManager, mPos_SaleManager.GetTranClass(), mPos_SaleManager.TranId, true);
            }

            FormFind.ShowDialog();

            if (FormFind.Ok)
            {
                mPos_SaleManager.LoadRecordWithPrkey(FormFind.RetValue);
            }
        }

        /// <summary>
        /// Runs the base layout first, then hides or locks controls from system flags and
        /// transaction config values. The config values are unboxed to bool, so each key must hold
        /// a boolean.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // Without foreign currency, the currency and exchange-rate boxes are hidden.
            if (GARRERIAMain.UseForeignCurrency == false)
            {
                txtCurrency_Id.Visible = false;
                txtExchange_Rate.Visible = false;
            }

            // In multi-organization mode the top panel and organization box are shown. The box is
            // locked when the user's profile already names an organization and editable when that
            // value is empty.
            if (this.GARRERIAMain.IsMultiOrganization == true)
            {
                this.palExtTop.Visible = true;
                this.txtOrganization_ID.Visible = true;
                if (this.GARRERIAMain.UserInfo.OrganizationID != string.Empty)
                {
                    this.txtOrganization_ID.Enabled = false;
                }
                else
                {
                    this.txtOrganization_ID.Enabled = true;
                }
            }
            else
            {
                this.palExtTop.Visible = false;
            }

            // The item operation and warehouse boxes appear on the header only when their config
            // flags are true.
            if ((bool)ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER") == false)
            {
                txtItem_Op_Id.Visible = false;
            }

            if ((bool)ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER") == false)
            {
                txtWarehouse_Id.Visible = false;
            }

            // With draft status on new records, the status combo is visible but read-only, and
            // status changes go through the approve and unapprove buttons. Otherwise all three are
            // hidden.
            if ((bool)ObjectManager.GetConfigValue("DRAFT_STATUS_ON_NEW") == true)
            {
                cboStatus.Visible = true;
                cboStatus.Enabled = false;
                cmdApprove.Visible = true;
                cmdUnApprove.Visible = true;
            }
            else
            {
                cboStatus.Visible = false;
                cmdApprove.Visible = false;
                cmdUnApprove.Visible = false;
            }

            // These inner editors are disabled on every record: the amount, sale cost and total,
            // the sales-order number, date and time, the shift, and the transaction time.
            txtAmount.NumericTextBox.Enabled = false;
            txtSale_Cost.NumericTextBox.Enabled = false;
            txtTotal_Amount.NumericTextBox.Enabled = false;
            txtSo_Tran_No.Textbox.Enabled = false;
            txtSo_Tran_Date.DateTime.Enabled = false;
            txtSo_Tran_Hour_Minute.Hour.Enabled = false;
            txtSo_Tran_Hour_Minute.Minute.Enabled = false;
            cboPos_Shift_Pr_Key.ComboBox.Enabled = false;

            txtTran_Hour_Minute.Hour.Enabled = false;
            txtTran_Hour_Minute.Minute.Enabled = false;
        }

        /// <summary>
        /// Gets a new detail row from the base form and copies header values into it. A null row is
        /// returned unchanged.
        /// </summary>
        public override DataRow NewDetail()
        {
            DataRow drow = base.NewDetail();

            if (drow != null)
            {
                // The header VAT code is copied into the line only when the grid's VAT column is
                // hidden and the header VAT box is visible. In that case the header box is the
                // only place to enter VAT.
                if (Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible == false
                       && txtVat_Tax.Visible == true)
                {
                    // An empty header VAT box gives the line an empty VAT code.
                    drow["VAT_TAX_ID"] =
                        Convert.ToString(txtVat_Tax.txtID.EditValue);

                    // Rows.Find looks up the VAT code by DM_VAT_TAX's primary key. An unknown code
                    // leaves VAT_TAX_RATE at whatever the new row already held.
                    DataRow rowvat = mPos_SaleManager.GetDm("DM_VAT_TAX").Rows.Find(drow["VAT_TAX_ID"]);
                    if (rowvat != null)
                    {
                        drow["VAT_TAX_RATE"] = rowvat["VAT_TAX_RATE"];
                    }
                    drow.EndEdit();
                }

                if (Grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].Visible == false
                    && txtDiscount.Visible == true)
                {
                    // Likewise, when the grid's discount amount column is hidden and the header
                    // discount box is visible, the header percent is stored as the line's
                    // DISCOUNT_RATE. A null EditValue would throw here.
                    drow["DISCOUNT_RATE"] =
                        txtDiscount.txtPercent.EditValue.ToString();

                    drow.EndEdit();
                }
            }

            return drow;
        }

        /// <summary>
        /// After the base creates the record, focus moves to the transaction number. If the manager
        /// carries an Item_id and the grid has at least one row, row 0 gets that item.
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
            this.txtTran_No.Textbox.Focus();
            if (mPos_SaleManager.Item_id != string.Empty && grid.ViewGrid.DataRowCount > 0)
            {
                grid.ViewGrid.SetRowCellValue(0, "ITEM_ID", mPos_SaleManager.Item_id);
            }
        }

        /// <summary>
        /// Fills the header from the customer whose ID is in the customer box. Name, address,
        /// contact, tax file number and employee are overwritten even when the customer's values
        /// are empty; the public overload below keeps existing header values in that case.
        /// </summary>
        private void PrDetailChanged()
        {
            // 
            // pr_detail_id_changed
            // 
            DataRow rowPrDetail = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL",
                "PR_DETAIL_ID", this.txtPr_Detail_Id.txtID.EditValue.ToString());

            if (rowPrDetail != null)
            {
                this.txtPr_Detail_Name.Textbox.EditValue = rowPrDetail["PR_DETAIL_NAME"];

                this.txtAddress.Textbox.EditValue = rowPrDetail["ADDRESS"];

                this.txtContact_Person.Textbox.EditValue = rowPrDetail["CONTACT_PERSON"];

                this.txtTax_File_Number.Textbox.EditValue = rowPrDetail["TAX_FILE_NUMBER"];

                this.txtEmployee_Id.txtID.EditValue = rowPrDetail["EMPLOYEE_ID"];

                this.txtEmployee_Id.UpdateInfo();

                //	
                // update_phys_dr_edit
                //
                EndScreenEdit();

                // The receiving customer falls back to the customer itself. For example, a
                // customer "C01" with a blank REC_PR_DETAIL_ID sets REC_PR_DETAIL_ID to "C01".
                if (rowPrDetail["REC_PR_DETAIL_ID"].ToString().Trim() != string.Empty)
                {
                    this.mPos_SaleManager.Pos_Sale.SetValue(0, "REC_PR_DETAIL_ID", rowPrDetail["REC_PR_DETAIL_ID"].ToString().Trim());
                    txtRec_Pr_Detail_ID.UpdateInfoNoLoad();
                }
                else
                {
                    this.mPos_SaleManager.Pos_Sale.SetValue(0, "REC_PR_DETAIL_ID", rowPrDetail["PR_DETAIL_ID"].ToString().Trim());
                    txtRec_Pr_Detail_ID.UpdateInfoNoLoad();
                }

                // For the generic customer from system variables, the name box is enabled and
                // focused so a name can be typed for this sale.
                if (this.txtPr_Detail_Name.Visible == true &&
                    this.txtPr_Detail_Id.txtID.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID").ToString())
                {
                    this.txtPr_Detail_Name.Enabled = true;
                    this.txtPr_Detail_Name.Focus();
                }
            }
        }

        /// <summary>
        /// Applies the customer with the given id to header row 0 and does nothing when no header
        /// row exists. Except for the name, each field is written to the row and its box only when
        /// the customer's value is non-blank, so existing header values survive empty customer
        /// fields.
        /// </summary>
        public void PrDetailChanged(string pr_detail_id)
        {
            if (this.mPos_SaleManager.Pos_Sale.DataTable.Rows.Count > 0)
            {
                // 
                // pr_detail_id_changed
                // 
                DataRow rowPrDetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID",
                                                            pr_detail_id);

                if (rowPrDetail != null)
                {
                    this.txtPr_Detail_Name.Textbox.EditValue = rowPrDetail["PR_DETAIL_NAME"];

                    if (rowPrDetail["ADDRESS"].ToString().Trim() != string.Empty)
                    {
                        this.mPos_SaleManager.Pos_Sale.SetValue(0, "ADDRESS", rowPrDetail["ADDRESS"]);
                        this.txtAddress.Textbox.EditValue = rowPrDetail["ADDRESS"];
                    }

                    if (rowPrDetail["CONTACT_PERSON"].ToString().Trim() != string.Empty)
                    {
                        this.mPos_SaleManager.Pos_Sale.SetValue(0, "CONTACT_PERSON", rowPrDetail["CONTACT_PERSON"]);
                        this.txtContact_Person.Textbox.EditValue = rowPrDetail["CONTACT_PERSON"];
                    }
                    if (rowPrDetail["TAX_FILE_NUMBER"].ToString().Trim() != string.Empty)
                    {
                        this.mPos_SaleManager.Pos_Sale.SetValue(0, "TAX_FILE_NUMBER", rowPrDetail["TAX_FILE_NUMBER"]);
                        this.txtTax_File_Number.Textbox.EditValue = rowPrDetail["TAX_FILE_NUMBER"];
                    }
                    if (rowPrDetail["EMPLOYEE_ID"].ToString().Trim() != string.Empty)
                    {
                        this.mPos_SaleManager.Pos_Sale.SetValue(0, "EMPLOYEE_ID", rowPrDetail["EMPLOYEE_ID"]);
                        this.txtEmployee_Id.txtID.EditValue = rowPrDetail["EMPLOYEE_ID"];
                        this.txtEmployee_Id.UpdateInfo();
                    }

                    //	
                    // update_phys_dr_edit
                    //
                    EndScreenEdit();

                    // Same fallback as the private overload: a blank REC_PR_DETAIL_ID on the
                    // customer uses the customer's own id.
                    if (rowPrDetail["REC_PR_DETAIL_ID"].ToString().Trim() != string.Empty)
                    {
                        this.mPos_SaleManager.Pos_Sale.SetValue(0, "REC_PR_DETAIL_ID", rowPrDetail["REC_PR_DETAIL_ID"].ToString().Trim());
                        txtRec_Pr_Detail_ID.UpdateInfoNoLoad();
                    }
                    else
                    {
                        this.mPos_SaleManager.Pos_Sale.SetValue(0, "REC_PR_DETAIL_ID", rowPrDetail["PR_DETAIL_ID"].ToString().Trim());
                        txtRec_Pr_Detail_ID.UpdateInfoNoLoad();
                    }

                    // The generic-customer check reads the ID from the customer box, not the
                    // pr_detail_id argument, so the box must already hold the new ID for the name
                    // to be unlocked.
                    if (this.txtPr_Detail_Name.Visible == true &&
                        this.txtPr_Detail_Id.txtID.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID").ToString())
                    {
                        this.txtPr_Detail_Name.Enabled = true;
                        this.txtPr_Detail_Name.Focus();
                    }

                }
            }
        }

        /// <summary>
        /// Opens printing only when the toolbar's print command is enabled. The print dialog is
        /// created once and reused.
        /// </summary>
        public override void PrintRecord()
        {
            // 
            // print_record_click
            // 
            if (this.ToolBar.PrintEnable == true)
            {
                if (mFrmTranPrint == null)
                {
                    mFrmTranPrint = new FrmPos_Sale_Print(this.GARRERIAMain, mPos_SaleManager);
                }

                mFrmTranPrint.ShowDialog();
            }
        }

        /// <summary>
        /// Drops the row at the given handle only if it was added in this session and its
        /// DESCRIPTION is blank. RejectChanges on an Added row removes it from its table; BeginInit
        /// and EndInit bracket that change on the grid.
        /// </summary>
        protected override void RemoveRow(int prerowhandle)
        {
            DataRow dr = this.Grid.ViewGrid.GetDataRow(prerowhandle);

            if (dr != null && dr.RowState == DataRowState.Added)
            {
                //Detail is added, and it is empty
                if (dr["DESCRIPTION"].ToString().Trim().Length == 0)
                {
                    Grid.BeginInit();
                    dr.RejectChanges();
                    Grid.EndInit();
                    Grid.Focus();
                }
            }
        }

        /// <summary>
        /// Binds each lookup box and combo to its table in the manager's DataSet. Both customer
        /// boxes share DM_PR_DETAIL and the same field list, and both warehouse boxes use
        /// DM_WAREHOUSE.
        /// </summary>
        public override void SetControls()
        {
            this.txtVat_Tax.Set(GARRERIAMain, ObjectManager.DataSet, "DM_VAT_TAX", true);
            this.txtOrganization_ID.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ORGANIZATION", true);
            this.txtPr_Detail_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_PR_DETAIL",
                                  ObjectManager.PrDetailFieldList, string.Empty, true);

            this.txtRec_Pr_Detail_ID.Set(GARRERIAMain, ObjectManager.DataSet, "DM_PR_DETAIL",
                      ObjectManager.PrDetailFieldList, string.Empty, true);

            this.txtWarehouse_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_WAREHOUSE", true);
            this.txtCurrency_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_CURRENCY",
                                 false);
            this.txtWarehouse_Id_Receive.Set(GARRERIAMain, ObjectManager.DataSet, "DM_WAREHOUSE", true);

            this.txtMarket_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_MARKET", true);

            this.txtTax_Office_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_TAX_OFFICE", true);

            this.txtEmployee_Id.Set(GARRERIAMain, ObjectManager.DataSet, "HR_EMPLOYEE_INFO", true);

            this.txtId_Vehicle_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_VEHICLE", true);

            this.txtShipping_Method_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_SHIPPING_METHOD", true);
            this.txtImplemented_Employee_Id.Set(GARRERIAMain, ObjectManager.DataSet, "HR_EMPLOYEE_INFO", true);
            this.txtItem_Op_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ITEM_OP", true);
            this.txtItem_Source_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ITEM_SOURCE", true);

            // The VAT purchase combo shows ID and name; the payment method, payment term and shift
            // combos show the name only.
            this.cboVat_Purchase_Id.Set(GARRERIAMain, "DM_VAT_PURCHASE", ObjectManager.DataSet, "VAT_PURCHASE_ID", "VAT_PURCHASE_NAME",
                ComboComType.IDName, false);

            this.cboPayment_Method_Id.Set(GARRERIAMain, "DM_PAYMENT_METHOD", ObjectManager.DataSet, "PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME",
                ComboComType.NameOnly, false);

            this.cboPayment_Term_Id.Set(GARRERIAMain, "DM_PAYMENT_TERM", ObjectManager.DataSet, "PAYMENT_TERM_ID", "PAYMENT_TERM_NAME",
                ComboComType.NameOnly, false);

            // The shift combo keys on PR_KEY and displays COMMENTS.
            this.cboPos_Shift_Pr_Key.Set(GARRERIAMain, "DM_POS_SHIFT_PR_KEY", ObjectManager.DataSet, "PR_KEY", "COMMENTS",
                ComboComType.NameOnly, false);

            this.txtUnit_Relationship_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_UNIT_RELATIONSHIP", true);

            // The exchange-rate decimal places come from a system variable, which must unbox to
            // int.
            this.txtExchange_Rate.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));

            txtTran_No.SetCase(true);
            txtVat_Tran_No.SetCase(true);
            txtVat_Tran_Serie.SetCase(true);

            // Text boxes take their maximum lengths from the matching header column definitions,
            // so typed values fit their fields.
            txtAddress.SetTextLength(mPos_SaleManager.Pos_Sale.GetFieldInfo("ADDRESS"));
            txtComments.SetTextLength(mPos_SaleManager.Pos_Sale.GetFieldInfo("COMMENTS"));
            txtContact_Person.SetTextLength(mPos_SaleManager.Pos_Sale.GetFieldInfo("CONTACT_PERSON"));
            txtTran_No.SetTextLength(mPos_SaleManager.Pos_Sale.GetFieldInfo("TRAN_NO"));
            txtVat_Tran_No.SetTextLength(mPos_SaleManager.Pos_Sale.GetFieldInfo("VAT_TRAN_NO"));
            txtVat_Tran_Serie.SetTextLength(mPos_SaleManager.Pos_Sale.GetFieldInfo("VAT_TRAN_SERIE"));
            txtTax_File_Number.SetTextLength(mPos_SaleManager.Pos_Sale.GetFieldInfo("TAX_FILE_NUMBER"));
            txtPr_Detail_Name.SetTextLength(mPos_SaleManager.Pos_Sale.GetFieldInfo("PR_DETAIL_NAME"));

            // The discount percent shows one decimal place.
            this.txtDiscount.SetDecimalPlacePercent(1);

            // The status combo and print adjustment box are filled from shared list builders, not
            // from the DataSet.
            this.cboStatus.Set(GARRERIATransactionStatus.GetGARRERIATransactionStatusList(GARRERIAMain));

            this.txtAdjust_Type.Set(GARRERIA.ShareBusiness.Prints.PrintAdjust.GetPrintAdjustList(GARRERIAMain));
            this.cboPrints_Id.Set(GARRERIAMain, "DM_PRINTS", ObjectManager.DataSet, "PRINTS_ID", "PRINTS_NAME",
                ComboComType.IDName, false);
        }

        /// <summary>
        /// Sets the grid footer to the lookup text for the current cell. The column name is
        /// upper-cased before matching, and the cell value is looked up in that column's table.
        /// </summary>
        public override void SetTextFooter()
        {
            string fieldCaption = Grid.CurrentColumnName.ToUpper();
            string fieldValue = (Grid.CurrentCellValue).ToString();

            switch (fieldCaption)
            {
                // Each listed column has its own table: for example, a WAREHOUSE_ID cell value is
                // looked up in DM_WAREHOUSE.
                case "ITEM_OP_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mPos_SaleManager.GetDm("DM_ITEM_OP"),
                                                                              "DM_ITEM_OP",
                                                                              fieldValue));
                    break;
                case "ITEM_STATUS_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mPos_SaleManager.GetDm("DM_ITEM_STATUS"),
                                                                              "DM_ITEM_STATUS",
                                                                              fieldValue));
                    break;
                case "ITEM_GRADE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mPos_SaleManager.GetDm("DM_ITEM_GRADE"),
                                                                              "DM_ITEM_GRADE",
                                                                              fieldValue));
                    break;
                case "WAREHOUSE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mPos_SaleManager.GetDm("DM_WAREHOUSE"),
                                                                              "DM_WAREHOUSE",
                                                                              fieldValue));
                    break;
                case "UNIT_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(mPos_SaleManager.GetDm("DM_UNIT"),
                                                                              "DM_UNIT",
                                                                              fieldValue));
                    break;
                // Any other column clears the footer, so text from an earlier column does not
                // linger.
                default:
                    Grid.SetTextFooter(string.Empty);
                    break;
            }

            // The grid is refreshed so the new footer text is drawn.
            Grid.Refresh();
        }

        /// <summary>
        /// Opens the calculation editor for this transaction id. A new form is built on every call,
        /// unlike the find and print dialogs.
        /// </summary>
        protected override void ShowCalculationForm()
        {
            //	
            // show_calculation_form
            //
            FrmSys_Tran_Calculation_EditList frm = new FrmSys_Tran_Calculation_EditList(
                GARRERIAMain,
                TranId,
                true);
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the config editor for this transaction id, also as a new form on each call.
        /// </summary>
        protected override void ShowConfigForm()
        {
            //	
            // show_config_form
            //
            FrmSys_Tran_Config_EditList frm = new FrmSys_Tran_Config_EditList(
                GARRERIAMain,
                TranId,
                true);
            frm.ShowDialog();
        }
    }
}
