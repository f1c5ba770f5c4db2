/*
 * Turns report ids, menu ids and transaction ids into the matching report runner or Windows Forms
 * window for the POS module, and holds batch routines that reload stored sale, purchase, voucher
 * and shift records and save them again. Every path works through the single GARRERIAMain given to
 * the constructor, which supplies the database, system variables, user info and exception
 * handling. Report requests go from LoadReport(reportid), which finds the report's PARENT_ID, to
 * the parent-id switch in LoadReport(reportid, parentid). Transactions read their class from
 * SYS_TRAN before a form is chosen. The batch routines share one pattern: query keys for the
 * user's organization over an inclusive date range, then load, touch, save and clear each record
 * through one reused business manager. The sale and purchase routines also switch the
 * SHOW_VAT_WARNING system variable off for the run and restore it afterwards.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.POSUI.Sale;
using GARRERIA.POSUI.Purchase;
using GARRERIA.POSUI.So;
using GARRERIA.POSBusiness.Shift;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.POS;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.AccUI.Ledger;
using GARRERIA.AccUI.Voucher;
using GARRERIA.AccBusiness.Voucher;
using GARRERIA.POSBusiness.Purchase;
using GARRERIA.POSBusiness.So;
using GARRERIA.AccUI.Warehouse;
using GARRERIA.AccUI.Sale;
using GARRERIA.AccUI.Prints;
using GARRERIA.Base.Business;
using GARRERIA.ShareUI.Acc;
using GARRERIA.POSUI.Shift;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.HRM;
using GARRERIA.Tools;
using GARRERIA.ReportBase;
using GARRERIA.POSReport.Pos;
using FrmDm_Shift_List = GARRERIA.ShareUI.POS.FrmDm_Shift_List;
namespace GARRERIA.POSUI.Systems
{
    /// <summary>
    /// Overrides of StartProcedures for the POS module; each dispatch method returns false for an
    /// id it does not handle and true otherwise.
    /// </summary>
    public class PosStartProcedure : StartProcedures
    {
        /// <summary>
        /// Shared context for every method. It is set once in the constructor and never replaced,
        /// so all forms and managers created here use the same DbMain, user info and system
        /// variables.
        /// </summary>
        private GARRERIA.Base.Systems.GARRERIAMain mGARRERIAMain;

        /// <summary>
        /// Records the currently open POS shift key on the user info as soon as the object is
        /// built, so it is in place before any form below is opened.
        /// </summary>
        public PosStartProcedure(GARRERIAMain ftsmain)
        {
            mGARRERIAMain = ftsmain;
            // The unboxing cast needs GetCurrentPrKeyShift to return a boxed Guid; a null or any
            // other type makes the constructor throw.
            mGARRERIAMain.UserInfo.POSShiftKey = (Guid)GARRERIA.POSBusiness.Shift.Pos_ShiftManager.GetCurrentPrKeyShift(ftsmain);
        }

        /// <summary>
        /// Resolves a report id to its group's PARENT_ID and hands off to the two-argument
        /// overload, which does the actual dispatch. Only the first matching row is used, and
        /// PROJECT_ID is read but not consulted. A report id with no row in sys_report yields false
        /// without opening anything.
        /// </summary>
        public override bool LoadReport(string reportid)
        {
            // BuildParameterName produces the provider-specific placeholder for REPORT_ID, and the
            // value is bound by AddInParameter below instead of being written into the command
            // text.
            string cmd = "select PROJECT_ID,PARENT_ID FROM sys_report_group inner join sys_report ON sys_report.report_group_id=sys_report_group.report_group_id where REPORT_ID=" + mGARRERIAMain.BuildParameterName("REPORT_ID");

            DbCommand dbc = mGARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            mGARRERIAMain.DbMain.AddInParameter(dbc, "REPORT_ID", System.Data.DbType.String, reportid);
            DataTable toretbl = mGARRERIAMain.DbMain.LoadDataTable(dbc, "sys_report");
            if (toretbl.Rows.Count > 0)
            {
                // A NULL PARENT_ID becomes an empty string through DBNull.ToString. That falls to
                // the default case of the overload, which returns false.
                return LoadReport(reportid, toretbl.Rows[0]["PARENT_ID"].ToString());
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Chooses the report class by parent id and runs it through a new ReportManager. The id is
        /// trimmed and upper-cased first, so ' rpt_posshift ' matches RPT_POSSHIFT. An unknown id
        /// returns false. A GARRERIAException from building or running a report goes to the
        /// exception manager, and the method still returns true; any other exception type reaches
        /// the caller.
        /// </summary>
        public override bool LoadReport(string reportid, string parentid)
        {
            try
            {
                switch (parentid.Trim().ToUpper())
                {
                    case "RPT_POSPURCHASE":
                        ReportManager rptm = new ReportManager(new Rpt_PosPurchase(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm.Run();
                        break;
                    case "RPT_POSSALE":
                        ReportManager rptm2 = new ReportManager(new Rpt_PosSale(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm2.Run();
                        break;
                    case "RPT_POS_SALE_VIEW":
                        ReportManager rptm3 = new ReportManager(new Rpt_PosPurchase(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm3.Run();
                        break;
                    // The three warehouse balance entries share one report class and differ only
                    // in the last argument: ALL for this entry, N and X for the two that follow.
                    case "RPT_POSWAREHOUSEBALANCEBYITEMOP":
                        ReportManager rptm4 = new ReportManager(new Rpt_PosWarehousebalanceByItemOP(reportid, mGARRERIAMain,true,"ALL"), mGARRERIAMain);
                        rptm4.Run();
                        break;
                    case "RPT_POS_BKNDCGASPHUKIEN":
                        ReportManager rptm5 = new ReportManager(new Rpt_PosWarehousebalanceByItemOP(reportid, mGARRERIAMain, true, "N"), mGARRERIAMain);
                        rptm5.Run();
                        break;
                    case "RPT_POS_BKXDCGASPHUKIEN":
                        ReportManager rptm6 = new ReportManager(new Rpt_PosWarehousebalanceByItemOP(reportid, mGARRERIAMain, true, "X"), mGARRERIAMain);
                        rptm6.Run();
                        break;
                    case "RPT_POSGROSS":
                        ReportManager rptm7 = new ReportManager(new Rpt_PosGross(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm7.Run();
                        break;
                    case "RPT_POSGROSSITEMDETAIL":
                        ReportManager rptm8 = new ReportManager(new Rpt_PosGrossItemDetail(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm8.Run();
                        break;
                    case "RPT_POSCONSUMPTIONITEM":
                        ReportManager rptm9 = new ReportManager(new Rpt_PosConsumptionItems(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm9.Run();
                        break;
                    case "RPT_POSOUTANDINITEM":
                        ReportManager rptm10 = new ReportManager(new Rpt_PosOutAndInItem(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm10.Run();
                        break;
                    case "RPT_POSPURCHASEANDSALECROSSTAB":
                        ReportManager rptm11 = new ReportManager(new Rpt_PosPurchaseAndSaleCrossTab(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm11.Run();
                        break;
                    case "RPT_POSSHIFT":
                        ReportManager rptm12 = new ReportManager(new Rpt_PosShift(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm12.Run();
                        break;
                    case "RPT_POSSALESHIFT":
                        ReportManager rptm13 = new ReportManager(new Rpt_PosSaleShift(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm13.Run();
                        break;
                    case "RPT_POSPURCHASESHIFT":
                        ReportManager rptm14 = new ReportManager(new Rpt_PosPurchaseShift(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm14.Run();
                        
                        break;
                    case "RPT_PRACCOUNTBALANCEPOSSHIFT":
                        ReportManager rptm15 = new ReportManager(new Rpt_PRAccountBalancePosShift(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm15.Run();
                        break;
                    case "RPT_POS_SALE_CYCLE":
                        ReportManager rptm16 = new ReportManager(new Rpt_Pos_Sale_Cycle(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm16.Run();
                        break;
                    case "RPT_POS_SALE_TIME":
                        ReportManager rptm17 = new ReportManager(new Rpt_Pos_Sale_Time(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm17.Run();
                        break;
                    case "RPT_POS_SALE_NEW_DETAIL":
                        ReportManager rptm18 = new ReportManager(new Rpt_Pos_Sale_New_Detail(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm18.Run();
                        break;
                    case "RPT_POS_SALE_NEW_DETAIL2":
                        ReportManager rptm19 = new ReportManager(new Rpt_Pos_Sale_New_Detail2(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm19.Run();
                        break;
                    case "RPT_PR_DETAIL_PHONE_LOG":
                        ReportManager rptm20 = new ReportManager(new Rpt_Pr_Detail_Phone_Log(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm20.Run();
                        break;
                    case "RPT_PR_DETAIL_PHONE_LOG_DETAIL":
                        ReportManager rptm21 = new ReportManager(new Rpt_Pr_Detail_Phone_LogDetail(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm21.Run();
                        break;
                    case "RPT_PR_DETAIL_NOT_BUY":
                        ReportManager rptm22 = new ReportManager(new Rpt_Pr_Detail_Not_Buy(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm22.Run();
                        break;
                    case "RPT_PR_CONSTRUCTION_TEST":
                        ReportManager rptm23 = new ReportManager(new Rpt_Pr_Construction_Test_BC(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm23.Run();
                        break;
                    case "RPT_PR_CONSTRUCTION_TEST_BAODUONG":
                        ReportManager rptm24 = new ReportManager(new Rpt_Pr_Construction_Test_BC_BaoDuong(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm24.Run();
                        break;
                    case "RPT_PHONELOGCOMPARE":
                        ReportManager rptm25 = new ReportManager(new Rpt_PhoneLogCompare(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm25.Run();
                        break;
                    case "RPT_POS_SALE_CYCLE2":
                        ReportManager rptm26 = new ReportManager(new Rpt_Pos_Sale_Cycle2(reportid, mGARRERIAMain), mGARRERIAMain);
                        rptm26.Run();
                        break;
                    default:
                        return false;
                }

            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here. Execution then continues to the return
                // below, so a recognised id reports true even when its report failed.
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }

            return true;
        }

        /// <summary>
        /// Opens the window tied to a menu id. Matching is exact and case-sensitive, unlike
        /// LoadReport, so 'pos_so' is not recognised and yields false. Windows are opened
        /// modelessly with Show, and the method returns at once. An exception while building or
        /// showing a window goes to the exception manager and the result is still true, so false
        /// means only an unknown id.
        /// </summary>
        public override bool ExecuteProcedures(string menu_id)
        {
            try
            {
                switch (menu_id)
                {
                    case ("DM_SHIFT"):
                        new FrmDm_Shift_List(this.mGARRERIAMain).Show();
                        break;
                    case ("DM_PUMP"):
                        new FrmDm_Pump_List(this.mGARRERIAMain).Show();
                        break;
                    case ("POS_NOTIFICATIONS_CONFIG"):
                        new FrmPos_Notifications_Config_List(this.mGARRERIAMain).Show();
                        break;
                    // One log list form serves two menu entries. The boolean chooses the view:
                    // false for POS_NOTIFICATIONS_LOG and true for POS_NOTIFICATIONS_LOG_EMAIL.
                    case ("POS_NOTIFICATIONS_LOG"):
                        new FrmPos_Notifications_Log_List(this.mGARRERIAMain, false).Show();
                        break;
                    case ("POS_NOTIFICATIONS_LOG_EMAIL"):
                        new FrmPos_Notifications_Log_List(this.mGARRERIAMain, true).Show();
                        break;
                    case ("DM_BRANCH"):
                        new FrmDm_Branch_List(this.mGARRERIAMain).Show();
                        break;
                    case ("DM_TEMPLATESMS"):
                        new FrmDm_TemplateSMS_List(this.mGARRERIAMain).Show();
                        break;
                    case ("DM_ERROR_ZNS"):
                        new FrmDm_Error_ZNS_List(this.mGARRERIAMain).Show();
                        break;
                    case ("POS_SO"):
                        // Listing forms are built with the context, a null second argument, a
                        // transaction group, a transaction id and false. The three purchase
                        // entries below reuse the POS_PURCHASE group with different ids.
                        new FrmPos_So_Listing(mGARRERIAMain, null, "POS_SO", "POS_SO", false).Show();
                        break;
                    case ("POS_PURCHASE"):
                        new FrmPos_Purchase_Listing(mGARRERIAMain, null, "POS_PURCHASE", "POS_PURCHASE", false).Show();
                        break;
                    case ("POS_PURCHASE_NK"):
                        new FrmPos_Purchase_Listing(mGARRERIAMain, null, "POS_PURCHASE", "POS_PURCHASE_NK", false).Show();
                        break;
                    case ("POS_PURCHASE_RTN"):
                        new FrmPos_Purchase_Listing(mGARRERIAMain, null, "POS_PURCHASE", "POS_PURCHASE_RTN", false).Show();
                        break;
                    //Phieu thu
                    case ("PRINTS_RECEIPT"):
                        new FrmPrints_Receipt(mGARRERIAMain, "PRINTS_RECEIPT", "PRINTS_RECEIPT").Show();
                        break;
                    case ("POS_DEPOSIT_KC"):
                        // Both deposit entries open the same list form and pass their menu id
                        // through as its second argument.
                        new FrmPos_Deposit_List(mGARRERIAMain, "POS_DEPOSIT_KC").Show();
                        break;
                    case ("POS_DEPOSIT_TKC"):
                        new FrmPos_Deposit_List(mGARRERIAMain, "POS_DEPOSIT_TKC").Show();
                        break;                    
                    case ("POS_SALE_XB"):
                        // The sale listings all share the POS_SALE group and differ only in the
                        // transaction id passed next to last.
                        new FrmPos_Sale_Listing(mGARRERIAMain, null, "POS_SALE", "POS_SALE_XB", false).Show();
                        break;
                    case ("POS_SALE_XBL"):
                        new FrmPos_Sale_Listing(mGARRERIAMain, null, "POS_SALE", "POS_SALE_XBL", false).Show();
                        break;
                    case ("POS_SALE_XKKVCNB"):
                        new FrmPos_Sale_Listing(mGARRERIAMain, null, "POS_SALE", "POS_SALE_XKKVCNB", false).Show();
                        break;
                    case ("POS_SALE_XCK"):
                        new FrmPos_Sale_Listing(mGARRERIAMain, null, "POS_SALE", "POS_SALE_XCK", false).Show();
                        break;
                    case ("POS_SALE_XK"):
                        new FrmPos_Sale_Listing(mGARRERIAMain, null, "POS_SALE", "POS_SALE_XK", false).Show();
                        break;                    
                    case ("POS_SHIFT"):
                        new FrmPos_Shift_Listing(mGARRERIAMain, null, "POS_SHIFT", "POS_SHIFT", false).Show();
                        break;
                    case ("POS_PT"):
                        // Voucher listings get an empty group string; the menu id itself is passed
                        // as the transaction id.
                        new FrmVoucher_Listing(mGARRERIAMain, null, string.Empty, "POS_PT", false).Show();
                        break;
                    case ("POS_TTNH"):
                        new FrmVoucher_Listing(mGARRERIAMain, null, string.Empty, "POS_TTNH", false).Show();
                        break;
                    case ("POS_CTK"):
                        new FrmVoucher_Listing(mGARRERIAMain, null, string.Empty, "POS_CTK", false).Show();
                        break;
                    case ("POS_PC"):
                        new FrmVoucher_Listing(mGARRERIAMain, null, string.Empty, "POS_PC", false).Show();
                        break;
                    case ("WAREHOUSE_BALANCE"):
                        new FrmWarehouse_Balance(mGARRERIAMain, false).Show();
                        break;
                    case ("POS_ITEM_PRICE_FOR_DELIVERY"):
                        new FrmPos_Item_Price_For_Delivery_EditList(mGARRERIAMain).Show();
                        break;
                    case ("POS_BALANCE"):
                        new FrmBalance(mGARRERIAMain).Show();
                        break;
                    case ("POS_SALE_BALANCE"):
                        // Here the transaction id comes from the TranIDType.PosSaleBalance
                        // constant instead of the menu string.
                        new FrmPos_Sale_Listing(mGARRERIAMain, null, "POS_SALE", TranIDType.PosSaleBalance, false).Show();
                        break;
                    case ("POS_SALE_PAYMENT"):
                        new FrmSale_Payment_Listing(mGARRERIAMain, DebitCredit.CRD).Show();
                        break;
                    case ("DM_PR_DETAIL_PHONE_CALLING"):
                        // Both phone-log entries open the same list with today's date as start and
                        // end. The last argument is true for this entry and false for the _TRAN
                        // entry below.
                        FrmDm_Pr_Detail_Phone_Log_List frmHolidayCalling = new FrmDm_Pr_Detail_Phone_Log_List(mGARRERIAMain, DateTime.Today, DateTime.Today, true);
                        frmHolidayCalling.Show();
                        break;
                    case ("DM_PR_DETAIL_PHONE_CALLING_TRAN"):
                        FrmDm_Pr_Detail_Phone_Log_List frmHolidayCallingTran = new FrmDm_Pr_Detail_Phone_Log_List(mGARRERIAMain, DateTime.Today, DateTime.Today, false);
                        frmHolidayCallingTran.Show();
                        break;
                    case ("DM_PR_DETAIL_CLASS1"):
                        new FrmDm_Pr_Detail_Class1_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_PR_DETAIL_CLASS2"):
                        new FrmDm_Pr_Detail_Class2_List(mGARRERIAMain).Show();
                        break;
                    case ("CYCLE_WARNING_GAS"):
                        // The selection dialog runs modally first. If it closes with anything but
                        // OK, nothing else opens and the method still returns true.
                        FrmCycle_Select frmc = new FrmCycle_Select(mGARRERIAMain);
                        if (frmc.ShowDialog() != DialogResult.OK)
                        {
                            break;
                        }
                        // Each value picked in the dialog is passed on to the warning window,
                        // together with an empty string and false.
                        new FrmCycle_Warning_Gas(mGARRERIAMain, string.Empty, frmc.org_id, frmc.pr_detail_class_id,frmc.template_sms, frmc.filter_other, frmc.cycle_date, frmc.num_warning, false).Show();
                        break;
                    case ("DM_PHONE_INTERNAL"):
                        new FrmDm_Phone_Internal_List(mGARRERIAMain).Show();
                        break;
                    case ("POS_SEND_SMS_CD"):
                        new FrmPos_Send_Sms_Cd_Listing(mGARRERIAMain, null, "POS_SEND_SMS_CD", TranIDType.POS_SEND_SMS_CD, false).Show();
                        break;                    
                    case ("DM_CONSTRUCTION"):
                        new FrmDm_Construction_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_CATEGORIES_TEST"):
                        new FrmDm_Categories_Test_List(mGARRERIAMain).Show();
                        break;
                    case ("PR_CONSTRUCTION_TEST"):
                        new FrmPr_Construction_Test_Listing(mGARRERIAMain, null, "PR_CONSTRUCTION_TEST", "PR_CONSTRUCTION_TEST", false).Show();
                        break;
                    //Don hang
                    case ("POS_SALE_ORDER"):
                        new FrmPos_Sale_Order_Listing(mGARRERIAMain, null, "POS_SALE_ORDER", "POS_SALE_ORDER", false).Show();
                        break;
                    //Loai dich vu
                    case ("POS_SALE_SERVICE_TYPE"):
                        new FrmPos_Sale_Service_Type_List(mGARRERIAMain).Show();
                        break;
                    //Dich vu
                    case ("POS_SALE_SERVICE"):
                        new FrmPos_Sale_Service_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_PR_DETAIL_FILTER"):
                        // The class list comes from the POS_LIST_PR_DETAIL_CLASS_ID system
                        // variable, stored with colons between entries. Colons become commas
                        // before PopulateString, so 'A:B' is passed in as 'A,B'. A null variable
                        // would throw on ToString and be handled by the catch at the end.
                        string strFilter = mGARRERIAMain.SystemVars.GetSystemVar("POS_LIST_PR_DETAIL_CLASS_ID").ToString();
                        strFilter = Functions.PopulateString(strFilter.Replace(":", ","));
                        // The fully qualified name picks the ShareUI.Acc list form. The prepared
                        // filter is its third argument.
                        new GARRERIA.ShareUI.Acc.FrmDm_Pr_Detail_List(mGARRERIAMain, string.Empty, strFilter).Show();
                        break;
                    case ("DM_PROVINCES"):
                        new FrmDm_Provinces_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_POSITION"):
                        new FrmDm_Position_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_DISTRICTS"):
                        new FrmDm_Districts_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_INDUSTRIAL_ZONE"):
                        new FrmDm_Industrial_Zone_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_COMMUNES"):
                        new FrmDm_Communes_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_STREETS"):
                        new FrmDm_Streets_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_HAMLETS"):
                        new FrmDm_Hamlets_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_REGION"):
                        new FrmDm_Region_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_INDUSTRY"):
                        new FrmDm_Industry_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_PR_DETAIL_CLASS"):
                        new FrmDm_Pr_Detail_Class_List(mGARRERIAMain).Show();
                        break;
                    case ("DM_ITEM_LOSS"):
                        break;
                    default:
                        return false;
                }

            }
            catch (Exception ex)
            {
                // Every exception type is caught here, so a failing constructor or Show never
                // reaches the menu caller.
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            return true;
        }

        /// <summary>
        /// Looks up the transaction's class in SYS_TRAN and opens the matching entry form for the
        /// given transaction id. ExecuteScalar returns only the first column of the first row, so
        /// the result is TRAN_CLASS and IS_LISTING is ignored. No row, a NULL class, or a class
        /// other than SALE, PURCHASE or PO opens nothing and returns without any signal.
        /// </summary>
        public void LoadTransaction(string tranid)
        {
            string cmd = "select TRAN_CLASS,IS_LISTING FROM SYS_TRAN where TRAN_ID=" + mGARRERIAMain.BuildParameterName("TRAN_ID");
            DbCommand dbc = mGARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            mGARRERIAMain.DbMain.AddInParameter(dbc, "TRAN_ID", System.Data.DbType.String, tranid);
            object toretbl = mGARRERIAMain.DbMain.ExecuteScalar(dbc);
            if (toretbl != null && toretbl != DBNull.Value)
            {
                switch (toretbl.ToString())
                {
                    case ("SALE"):
                        new FrmPos_Sale(mGARRERIAMain, tranid).Show();
                        break;
                    case ("PURCHASE"):
                        new FrmPos_Purchase(mGARRERIAMain, tranid).Show();
                        break;
                    // A PO class opens the FrmPos_So entry form.
                    case ("PO"):
                        new FrmPos_So(mGARRERIAMain, tranid).Show();
                        break;
                }
            }
        }

        /// <summary>
        /// Same lookup as the single-argument version, but key is passed to the form constructor
        /// along with the transaction id.
        /// </summary>
        public void LoadTransaction(string tranid, object key)
        {
            string cmd = "select TRAN_CLASS,IS_LISTING FROM SYS_TRAN where TRAN_ID=" + mGARRERIAMain.BuildParameterName("TRAN_ID");
            DbCommand dbc = mGARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            mGARRERIAMain.DbMain.AddInParameter(dbc, "TRAN_ID", System.Data.DbType.String, tranid);
            object toretbl = mGARRERIAMain.DbMain.ExecuteScalar(dbc);
            if (toretbl != null && toretbl != DBNull.Value)
            {
                switch (toretbl.ToString())
                {
                    case ("SALE"):
                        new FrmPos_Sale(mGARRERIAMain, tranid, key).Show();
                        break;
                    case ("PURCHASE"):
                        new FrmPos_Purchase(mGARRERIAMain, tranid, key).Show();
                        break;
                    case ("PO"):
                        new FrmPos_So(mGARRERIAMain, tranid, key).Show();
                        break;
                }
            }
        }

        public override void RefreshTransactionPrints(DateTime daystart, DateTime dayend)
        {
        }

        public override void RefreshTransaction(DateTime daystart, DateTime dayend, bool showerror, string item_op_id)
        {
        }

        public void RefreshAllTransaction(DateTime daystart, DateTime dayend, bool prints)
        {
        }

        /// <summary>
        /// Runs the issue, receipt and sale print refreshes in that order over one fixed year
        /// range. The sale pass asks for prints and has showerror false, so its failures go to the
        /// error log instead of dialogs.
        /// </summary>
        public override void RefreshPrints()
        {
            RefreshPrintsIssue(new DateTime(2013, 1, 1), new DateTime(2013, 12, 31));
            RefreshPrintsReceipt(new DateTime(2013, 1, 1), new DateTime(2013, 12, 31));
            RefreshPrintsSale(new DateTime(2013, 1, 1), new DateTime(2013, 12, 31), true, false);
        }

        private void RefreshPrintsIssue(DateTime daystart, DateTime dayend)
        {
        }

        private void RefreshPrintsReceipt(DateTime daystart, DateTime dayend)
        {
        }

        /// <summary>
        /// Reloads and resaves each voucher of the user's organization dated within the range, one
        /// at a time through a single VoucherManager. A failure shows an info box with TRAN_NO
        /// appended, and the loop continues with the next voucher.
        /// </summary>
        private void RefreshVoucher(DateTime daystart, DateTime dayend)
        {
            // TRAN_DATE is compared with >= and <=, so records dated on daystart and on dayend are
            // both included. The date literals come from Functions.ParseDate.
            string modtblcmd = "select pr_key,TRAN_ID, TRAN_NO from VOUCHER where ORGANIZATION_ID='" + mGARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend);
            DataTable voutbl = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand(modtblcmd), "dt");

            // The manager is created once with POS_PC and retargeted for each row through TranId,
            // so one manager serves every voucher type found in the range.
            VoucherManager vouchm = new VoucherManager(mGARRERIAMain, "POS_PC");


            foreach (DataRow voudr in voutbl.Rows)
            {
                vouchm.TranId = voudr["TRAN_ID"].ToString();
                // ALLOW_DUPLICATE_TRAN_NO is set again on every row because the manager rebuilt in
                // the catch below does not carry it.
                vouchm.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                vouchm.LoadRecordWithPrkey(voudr["PR_KEY"]);
                // Writing COMMENTS back onto itself puts the header row through an edit, which
                // moves an unchanged DataRow to Modified, so UpdateData sees the record as
                // changed.
                vouchm.voucher.DataTable.Rows[0]["COMMENTS"] = vouchm.voucher.DataTable.Rows[0]["COMMENTS"];
                foreach (DataRow drt in vouchm.voucher_detail.DataTable.Rows)
                {
                    // The same self-assignment on LIST_ORDER, followed by EndEdit, marks every
                    // detail row as changed too.
                    drt["LIST_ORDER"] = drt["LIST_ORDER"];
                    drt.EndEdit();
                }
                vouchm.EndEdit();
                try
                {
                    vouchm.UpdateData();
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowInfoMessage(mGARRERIAMain.ExceptionManager.GetMessage(ex) + voudr["TRAN_NO"]);
                    // After a failure the manager is replaced, so the next row starts from a new
                    // instance instead of the one that threw; ClearData below then runs on the new
                    // one.
                    vouchm = new VoucherManager(mGARRERIAMain, "POS_PC");
                }
                // ClearData runs after every row, whether it succeeded or failed, so the manager
                // is empty for the next LoadRecordWithPrkey.
                vouchm.ClearData();
            }
        }

        /// <summary>
        /// Reloads and resaves every POS sale of the current organization in the range. prints sets
        /// mCreatePrint, and mCreatePrintOnly is set to true. Each record gets up to three
        /// attempts. Only after the third GARRERIAException is the failure reported: as a dialog
        /// when showerror is true, or in the error log otherwise.
        /// </summary>
        private void RefreshPrintsSale(DateTime daystart, DateTime dayend, bool prints, bool showerror)
        {
            // The current SHOW_VAT_WARNING value is saved, switched off for the whole run and
            // restored at the end. The cast requires the variable to hold a bool.
            bool showvatbak = (bool)mGARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING");
            mGARRERIAMain.SystemVars.SetSystemVarBool("SHOW_VAT_WARNING", false);
            string modtblcmd = "select pr_key,TRAN_ID, TRAN_NO,ORGANIZATION_ID from pos_sale where ORGANIZATION_ID='" + mGARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend);
            DataTable saletbl = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand(modtblcmd), "dt");
            GARRERIA.POSBusiness.Sale.Pos_SaleManager salem = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(mGARRERIAMain, string.Empty);
            salem.mCreatePrint = prints;
            salem.mCreatePrintOnly = true;
            foreach (DataRow saledr in saletbl.Rows)
            {
                salem.TranId = saledr["TRAN_ID"].ToString();
                salem.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                // IsDataLog and IsLogging are switched off on the manager and on both its tables
                // before each load.
                salem.Pos_Sale.IsDataLog = false;
                salem.Pos_Sale_Detail.IsDataLog = false;
                salem.IsLogging = false;
                salem.IsDataLog = false;
                salem.LoadRecordWithPrkey(saledr["PR_KEY"]);
                // As with vouchers, writing COMMENTS onto itself marks the header row modified so
                // the save goes through.
                salem.Pos_Sale.DataTable.Rows[0]["COMMENTS"] = salem.Pos_Sale.DataTable.Rows[0]["COMMENTS"];
                try
                {
                    // EndEdit is inside the try, so an exception while closing the edit also
                    // counts as a failed attempt and leads to a retry.
                    salem.EndEdit();
                    salem.UpdateData();
                }
                catch (GARRERIAException)
                {
                    try
                    {
                        // A retry starts over: clear, reload from the database by PR_KEY, mark the
                        // header changed again, end the edit and save.
                        salem.ClearData();
                        salem.LoadRecordWithPrkey(saledr["PR_KEY"]);
                        salem.Pos_Sale.DataTable.Rows[0]["COMMENTS"] = salem.Pos_Sale.DataTable.Rows[0]["COMMENTS"];
                        salem.EndEdit();
                        salem.UpdateData();
                    }
                    catch (GARRERIAException)
                    {
                        try
                        {
                            salem.ClearData();
                            salem.LoadRecordWithPrkey(saledr["PR_KEY"]);
                            salem.Pos_Sale.DataTable.Rows[0]["COMMENTS"] = salem.Pos_Sale.DataTable.Rows[0]["COMMENTS"];
                            salem.EndEdit();
                            salem.UpdateData();
                        }
                        catch (GARRERIAException ex)
                        {
                            if (showerror)
                            {
                                // The message ends with ORGANIZATION_ID, TRAN_ID and TRAN_NO
                                // joined by underscores. For example, organization O1, id
                                // POS_SALE_XB and number 15 give a suffix 'O1_POS_SALE_XB_15'.
                                GARRERIAMessageBox.ShowErrorMessage(mGARRERIAMain.ExceptionManager.GetMessage(ex) + saledr["ORGANIZATION_ID"] + "_" + saledr["TRAN_ID"] + "_" + saledr["TRAN_NO"]);
                            }
                            else
                            {
                                mGARRERIAMain.ExceptionManager.LogError(mGARRERIAMain.ExceptionManager.GetMessage(ex) + saledr["ORGANIZATION_ID"] + "_" + saledr["TRAN_ID"] + "_" + saledr["TRAN_NO"]);
                            }
                            // After the third failure the manager is replaced and given the print,
                            // logging and duplicate-number settings again before the loop moves
                            // on.
                            salem = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(mGARRERIAMain, string.Empty);
                            salem.mCreatePrint = prints;
                            salem.Pos_Sale.IsDataLog = false;
                            salem.Pos_Sale_Detail.IsDataLog = false;
                            salem.IsDataLog = false;
                            salem.IsLogging = false;
                            salem.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                        }
                    }
                }
                // Clearing after each record leaves the manager empty for the next load, whether
                // or not the save worked.
                salem.ClearData();
            }
            // Puts SHOW_VAT_WARNING back to the value saved at the start.
            mGARRERIAMain.SystemVars.SetSystemVarBool("SHOW_VAT_WARNING", showvatbak);
        }

        /// <summary>
        /// The same three-attempt rerun as RefreshPrintsSale, but each attempt calls
        /// RefreshFixedPrice before saving. The set of sales can also be narrowed to those with a
        /// detail line on given items.
        /// </summary>
        private void RefreshSale(DateTime daystart, DateTime dayend, bool prints, bool showerror, string item_op_id)
        {
            bool showvatbak = (bool)mGARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING");
            mGARRERIAMain.SystemVars.SetSystemVarBool("SHOW_VAT_WARNING", false);
            string modtblcmd = "select pr_key,TRAN_ID, TRAN_NO,ORGANIZATION_ID from pos_sale where ORGANIZATION_ID='" + mGARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend);
            // An empty item_op_id keeps the plain date query. Any other value is appended after
            // 'in', so it must already be a parenthesised SQL list such as ('A','B'). The exists
            // clause then keeps only sales with at least one matching pos_sale_detail row, linked
            // by fr_key = pr_key.
            if (item_op_id != string.Empty)
            {
                modtblcmd = "select pr_key,TRAN_ID, TRAN_NO,ORGANIZATION_ID from pos_sale where ORGANIZATION_ID='" + mGARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend) + " and exists(select 'true' from pos_sale_detail where pos_sale.pr_key=pos_sale_detail.fr_key and pos_sale_detail.item_op_id in " + item_op_id + ")";
            }
            DataTable saletbl = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand(modtblcmd), "dt");
            GARRERIA.POSBusiness.Sale.Pos_SaleManager salem = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(mGARRERIAMain, string.Empty);
            salem.mCreatePrint = prints;
            foreach (DataRow saledr in saletbl.Rows)
            {
                salem.TranId = saledr["TRAN_ID"].ToString();
                salem.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                salem.Pos_Sale.IsDataLog = false;
                salem.Pos_Sale_Detail.IsDataLog = false;
                salem.IsLogging = false;
                salem.IsDataLog = false;
                salem.LoadRecordWithPrkey(saledr["PR_KEY"]);
                salem.Pos_Sale.DataTable.Rows[0]["COMMENTS"] = salem.Pos_Sale.DataTable.Rows[0]["COMMENTS"];
                try
                {
                    // RefreshFixedPrice runs on the loaded record before EndEdit, so whatever it
                    // changes is part of what UpdateData saves.
                    salem.RefreshFixedPrice();
                    salem.EndEdit();
                    salem.UpdateData();
                }
                catch (GARRERIAException)
                {
                    try
                    {
                        salem.ClearData();
                        salem.LoadRecordWithPrkey(saledr["PR_KEY"]);
                        salem.Pos_Sale.DataTable.Rows[0]["COMMENTS"] = salem.Pos_Sale.DataTable.Rows[0]["COMMENTS"];
                        salem.RefreshFixedPrice();
                        salem.EndEdit();
                        salem.UpdateData();
                    }
                    catch (GARRERIAException)
                    {
                        try
                        {
                            salem.ClearData();
                            salem.LoadRecordWithPrkey(saledr["PR_KEY"]);
                            salem.Pos_Sale.DataTable.Rows[0]["COMMENTS"] = salem.Pos_Sale.DataTable.Rows[0]["COMMENTS"];
                            salem.RefreshFixedPrice();
                            salem.EndEdit();
                            salem.UpdateData();
                        }
                        catch (GARRERIAException ex)
                        {
                            if (showerror)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(mGARRERIAMain.ExceptionManager.GetMessage(ex) + saledr["ORGANIZATION_ID"] + "_" + saledr["TRAN_ID"] + "_" + saledr["TRAN_NO"]);
                            }
                            else
                            {
                                mGARRERIAMain.ExceptionManager.LogError(mGARRERIAMain.ExceptionManager.GetMessage(ex) + saledr["ORGANIZATION_ID"] + "_" + saledr["TRAN_ID"] + "_" + saledr["TRAN_NO"]);
                            }
                            salem = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(mGARRERIAMain, string.Empty);
                            salem.mCreatePrint = prints;
                            salem.Pos_Sale.IsDataLog = false;
                            salem.Pos_Sale_Detail.IsDataLog = false;
                            salem.IsDataLog = false;
                            salem.IsLogging = false;
                            salem.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                        }
                    }
                }
                salem.ClearData();
            }
            mGARRERIAMain.SystemVars.SetSystemVarBool("SHOW_VAT_WARNING", showvatbak);
        }

        /// <summary>
        /// Purchase counterpart of RefreshSale, with the same optional item filter on
        /// pos_purchase_detail and the same three attempts per record. It takes no print flag.
        /// </summary>
        private void RefreshPurchase(DateTime daystart, DateTime dayend, bool showerror, string item_op_id)
        {
            bool showvatbak = (bool)mGARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING");
            mGARRERIAMain.SystemVars.SetSystemVarBool("SHOW_VAT_WARNING", false);
            string modtblcmd = "select pr_key,TRAN_ID, TRAN_NO,ORGANIZATION_ID from pos_Purchase where ORGANIZATION_ID='" + mGARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend);
            if (item_op_id != string.Empty)
            {
                modtblcmd = "select pr_key,TRAN_ID, TRAN_NO,ORGANIZATION_ID from pos_Purchase where ORGANIZATION_ID='" + mGARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend) + " and exists(select 'true' from pos_purchase_detail where pos_purchase.pr_key=pos_purchase_detail.fr_key and pos_purchase_detail.item_op_id in " + item_op_id + ")";
            }

            DataTable purchasetbl = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand(modtblcmd), "dt");
            GARRERIA.POSBusiness.Purchase.Pos_PurchaseManager purchasem = new GARRERIA.POSBusiness.Purchase.Pos_PurchaseManager(mGARRERIAMain, string.Empty);
            // Logging is switched off once here rather than per row, and again on each manager
            // rebuilt in the final catch.
            purchasem.purchase.IsDataLog = false;
            purchasem.purchase_detail.IsDataLog = false;
            purchasem.IsDataLog = false;
            purchasem.IsLogging = false;
            foreach (DataRow purchasedr in purchasetbl.Rows)
            {
                purchasem.TranId = purchasedr["TRAN_ID"].ToString();
                purchasem.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                purchasem.LoadRecordWithPrkey(purchasedr["PR_KEY"]);
                purchasem.purchase.DataTable.Rows[0]["COMMENTS"] = purchasem.purchase.DataTable.Rows[0]["COMMENTS"];
                try
                {
                    purchasem.RefreshFixedPrice();
                    purchasem.EndEdit();
                    purchasem.UpdateData();
                }
                catch (GARRERIAException)
                {
                    try
                    {
                        purchasem.ClearData();
                        purchasem.LoadRecordWithPrkey(purchasedr["PR_KEY"]);
                        purchasem.purchase.DataTable.Rows[0]["COMMENTS"] = purchasem.purchase.DataTable.Rows[0]["COMMENTS"];
                        purchasem.RefreshFixedPrice();
                        purchasem.EndEdit();
                        purchasem.UpdateData();
                    }
                    catch (GARRERIAException)
                    {
                        try
                        {
                            purchasem.ClearData();
                            purchasem.LoadRecordWithPrkey(purchasedr["PR_KEY"]);
                            purchasem.purchase.DataTable.Rows[0]["COMMENTS"] = purchasem.purchase.DataTable.Rows[0]["COMMENTS"];
                            purchasem.RefreshFixedPrice();
                            purchasem.EndEdit();
                            purchasem.UpdateData();
                        }
                        catch (GARRERIAException ex)
                        {
                            if (showerror)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(mGARRERIAMain.ExceptionManager.GetMessage(ex) + purchasedr["ORGANIZATION_ID"] + "_" + purchasedr["TRAN_ID"] + "_" + purchasedr["TRAN_NO"]);
                            }
                            else
                            {
                                mGARRERIAMain.ExceptionManager.LogError(mGARRERIAMain.ExceptionManager.GetMessage(ex) + purchasedr["ORGANIZATION_ID"] + "_" + purchasedr["TRAN_ID"] + "_" + purchasedr["TRAN_NO"]);
                            }
                            // The rebuilt manager gets the logging and duplicate-number settings
                            // again. TranId is set at the top of the next iteration.
                            purchasem = new GARRERIA.POSBusiness.Purchase.Pos_PurchaseManager(mGARRERIAMain, string.Empty);
                            purchasem.purchase.IsDataLog = false;
                            purchasem.purchase_detail.IsDataLog = false;
                            purchasem.IsDataLog = false;
                            purchasem.IsLogging = false;
                            purchasem.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                        }
                    }
                }
                purchasem.ClearData();
            }
            mGARRERIAMain.SystemVars.SetSystemVarBool("SHOW_VAT_WARNING", showvatbak);
        }
        public override void ReUploadTransaction(DateTime daystart, DateTime dayend)
        {
        }
        /// <summary>
        /// Resaves each POS shift of the organization whose SHIFT_DATE lies in the range, touching
        /// the shift header, its item rows and its employee rows so all are written. Each shift
        /// gets one attempt. A failure shows an info box with TRAN_NO, and the same manager is
        /// reused for the next shift once ClearData has run.
        /// </summary>
        private void RefreshPosShift(DateTime daystart, DateTime dayend)
        {
            string modtblcmd = "select pr_key,TRAN_ID, TRAN_NO from POS_SHIFT where ORGANIZATION_ID='" + mGARRERIAMain.UserInfo.OrganizationID + "' and SHIFT_DATE >= " + Functions.ParseDate(daystart) + " and SHIFT_DATE <= " + Functions.ParseDate(dayend);
            DataTable PosShifttbl = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand(modtblcmd), "dt");

            // TranId is fixed to POS_SHIFT by the constructor and is not changed in the loop.
            GARRERIA.POSBusiness.Shift.Pos_ShiftManager Posm = new GARRERIA.POSBusiness.Shift.Pos_ShiftManager(mGARRERIAMain, "POS_SHIFT");


            foreach (DataRow Posdr in PosShifttbl.Rows)
            {
                Posm.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                Posm.LoadRecordWithPrkey(Posdr["PR_KEY"]);
                Posm.Pos_Shift.DataTable.Rows[0]["COMMENTS"] = Posm.Pos_Shift.DataTable.Rows[0]["COMMENTS"];
                foreach (DataRow drt in Posm.Pos_Shift_Item.DataTable.Rows)
                {
                    // Self-assignments on ITEM_ID here and EMPLOYEE_ID below mark every child row
                    // modified, in the same way as the header COMMENTS touch.
                    drt["ITEM_ID"] = drt["ITEM_ID"];
                    drt.EndEdit();
                }
                foreach (DataRow drt in Posm.Pos_Shift_Employee.DataTable.Rows)
                {
                    drt["EMPLOYEE_ID"] = drt["EMPLOYEE_ID"];
                    drt.EndEdit();
                }

                Posm.EndEdit();
                try
                {
                    Posm.UpdateData();
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowInfoMessage(mGARRERIAMain.ExceptionManager.GetMessage(ex) + Posdr["TRAN_NO"]);
                }
                Posm.ClearData();
            }
        }

        /// <summary>
        /// Refreshes fixed prices for sales first, then purchases, over the same range. A
        /// GARRERIAException on a sale is reported per record and does not stop the purchase pass.
        /// </summary>
        public override void RefreshFixedPrice(DateTime daystart, DateTime dayend)
        {
            RefreshFixedPriceSale(daystart, dayend);
            RefreshFixedPricePurchase(daystart, dayend);
        }

        /// <summary>
        /// Loads each sale of the current organization in the range, recalculates its fixed prices
        /// and saves it with print creation off. Each record gets one attempt. A GARRERIAException
        /// shows an error box ending in TRAN_NO:ORGANIZATION_ID, for example '15:O1', and the
        /// manager is rebuilt with AllowCreateOtherOrg set.
        /// </summary>
        private void RefreshFixedPriceSale(DateTime daystart, DateTime dayend)
        {
            string orgid = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mGARRERIAMain.TableManager.LoadTableWithFilter("DM_ORGANIZATION", "ACTIVE=1"));
            // The query filter is the current organization id, quoted into an ORGANIZATION_ID
            // comparison.
            orgid = "ORGANIZATION_ID='" + mGARRERIAMain.UserInfo.OrganizationID + "'";
            bool showvatbak = (bool)mGARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING");
            mGARRERIAMain.SystemVars.SetSystemVarBool("SHOW_VAT_WARNING", false);
            string modtblcmd = "select pr_key,ORGANIZATION_ID, TRAN_ID, TRAN_NO from pos_sale where " + orgid + " and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend);

            DataTable saletbl = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand(modtblcmd), "dt");
            Pos_SaleManager salem = new Pos_SaleManager(mGARRERIAMain, string.Empty);
            // AllowCreateOtherOrg is set on this manager and again on any replacement made in the
            // catch.
            salem.AllowCreateOtherOrg = true;
            salem.mCreatePrint = false;

            foreach (DataRow saledr in saletbl.Rows)
            {
                salem.TranId = saledr["TRAN_ID"].ToString();
                salem.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                salem.LoadRecordWithPrkey(saledr["PR_KEY"]);
                // The price refresh runs before the try; only UpdateData is inside the guarded
                // block.
                salem.RefreshFixedPrice();
                try
                {
                    salem.UpdateData();
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(mGARRERIAMain.ExceptionManager.GetMessage(ex) + saledr["TRAN_NO"] + ":" + saledr["ORGANIZATION_ID"]);
                    salem = new Pos_SaleManager(mGARRERIAMain, string.Empty);
                    salem.AllowCreateOtherOrg = true;
                }
                salem.ClearData();
            }
            mGARRERIAMain.SystemVars.SetSystemVarBool("SHOW_VAT_WARNING", showvatbak);
        }

        /// <summary>
        /// Purchase counterpart of RefreshFixedPriceSale, with the same organization filter, single
        /// attempt per record and TRAN_NO:ORGANIZATION_ID error format. No print setting is made on
        /// the purchase manager.
        /// </summary>
        private void RefreshFixedPricePurchase(DateTime daystart, DateTime dayend)
        {
            string orgid = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mGARRERIAMain.TableManager.LoadTableWithFilter("DM_ORGANIZATION", "ACTIVE=1"));
            orgid = "ORGANIZATION_ID='" + mGARRERIAMain.UserInfo.OrganizationID + "'";

            bool showvatbak = (bool)mGARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING");
            mGARRERIAMain.SystemVars.SetSystemVarBool("SHOW_VAT_WARNING", false);
            string modtblcmd = "select pr_key,ORGANIZATION_ID, TRAN_ID, TRAN_NO from pos_Purchase where " + orgid + " and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend);

            DataTable purchasetbl = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand(modtblcmd), "dt");
            Pos_PurchaseManager purchasem = new Pos_PurchaseManager(mGARRERIAMain, string.Empty);
            purchasem.AllowCreateOtherOrg = true;
            foreach (DataRow purchasedr in purchasetbl.Rows)
            {
                purchasem.TranId = purchasedr["TRAN_ID"].ToString();
                purchasem.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                purchasem.LoadRecordWithPrkey(purchasedr["PR_KEY"]);
                purchasem.RefreshFixedPrice();

                try
                {
                    purchasem.UpdateData();
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(mGARRERIAMain.ExceptionManager.GetMessage(ex) + purchasedr["TRAN_NO"] + ":" + purchasedr["ORGANIZATION_ID"]);
                    purchasem = new Pos_PurchaseManager(mGARRERIAMain, string.Empty);
                    purchasem.AllowCreateOtherOrg = true;
                }
                purchasem.ClearData();
            }

            mGARRERIAMain.SystemVars.SetSystemVarBool("SHOW_VAT_WARNING", showvatbak);
        }

        /// <summary>
        /// Opens a transaction by id from its SYS_TRAN definition. TRAN_CLASS picks the sale,
        /// purchase or SO family, and IS_LISTING chooses between a listing window and a single
        /// entry form. An id not found in the table returns true without opening anything; a found
        /// id with another class returns false.
        /// </summary>
        public override bool RunTransaction(string tranid)
        {
            // Rows.Find searches by the table's primary key, so the loaded definition must be
            // keyed on TRAN_ID. The '1=1' filter loads every row.
            DataRow drtran = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("SYS_TRAN", "TRAN_ID,TRAN_CLASS,IS_LISTING", "1=1").Rows.Find(tranid);
            bool islisting = false;
            if (drtran != null)
            {
                // IS_LISTING is unboxed as short, so the column must come back as a 16-bit
                // integer, and a NULL there would throw on the cast. A value of 1 selects the
                // listing; any other value selects the entry form.
                if ((short)drtran["IS_LISTING"] == 1)
                    islisting = true;
                switch (drtran["TRAN_CLASS"].ToString())
                {
                    case ("POS_SALE"):
                        if (islisting)
                        {
                            new FrmPos_Sale_Listing(mGARRERIAMain, null, "POS_SALE", tranid, false).Show();
                        }
                        else
                        {
                            FrmPos_Sale frms = new FrmPos_Sale(mGARRERIAMain, tranid);
                            frms.Show();
                            frms.UpdateInfo();
                        }
                        break;
                    case ("POS_PURCHASE"):
                        if (islisting)
                        {
                            new FrmPos_Purchase_Listing(mGARRERIAMain, null, "POS_PURCHASE", tranid, false).Show();
                        }
                        else
                        {
                            FrmPos_Purchase frmp = new FrmPos_Purchase(mGARRERIAMain, tranid);
                            frmp.Show();
                            frmp.UpdateInfo();
                        }
                        break;
                    case ("POS_SO"):
                        if (islisting)
                        {
                            new FrmPos_So_Listing(mGARRERIAMain, null, "POS_SO", tranid, false).Show();
                        }
                        else
                        {
                            FrmPos_So frm = new FrmPos_So(mGARRERIAMain, tranid);
                            frm.Show();
                            frm.UpdateInfo();
                        }
                        break;
                    default:
                        return false;
                }
            }
            return true;
        }
    }
}
