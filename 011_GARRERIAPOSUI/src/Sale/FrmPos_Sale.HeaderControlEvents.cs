/*
 * Connects the point-of-sale header editors to the sale header table and reacts when an ID/name
 * lookup control changes. BindHeaderControls binds each editor to one column of the header table.
 * The Leave and Lookup handlers first let the control resolve its value, then commit the edit to
 * the data row, and only then run follow-up work for the control that changed: partner refresh,
 * currency and exchange rate, copying values into detail rows, or switching field visibility. The
 * overrides at the end run UpdateBottom after detail rows are copied or deleted, pick dictionary
 * form types, and rearrange the extra-unit grid columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base;
using GARRERIA.POSUI.Systems;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.Tools;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.POSUI.Sale
{
    public partial class FrmPos_Sale : FrmBase2
	{
		#region Binding Data
		/// <summary>
		/// Binds each editor's EditValue to one column of the header table, given as
		/// "TableName.COLUMN". With WinForms binding, every binding that uses the same DataSet and
		/// table path shares one currency manager. That is the manager the handlers below reach
		/// through BindingContext[DataSet, TableName] to commit edits. Composite editors bind only
		/// their inner part (txtID, Textbox, DateTime, Hour, Minute, ComboBox, NumericTextBox), so
		/// the column holds the ID or raw value and not the displayed name.
		/// </summary>
		public override void BindHeaderControls()
		{
            txtOrganization_ID.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".ORGANIZATION_ID");
            txtTran_No.Textbox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".TRAN_NO");
            txtTran_Date.DateTime.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".TRAN_DATE");
            // Hour and minute are separate columns, so each half of the time editor binds on its
            // own; the same holds for the SO time pair below.
            txtTran_Hour_Minute.Hour.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".TRAN_HOUR");
            txtTran_Hour_Minute.Minute.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".TRAN_MINUTE");
            txtSo_Tran_No.Textbox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".SO_TRAN_NO");
            txtSo_Tran_Date.DateTime.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".SO_TRAN_DATE");
            txtSo_Tran_Hour_Minute.Hour.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".SO_TRAN_HOUR");
            txtSo_Tran_Hour_Minute.Minute.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".SO_TRAN_MINUTE");
            
            txtTemplate_Serie.Textbox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".TEMPLATE_SERIE");
            
            txtVat_Tran_No.Textbox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".VAT_TRAN_NO");
            txtVat_Tran_Date.DateTime.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".VAT_TRAN_DATE");
            txtVat_Tran_Serie.Textbox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".VAT_TRAN_SERIE");
            cboVat_Purchase_Id.ComboBox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".VAT_PURCHASE_ID");

            txtItem_Source_Id.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".ITEM_SOURCE_ID");
            txtItem_Op_Id.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".ITEM_OP_ID");
            txtWarehouse_Id.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".WAREHOUSE_ID");
            txtWarehouse_Id_Receive.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".WAREHOUSE_ID_RECEIVE");
            txtEmployee_Id.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".EMPLOYEE_ID");
            txtImplemented_Employee_Id.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".IMPLEMENTED_EMPLOYEE_ID");
            txtMarket_Id.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".MARKET_ID");

            txtTax_Office_Id.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".TAX_OFFICE_ID");
            txtCurrency_Id.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".CURRENCY_ID");
            txtExchange_Rate.NumericTextBox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".EXCHANGE_RATE");

            txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".PR_DETAIL_ID");
            txtRec_Pr_Detail_ID.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".REC_PR_DETAIL_ID");
            txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".PR_DETAIL_NAME");
            txtContact_Person.Textbox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".CONTACT_PERSON");
            txtAddress.Textbox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".ADDRESS");
            txtTax_File_Number.Textbox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".TAX_FILE_NUMBER");

            cboPayment_Method_Id.ComboBox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".PAYMENT_METHOD_ID");
            
            txtPayment_Date.DateTime.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".PAYMENT_DATE");
            cboPayment_Term_Id.ComboBox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".PAYMENT_TERM_ID");
            
            txtComments.Textbox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".COMMENTS");
            txtComments2.Textbox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".COMMENTS2");
            cboPos_Shift_Pr_Key.ComboBox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".POS_SHIFT_PR_KEY");

            txtId_Vehicle_Id.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".VEHICLE_ID");
            txtShipping_Method_Id.txtID.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".SHIPPING_METHOD_ID");
            txtName_Driver.Textbox.DataBindings.Add("EditValue", mPos_SaleManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".NAME_DRIVER");
            chkIs_Attach_Tax.CheckBox.DataBindings.Add("EditValue", ObjectManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".IS_ATTACH_TAX");
            cboStatus.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".STATUS");
            cboPrints_Id.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".PRINTS_ID");
            txtAdjust_Tran_No.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".ADJUST_TRAN_NO");
            txtAdjust_Type.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".ADJUST_TYPE");
            txtDelivery_No.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".DELIVERY_NO");

            txtUnit_Relationship_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, mPos_SaleManager.Pos_Sale.TableName + ".UNIT_RELATIONSHIP_ID");

		}
		#endregion Binding Data
	
		#region ProcessControl
        /// <summary>
        /// Runs when an ID/name control loses focus. ProcessMa runs first so the control can settle
        /// its value and set IsChanged. All follow-up work depends on that flag, except the
        /// organization focus jump at the end.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            // Any exception in the chain, including a failed cast of a config value or a null
            // EditValue, goes to the application's exception manager and does not leave the event
            // handler.
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();


                // If nothing changed, the row is not committed and no dependent logic runs, so
                // leaving an unchanged field does nothing to the detail rows.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Pushes the pending value from the bound editor into the current header row.
                    // PrDetailChanged, CurrencyChanged and SetAllRow below read or copy values
                    // that depend on this commit happening first.
                    BindingContext[mPos_SaleManager.Pos_Sale.DataSet, mPos_SaleManager.Pos_Sale.TableName].EndCurrentEdit();

                    // Controls are matched by Name, so one handler serves every ID/name control it
                    // is wired to. More than one branch can never match for a single sender.
                    if (((GARRERIANameIDCom)sender).Name == txtPr_Detail_Id.Name)
                    {
                        PrDetailChanged();
                    }

                    if (((GARRERIANameIDCom)sender).Name == txtCurrency_Id.Name)
                    {
                        // The sender is passed so CurrencyChanged can move focus past this control
                        // when the exchange rate editor gets disabled.
                        CurrencyChanged(sender);
                        UpdateBottom();
                    }

                    // Runs only when the ITEM_OP_ID_ON_HEADER setting is true. The (bool) cast
                    // throws if the setting is missing or not a boolean, and the catch below
                    // handles it.
                    if (((GARRERIANameIDCom)sender).Name == txtItem_Op_Id.Name && (bool)ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                    {
                        // Copies the header value into the ITEM_OP_ID column of the detail rows,
                        // so the lines follow the header when this setting is on.
                        mPos_SaleManager.Pos_Sale_Detail.SetAllRow("ITEM_OP_ID", txtItem_Op_Id.txtID.Text);
                    }

                    if (((GARRERIANameIDCom)sender).Name == txtWarehouse_Id.Name && (bool)ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                    {
                        // Same pattern as above: when WAREHOUSE_ID_ON_HEADER is true, the header
                        // warehouse is copied into the detail rows.
                        mPos_SaleManager.Pos_Sale_Detail.SetAllRow("WAREHOUSE_ID", txtWarehouse_Id.txtID.Text);
                    }

                    if (((GARRERIANameIDCom)sender).Name == txtShipping_Method_Id.Name)
                    {
                        // Only the codes "0101" and "0103" switch which of the two fields is
                        // shown. Any other code leaves both visibilities as they were.
                        if(txtShipping_Method_Id.txtID.EditValue.ToString().Trim()=="0101")
                        {
                            txtImplemented_Employee_Id.Visible = true;
                            txtName_Driver.Visible = false;
                        }
                        else if (txtShipping_Method_Id.txtID.EditValue.ToString().Trim() == "0103")
                        {
                            txtImplemented_Employee_Id.Visible = false;
                            txtName_Driver.Visible = true;
                        }
                    }
                }

                // Checked outside the IsChanged block, so leaving the organization field always
                // moves focus to the transaction number, changed or not.
                if (((GARRERIANameIDCom)sender).Name == txtOrganization_ID.Name)
                {
                    txtTran_No.Focus();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs after a lookup is chosen. ProcessLookup takes the place of ProcessMa, and the same
        /// commit-then-dispatch order follows. Unlike the Leave handler, this one also fills in the
        /// vehicle's partner name and clears IsChanged when it is done.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();

                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // The commit has to come before the branches for the same reason as in
                    // Control_Leave: they work on the committed row values.
                    BindingContext[mPos_SaleManager.Pos_Sale.DataSet, mPos_SaleManager.Pos_Sale.TableName].EndCurrentEdit();

                    if (((GARRERIANameIDCom)sender).Name == txtPr_Detail_Id.Name)
                    {
                        PrDetailChanged();
                    }

                    if (((GARRERIANameIDCom)sender).Name == txtCurrency_Id.Name)
                    {
                        CurrencyChanged(sender);
                        UpdateBottom();
                    }

                    if (((GARRERIANameIDCom)sender).Name == txtItem_Op_Id.Name && (bool)ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                    {
                        mPos_SaleManager.Pos_Sale_Detail.SetAllRow("ITEM_OP_ID", txtItem_Op_Id.txtID.Text);
                    }

                    if (((GARRERIANameIDCom)sender).Name == txtWarehouse_Id.Name && (bool)ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                    {
                        mPos_SaleManager.Pos_Sale_Detail.SetAllRow("WAREHOUSE_ID", txtWarehouse_Id.txtID.Text);
                    }

                    if (((GARRERIANameIDCom)sender).Name == txtShipping_Method_Id.Name)
                    {
                        if (txtShipping_Method_Id.txtID.EditValue.ToString().Trim() == "0101")
                        {
                            txtImplemented_Employee_Id.Visible = true;
                            txtName_Driver.Visible = false;
                        }
                        else if (txtShipping_Method_Id.txtID.EditValue.ToString().Trim() == "0103")
                        {
                            txtImplemented_Employee_Id.Visible = false;
                            txtName_Driver.Visible = true;
                        }
                    }

                    // For a vehicle, the name box shows the name of the partner linked to the
                    // vehicle row, found in two steps: vehicle row first, then the partner row by
                    // its ID.
                    if (((GARRERIANameIDCom)sender).Name == txtId_Vehicle_Id.Name)
                    {
                        if ((txtId_Vehicle_Id.txtID.EditValue.ToString() != String.Empty))
                        {
                            // DataRowCollection.Find searches by primary key, so DM_VEHICLE needs
                            // a key in this DataSet; without one Find throws, and the catch
                            // handles it. If no row matches, it returns null and the name is left
                            // unchanged.
                            DataRow Vehicle_Row = mPos_SaleManager.DataSet.Tables["DM_VEHICLE"].Rows.Find(txtId_Vehicle_Id.txtID.EditValue.ToString());
                            if (Vehicle_Row != null)
                            {
                                if (Vehicle_Row["PR_DETAIL_ID"].ToString() != String.Empty)
                                {
                                    // The partner row comes from GetRowByID on DM_PR_DETAIL with
                                    // PR_DETAIL_ID as the key. If that returns null, the name box
                                    // keeps its current text.
                                    DataRow Pr_Detail_Row = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", Vehicle_Row["PR_DETAIL_ID"].ToString());
                                    if (Pr_Detail_Row != null)
                                        txtId_Vehicle_Id.txtName.Text = Pr_Detail_Row["PR_DETAIL_NAME"].ToString();
                                }
                            }
                        }
                    }

                    ((GARRERIANameIDCom)sender).IsChanged = false;
                }

                if (((GARRERIANameIDCom)sender).Name == txtOrganization_ID.Name)
                {
                    txtTran_No.Focus();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
		#endregion ProcessControl
        /// <summary>
        /// Runs UpdateBottom after the base copy, so it sees the detail rows as they are after the
        /// copy.
        /// </summary>
        public override void CopyDetail()
        {
            base.CopyDetail();
            UpdateBottom();
        }

        /// <summary>
        /// Chooses between the main currency and a foreign one. If the currency editor is hidden,
        /// or its trimmed ID equals the MAIN_CURRENCY system variable, the rate is forced to 1 and
        /// the rate editor is disabled. Otherwise the rate editor is enabled, given focus, and
        /// filled with the manager's exchange rate.
        /// </summary>
        private void CurrencyChanged(object sender)
        {
            if (!txtCurrency_Id.Visible || txtCurrency_Id.txtID.Text.Trim() == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                txtExchange_Rate.NumericTextBox.EditValue = 1;
                // The editor and row 0 of the header table are both set directly, and then
                // ColumnValueChanged is called. This keeps the stored rate and what is shown in
                // step without waiting for a binding round trip.
                mPos_SaleManager.Pos_Sale.SetValue(0, "EXCHANGE_RATE", 1);
                mPos_SaleManager.ColumnValueChanged();
                ShowHideNte(false);

                // The rate editor is disabled before the focus search below, so the search, which
                // needs Enabled, skips it.
                txtExchange_Rate.Enabled = false;
                // A null sender skips moving focus, for callers that only need the rate reset.
                if (sender != null)
                {
                    // Walks forward in tab order from the sender and stops at the first enabled,
                    // visible text, date, ID/name, numeric or grid control. Example: leaving the
                    // currency field with the main currency chosen skips the now-disabled rate
                    // editor and any labels, and lands on the next input. If the walk runs off the
                    // end, focus stays where it is.
                    Control nextControl = base.GetNextControl((Control)sender, true);
                    while (nextControl != null)
                    {
                        if (nextControl.Enabled && nextControl.Visible &&
                            (((nextControl is GARRERIATextCom) ||
                            (nextControl is GARRERIADateCom) ||
                            (nextControl is GARRERIANameIDCom) ||
                            (nextControl is GARRERIANumericCom) ||
                            (nextControl is GARRERIADataGrid))))
                        {
                            break;
                        }

                        nextControl = base.GetNextControl(nextControl, true);
                    }

                    if (nextControl != null)
                    {
                        nextControl.Focus();
                    }
                }
            }
            else
            {
                txtExchange_Rate.Enabled = true;
                txtExchange_Rate.Focus();
                // The rate comes from the sale manager, so it can depend on header values that
                // were just committed, such as currency and date. The result is written to the
                // editor and to row 0, like the main-currency branch.
                object exchange = mPos_SaleManager.GetExchangeRate();
                txtExchange_Rate.NumericTextBox.EditValue = exchange;
                mPos_SaleManager.Pos_Sale.SetValue(0, "EXCHANGE_RATE", exchange);
                mPos_SaleManager.ColumnValueChanged();
                ShowHideNte(true);
            }
        }
        /// <summary>
        /// As with CopyDetail, UpdateBottom runs after the base has removed the detail row.
        /// </summary>
        public override void DeleteDetail()
        {
            base.DeleteDetail();
            UpdateBottom();
        }


        /// <summary>
        /// Picks the edit-detail form type for a dictionary table through the POS-specific
        /// GetTypeDicPos map, keyed by table name.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicPos.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Same lookup through GetTypeDicPos, but for the list form type of the given table.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GetTypeDicPos.GetTypeList(tablename);
        }

        /// <summary>
        /// After the base reacts to the grid change, the extra-unit columns are either placed next
        /// to QUANTITY or hidden, depending on ShowUnitExtra.
        /// </summary>
        public override void GridChanged()
        {
            base.GridChanged();
            GridView grdView = base.Grid.ViewGrid;
            DataRow dr = grdView.GetDataRow(grid.ViewGrid.FocusedRowHandle);
            if (mPos_SaleManager.ShowUnitExtra())
            {
                // Each assignment reads the QUANTITY or UNIT_ID_EXTRA index as it stands after the
                // line before it, so the order of these three lines decides the final column
                // layout.
                grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["QUANTITY"].VisibleIndex;
                grid.ViewGrid.Columns["QUANTITY_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["QUANTITY"].VisibleIndex;
                grid.ViewGrid.Columns["QUANTITY"].VisibleIndex = grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex;
            }
            else
            {
                // A VisibleIndex of -1 hides a column in the DevExpress grid. QUANTITY itself
                // keeps its place.
                grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex = -1;
                grid.ViewGrid.Columns["QUANTITY_EXTRA"].VisibleIndex = -1;
            }
        }


    }
}
