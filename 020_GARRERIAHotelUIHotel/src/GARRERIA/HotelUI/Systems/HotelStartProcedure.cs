/*
 * Maps menu ids, report ids and transaction ids to hotel, warehouse, purchase and sale forms and
 * reports, all built around the one main object held in mGARRERIAMain. The constructor stores that
 * object and sets the user's POS shift key from the current shift. LoadReport looks up a report's
 * PARENT_ID in the database, then passes it to its two-argument overload. That overload switches
 * on the parent id, wraps the matching report in a ReportManager and runs it. ExecuteProcedures
 * switches on a menu id and opens one form. LoadTransaction and RunTransaction find a
 * transaction's TRAN_CLASS and open the sale or purchase form for it.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.HotelReport.BookingReport;
using GARRERIA.ShareUI.Acc;
using GARRERIA.AccUI.Sale;
using GARRERIA.AccUI.Purchase;
using GARRERIA.HotelUI.Hotel;
using GARRERIA.ShareUI.Hotel;
using GARRERIA.ShareUI.POS;
using GARRERIA.ShareUI.HRM;
using GARRERIA.AccUI.Warehouse;
using GARRERIA.Base.Classes;
using FrmDm_Shift_List = GARRERIA.ShareUI.POS.FrmDm_Shift_List;

namespace GARRERIA.HotelUI.Systems
{
    /// <summary>
    /// Overrides the StartProcedures entry points with hotel-specific dispatch; each override
    /// returns false when it does not recognise the id it is given.
    /// </summary>
    public class HotelStartProcedure : StartProcedures
    {
        /// <summary>
        /// The main object passed to every form, report and ReportManager created here; it also
        /// supplies DbMain, SystemVars, TableManager and ExceptionManager to this class.
        /// </summary>
        private GARRERIAMain mGARRERIAMain;

        /// <summary>
        /// Builds the dispatcher and, as a side effect, writes the current shift key into
        /// mGARRERIAMain.UserInfo, so the shift lookup runs once each time an instance is built.
        /// </summary>
        public HotelStartProcedure(GARRERIAMain ftsmain)
        {
            mGARRERIAMain = ftsmain;
            // The result is cast to Guid, so the lookup must yield a Guid; any other value makes
            // the cast throw, and no instance is built.
            mGARRERIAMain.UserInfo.POSShiftKey = (Guid)Ht_Shift_Manager.GetCurrentPrKeyShift(ftsmain);
        }

        #region Report
        /// <summary>
        /// Finds the report's parent id and delegates to the overload. Example: report id X with
        /// PARENT_ID " rpt_listbooking " reaches the overload, which trims and upper-cases it to
        /// RPT_LISTBOOKING and runs Rpt_ListBooking for id X.
        /// </summary>
        public override bool LoadReport(String reportid)
        {
            // The inner join drops reports whose report_group_id has no row in sys_report_group,
            // so such a report gets no row and false. BuildParameterName supplies the placeholder
            // syntax the database expects.
            String sq = "select PROJECT_ID,PARENT_ID FROM sys_report_group inner join sys_report ON sys_report.report_group_id=sys_report_group.report_group_id where REPORT_ID=" + mGARRERIAMain.BuildParameterName("REPORT_ID");

            DbCommand dbcom = mGARRERIAMain.DbMain.GetSqlStringCommand(sq);

            // The report id is bound as a string parameter rather than joined into the SQL text.
            mGARRERIAMain.DbMain.AddInParameter(dbcom, "REPORT_ID", DbType.String, reportid);
            DataTable dt = mGARRERIAMain.DbMain.LoadDataTable(dbcom, "sys_report");

            // An unknown report id returns false here, and the overload is never called.
            if (dt.Rows.Count <= 0)
                return false;

            // If the query returns several rows, the first one is used. A DBNull PARENT_ID becomes
            // an empty string through ToString, which matches no case in the overload, so the
            // result is false.
            return LoadReport(reportid, dt.Rows[0]["PARENT_ID"].ToString());
        }

        /// <summary>
        /// Returns false only for a parent id that has no case below. It returns true once a report
        /// has run, and also after a GARRERIAException has been passed to the exception manager. Any
        /// other exception type is not caught here and reaches the caller.
        /// </summary>
        public override bool LoadReport(String reportid, String parentid)
        {

            try
            {
                // Trim and ToUpper make the match ignore surrounding spaces and letter case. A
                // null parentid throws here, before any case is tested.
                switch (parentid.Trim().ToUpper())
                {
                    // Every case follows the same pattern: the report object gets the specific
                    // report id and the main object, is wrapped in a ReportManager, and Run is
                    // called. Because the switch key is the parent id, several report ids that
                    // share one parent all run the same report class, each with its own id.
                    case "RPT_LISTBOOKING":
                        {
                            ReportManager list = new ReportManager(new Rpt_ListBooking(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }
                    case "RPT_LISTBOOKINGCANCEL":
                        {
                            ReportManager list = new ReportManager(new Rpt_ListBookingCancel(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_LISTBOOKINGNOTARRANGEMENT":
                        {
                            ReportManager list = new ReportManager(new Rpt_ListBookingNotArrangement(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_LISTGUESTARRIVE":
                        {
                            ReportManager list = new ReportManager(new Rpt_ListGuestArrive(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_LISTGUESTCHECKIN":
                        {
                            ReportManager list = new ReportManager(new Rpt_ListGuestCheckIn(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_LISTGUESTCHECKOUT":
                        {
                            ReportManager list = new ReportManager(new Rpt_ListGuestCheckOut(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_LISTGUESTDEPART":
                        {
                            ReportManager list = new ReportManager(new Rpt_ListGuestDepart(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_LISTROOMACTIVITY":
                        {
                            ReportManager list = new ReportManager(new Rpt_ListRoomActivity(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_ROOMUSAGE":
                        {
                            ReportManager list = new ReportManager(new Rpt_RoomUsage(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_GUESTSTAY":
                        {
                            ReportManager list = new ReportManager(new Rpt_GuestStay(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_LISTDEPOSIT":
                        {
                            ReportManager list = new ReportManager(new Rpt_ListDeposit(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_REVENUEDETAIL":
                        {
                            ReportManager list = new ReportManager(new Rpt_RevenueDetail(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_SERVICEBYROOM":
                        {
                            ReportManager list = new ReportManager(new Rpt_ServiceByRoom(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_REVENUEROOM":
                        {
                            ReportManager list = new ReportManager(new Rpt_RevenueRoom(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_REVENUEBYITEM":
                        {
                            ReportManager list = new ReportManager(new Rpt_RevenueByItem(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_REVENUEBYTRANNO":
                        {
                            ReportManager list = new ReportManager(new Rpt_RevenueByTranNo(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }
                    case "RPT_LAUNDARYDETAIL":
                        {
                            ReportManager list = new ReportManager(new Rpt_LaundaryDetail(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_FOLIO_BILLING":
                        {
                            ReportManager list = new ReportManager(new Rpt_Folio_Billing(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_FOLIO_PAYMENT":
                        {
                            ReportManager list = new ReportManager(new Rpt_Folio_Payment(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_FORECASTS":
                        {
                            ReportManager list = new ReportManager(new Rpt_Forecasts(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    #region Warehouse
                    // The warehouse and purchase reports are named with full namespaces from
                    // GARRERIA.AccReport; the other cases use the imported hotel report namespace.
                    case "RPT_STOCKCARD":
                        {
                            ReportManager list = new ReportManager(new GARRERIA.AccReport.Warehouse.Rpt_StockCard(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }
                    case "RPT_WAREHOUSEBALANCE":
                        {
                            ReportManager list = new ReportManager(new GARRERIA.AccReport.Warehouse.Rpt_WarehouseBalance(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }
                    case "RPT_WAREHOUSEJOURNALISSUE":
                        {
                            // RPT_WAREHOUSEJOURNALISSUE and RPT_WAREHOUSEJOURNALRECEIVE build the
                            // same Rpt_WarehouseJournal class and differ only in the IssueReceive
                            // value passed to it.
                            ReportManager list = new ReportManager(new GARRERIA.AccReport.Warehouse.Rpt_WarehouseJournal(reportid, mGARRERIAMain, IssueReceive.ISSUE), mGARRERIAMain);
                            list.Run();
                            break;
                        }
                    case "RPT_WAREHOUSEJOURNALRECEIVE":
                        {
                            ReportManager list = new ReportManager(new GARRERIA.AccReport.Warehouse.Rpt_WarehouseJournal(reportid, mGARRERIAMain, IssueReceive.RECEIVE), mGARRERIAMain);
                            list.Run();
                            break;
                        }
                    #endregion

                    #region Purchase
                    case "RPT_PURCHASEJOURNAL":
                        {
                            ReportManager list = new ReportManager(new GARRERIA.AccReport.Purchase.Rpt_PurchaseJournal(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }
                    #endregion

                    case "RPT_TOTALAMOUNT":
                        {
                            ReportManager list = new ReportManager(new Rpt_TotalAmount(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_PAYMENTDETAIL":
                        {
                            ReportManager list = new ReportManager(new Rpt_PaymentDetail(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }

                    case "RPT_RECEIVABLE_CREDIT":
                        {
                            ReportManager list = new ReportManager(new Rpt_Receivable_Credit(reportid, mGARRERIAMain), mGARRERIAMain);
                            list.Run();
                            break;
                        }
                    // An unrecognised parent id leaves the method here, before any report is
                    // built, and the method returns false.
                    default:
                        return false;
                }
            }
            catch (GARRERIAException es)
            {
                // After the exception is processed, control falls through to return true. So a
                // true result means the parent id was recognised, not that the report finished.
                mGARRERIAMain.ExceptionManager.ProcessException(es);
            }

            return true;

        }
        #endregion

        /// <summary>
        /// Opens the form for a menu id. The id is compared exactly, with no trimming or case
        /// folding (unlike LoadReport), so "dm_room" matches no case. The method returns false for
        /// an unknown id. It returns true after opening a form, and also after any exception has
        /// been passed to the exception manager. Forms opened with Show return at once; forms
        /// opened with ShowDialog block this call until the user closes them.
        /// </summary>
        public override bool ExecuteProcedures(String menu_id)
        {

            try
            {
                switch (menu_id)
                {
                    #region Danh Mục
                    // Each catalog case builds a new list form and shows it without blocking.
                    // Choosing the same menu twice therefore opens two separate windows.
                    case "DM_AIRLINE":
                        FrmDm_Airline_List new_airline = new FrmDm_Airline_List(mGARRERIAMain);
                        new_airline.Show();
                        break;

                    case "DM_AIRPORT":
                        FrmDm_Airport_List new_airport = new FrmDm_Airport_List(mGARRERIAMain);
                        new_airport.Show();
                        break;

                    case "DM_AMENITIES":
                        FrmDm_Amenities_List new_amenities = new FrmDm_Amenities_List(mGARRERIAMain);
                        new_amenities.Show();
                        break;

                    case "DM_COUNTRY":
                        FrmDm_Country_List new_country = new FrmDm_Country_List(mGARRERIAMain);
                        new_country.Show();
                        break;

                    case "DM_BUILDING":
                        FrmDm_Building_List new_building = new FrmDm_Building_List(mGARRERIAMain);
                        new_building.Show();
                        break;

                    case "DM_EXCHANGE_RATE":
                        FrmDm_Exchange_Rate_EditList new_exchange_rate = new FrmDm_Exchange_Rate_EditList(mGARRERIAMain);
                        new_exchange_rate.Show();
                        break;

                    case "DM_EXTRA_CHARGE":
                        FrmDm_Extra_Charge_List new_extra_charge = new FrmDm_Extra_Charge_List(mGARRERIAMain);
                        new_extra_charge.Show();
                        break;

                    case "DM_RELIGION":
                        FrmDm_Religion_List new_religion = new FrmDm_Religion_List(mGARRERIAMain);
                        new_religion.Show();
                        break;

                    case "DM_NATIONALITY":
                        FrmDm_Nationality_List new_national = new FrmDm_Nationality_List(mGARRERIAMain);
                        new_national.Show();
                        break;

                    case "DM_VAT_TAX":
                        FrmDm_Vat_Tax_List new_vat_tax = new FrmDm_Vat_Tax_List(mGARRERIAMain);
                        new_vat_tax.Show();
                        break;

                    case "DM_MARKET":
                        FrmDm_Market_List new_market = new FrmDm_Market_List(mGARRERIAMain);
                        new_market.Show();
                        break;

                    case "DM_CURRENCY":
                        FrmDm_Currency_List new_currency = new FrmDm_Currency_List(mGARRERIAMain);
                        new_currency.Show();
                        break;

                    case "DM_FLOOR":
                        FrmDm_Floor_List new_floor = new FrmDm_Floor_List(mGARRERIAMain);
                        new_floor.Show();
                        break;

                    case "DM_GUEST_CLASS":
                        FrmDm_Guest_Class_List new_guest_class = new FrmDm_Guest_Class_List(mGARRERIAMain);
                        new_guest_class.Show();
                        break;

                    case "DM_JOB_CLASS":
                        FrmDm_Job_Class_List new_job_class = new FrmDm_Job_Class_List(mGARRERIAMain);
                        new_job_class.Show();
                        break;

                    case "DM_ACCOUNT":
                        FrmDm_Account_List new_account = new FrmDm_Account_List(mGARRERIAMain);
                        new_account.Show();
                        break;

                    case "DM_PR_DETAIL_GUEST":
                        // DM_PR_DETAIL_GUEST and DM_PR_DETAIL open the same FrmDm_Pr_Detail_List;
                        // the PrDetailType argument (GUEST or PARTNER) decides which kind of
                        // record it lists.
                        FrmDm_Pr_Detail_List guest = new FrmDm_Pr_Detail_List(mGARRERIAMain, PrDetailType.GUEST);
                        guest.Show();
                        break;

                    case "DM_PR_DETAIL":
                        FrmDm_Pr_Detail_List new_prdetail = new FrmDm_Pr_Detail_List(mGARRERIAMain, PrDetailType.PARTNER);
                        new_prdetail.Show();
                        break;

                    case "DM_PR_DETAIL_CLASS":
                        FrmDm_Pr_Detail_Class_List new_prdetail_class = new FrmDm_Pr_Detail_Class_List(mGARRERIAMain);
                        new_prdetail_class.Show();
                        break;

                    case "DM_GUEST":
                        FrmDm_Guest_List new_guest = new FrmDm_Guest_List(mGARRERIAMain);
                        new_guest.Show();
                        break;

                    case "DM_SERVICE":
                        FrmDm_Service_List new_service = new FrmDm_Service_List(mGARRERIAMain);
                        new_service.Show();
                        break;

                    case "DM_PAYMENT_METHOD":
                        FrmDm_Payment_Method_List new_payment_method = new FrmDm_Payment_Method_List(mGARRERIAMain);
                        new_payment_method.Show();
                        break;

                    case "DM_RATE_TYPE":
                        FrmDm_RateType_List new_rate_type = new FrmDm_RateType_List(mGARRERIAMain);
                        new_rate_type.Show();
                        break;

                    case "DM_ROOM_CLASS":
                        FrmDm_Room_Class_List new_room_class = new FrmDm_Room_Class_List(mGARRERIAMain);
                        new_room_class.Show();
                        break;

                    case "DM_ROOM_AMENITIES":
                        FrmDm_Room_Amenities_List new_room_amenities = new FrmDm_Room_Amenities_List(mGARRERIAMain);
                        new_room_amenities.Show();
                        break;

                    // The system variable MAP_DESIGN selects the form. When it is true, the map
                    // design form opens; otherwise the room list opens. If the stored value is not
                    // a boxed Boolean, the cast throws, the outer catch processes the exception,
                    // and the method returns true without opening a form.
                    case "DM_ROOM":
                        /*kiem tra mau thiet ke map*/
                        if ((Boolean)mGARRERIAMain.SystemVars.GetSystemVar("MAP_DESIGN"))
                        {
                            FrmMapDesign mapdesign = new FrmMapDesign(mGARRERIAMain);
                            mapdesign.Show();
                            // This break and the one after the else both leave the switch, so each
                            // branch ends the case in the same way.
                            break;
                        }
                        else
                        {
                            FrmDm_Room_List new_room = new FrmDm_Room_List(mGARRERIAMain);
                            new_room.Show();
                            // LoadFloors is called on the room list after it has been shown. It is
                            // the only case in this method that calls the form again after Show.
                            new_room.LoadFloors();
                        }
                        break;

                    case "DM_SEASON":
                        FrmDm_Season_List new_season = new FrmDm_Season_List(mGARRERIAMain);
                        new_season.Show();
                        break;

                    #endregion

                    #region Nghiệp Vụ

                    case "HT_RATE":
                        FrmHT_Rate_EditList Ht_Rate = new FrmHT_Rate_EditList(mGARRERIAMain);
                        Ht_Rate.Show();
                        break;

                    case "HT_COMMISSION":
                        FrmHt_Commisson_EditList Ht_Commisson = new FrmHt_Commisson_EditList(mGARRERIAMain);
                        Ht_Commisson.Show();
                        break;

                    case "HT_DISCOUNT":
                        FrmHt_Discount_EditList Ht_Discount = new FrmHt_Discount_EditList(mGARRERIAMain);
                        Ht_Discount.Show();
                        break;

                    // The booking form opens modally, so ExecuteProcedures does not return until
                    // the user closes it.
                    case "HT_BOOKING":
                        FrmHotel_Booking Ht_Booking = new FrmHotel_Booking(mGARRERIAMain, "BOOKING");
                        Ht_Booking.ShowDialog();
                        break;

                    case "HT_BOOKING_INDIVIDUAL":
                        // The type argument is the enum member's name as a string (for example
                        // "BOOKING"). The three individual-booking menus share this form and
                        // differ only in type and mode: BOOKING with AddNew, BOOKING with
                        // AddNew_CheckIn, and HOURLY with AddNew_Hourly.
                        FrmHotel_Booking_Individual hbi = new FrmHotel_Booking_Individual(mGARRERIAMain, HotelEnum.BookingIndividualType.BOOKING.ToString(), HotelEnum.BookingIndividualUseIn.AddNew);
                        hbi.ShowDialog();
                        break;

                    case "HT_BOOKING_INDIVIDUAL_CHECK_IN":
                        FrmHotel_Booking_Individual hbi_checkin = new FrmHotel_Booking_Individual(mGARRERIAMain, HotelEnum.BookingIndividualType.BOOKING.ToString(), HotelEnum.BookingIndividualUseIn.AddNew_CheckIn);
                        hbi_checkin.ShowDialog();
                        break;

                    case "HT_BOOKING_HOURLY":
                        FrmHotel_Booking_Individual hbh = new FrmHotel_Booking_Individual(mGARRERIAMain, HotelEnum.BookingIndividualType.HOURLY.ToString(), HotelEnum.BookingIndividualUseIn.AddNew_Hourly);
                        hbh.ShowDialog();
                        break;

                    case "ROOM_ASIGNMENT":
                        // ROOM_ASIGNMENT and GUEST_SWAP share FrmRoomAsignment; the
                        // RoomAsignmentUseIn value (RoomAppointment or GuestSwap) selects the
                        // mode.
                        FrmRoomAsignment Ht_Asignment = new FrmRoomAsignment(mGARRERIAMain, HotelEnum.RoomAsignmentUseIn.RoomAppointment);
                        Ht_Asignment.Show();
                        break;

                    case "GUEST_SWAP":
                        FrmRoomAsignment Ht_guestswap = new FrmRoomAsignment(mGARRERIAMain, HotelEnum.RoomAsignmentUseIn.GuestSwap);
                        Ht_guestswap.Show();
                        break;

                    case "BILLING":
                        FrmFolio_Billing frm_folio = new FrmFolio_Billing(mGARRERIAMain, "BILLING");
                        frm_folio.Show();
                        break;


                    case "HT_MESSAGE":
                        FrmHotel_Message_List Ht_Message = new FrmHotel_Message_List(mGARRERIAMain);
                        Ht_Message.Show();
                        break;

                    case "HT_WAKEUP":
                        FrmHotel_Wakeup_List new_wakeup = new FrmHotel_Wakeup_List(mGARRERIAMain);
                        new_wakeup.Show();
                        break;

                    case "HT_TRACE":
                        FrmHotel_Trace_List new_trace = new FrmHotel_Trace_List(mGARRERIAMain);
                        new_trace.Show();
                        break;

                    case "ROOM_CLASS_PLAN":
                        FrmRoom_Class_Plan Ht_Class_Plan = new FrmRoom_Class_Plan(mGARRERIAMain);
                        Ht_Class_Plan.Show();
                        break;

                    case "ROOM_PLAN":

                        FrmRoom_Plan Ht_Room_Plan = new FrmRoom_Plan(mGARRERIAMain);
                        Ht_Room_Plan.Show();
                        break;

                    case "SALE_PRICE":
                        FrmSale_Base_Price Ht_Sale_Base_Price = new FrmSale_Base_Price(mGARRERIAMain, TranIDType.SaleBasePrice);
                        Ht_Sale_Base_Price.Show();
                        break;

                    case "LAUNDARY_LISTING":
                        // The laundry listing opens without blocking. The LAUNDARY case below
                        // opens the laundry entry form modally and takes the same "LAUNDARY"
                        // strings.
                        FrmHotel_Laundary_Listing Hl_Listing = new FrmHotel_Laundary_Listing(mGARRERIAMain, null, "LAUNDARY", "LAUNDARY", "LAUNDARY", null, false);
                        Hl_Listing.Show();
                        break;
                    case "LAUNDARY":
                        FrmHotel_Laundary Hl_Laundary = new FrmHotel_Laundary(mGARRERIAMain, "LAUNDARY", "LAUNDARY");
                        Hl_Laundary.ShowDialog();
                        break;

                    case "DM_ITEM":
                        FrmDm_Item_List new_item_list = new FrmDm_Item_List(mGARRERIAMain);
                        new_item_list.Show();
                        break;

                    case "FOLIO_LISTING":
                        // FOLIO_LISTING, CHECK_IN and CHECK_OUT build FrmFolio_Listing with
                        // identical arguments except the FolioListingUseIn value: CommonFolio,
                        // CheckIn or CheckOut.
                        FrmFolio_Listing Hf_Listing = new FrmFolio_Listing(mGARRERIAMain, null, "BILLING", "BILLING", false, HotelEnum.FolioListingUseIn.CommonFolio);
                        Hf_Listing.Show();
                        break;

                    case "HT_DEPOSIT":
                        FrmHotel_Deposit_List Ht_deposit = new FrmHotel_Deposit_List(mGARRERIAMain);
                        Ht_deposit.Show();
                        break;

                    case "HT_ROOM_STATUS":
                        FrmHt_Room_Status_EditList Ht_room_status = new FrmHt_Room_Status_EditList(mGARRERIAMain);
                        Ht_room_status.Show();
                        break;

                    case "HT_ROOM_OUT_OF_ORDER":
                        FrmHt_Room_Out_Of_Order ht_room_out_of_order = new FrmHt_Room_Out_Of_Order(mGARRERIAMain);
                        ht_room_out_of_order.Show();
                        break;

                    case "CHECK_IN":
                        FrmFolio_Listing listing_checkin = new FrmFolio_Listing(mGARRERIAMain, null, "BILLING", "BILLING", false, HotelEnum.FolioListingUseIn.CheckIn);
                        listing_checkin.Show();
                        break;

                    case "CHECK_OUT":
                        FrmFolio_Listing listing_checkout = new FrmFolio_Listing(mGARRERIAMain, null, "BILLING", "BILLING", false, HotelEnum.FolioListingUseIn.CheckOut);
                        listing_checkout.Show();
                        break;

                    case "BOOKING_LISTING":
                        FrmHotel_Booking_Listing listingbooking = new FrmHotel_Booking_Listing(mGARRERIAMain, null, "BOOKING", "BOOKING", false, HotelEnum.BookingListingUseIn.BookingRoom);
                        listingbooking.Show();
                        break;

                    case "GUEST_SEARCH":
                        FrmGuest_Listing frmGueguestListing = new FrmGuest_Listing(mGARRERIAMain, null, "BILLING", "BILLING", false, FindMode.FIND, HotelEnum.GuestListingUsein.Guest);
                        frmGueguestListing.Show();
                        break;
                    case "HT_CHARGES_CHECK_IN_BEFORE":
                        FrmHt_Charges_Check_In_Before_EditList htCharges_Check_In_Before = new FrmHt_Charges_Check_In_Before_EditList(mGARRERIAMain);
                        htCharges_Check_In_Before.Show();
                        break;
                    case "HT_CHARGES_CHECK_OUT_AFTER":
                        FrmHt_Charges_Check_Out_After_EditList htCharges_Check_Out_After = new FrmHt_Charges_Check_Out_After_EditList(mGARRERIAMain);
                        htCharges_Check_Out_After.Show();
                        break;

                    #endregion

                    // These cases sit outside the two regions but work the same way: build the
                    // form with the main object, then show it.
                    case "DM_ZONE":
                        FrmDm_Zone_List frmZone = new FrmDm_Zone_List(mGARRERIAMain);
                        frmZone.Show();
                        break;
                    case "DM_AREA_CODE":
                        FrmDm_Area_Code_List frmAreaCode = new FrmDm_Area_Code_List(mGARRERIAMain);
                        frmAreaCode.Show();
                        break;
                    case "DM_PBX_TYPE":
                        FrmDm_Pbx_Type_List frmPbxType = new FrmDm_Pbx_Type_List(mGARRERIAMain);
                        frmPbxType.Show();
                        break;
                    case "HT_CDR":
                        FrmHt_Cdr_List frmCDRList = new FrmHt_Cdr_List(mGARRERIAMain);
                        frmCDRList.Show();
                        break;
                    case "HT_INV_BALANCE":
                        // The warehouse balance and listing forms are both given false as their
                        // second argument.
                        FrmWarehouse_Balance whbalance = new FrmWarehouse_Balance(mGARRERIAMain, false);
                        whbalance.Show();
                        break;
                    case "HT_INV_LISTING":
                        FrmWarehouse_Listing frm_warehouse = new FrmWarehouse_Listing(mGARRERIAMain, false);
                        frm_warehouse.Show();
                        break;
                    case "DM_WAREHOUSE":
                        FrmDm_Warehouse_List whlist = new FrmDm_Warehouse_List(mGARRERIAMain);
                        whlist.Show();
                        break;

                    case "DM_PRICE_LEVEL":
                        FrmDm_Price_Level_List frmPrice_level_list = new FrmDm_Price_Level_List(mGARRERIAMain);
                        frmPrice_level_list.Show();
                        break;

                    case "HT_XNH":
                        // HT_XNH opens the sale form modally. It passes "HT_XNH" in the same
                        // position where LoadTransaction passes a transaction id, together with
                        // true as the last flag.
                        FrmSale frm_xnh = new FrmSale(mGARRERIAMain, string.Empty, "HT_XNH", true);
                        frm_xnh.ShowDialog();
                        break;

                    case "HR_EMPLOYEE_INFO":
                        FrmHr_Employee_Info_List hrhreinfo = new FrmHr_Employee_Info_List(mGARRERIAMain);
                        hrhreinfo.Show();
                        break;
                    case "DM_SHIFT":
                        FrmDm_Shift_List dmshift = new FrmDm_Shift_List(mGARRERIAMain);
                        dmshift.Show();
                        break;

                    case "HT_SHIFT":
                        FrmHt_Shift_Listing frmshslist = new FrmHt_Shift_Listing(mGARRERIAMain, null, "HT_SHIFT", "HT_SHIFT", false);
                        frmshslist.Show();
                        break;
                    case "MINIBAR_DEFAULT":
                        // The minibar default form is given false as its second argument and opens
                        // without blocking.
                        FrmHt_Minibar_Default frmMinibar_Default = new FrmHt_Minibar_Default(mGARRERIAMain, false);
                        frmMinibar_Default.Show();
                        break;

                    case "HT_PAYMENT":
                        // The payment listing takes null followed by three "HT_PAYMENT" strings
                        // and false, the same argument shape as the laundry listing.
                        FrmHt_Payment_Listing frmhtPayments = new FrmHt_Payment_Listing(mGARRERIAMain, null, "HT_PAYMENT", "HT_PAYMENT", "HT_PAYMENT", false);
                        frmhtPayments.Show();
                        break;
                    default:
                        // An unknown menu id returns false before any form is built.
                        return false;
                }
            }
            catch (Exception theException)
            {
                // Every exception type is caught here, including those thrown by form constructors
                // or the MAP_DESIGN cast. The method then returns true below.
                mGARRERIAMain.ExceptionManager.ProcessException(theException);
            }
            return true;
        }

        /// <summary>
        /// Opens the sale or purchase form for a transaction id, passing false as the form's last
        /// flag, and blocks until the form is closed. Any other TRAN_CLASS, or an unknown id, opens
        /// nothing. The method returns void, so the caller cannot tell whether a form was shown.
        /// Database and form exceptions are not caught here.
        /// </summary>
        public void LoadTransaction(String tranid)
        {

            string sq = "select TRAN_CLASS FROM SYS_TRAN where TRAN_ID=" + mGARRERIAMain.BuildParameterName("TRAN_ID");

            DbCommand com = mGARRERIAMain.DbMain.GetSqlStringCommand(sq);
            mGARRERIAMain.DbMain.AddInParameter(com, "TRAN_ID", DbType.String, tranid);
            // ExecuteScalar returns the first column of the first row. It returns null when no row
            // matches and DBNull.Value when TRAN_CLASS is null.
            Object x = mGARRERIAMain.DbMain.ExecuteScalar(com);

            // Both checks are needed: null covers a missing TRAN_ID and DBNull covers a row with
            // no class. Without them, ToString on null would throw, and DBNull would reach the
            // switch as an empty string.
            if (x != null && x != DBNull.Value)
            {
                // The match is exact and case-sensitive, so a class stored as "Sale" opens
                // nothing.
                switch (x.ToString())
                {
                    case "SALE":
                        FrmSale new_sale = new FrmSale(mGARRERIAMain, string.Empty, tranid, false);
                        new_sale.ShowDialog();
                        break;
                    case "PURCHASE":
                        FrmPurchase new_purchase = new FrmPurchase(mGARRERIAMain, string.Empty, tranid, false);
                        new_purchase.ShowDialog();
                        break;
                }
            }
        }

        /// <summary>
        /// Performs the same lookup and dispatch as the single-argument overload. It differs only
        /// in passing true as the last flag to FrmSale and FrmPurchase.
        /// </summary>
        public void LoadTransaction(String tranid, decimal key)
        {

            string sq = "select TRAN_CLASS FROM SYS_TRAN where TRAN_ID=" + mGARRERIAMain.BuildParameterName("TRAN_ID");

            DbCommand com = mGARRERIAMain.DbMain.GetSqlStringCommand(sq);
            mGARRERIAMain.DbMain.AddInParameter(com, "TRAN_ID", DbType.String, tranid);
            Object x = mGARRERIAMain.DbMain.ExecuteScalar(com);

            // The null and DBNull checks play the same role as in the overload above.
            if (x != null && x != DBNull.Value)
            {
                switch (x.ToString())
                {
                    case "SALE":
                        FrmSale new_sale = new FrmSale(mGARRERIAMain, string.Empty, tranid, true);
                        new_sale.ShowDialog();
                        break;
                    case "PURCHASE":
                        FrmPurchase new_purchase = new FrmPurchase(mGARRERIAMain, string.Empty, tranid, true);
                        new_purchase.ShowDialog();
                        break;
                }
            }
        }

        /// <summary>
        /// Resolves the transaction class from the table that TableManager loads, not through a
        /// direct SQL query, and opens the matching form modally with true as the last flag.
        /// Returns false only when a row is found whose class is neither SALE nor PURCHASE.
        /// </summary>
        public override bool RunTransaction(String tranid)
        {
            // The "1=1" filter selects every SYS_TRAN row with the columns TRAN_ID and TRAN_CLASS.
            // Rows.Find searches by the table's primary key and throws if the table has none; it
            // returns null when no row has that key.
            DataRow dr = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("SYS_TRAN", "TRAN_ID,TRAN_CLASS", "1=1").Rows.Find(tranid);
            // When no row matches, the switch is skipped and the method returns true. For example,
            // an unknown id "XYZ" returns true, while a known id whose class is "OTHER" returns
            // false.
            if (dr != null)
                switch (dr["TRAN_CLASS"].ToString())
                {
                    case "SALE":
                        FrmSale new_sale = new FrmSale(mGARRERIAMain, string.Empty, tranid, true);
                        new_sale.ShowDialog();
                        break;
                    case "PURCHASE":
                        FrmPurchase new_purchase = new FrmPurchase(mGARRERIAMain, string.Empty, tranid, true);
                        new_purchase.ShowDialog();
                        break;
                    // A found row with any class other than SALE or PURCHASE returns false without
                    // opening a form.
                    default:
                        return false;
                }
            // Reached after a sale or purchase form closes, or when tranid was not found.
            return true;
        }


    }
}
