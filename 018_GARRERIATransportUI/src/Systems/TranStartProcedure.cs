/*
 * Maps the transport module's report ids and menu ids to the report or form they open, and
 * re-saves transport orders over a date range. A report id is first looked up in sys_report to
 * find its project and parent id; only rows of project "TP" go on to the parent-id switch, which
 * runs the matching report through ReportManager. Menu ids go straight to a switch that shows one
 * list or edit form. The refresh walks the organization's TP_ORDER rows in the range and saves
 * each through one reused TP_OrderManager. Every path uses the one GARRERIAMain passed to the
 * constructor for database access, user info and error handling.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareUI.TP.Route;
using GARRERIA.ShareUI.TP.Vehicle;
using GARRERIA.TransportBusiness.TP;
using GARRERIA.TransportReport.Fuel;
using GARRERIA.TransportReport.TP;
using GARRERIA.TransportUI.Cost;
using GARRERIA.TransportUI.Fuel;
using GARRERIA.TransportUI.TP;
using Rpt_TP_Driver_Salary = GARRERIA.TransportReport.TP.Rpt_TP_Driver_Salary;
using Rpt_TP_Fuel = GARRERIA.TransportReport.Fuel.Rpt_Tp_Fuel;
using Rpt_TP_Manager_Salary = GARRERIA.TransportReport.TP.Rpt_TP_Manager_Salary;
using Rpt_TP_Order_Listing = GARRERIA.TransportReport.TP.Rpt_TP_Order_Listing;
using Rpt_TP_Order_Salary = GARRERIA.TransportReport.TP.Rpt_TP_Order_Salary;
using Rpt_TP_Vehicle_Salary = GARRERIA.TransportReport.TP.Rpt_TP_Vehicle_Salary;

namespace GARRERIA.TransportUI.Systems
{
    /// <summary>
    /// Start-procedure handler for the transport module; the base class's override methods return
    /// false for ids this module does not handle.
    /// </summary>
    public class TranStartProcedure : StartProcedures
    {
        /// <summary>
        /// Shared application context passed to every form, report and manager created here, and
        /// the source of the database, the current organization and the exception manager.
        /// </summary>
        private GARRERIAMain mGARRERIAMain;
        public TranStartProcedure(GARRERIAMain ftsmain)
        {
            mGARRERIAMain = ftsmain;
        }

        #region Override Method

        /// <summary>
        /// Finds the report's project and parent id with a join of sys_report and its group,
        /// binding REPORT_ID as a parameter. It returns false when no row matches or the first
        /// row's trimmed PROJECT_ID is not "TP"; otherwise the outcome is that of the two-argument
        /// overload. A DBNull PARENT_ID becomes empty text, matches no case there and so yields
        /// false.
        /// </summary>
        public override bool LoadReport(string reportid)
        {
        	    string sql = "select PROJECT_ID,PARENT_ID FROM sys_report_group inner join sys_report ON sys_report.report_group_id=sys_report_group.report_group_id where REPORT_ID=" + mGARRERIAMain.BuildParameterName("REPORT_ID");
                DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "REPORT_ID", DbType.String, reportid);
                DataTable dta = mGARRERIAMain.DbMain.LoadDataTable(cmd, "sys_report");
                if ((dta.Rows.Count > 0) && dta.Rows[0]["PROJECT_ID"].ToString().Trim() == "TP")
                    return LoadReport(reportid, dta.Rows[0]["PARENT_ID"].ToString());
                else
                    return false;
        }
        
        /// <summary>
        /// The parent id is trimmed and upper-cased before matching, so " rpt_tp_fuel" selects the
        /// fuel report. The result is false only for an unknown parent id; a known one returns true
        /// even when the report raised a GARRERIAException, which is passed to the exception
        /// manager. Any other exception type leaves the method.
        /// </summary>
        public override bool LoadReport(string reportid, string parentid)
        {
            try
            {
                switch (parentid.Trim().ToUpper())
                {
                    case "RPT_TP_ORDER_LISTING":
                        new ReportManager(new Rpt_TP_Order_Listing(reportid,mGARRERIAMain), mGARRERIAMain).Run();
                        break;
                    case "RPT_TP_ORDER_SALARY":
                        new ReportManager(new Rpt_TP_Order_Salary(reportid, mGARRERIAMain), mGARRERIAMain).Run();
                        break;
                    case "RPT_TP_FUEL":
                        new ReportManager(new Rpt_TP_Fuel(reportid,mGARRERIAMain), mGARRERIAMain).Run();
                        break;
                    case "RPT_TPDRIVERSALARYGR":
                        new ReportManager(new Rpt_TP_Driver_Salary(reportid, mGARRERIAMain), mGARRERIAMain).Run();
                        break;
                    case "RPT_TPMNGSALARY":
                        new ReportManager(new Rpt_TP_Manager_Salary(reportid,mGARRERIAMain), mGARRERIAMain).Run();
                        break;
                    case "RPT_TPVEHICLESALARYGR":
                        new ReportManager(new Rpt_TP_Vehicle_Salary(reportid, mGARRERIAMain), mGARRERIAMain).Run();
                        break;
                    default:
                        return false;
                }
            }
            catch (GARRERIAException ex)
            {
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            return true;
        }
        /// <summary>
        /// Menu ids are matched exactly, with no trimming or case change, unlike report parent ids.
        /// Each known id opens its form non-modally with Show and returns true; an unknown id
        /// returns false. Any exception from building or showing a form is handed to the exception
        /// manager and the method still returns true.
        /// </summary>
        public override bool ExecuteProcedures(string menu_id)
        {
            try
            {
                switch (menu_id)
                {
                    case "DM_ROUTE_RATIO":	//Ty le dinh muc (TP)
                        new FrmDm_Route_Ratio_EditList(mGARRERIAMain).Show();
                        break;
                    case "TP_FUEL_CONSUMPTION":
                        new FrmTp_Fuel_Consumption_EditList(mGARRERIAMain).Show();
                        break;
                    case "TP_CONSUMPTION_PUMP":
                        new FrmTp_Consumption_Pump_EditList(mGARRERIAMain).Show();
                        break;
					case "TP_MONTHLY_TICKET": // Ve thang
                        new FrmTp_Monthly_Ticket_EditList(mGARRERIAMain).Show();
                        break;
					case "TP_BRIDGE_TICKET_PRICE": // Gia ve cau
                        new FrmTp_Bridge_Ticket_Price_EditList(mGARRERIAMain).Show();
                        break;
					case "TP_COST": // Chi phi
                        new FrmTp_Cost_EditList(mGARRERIAMain).Show();
                        break;
					case "TP_PRICE_RANGES": // Gia theo doan ranh
                        new FrmTp_Price_Ranges_EditList(mGARRERIAMain).Show();
                        break;
                    case "TP_SALARY_COST": // Cach tinh chi phi luong
                        new FrmTp_Salary_Cost_EditList(mGARRERIAMain).Show();
                        break;
                    // The driver variant opens the same salary-cost form as TP_SALARY_COST but
                    // with the two boolean arguments set to true, false; the manager variant below
                    // passes false, true.
                    case "TP_SALARY_COST_LXE": // Cach tinh chi phi luong
                        new FrmTp_Salary_Cost_EditList(mGARRERIAMain, true, false).Show();
                        break;
                    case "TP_SALARY_COST_QLY": // Cach tinh chi phi luong
                        new FrmTp_Salary_Cost_EditList(mGARRERIAMain, false, true).Show();
                        break;
                    case "TP_SALARY_FIX": // Cau tao luong
                        new FrmTp_Salary_Fix_EditList(mGARRERIAMain).Show();
                        break;
                    case "TP_LOADING_COST": // Chi phi boc xep
                        new FrmTp_Loading_Cost_EditList(mGARRERIAMain).Show();
                        break;
                    case "TP_FUEL_BALANCE": // Can doi nhien lieu
                        new FrmTp_Fuel_Balance_EditList(mGARRERIAMain).Show();
                        break;
                    case "DM_VEHICLE_QUALITY": // Tieu chuan xe (TP)
                        new FrmDm_Vehicle_Quality_List(mGARRERIAMain).Show();
                        break;
                    case "DM_BRIDGE": // Cau duong (TP)
                        new FrmDm_Bridge_List(mGARRERIAMain).Show();
                        break;
                    case "DM_ROUTE": // Tuyen duong (TP)
                        new FrmDm_Route_List(mGARRERIAMain).Show();
                        break;
                    // Opens the same route list form as DM_ROUTE, so both menu ids lead to one
                    // screen.
                    case "DM_ROUTE_DISTANCE": // Tuyen duong (TP)
                        new FrmDm_Route_List(mGARRERIAMain).Show();
                        break;
                    case "DM_ROUTE_POINT": // Danh sach diem tren tuyen (TP)
                        new FrmDm_Route_Point_List(mGARRERIAMain).Show();
                        break;
                    case "DM_ROUTE_POINT_CLASS": //  Phan phoi di chuyen (TP)
                        new FrmDm_Route_Point_Group_List(mGARRERIAMain).Show();
                        break;
                    case "DM_ROUTE_CLASS": // Phan loai tuyen duong (TP)
                        new FrmDm_Route_Class_List(mGARRERIAMain).Show();
                        break;
                    case "DM_VEHICLE": // Danh muc xe (TP)
                        new FrmDm_Vehicle_List(mGARRERIAMain).Show();
                        break;
					case "DM_VEHICLE_DRIVER": // Danh muc lái xe (TP)
                        new FrmDm_Vehicle_Driver_List(mGARRERIAMain).Show();
                        break;
                    case "DM_VEHICLE_TYPE": // Loai xe (TP)
                        new FrmDm_Vehicle_Type_List(mGARRERIAMain).Show();
                        break;
                    case "DM_VEHICLE_TYPE_OF": // Loai xe hoat dong (TP)
                        new FrmDm_Vehicle_Type_Of_List(mGARRERIAMain).Show();
                        break;
                    case "DM_VEHICLE_OIL_RATE": // Định mức tiêu thụ nhiên liệu theo xe (TP)
                        new FrmDm_Vehicle_Oil_Rate_EditList(mGARRERIAMain).Show(); 
                        break;
                    case "DM_BRIDGE_ROUTE": // Ve cau tuyen
                        // The bridge-route list is given an empty string as its second argument.
                        new FrmDm_Bridge_Route_List(mGARRERIAMain, string.Empty).Show();
                        break;
                    case "TP_ORDER":
                        // The order and confirm menus share one listing form; they differ only in
                        // the menu id text and the TPTranIDType passed, with no initial data
                        // (null) and both trailing flags false.
                        new FrmTP_Order_Listing(mGARRERIAMain, null, "TP_ORDER", TPTranIDType.TP_ORDER, false, false).Show();
                        break;
                    case "TP_CONFIRM": // Phe duyet so lieu
                        new FrmTP_Order_Listing(mGARRERIAMain, null, "TP_CONFIRM", TPTranIDType.TP_ORDER_CONFIRM, false, false).Show();
                        break;
                    case "TP_ITEM_CONVERSION":
                        break;
                    default:
                        return false;
                }
            }
            catch (Exception ex)
            {
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }
	        return true;
        }
        /// <summary>
        /// Reads TRAN_CLASS for the transaction id with a parameterized scalar query. A missing row
        /// gives null and a NULL column gives DBNull; both leave the local flag false, which
        /// becomes true only when the value's text is exactly "KT".
        /// </summary>
        public void LoadTransaction(string tranid)
        {
            string sql = "select TRAN_CLASS FROM SYS_TRAN where TRAN_ID=" + mGARRERIAMain.BuildParameterName("TRAN_ID");
            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
            object tran_class = mGARRERIAMain.DbMain.ExecuteScalar(cmd);
            bool isreceipt = false;
            if (tran_class != null && tran_class != DBNull.Value && tran_class.ToString() == "KT")
                isreceipt = true;
        }
        /// <summary>
        /// Runs the same TRAN_CLASS lookup as the one-argument overload; the key argument takes no
        /// part in it.
        /// </summary>
        public void LoadTransaction(string tranid, decimal key)
        {
            string sql = "select TRAN_CLASS FROM SYS_TRAN where TRAN_ID=" + mGARRERIAMain.BuildParameterName("TRAN_ID");
            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
            object tran_class = mGARRERIAMain.DbMain.ExecuteScalar(cmd);
            bool isreceipt = false;
            if (tran_class != null && tran_class != DBNull.Value && tran_class.ToString() == "KT")
                isreceipt = true;
        }
        /// <summary>
        /// Refreshes by re-saving the transport orders dated between the two days.
        /// </summary>
        public override void RefreshTransaction(DateTime daystart, DateTime dayend, bool showerror, string item_op_id)
        {
            RefreshTPOrder(daystart, dayend);
        }
        /// <summary>
        /// Re-saves each TP_ORDER row of the current organization dated from daystart to dayend,
        /// both ends included. The organization is a bound parameter, while the two dates and the
        /// TP_ORDER tran id are written into the SQL text, the dates in the form
        /// Functions.ParseDate gives. An empty result leaves the loop with nothing to do.
        /// </summary>
        private void RefreshTPOrder(DateTime daystart, DateTime dayend)
        {
            string sql =
                "select pr_key,ORGANIZATION_ID,TRAN_ID, ORDER_NO from TP_ORDER where ORGANIZATION_ID=" + mGARRERIAMain.BuildParameterName("ORGANIZATION_ID") + " and ORDER_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_ID='" + TPTranIDType.TP_ORDER + "' AND ORDER_DATE <= " + Functions.ParseDate(dayend);
            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, mGARRERIAMain.UserInfo.OrganizationID);
            DataTable dt = mGARRERIAMain.DbMain.LoadDataTable(cmd, "dt");

            // A single manager, created for TP_ORDER_CONFIRM, is reused for every row; its
            // transaction id is then set from each row, which the query limits to TP_ORDER.
            TP_OrderManager manager = new TP_OrderManager(mGARRERIAMain, TPTranIDType.TP_ORDER_CONFIRM);
            foreach (DataRow dr in dt.Rows)
            {
                manager.TranId = dr["TRAN_ID"].ToString();
                // Allowing duplicate transaction numbers is set again for each order before it is
                // loaded.
                manager.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                manager.LoadRecordWithPrkey(dr["PR_KEY"]);
                manager.tp_order.DataTable.Rows[0]["COMMENTS"] =
                    manager.tp_order.DataTable.Rows[0]["COMMENTS"];
                // Calls VehicleChanged with the order's own VEHICLE_ID, so that handler runs on
                // the vehicle already stored; EndEdit follows so the edits are closed before
                // UpdateData saves them.
                manager.VehicleChanged(manager.tp_order.GetValue("VEHICLE_ID").ToString());
                manager.EndEdit();
                try
                {
                    manager.UpdateData();
                }
                catch (GARRERIAException ex)
                {
                    // A failing order is logged and skipped, so one bad order does not stop the
                    // rest of the range. The entry ends with organization, transaction and order
                    // number joined by "_". Only GARRERIAException is caught here; any other
                    // exception ends the loop.
                    mGARRERIAMain.ExceptionManager.LogError(mGARRERIAMain.ExceptionManager.GetMessage(ex)+ dr["ORGANIZATION_ID"]+"_"+ dr["TRAN_ID"]+"_"+ dr["ORDER_NO"]);
                }
                // Clears the loaded order so the next row's load starts from an empty manager; an
                // exception other than GARRERIAException from the save skips this call and ends
                // the loop.
                manager.ClearData();
            }
        }
        #endregion
    }
}
