using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Hotel;
using System.Collections;
using GARRERIA.HotelBusiness.Hotel;
using System.Data;

namespace GARRERIA.HotelUI.Hotel 
{
    public class Template_Folio_Billing : GARRERIA.Base.Forms.TransactionOutput
    {
        public Template_Folio_Billing() 
		{
			InitializeComponent();
		}

        public Template_Folio_Billing(GARRERIAMain ftsmain, Ht_Folio_Manager manager, Int16 split_no_id, Boolean detail, String filename, Int32 numberblank, Hashtable expara)
            : base(ftsmain, manager, null, manager.Ht_Folio_Billing.TableName, filename, numberblank, expara)
        {
            mSplit_No_Id = split_no_id;
            mDetai = detail;

            InitializeComponent();
            SetDataSource();
            SetParameter();
        }

        public override void SetDataSource()
        {
            this.DataSet = new DataSet();
            DataTable dtb = this.ManagerBase.ObjectList[1].DataTable.Clone();
            dtb.TableName = "Template_Folio_Billing";
            this.DataSet.Tables.Add(dtb);
            foreach (DataRow dr in ((Ht_Folio_Billing)this.ManagerBase.ObjectList[1]).DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if ((Int16)dr["SPLIT_NO_ID"] == mSplit_No_Id)
                    {
                        DataRow r = dtb.NewRow();
                        r.ItemArray = (object[])dr.ItemArray.Clone();
                        dtb.Rows.Add(r);
                    }
                }
            }
            dtb.AcceptChanges();
            if (mDetai == false)
            {
                Functions.GroupTable(this.DataSet, "Template_Folio_Billing", "Template_Folio_Billing", "SERVICE_ID,DESCRIPTION,ITEM_ID,ITEM_NAME,CURRENCY_ID,EXCHANGE_RATE,UNIT_PRICE,UNIT_PRICE_ORIG,VAT_TAX_ID,DISCOUNT_RATE", "QUANTITY,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,AMOUNT,AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
            }
            this.DataSource = this.DataSet;
            this.DataMember = "Template_Folio_Billing";
        }

