/*
 * Holds static key strings and builds two small lookup lists in memory: two client types and four
 * booking statuses. Each Get method pairs a key with display text from the ResourceManager. Each
 * Dm_ method turns the matching list into a DataTable with key and name columns, so it can sit in
 * a DataSet beside database lookups. Ofm_Work_Info_Detail.LoadOtherDm adds the status table this
 * way.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public static class Ofm_working_Status
    {
        /// <summary>
        /// These keys are computed once, when the static class is first used, and shared by every
        /// caller.
        /// </summary>
        public static string BOOKING = GARRERIAMain.CommonProcessString("[5>>5_EGm2L1n>I6m2Pm2n0>I5>>5");
        public static string WORKING = GARRERIAMain.CommonProcessString("[7]_EGm2L1n[KvI4l6K>_");
        public static string DONE = GARRERIAMain.CommonProcessString("[7]>]^P][5_EGm2L1n>I6m2Pm2n0>I5>>5");
        public static string CANCEL = GARRERIAMain.CommonProcessString("[7]7=I5>n");
        public static string EMPLOYEE = GARRERIAMain.CommonProcessString("ZQ1^"); public static string CLIENT = GARRERIAMain.CommonProcessString("L>KK=I4_");
        /// <summary>
        /// Returns a new list on each call, in a fixed order. Each key doubles as the resource name
        /// for its display text.
        /// </summary>
        public static List<ItemCombobox> GetTypeClient(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(EMPLOYEE,garreriaMain.ResourceManager.GetString(EMPLOYEE)),
                new ItemCombobox(CLIENT,garreriaMain.ResourceManager.GetString(CLIENT))
            };
        }
        /// <summary>
        /// Each display text is found under a resource name processed from the same input as the
        /// matching constant. Key and text therefore stay paired, in the order booking, working,
        /// done, cancel.
        /// </summary>
        public static List<ItemCombobox> GetStatusBooking(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(BOOKING,garreriaMain.ResourceManager.GetString(GARRERIAMain.CommonProcessString("[5>>5_EGm2L1n>I6m2Pm2n0>I5>>5"))),
                new ItemCombobox(WORKING,garreriaMain.ResourceManager.GetString(GARRERIAMain.CommonProcessString("[7]_EGm2L1n[KvI4l6K>_"))),
                new ItemCombobox(DONE,garreriaMain.ResourceManager.GetString(GARRERIAMain.CommonProcessString("[7]>]^P][5_EGm2L1n>I6m2Pm2n0>I5>>5"))),
                new ItemCombobox(CANCEL,garreriaMain.ResourceManager.GetString(GARRERIAMain.CommonProcessString("[7]7=I5>n")))
            };
        }
        /// <summary>
        /// Produces one row per list item, in list order, so the result always has exactly two
        /// rows. Columns added by name only default to string type.
        /// </summary>
        public static DataTable Dm_Type_Client_Ofm(GARRERIAMain ftsmain)
        {

            var lstA = GetTypeClient(ftsmain);
            DataTable dt = new DataTable(GARRERIAMain.SysCommonDictionary["Ofm_working_Status_GARRERIAData.dbo.V_OFM_TYPE_CLIENT"]);
            // Column names come from SysCommonDictionary, and the rows below are filled through
            // the same entries, so the names written and read match.
            DataColumn keyCol = dt.Columns.Add(GARRERIAMain.SysCommonDictionary["FR_KEY"]);
            DataColumn nameCol = dt.Columns.Add(GARRERIAMain.SysCommonDictionary["FR_NAME"]);
            foreach (ItemCombobox item in lstA)
            {
                DataRow Row = dt.NewRow();
                Row[GARRERIAMain.SysCommonDictionary["FR_KEY"]] = item.Id;
                Row[GARRERIAMain.SysCommonDictionary["FR_NAME"]] = item.Name;

                dt.Rows.Add(Row);
            }
            return dt;
        }
        /// <summary>
        /// Built the same way as Dm_Type_Client_Ofm, with four rows in booking, working, done,
        /// cancel order. The caller owns the returned table and adds it to its DataSet.
        /// </summary>
        public static DataTable Dm_Status_Booking_Ofm(GARRERIAMain ftsmain)
        {

            var lstA = GetStatusBooking(ftsmain);
            DataTable dt = new DataTable(GARRERIAMain.SysCommonDictionary["Ofm_working_Status_GARRERIAData.dbo.V_OFM_STATUS_BOOKING"]);
            DataColumn keyCol = dt.Columns.Add(GARRERIAMain.SysCommonDictionary["FR_KEY"]);
            DataColumn nameCol = dt.Columns.Add(GARRERIAMain.SysCommonDictionary["FR_NAME"]);
            foreach (ItemCombobox item in lstA)
            {
                DataRow Row = dt.NewRow();
                Row[GARRERIAMain.SysCommonDictionary["FR_KEY"]] = item.Id;
                Row[GARRERIAMain.SysCommonDictionary["FR_NAME"]] = item.Name;

                dt.Rows.Add(Row);
            }
            return dt;
        }
    }
}
