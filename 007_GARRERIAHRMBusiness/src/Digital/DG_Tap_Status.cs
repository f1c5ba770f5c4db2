/*
 * Builds the three tap status codes as combobox items, with display names taken from
 * MsgManager.Localize. It also copies the same items into a two-column DataTable named
 * DM_TAP_STATUS for use as a lookup list. The table is rebuilt and localized again on every call.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public static class DG_Tap_Status
    {
        public static string USING = "USING";
        public static string MAINTENANCE = "MAINTENANCE";
        public static string ACTIVE = "ACTIVE";

        public static List<ItemCombobox> GetListSizeRange(GARRERIAMain garreRiaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(USING, garreRiaMain.MsgManager.Localize(USING)),
                new ItemCombobox(MAINTENANCE, garreRiaMain.MsgManager.Localize(MAINTENANCE)),
                new ItemCombobox(ACTIVE, garreRiaMain.MsgManager.Localize(ACTIVE)),
            };
        }

        public static DataTable DM_TAP_STATUS(GARRERIAMain garreRiaMain)
        {
            // Rows follow list order (USING, MAINTENANCE, ACTIVE), with id holding the code and
            // name the localized text.
            var listData = GetListSizeRange(garreRiaMain);
            var _dataTable = new DataTable("DM_TAP_STATUS");
            DataColumn col00 = _dataTable.Columns.Add("id");
            DataColumn col01 = _dataTable.Columns.Add("name");
            foreach (var item in listData)
            {
                DataRow dr = _dataTable.NewRow();
                dr["id"] = item.Id;
                dr["name"] = item.Name;
                _dataTable.Rows.Add(dr);
            };
            return _dataTable;
        }
    }
}
