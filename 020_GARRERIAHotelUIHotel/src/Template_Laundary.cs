/*
 * Produces a printable laundry voucher from a laundry manager. Header fields come from the first
 * row of the manager's laundry table, descriptive names are resolved from lookup tables in the
 * manager's DataSet, and totals come from SumColumn on the laundry detail table. The constructor
 * passes the manager and the detail table's name to the base output class, then sets the data
 * source and parameters. GetParameter casts ManagerBase back to the laundry manager, and
 * GetPrarameterList lists the names it answers.
 */
using System;
using System.ComponentModel;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;
using System.Data;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Report output driven by a laundry manager rather than its own DataTable; it holds only a
    /// designer component container of its own.
    /// </summary>
    public class Template_Laundary : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer form: creates the component container and passes no manager to a base
        /// constructor.
        /// </summary>
        public Template_Laundary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// manager must be non-null with mHt_Laundary_Detail set, since its TableName is read in
        /// the base-constructor call; no DataTable is passed, so GetParameter reads everything
        /// through the manager.
        /// </summary>
        public Template_Laundary(GARRERIAMain ftsmain,
            Ht_Laundary_Manager manager, string filename, int numberblank) :
            base(ftsmain, manager, null, manager.mHt_Laundary_Detail.TableName, filename, numberblank)
        {
            InitializeComponent();
            // Thiết lập nguồn là DataSet
            SetDataSource();
            // Thiết lập tham số
            SetParameter();
        }

        #region Thiết lập Parameter

        /// <summary>
        /// Lấy giá trị của prarameter ứng với tên Parameter tương ứng
        /// </summary>
        /// <param name="paraname">Tên của Parameter</param>
        /// <returns>Giá trị của tham số cần lấy</returns>
        protected override string GetParameter(string paraname)
        {
            // The symbols format the numeric fields; the int casts require DECIMAL_AMOUNT and
            // DECIMAL_AMOUNT_ORIG to be boxed ints on every call.
            int numberdecimal = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int numberdecimal_orig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            string decimalsymbol = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString();
            string thousandsymbol = this.GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString();
            // The cast throws InvalidCastException if ManagerBase holds a manager of another type.
            Ht_Laundary_Manager manager = (Ht_Laundary_Manager)ManagerBase;
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    // Same phone-and-fax rule as the group bill: the fax is appended after " - "
                    // only when it is not blank.
                    if (GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == "" ||
                        GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == string.Empty) return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                    else
                        return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim() + " - " +
                             GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                case "TRAN_NO":
                    // Header values all come from row 0 of the laundry table, so that table must
                    // contain at least one row.
                    return manager.mHt_Laundary.DataTable.Rows[0]["TRAN_NO"].ToString();
                case "TRAN_DATE":
                    // TRAN_DATE must hold a DateTime, since it is unboxed before date formatting.
                    return GARRERIA.Base.Utilities.Functions.ConvertDateToString((DateTime)manager.mHt_Laundary.DataTable.Rows[0]["TRAN_DATE"]);
                case "VAT_TAX_ID":
                    return manager.mHt_Laundary.DataTable.Rows[0]["VAT_TAX_ID"].ToString();
                case "VAT_TAX_NAME":
                    // Names are looked up with TableManager.GetRowValue in the manager's DM_
                    // tables, keyed by the header's id; for example, VAT_TAX_ID from row 0 keys
                    // the DM_VAT_TAX lookup.
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_VAT_TAX"],
                        "DM_VAT_TAX", manager.mHt_Laundary.DataTable.Rows[0]["VAT_TAX_ID"].ToString());
                case "VAT_TAX_RATE":
                    return manager.mHt_Laundary.DataTable.Rows[0]["VAT_TAX_RATE"].ToString();
                case "GUEST_NAME":
                    // The guest name is resolved by Dm_Guest.GetName from the header's GUEST_ID.
                    return Dm_Guest.GetName(manager.mHt_Laundary.DataTable.Rows[0]["GUEST_ID"].ToString(), GARRERIAMain);
                case "COMMENTS":
                    return manager.mHt_Laundary.DataTable.Rows[0]["COMMENTS"].ToString();
                case "LAUNDARY_STATUS":
                    return manager.mHt_Laundary.DataTable.Rows[0]["LAUNDARY_STATUS"].ToString();
                case "CURRENCY_ID":
                    return manager.mHt_Laundary.DataTable.Rows[0]["CURRENCY_ID"].ToString();
                case "ROOM_ID":
                    return manager.mHt_Laundary.DataTable.Rows[0]["ROOM_ID"].ToString();
                case "ROOM_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ROOM"],
                        "DM_ROOM", manager.mHt_Laundary.DataTable.Rows[0]["ROOM_ID"].ToString());
                case "CURRENCY_NAME":
                    return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_CURRENCY"],
                        "DM_CURRENCY", manager.mHt_Laundary.DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "EXCHANGE_RATE":
                    // Rates are formatted from the raw header value with the system symbols, not
                    // summed like the amounts below.
                    return GARRERIA.Base.Utilities.Functions.ConvertToString(manager.mHt_Laundary.DataTable.Rows[0]["EXCHANGE_RATE"],
                        decimalsymbol, thousandsymbol);

                case "DISCOUNT_RATE":
                    return GARRERIA.Base.Utilities.Functions.ConvertToString(manager.mHt_Laundary.DataTable.Rows[0]["DISCOUNT_RATE"], 
                        decimalsymbol, thousandsymbol);
                case "AMOUNT":
                    // Totals come from SumColumn on the detail table and are formatted with the
                    // system symbols; unlike the group bill, no split filter is applied.
                    return Functions.ConvertToString(manager.mHt_Laundary_Detail.SumColumn("AMOUNT"),
                        decimalsymbol, thousandsymbol);
                case "AMOUNT_ORIG":
                    return Functions.ConvertToString(manager.mHt_Laundary_Detail.SumColumn("AMOUNT_ORIG"),
                        decimalsymbol, thousandsymbol);
                case "VAT_TAX_AMOUNT":
                    return Functions.ConvertToString(manager.mHt_Laundary_Detail.SumColumn("VAT_TAX_AMOUNT"),
                        decimalsymbol, thousandsymbol);
                case "VAT_TAX_AMOUNT_ORIG":
                    return Functions.ConvertToString(manager.mHt_Laundary_Detail.SumColumn("VAT_TAX_AMOUNT_ORIG"),
                        decimalsymbol, thousandsymbol);
                case "DISCOUNT_AMOUNT":
                    return Functions.ConvertToString(manager.mHt_Laundary_Detail.SumColumn("DISCOUNT_AMOUNT"),
                        decimalsymbol, thousandsymbol);
                case "DISCOUNT_AMOUNT_ORIG":
                    return Functions.ConvertToString(manager.mHt_Laundary_Detail.SumColumn("DISCOUNT_AMOUNT_ORIG"),
                        decimalsymbol, thousandsymbol);
                case "TOTAL_AMOUNT":
                    return Functions.ConvertToString(manager.mHt_Laundary_Detail.SumColumn("TOTAL_AMOUNT"),
                        decimalsymbol, thousandsymbol);
                case "TOTAL_AMOUNT_ORIG":
                    return Functions.ConvertToString(manager.mHt_Laundary_Detail.SumColumn("TOTAL_AMOUNT_ORIG"),
                        decimalsymbol, thousandsymbol);

                // Unknown names give an empty string; this template has no extra-parameter lookup.
                default:
                    return "";
            }
        }
        #endregion

        /// <summary>
        /// Lấy được danh sách tên của các Parameter trong đối tượng Template.
        /// </summary>
        /// <returns>Danh sách tên của các Parameter</returns>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            // Each listed name has a matching case in GetParameter; a name added here without a
            // case would resolve to an empty string.
            return new System.Collections.ArrayList()
            {
                "COMPANY_NAME",                    //Tên công ty
                "COMPANY_ADDRESS",              //Địa chỉ công ty
                "COMPANY_PHONE",                //Điện thoại công ty
                "COMPANY_FAX",          //Fax của công ty
                "COMPANY_TAX_FILE_NUMBER",       //Mã số thuế của công ty
                "TRAN_NO",                          //Số chứng từ
                "TRAN_DATE",                        //Ngày chứng từ
                "VAT_TAX_ID",                       //Mã thuế GTGT
                "VAT_TAX_NAME",                     //Tên thuế GTGT
                "VAT_TAX_RATE",                     //Thuế suất GTGT
                "GUEST_NAME",                       //Tên khách thuê
                "COMMENTS",                         //Diễn giải
                "LAUNDARY_STATUS",                  //Trạng thái
                "CURRENCY_ID",                      //Mã ngoại tệ
                "CURRENCY_NAME",                    //Tên ngoại tệ
                "EXCHANGE_RATE",                    //Tỷ giá
                "DISCOUNT_RATE",                    //Phần trăm ưu đãi
                "ROOM_ID",                          //Mã phòng
                "ROOM_NAME",                        //Tên phòng
                "AMOUNT",                           //Tổng số tiền
                "AMOUNT_ORIG",                      //Tổng số tiền nguyên tệ
                "VAT_TAX_AMOUNT",                   //Tổng số tiền thuế GTGT        
                "VAT_TAX_AMOUNT_ORIG",              //Tổng số tiền thuế GTGT nguyên tệ
                "DISCOUNT_AMOUNT",                  //Tổng số tiền ưu đãi
                "DISCOUNT_AMOUNT_ORIG",             //Tổng số tiền ưu đãi nguyên tệ
                "TOTAL_AMOUNT",                     //Tổng thành tiền
                "TOTAL_AMOUNT_ORIG"                 //Tổng thành tiền nguyên tệ
            };
        }

        /// <summary>
        /// Giải phóng tài nguyên.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base
            // class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