        protected override void RefreshDataSource()
        {
            if (this.DataSet != null)
            {
                this.DataSet.Clear();
                if (this.DataSet.Tables.IndexOf("Template_Folio_Billing") >= 0)
                {
                    this.DataSet.Tables.Remove("Template_Folio_Billing");
                }
                DataTable dtb = ((Ht_Folio_Billing)this.ManagerBase.ObjectList[1]).DataTable.Clone();
                dtb.TableName = "Template_Folio_Billing";
                this.DataSet.Tables.Add(dtb);
                foreach (DataRow dr in ((Ht_Folio_Billing)this.ManagerBase.ObjectList[1]).DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if ((Int16)dr["SPLIT_NO_ID"] == mSplit_No_Id)
                        {
                            DataRow r = dtb.NewRow();
                            r.ItemArray = (object[])dr.ItemArray.Clone();
                            dtb.Rows.Add(r);
                        }
                    }
                }
                dtb.AcceptChanges();
                if (mDetai == false)
                {
                    Functions.GroupTable(this.DataSet, "Template_Folio_Billing", "Template_Folio_Billing", "SERVICE_ID,DESCRIPTION,ITEM_ID,ITEM_NAME,CURRENCY_ID,EXCHANGE_RATE,UNIT_PRICE,UNIT_PRICE_ORIG,VAT_TAX_ID,DISCOUNT_RATE", "QUANTITY,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,AMOUNT,AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG");
                }
                this.DataSource = this.DataSet;
                this.DataMember = "Template_Folio_Billing";
            }
        }
        /// <summary>
        /// Lấy giá trị của tham số, nếu trả ra null -> tham số không được chấp nhận
        /// </summary>
        /// <param name = "paraName">tên của tham số</param>
        /// <returns>giá trị tham số</returns>
        protected override String GetParameter(String paraname)
        {
            Int32 numDecimalAmount = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            Int32 numDecimalAmountOrig = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            String decimalSymbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString();
            String thousandSymbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString();
            Ht_Folio_Manager manager = (Ht_Folio_Manager)this.ManagerBase;

            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    return ((GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == "") || (GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == String.Empty)) ?
                            GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim() : GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim() + " - " + GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();

                //Folio
                case "TRAN_NO":
                    return manager.mHt_Folio_Billing.GetTranNo(mSplit_No_Id);
                case "TRAN_DATE":
                    return Functions.ConvertDateToString((DateTime)manager.Ht_Folio.DataTable.Rows[0]["TRAN_DATE"]);
                case "BOOKING_TYPE":
                    return manager.Ht_Folio.DataTable.Rows[0]["BOOKING_TYPE"].ToString();
                case "ARRIVE_DATE":
                    return Functions.ConvertDateToString((DateTime)manager.Ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"]);
                case "ARRIVE_HOUR":
                    return Functions.Number2String((Int32)manager.Ht_Folio.DataTable.Rows[0]["ARRIVE_HOUR"]);
                case "ARRIVE_MINUTE":
                    return Functions.Number2String((Int32)manager.Ht_Folio.DataTable.Rows[0]["ARRIVE_MINUTE"]);
                case "DEPART_DATE":
                    return Functions.ConvertDateToString((DateTime)manager.Ht_Folio.DataTable.Rows[0]["DEPART_DATE"]);
                case "DEPART_HOUR":
                    return Functions.Number2String((Int32)manager.Ht_Folio.DataTable.Rows[0]["DEPART_HOUR"]);
                case "DEPART_MINUTE":
                    return Functions.Number2String((Int32)manager.Ht_Folio.DataTable.Rows[0]["DEPART_MINUTE"]);
                case "CURRENT_DEPART_DATE":
                    return Functions.ConvertDateToString(DateTime.Today);
                case "CURRENT_DEPART_HOUR":
                    return Functions.Number2String(DateTime.Now.Hour);
                case "CURRENT_DEPART_MINUTE":
                    return Functions.Number2String(DateTime.Now.Minute);
                case "RELEASE_DAYS":
                    return manager.Ht_Folio.DataTable.Rows[0]["RELEASE_DAYS"].ToString();
                case "RELEASE_DATE":
                    return Functions.ConvertDateToString((DateTime)manager.Ht_Folio.DataTable.Rows[0]["RELEASE_DATE"]);
                case "MARKET_ID":
                    return manager.Ht_Folio.DataTable.Rows[0]["MARKET_ID"].ToString();
                case "MARKET_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_MARKET"], "DM_MARKET", manager.Ht_Folio.DataTable.Rows[0]["MARKET_ID"].ToString());
                case "SEASON_ID":
                    return manager.Ht_Folio.DataTable.Rows[0]["SEASON_ID"].ToString();
                case "SEASON_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_SEASON"], "DM_SEASON", manager.Ht_Folio.DataTable.Rows[0]["SEASON_ID"].ToString());
                case "RATE_TYPE_ID":
                    return manager.Ht_Folio.DataTable.Rows[0]["RATE_TYPE_ID"].ToString();
                case "RATE_TYPE_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_RATE_TYPE"], "DM_RATE_TYPE", manager.Ht_Folio.DataTable.Rows[0]["RATE_TYPE_ID"].ToString());
                case "DISCOUNT_TYPE":
                    return manager.Ht_Folio.DataTable.Rows[0]["DISCOUNT_TYPE"].ToString();
                case "DISCOUNT_RATE":
                    return manager.Ht_Folio.DataTable.Rows[0]["DISCOUNT_RATE"].ToString();
                case "COMMISSION_TYPE":
                    return manager.Ht_Folio.DataTable.Rows[0]["COMMISSION_TYPE"].ToString();
                case "COMMISSION_RATE":
                    return manager.Ht_Folio.DataTable.Rows[0]["COMMISSION_RATE"].ToString();
                case "VAT_TAX_ID":
                    return manager.Ht_Folio.DataTable.Rows[0]["VAT_TAX_ID"].ToString();
                case "VAT_TAX_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_VAT_TAX"], "DM_VAT_TAX", manager.Ht_Folio.DataTable.Rows[0]["VAT_TAX_ID"].ToString());
                case "VAT_TAX_RATE":
                    return manager.Ht_Folio.DataTable.Rows[0]["VAT_TAX_RATE"].ToString();
                case "SERVICE_RATE":
                    return manager.Ht_Folio.DataTable.Rows[0]["SERVICE_RATE"].ToString();
                case "PR_DETAIL_ID":
                    return manager.Ht_Folio.DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                case "PR_DETAIL_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_PR_DETAIL"], "DM_PR_DETAIL", manager.Ht_Folio.DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
                case "GUEST_NAME":
                    return Dm_Guest.GetGuestPrimary(this.GARRERIAMain, (Guid)manager.Ht_Folio.DataTable.Rows[0]["PR_KEY"]);
                case "ADDRESS":
                    return manager.Ht_Folio.DataTable.Rows[0]["ADDRESS"].ToString();
                case "COUNTRY_ID":
                    return manager.Ht_Folio.DataTable.Rows[0]["COUNTRY_ID"].ToString();
                case "COUNTRY_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_COUNTRY"], "DM_COUNTRY", manager.Ht_Folio.DataTable.Rows[0]["COUNTRY_ID"].ToString());
                case "PHONE":
                    return ((manager.Ht_Folio.DataTable.Rows[0]["FAX"].ToString() == "") || (manager.Ht_Folio.DataTable.Rows[0]["FAX"].ToString() == String.Empty)) ?
                            manager.Ht_Folio.DataTable.Rows[0]["PHONE"].ToString() : manager.Ht_Folio.DataTable.Rows[0]["PHONE"].ToString() + " - " + manager.Ht_Folio.DataTable.Rows[0]["FAX"].ToString();
                case "EMAIL":
                    return manager.Ht_Folio.DataTable.Rows[0]["EMAIL"].ToString();
                case "CURRENCY_ID":
                    return manager.Ht_Folio.DataTable.Rows[0]["CURRENCY_ID"].ToString();
                case "CURRENCY_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_CURRENCY"], "DM_CURRENCY", manager.Ht_Folio.DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "EXCHANGE_RATE":
                    return manager.Ht_Folio.DataTable.Rows[0]["EXCHANGE_RATE"].ToString();
                case "COMMENTS":
                    return manager.Ht_Folio.DataTable.Rows[0]["COMMENTS"].ToString();
                case "ROOM_CLASS_ID":
                    return manager.Ht_Folio.DataTable.Rows[0]["ROOM_CLASS_ID"].ToString();
                case "ROOM_CLASS_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ROOM_CLASS"], "DM_ROOM_CLASS", manager.Ht_Folio.DataTable.Rows[0]["ROOM_CLASS_ID"].ToString());
                case "PAX":
                    return manager.Ht_Folio.DataTable.Rows[0]["PAX"].ToString();
                case "DESCRIPTION":
                    return manager.Ht_Folio.DataTable.Rows[0]["DESCRIPTION"].ToString();
                case "ROOM_ID":
                    return manager.Ht_Folio.DataTable.Rows[0]["ROOM_ID"].ToString();
                case "ROOM_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ROOM"], "DM_ROOM", manager.Ht_Folio.DataTable.Rows[0]["ROOM_ID"].ToString());
                case "NUM_DAYS":
                    return manager.Ht_Folio.DataTable.Rows[0]["NUM_DAYS"].ToString();
                case "UNIT_PRICE":
                    return Functions.ConvertToString(manager.Ht_Folio.DataTable.Rows[0]["UNIT_PRICE"], decimalSymbol, thousandSymbol);
                case "UNIT_PRICE_ORIG":
                    return Functions.ConvertToString(manager.Ht_Folio.DataTable.Rows[0]["UNIT_PRICE_ORIG"], decimalSymbol, thousandSymbol);

                //Billing
                case "AMOUNT":
                    return Functions.ConvertToString(manager.Ht_Folio_Billing.SumColumn("AMOUNT", "SPLIT_NO_ID = " + mSplit_No_Id), decimalSymbol, thousandSymbol);
                case "AMOUNT_ORIG":
                    return Functions.ConvertToString(manager.Ht_Folio_Billing.SumColumn("AMOUNT_ORIG", "SPLIT_NO_ID = " + mSplit_No_Id), decimalSymbol, thousandSymbol);
                case "VAT_TAX_AMOUNT":
                    return Functions.ConvertToString(manager.Ht_Folio_Billing.SumColumn("VAT_TAX_AMOUNT", "SPLIT_NO_ID = " + mSplit_No_Id), decimalSymbol, thousandSymbol);
                case "VAT_TAX_AMOUNT_ORIG":
                    return Functions.ConvertToString(manager.Ht_Folio_Billing.SumColumn("VAT_TAX_AMOUNT_ORIG", "SPLIT_NO_ID = " + mSplit_No_Id), decimalSymbol, thousandSymbol);
                case "TOTAL_AMOUNT":
                    return Functions.ConvertToString(manager.Ht_Folio_Billing.SumColumn("TOTAL_AMOUNT", "SPLIT_NO_ID = " + mSplit_No_Id), decimalSymbol, thousandSymbol);
                case "TOTAL_AMOUNT_ORIG":
                    return Functions.ConvertToString(manager.Ht_Folio_Billing.SumColumn("TOTAL_AMOUNT_ORIG", "SPLIT_NO_ID = " + mSplit_No_Id), decimalSymbol, thousandSymbol);
                case "DISCOUNT_AMOUNT":
                    return Functions.ConvertToString(manager.Ht_Folio_Billing.SumColumn("DISCOUNT_AMOUNT", "SPLIT_NO_ID = " + mSplit_No_Id), decimalSymbol, thousandSymbol);
                case "DISCOUNT_AMOUNT_ORIG":
                    return Functions.ConvertToString(manager.Ht_Folio_Billing.SumColumn("DISCOUNT_AMOUNT_ORIG", "SPLIT_NO_ID = " + mSplit_No_Id), decimalSymbol, thousandSymbol);
                case "SERVICE_AMOUNT":
                    return Functions.ConvertToString(manager.Ht_Folio_Billing.SumColumn("SERVICE_AMOUNT", "SPLIT_NO_ID = " + mSplit_No_Id), decimalSymbol, thousandSymbol);
                case "SERVICE_AMOUNT_ORIG":
                    return Functions.ConvertToString(manager.Ht_Folio_Billing.SumColumn("SERVICE_AMOUNT_ORIG", "SPLIT_NO_ID = " + mSplit_No_Id), decimalSymbol, thousandSymbol);
                case "PR_KEY_BOOKING_DETAIL":
                    return (manager.Ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"].ToString());
                default:
                    String tg;
                    if (this.ExPara.ContainsKey(paraname) == true)
                    {
                        try
                        {
                            tg = Functions.ConvertToString(Functions.Round((Decimal)this.ExPara[paraname], this.GARRERIAMain.TPSTNTE), decimalSymbol, thousandSymbol);
                        }
                        catch 
                        {
                            tg = this.ExPara[paraname].ToString();
                        }
                    }
                    else
                    {
                        return String.Empty;
                    }
                    return tg;
            }
        }

        /// <summary>
        /// Lấy danh sách các biến kiểu String có thể sử dụng trong mẫu in
        /// </summary>
        /// <returns></returns>
        public override ArrayList GetPrarameterList()
        {
            ArrayList res = new ArrayList();

            //Parameters Company
            res.Add("COMPANY_NAME");
            res.Add("COMPANY_ADDRESS");
            res.Add("COMPANY_PHONE");
            res.Add("COMPANY_FAX");
            res.Add("COMPANY_TAX_FILE_NUMBER");

            //Parameters Folio
            res.Add("TRAN_NO");
            res.Add("TRAN_DATE");
            res.Add("BOOKING_TYPE");            
            res.Add("ARRIVE_DATE");
            res.Add("ARRIVE_HOUR");
            res.Add("ARRIVE_MINUTE");
            res.Add("DEPART_DATE");
            res.Add("DEPART_HOUR");
            res.Add("DEPART_MINUTE");
            res.Add("CURRENT_DEPART_DATE");
            res.Add("CURRENT_DEPART_HOUR");
            res.Add("CURRENT_DEPART_MINUTE");
            res.Add("RELEASE_DAYS");
            res.Add("RELEASE_DATE");
            res.Add("MARKET_ID");
            res.Add("MARKET_NAME");
            res.Add("SEASON_ID");
            res.Add("SEASON_NAME");
            res.Add("RATE_TYPE_ID");
            res.Add("RATE_TYPE_NAME");
            res.Add("DISCOUNT_TYPE");
            res.Add("DISCOUNT_RATE");
            res.Add("COMMISSION_TYPE");
            res.Add("COMMISSION_RATE");
            res.Add("VAT_TAX_ID");
            res.Add("VAT_TAX_NAME");
            res.Add("VAT_TAX_RATE");
            res.Add("SERVICE_RATE");
            res.Add("PR_DETAIL_ID");
            res.Add("PR_DETAIL_NAME");
            res.Add("GUEST_NAME");
            res.Add("ADDRESS");
            res.Add("COUNTRY_ID");
            res.Add("COUNTRY_NAME");
            res.Add("PHONE");
            res.Add("EMAIL");
            res.Add("CURRENCY_ID");
            res.Add("CURRENCY_NAME");
            res.Add("EXCHANGE_RATE");
            res.Add("COMMENTS");
            res.Add("ROOM_CLASS_ID");
            res.Add("ROOM_CLASS_NAME");
            res.Add("PAX");
            res.Add("DESCRIPTION");
            res.Add("ROOM_ID");
            res.Add("ROOM_NAME");
            res.Add("NUM_DAYS");
            res.Add("UNIT_PRICE");
            res.Add("UNIT_PRICE_ORIG");

            //Parameters Billing
            res.Add("AMOUNT");
            res.Add("AMOUNT_ORIG");
            res.Add("VAT_TAX_AMOUNT");
            res.Add("VAT_TAX_AMOUNT_ORIG");
            res.Add("TOTAL_AMOUNT");
            res.Add("TOTAL_AMOUNT_ORIG");
            res.Add("DISCOUNT_AMOUNT");
            res.Add("DISCOUNT_AMOUNT_ORIG");
            res.Add("SERVICE_AMOUNT");
            res.Add("SERVICE_AMOUNT_ORIG");
            res.Add("PR_KEY_BOOKING_DETAIL");
            foreach (Object obj in this.ExPara.Keys)
            {
                res.Add(obj);
            }

            return res;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private Int16 mSplit_No_Id; //Biến truyền số tách hóa đơn xuống để format mẫu in
        private Boolean mDetai; //Biến truyền có format chi tiết hay không xuống để format mẫu in
        private System.ComponentModel.IContainer components;
    }
}
