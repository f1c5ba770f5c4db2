/*
 * Builds a six-row lookup table of result codes in memory, localized in the same way as Dm_Place.
 * Each Name is requested with a key built from "Dm_Result" and the row's code. The fallback texts
 * "Result 1" to "Result 6" follow the row order, which matches the order of the constants.
 */
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System.Data;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
    public static class Dm_Result
    {
        #region Constants
        public static string KHONG_DAT = "KHONG_DAT";
        /// <summary>
        /// DAT and NHAM_LAN hold the same strings as Dm_Place.CSL1 and CSL2. Their lookups still
        /// pass "Dm_Result" rather than "Dm_Place" as the first argument to GetKeyStringResource.
        /// </summary>
        public static string DAT = "CSL1";
        public static string NHAM_LAN = "CSL2";
        public static string TRA_LAI = "TRA_LAI";
        public static string THUOC_GIA = "THUOC_GIA";
        public static string CHAT_CAM = "CHAT_CAM";
        #endregion

        public static DataTable getDmResult(GARRERIAMain garreriaMain)
        {
            DataTable dmResult = new DataTable();
            dmResult.TableName = "Dm_Result";
            DataColumn Code = dmResult.Columns.Add("Code", typeof(string));
            DataColumn Name = dmResult.Columns.Add("Name", typeof(string));

            // Adding an empty value array creates a row with both columns unset, and the next two
            // lines fill them in. For example, row2 gets Code "CSL1" and the localized text for
            // DAT, or "Result 2" as the fallback.
            DataRow row1 = dmResult.Rows.Add(new object[] { });
            row1["Code"] = KHONG_DAT;
            row1["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Result", KHONG_DAT), "Result 1");

            DataRow row2 = dmResult.Rows.Add(new object[] { });
            row2["Code"] = DAT;
            row2["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Result", DAT), "Result 2");


            DataRow row3 = dmResult.Rows.Add(new object[] { });
            row3["Code"] = NHAM_LAN;
            row3["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Result", NHAM_LAN), "Result 3");

            DataRow row4 = dmResult.Rows.Add(new object[] { });
            row4["Code"] = TRA_LAI;
            row4["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Result", TRA_LAI), "Result 4");

            DataRow row5 = dmResult.Rows.Add(new object[] { });
            row5["Code"] = THUOC_GIA;
            row5["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Result", THUOC_GIA), "Result 5");

            DataRow row6 = dmResult.Rows.Add(new object[] { });
            row6["Code"] = CHAT_CAM;
            row6["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Result", CHAT_CAM), "Result 6");

            return dmResult;
        }

    }


}
