using System;
using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Sale;

namespace GARRERIA.AccUI.Sale
{ 
	public partial class FrmElectric_Meter_Index : FrmBase2
	{
		private void LoadEmpty(int i)
		{   
			ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["INDEX_1"] = 0;
			ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["INDEX_2"] = 0;
			ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["INDEX_3"] = 0;
			ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["BEGIN_INDEX"] = 0;
			ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["EVERAGE"] = 0;
		}

		private void cmdPayment_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (CheckChanged() != ChangedStatus.Cancel && electric_meter_manager.electric_index.IsValidRow(0))
				{
					FrmSale InvoiceF = new FrmSale(this.GARRERIAMain , string.Empty , TranIDType.Sale);
					InvoiceF.NewRecord();

					electric_meter_manager.CreateInvoice((SaleManager) InvoiceF.ObjectManager);
					InvoiceF.Show();
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void cboVatTax_ComboChange(object sender, System.EventArgs e)
		{

			electric_meter_manager.electric_index_detail.SetValue("VAT_TAX_ID", cboVatTax.ComboBox.EditValue);
            
 
			DataRow currRow = ((GARRERIA.Base.Classes.ManagerBase)this.electric_meter_manager).DataSet.Tables["DM_VAT_TAX"].Rows.Find(this.cboVatTax.ComboBox.EditValue);
             
            if (currRow != null)
            {
                vat_tax_rate = currRow["vat_tax_rate"];
            }

			for(int i=0 ; i < ((GARRERIA.Base.Classes.ManagerBase)this.electric_meter_manager).DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows.Count ; i++)
			{
				CaculateGrid(i);
			}
			CalculateBottom();
         
		}

		private void CalculateBottom()
		{
			double Sum_Amount = 0;
			double Sum_Amount_Orig = 0;
			double Sum_Amount_Vat = 0;
			double Sum_Amount_Orig_Vat = 0;
			double Sum_Total_Amount = 0;
			double Sum_Total_Amount_Orig = 0;
			for (int i = 0; i < ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows.Count; i++) 
			{
				Sum_Amount = Sum_Amount + Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["AMOUNT"]);
				Sum_Amount_Orig = Sum_Amount_Orig + Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["AMOUNT_ORIG"]);
				Sum_Amount_Vat = Sum_Amount_Vat + Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["AMOUNT_VAT"]);
				Sum_Amount_Orig_Vat = Sum_Amount_Orig_Vat + Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["AMOUNT_ORIG_VAT"]);
				Sum_Total_Amount = Sum_Total_Amount + Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["TOTAL_AMOUNT"]);
				Sum_Total_Amount_Orig = Sum_Total_Amount_Orig + Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["TOTAL_AMOUNT_ORIG"]);
			}
			txtAmount.NumericTextBox.EditValue = Sum_Amount;
			txtAmountOrig.NumericTextBox.EditValue = Sum_Amount_Orig;
			txtAmount_Vat.NumericTextBox.EditValue =Sum_Amount_Vat;
			txtAmountOrig_Vat.NumericTextBox.EditValue = Sum_Amount_Orig_Vat;
			txtTotal_Amount.NumericTextBox.EditValue = Sum_Total_Amount;
			txtTotalAmount_Orig.NumericTextBox.EditValue = Sum_Total_Amount_Orig;
              
		}
		private void cboCurrency_ComboChange(object sender, System.EventArgs e)
		{
			electric_meter_manager.electric_index_detail.SetValue("CURRENCY_ID", cboCurrency.ComboBox.EditValue);
			electric_meter_manager.electric_index_detail.SetValue("EXCHANGE_RATE", Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain, this.cboCurrency.ComboBox.EditValue.ToString().Trim(), (DateTime)electric_meter_manager.electric_index.DataTable.Rows[0]["TRAN_DATE"]));
			
			for(int i=0 ; i < ((GARRERIA.Base.Classes.ManagerBase)this.electric_meter_manager).DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows.Count ; i++)
			{
				CaculateGrid(i);
			}
			CalculateBottom();
         
		}
       
		private void txtExchange_Rate_Extra_Leave(object sender, System.EventArgs e)
		{
         
			electric_meter_manager.electric_index_detail.SetValue("EXCHANGE_RATE_EXTRA", txtExchange_Rate_Extra.NumericTextBox.EditValue);
			for(int i=0 ; i < ((GARRERIA.Base.Classes.ManagerBase)this.electric_meter_manager).DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows.Count ; i++)
			{
				CaculateGrid(i);
			}
			CalculateBottom();
		}
         
		#region " Windows Form Designer generated code "
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
    }
}
