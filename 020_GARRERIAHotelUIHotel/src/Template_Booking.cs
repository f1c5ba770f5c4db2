/*
 * Builds the printable document for a hotel booking. The constructor hands the booking manager to
 * the TransactionOutput base, then fills a detail table and the header parameters. SetDataSource
 * copies the manager's second object-list table into a new dataset table. It keeps only rows with
 * a nonzero quantity, swaps the room class id for its lookup value and adds deposit and balance
 * columns. GetParameter answers header fields by name from the first booking row, system variables
 * and lookup tables, and GetPrarameterList gives the names on offer. The typed manager field must
 * be set before SetDataSource runs, because that method reads the booking header through it.
 */
using System;
using System.Data;
using System.Collections;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
	/// <summary>
	/// Report output whose rows come from booking detail lines and whose header values come from
	/// the booking record at index zero of ht_booking.
	/// </summary>
	public class Template_Booking : TransactionOutput
	{
        /// <summary>
        /// The same manager object the constructor passes to the base, kept with its concrete type
        /// so SetDataSource can read the booking header's PR_KEY; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private Ht_Booking_Manager mHt_Booking_Manager;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Designer constructor: it only builds the component container and sets up no manager or
		/// data source.
		/// </summary>
		public Template_Booking()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
        /// <summary>
        /// The base receives the detail table's name from ht_booking_detail and null as its third
        /// argument; filename and numberblank are passed through unchanged.
        /// </summary>
        public Template_Booking(GARRERIAMain ftsmain, Ht_Booking_Manager manager, string filename, int numberblank)
            : base(ftsmain, manager, null, manager.ht_booking_detail.TableName, filename, numberblank)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // The field is assigned before SetDataSource runs, because that method reads the
            // booking header through it; SetParameter then runs once the data source is in place.
            mHt_Booking_Manager = manager;
            
            SetDataSource();
            SetParameter();
        }
        public override void SetDataSource()
        {
            // Each call starts a fresh DataSet, so rows built by an earlier call are dropped
            // rather than added to.
            DataSet = new DataSet();
            // Index 1 of ObjectList is taken as the detail table; Clone copies its columns but no
            // rows, and the two extra decimal columns are added only to the copy, leaving the
            // manager's table unchanged.
            DataTable dt_master = this.ManagerBase.ObjectList[1].DataTable;
            DataTable dt = dt_master.Clone();
            dt.Columns.Add(new DataColumn("DEPOSIT", typeof(decimal)));
            dt.Columns.Add(new DataColumn("BALANCE_AMOUNT", typeof(decimal)));            
            dt.TableName = "Template_Booking";
            DataSet.Tables.Add(dt);
            foreach (DataRow row0 in dt_master.Rows)
            {
                if (row0["QUANTITY"].ToString() != "" && row0["QUANTITY"].ToString() != string.Empty && Convert.ToDouble(row0["QUANTITY"]) != 0)
                {
                    DataRow row = dt.NewRow();
                    // The source row has no DEPOSIT or BALANCE_AMOUNT values, so those two columns
                    // are filled separately below.
                    row.ItemArray = (object[])row0.ItemArray.Clone();
                    // ROOM_CLASS_ID in the printed row is overwritten with the value GetRowValue
                    // returns from DM_ROOM_CLASS for the original id, while the source row keeps
                    // the id.
                    row["ROOM_CLASS_ID"] = GARRERIAMain.TableManager.GetRowValue(this.ManagerBase.DataSet.Tables["DM_ROOM_CLASS"], "DM_ROOM_CLASS", row["ROOM_CLASS_ID"].ToString());
                    // The deposit is the group amount for the booking header's PR_KEY, so every
                    // printed row carries the same value; it is fetched again on each pass of the
                    // loop.
                    row["DEPOSIT"] = Convert.ToDecimal(Ht_Deposit.GetAmountGroup(GARRERIAMain, mHt_Booking_Manager.ht_booking.DataTable.Rows[0]["PR_KEY"]));
                    // The balance is worked out per row as the row's original total, with that
                    // deposit subtracted on the first printed row only. For example, a total of 500
                    // and a deposit of 200 gives 300.
                    row["BALANCE_AMOUNT"] = Convert.ToDecimal(row["TOTAL_AMOUNT_ORIG"]) - (dt.Rows.Count == 0 ? Convert.ToDecimal(row["DEPOSIT"]) : 0m);
                    // The row is added only after its balance is computed, because the balance
                    // test checks whether dt is still empty; adding it earlier would stop the
                    // deposit from being subtracted on the first row.
                    dt.Rows.Add(row);
                }
               
            }
            // AcceptChanges marks the built rows as unchanged, so the copy carries no pending
            // additions.
            dt.AcceptChanges();
            DataSource = DataSet;
            // This must match the table name set above, since the report binds to the whole
            // dataset and picks its table by this name.
            DataMember = "Template_Booking";
        }
        /// <summary>
        /// Every booking field is read from the first row of ht_booking, so that table must hold at
        /// least one row or the indexer throws. Names ending in _NAME resolve the matching id
        /// through a lookup table in the manager's dataset.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            int mRound = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int mRoundOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // ManagerBase is cast to the booking manager type; with the main constructor it is the
            // same object held in mHt_Booking_Manager.
            Ht_Booking_Manager mmanager = (Ht_Booking_Manager)this.ManagerBase;
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                   return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    // Phone and fax are joined only when the fax is nonblank after trimming; for
                    // example phone 123 and fax 456 give "123 - 456", while a blank fax gives
                    // "123".
                    if ((GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == "" || GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == string.Empty))
                        return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                    else
                        return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim() + " - " + GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();                   
                case "TRAN_NO":
                    return mmanager.ht_booking.DataTable.Rows[0]["TRAN_NO"].ToString();
                case "TRAN_DATE":
                    // The date cases cast the column straight to DateTime, so they expect a stored
                    // date; a DBNull value makes the cast throw.
                    return Functions.ConvertDateToString((DateTime)mmanager.ht_booking.DataTable.Rows[0]["TRAN_DATE"]);
                case "BOOKING_TYPE":
                    return mmanager.ht_booking.DataTable.Rows[0]["BOOKING_TYPE"].ToString();
                case "ARRIVE_DATE":
                    return Functions.ConvertDateToString((DateTime)mmanager.ht_booking.DataTable.Rows[0]["ARRIVE_DATE"]);
                case "DEPART_DATE":
                    return Functions.ConvertDateToString((DateTime)mmanager.ht_booking.DataTable.Rows[0]["DEPART_DATE"]);
                case "RELEASE_DAYS":
                    return mmanager.ht_booking.DataTable.Rows[0]["RELEASE_DAYS"].ToString();
                case "RELEASE_DATE":
                    return Functions.ConvertDateToString((DateTime)mmanager.ht_booking.DataTable.Rows[0]["RELEASE_DATE"]);
                case "MARKET_ID":
                    return mmanager.ht_booking.DataTable.Rows[0]["MARKET_ID"].ToString();
                case "MARKET_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(mmanager.DataSet.Tables["DM_MARKET"], "DM_MARKET", mmanager.ht_booking.DataTable.Rows[0]["MARKET_ID"].ToString());
                case "RATE_TYPE_ID":
                    return mmanager.ht_booking.DataTable.Rows[0]["RATE_TYPE_ID"].ToString();
                case "RATE_TYPE_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(mmanager.DataSet.Tables["DM_RATE_TYPE"], "DM_RATE_TYPE", mmanager.ht_booking.DataTable.Rows[0]["RATE_TYPE_ID"].ToString());
                case "DISCOUNT_TYPE":
                    return mmanager.ht_booking.DataTable.Rows[0]["DISCOUNT_TYPE"].ToString();
                case "DISCOUNT_TYPE_NAME":
                    // The localized text is looked up by a key built from a fixed prefix and the
                    // stored discount type value; commission type below works the same way.
                    return GARRERIAMain.MsgManager.Localize("DiscountType_"+mmanager.ht_booking.DataTable.Rows[0]["DISCOUNT_TYPE"].ToString());
                case "DISCOUNT_RATE":
                    // The stored rate is treated as a fraction: it is multiplied by 100, rounded
                    // to whole units and given a percent sign, so 0.15 prints as 15%. The cast
                    // needs the column to hold a decimal.
                    return Functions.ConvertToString2(Functions.Round((decimal)mmanager.ht_booking.DataTable.Rows[0]["DISCOUNT_RATE"] * 100, 0), GARRERIAMain.GARRERIACultureInfo) + "%";
                case "COMMISSION_TYPE":
                    return mmanager.ht_booking.DataTable.Rows[0]["COMMISSION_TYPE"].ToString();
                case "COMMISSION_TYPE_NAME":
                    return GARRERIAMain.MsgManager.Localize("CommissionType_"+mmanager.ht_booking.DataTable.Rows[0]["COMMISSION_TYPE"].ToString());
                case "COMMISSION_RATE":
                    return Functions.ConvertToString2(Functions.Round((decimal)mmanager.ht_booking.DataTable.Rows[0]["COMMISSION_RATE"] * 100, 0), GARRERIAMain.GARRERIACultureInfo) + "%";
                case "VAT_TAX_ID":
                    return mmanager.ht_booking.DataTable.Rows[0]["VAT_TAX_ID"].ToString();
                case "VAT_TAX_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(mmanager.DataSet.Tables["DM_VAT_TAX"], "DM_VAT_TAX", mmanager.ht_booking.DataTable.Rows[0]["VAT_TAX_ID"].ToString());
                case "VAT_TAX_RATE":
                    // Unlike the discount and commission rates, the VAT and service rates are
                    // returned as stored, with no scaling or percent sign.
                    return mmanager.ht_booking.DataTable.Rows[0]["VAT_TAX_RATE"].ToString();
                case "SERVICE_RATE":
                    return mmanager.ht_booking.DataTable.Rows[0]["SERVICE_RATE"].ToString();
                case "PR_DETAIL_ID":
                    return mmanager.ht_booking.DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                case "PR_DETAIL_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(mmanager.DataSet.Tables["DM_PR_DETAIL"], "DM_PR_DETAIL", mmanager.ht_booking.DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
                case "BOOKING_NAME":
                    // The full name is the last name, a comma and the first name with no space
                    // between, so last name A and first name B give "A,B".
                    return mmanager.ht_booking.DataTable.Rows[0]["LAST_NAME"].ToString() + "," + mmanager.ht_booking.DataTable.Rows[0]["FIRST_NAME"].ToString();
                case "FIRST_NAME":
                    return mmanager.ht_booking.DataTable.Rows[0]["FIRST_NAME"].ToString();
                case "LAST_NAME":
                    return mmanager.ht_booking.DataTable.Rows[0]["LAST_NAME"].ToString();
                case "ADDRESS":
                    return mmanager.ht_booking.DataTable.Rows[0]["ADDRESS"].ToString();
                case "COUNTRY_ID":
                    return mmanager.ht_booking.DataTable.Rows[0]["COUNTRY_ID"].ToString();
                case "COUNTRY_NAME":
                        return GARRERIAMain.TableManager.GetRowValue(mmanager.DataSet.Tables["DM_COUNTRY"], "DM_COUNTRY", mmanager.ht_booking.DataTable.Rows[0]["COUNTRY_ID"].ToString());
                case "PHONE":
                    // The guest phone follows the company rule but without trimming, so a fax made
                    // only of spaces still gets appended.
                    if ((mmanager.ht_booking.DataTable.Rows[0]["FAX"].ToString() == "" || mmanager.ht_booking.DataTable.Rows[0]["FAX"].ToString() == string.Empty))
                        return mmanager.ht_booking.DataTable.Rows[0]["PHONE"].ToString();
                    else
                        return mmanager.ht_booking.DataTable.Rows[0]["PHONE"].ToString() + " - " +mmanager.ht_booking.DataTable.Rows[0]["FAX"].ToString();
                case "FAX":
                    return mmanager.ht_booking.DataTable.Rows[0]["FAX"].ToString();
                case "EMAIL":
                    return mmanager.ht_booking.DataTable.Rows[0]["EMAIL"].ToString();
                case "CURRENCY_ID":
                    return mmanager.ht_booking.DataTable.Rows[0]["CURRENCY_ID"].ToString();
                case "CURRENCY_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(mmanager.DataSet.Tables["DM_CURRENCY"], "DM_CURRENCY", mmanager.ht_booking.DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "EXCHANGE_RATE":
                    return mmanager.ht_booking.DataTable.Rows[0]["EXCHANGE_RATE"].ToString();
                case "COMMENTS":
                    return mmanager.ht_booking.DataTable.Rows[0]["COMMENTS"].ToString();
                case "SEASON_ID":
                    return mmanager.ht_booking.DataTable.Rows[0]["SEASON_ID"].ToString();
                case "SEASON_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(mmanager.DataSet.Tables["DM_SEASON"], "DM_SEASON", mmanager.ht_booking.DataTable.Rows[0]["SEASON_ID"].ToString());
                case "STATUS":
                    return mmanager.ht_booking.DataTable.Rows[0]["STATUS"].ToString();
                case "DEPOSIT":
                    // This uses the same group amount as SetDataSource, rounded to zero decimal
                    // places before culture formatting; for example 250.6 prints as 251.
                    return Functions.ConvertToString2(Functions.Round( Convert.ToDecimal(GARRERIA.HotelBusiness.Hotel.Ht_Deposit.GetAmountGroup(GARRERIAMain, mmanager.ht_booking.DataTable.Rows[0]["PR_KEY"])),0), GARRERIAMain.GARRERIACultureInfo);
                
                

                // Any name without a case yields an empty string rather than an error.
                default:
                    return "";

            }
        }
        /// <summary>
        /// Lists the parameter names this output offers; GetParameter answers a name only when it
        /// matches one of its cases exactly.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {

            return new ArrayList()
            {
				
				"COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE",  "COMPANY_FAX",  "COMPANY_TAX_FILE_NUMBER",  

                "TRAN_NO",  "TRAN_DATE",  "BOOKING_TYPE",  "ARRIVE_DATE",  "DEPART_DATE",  "RELEASE_DAYS",   "RELEASE_DATE", 
                "MARKET_ID",  "MARKET_NAME",   "RATE_TPYE_ID", "RATE_TYPE_NAME",  "DISCOUNT_TPYE_ID",
                 "DISCOUNT_TYPE_NAME",  "DISCOUNT_RATE",   "COMMISSION_TYPE",  "COMMISSION_TYPE_NAME",
                "COMMISSION_RATE", 
                "VAT_TAX_ID",  "VAT_TAX_NAME", "VAT_TAX_RATE",  "SERVICE_RATE",  "PR_DETAIL_ID",  "PR_DETAIL_NAME", 
                "FIRST_NAME",  "LAST_NAME", "BOOKING_NAME",  "ADDRESS",  "COUNTRY_ID",  "COUNTRY_NAME",  "PHONE", "FAX",  
                "EMAIL",  "CURRENCY_ID",  "CURRENCY_NAME",  "EXCHANGE_RATE",  "COMMENTS", 
                "SEASON_ID",  "SEASON_NAME",  "STATUS", "DEPOSIT"               
				      };
        }



		/// <summary>
		/// Disposes the designer container only when called with disposing set, then lets the base
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates the empty component container that Dispose later releases.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

	}
}
