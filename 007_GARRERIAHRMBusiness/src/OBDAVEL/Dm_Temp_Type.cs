/*
 * Builds a six-row lookup table of sample type codes in memory, following the same pattern as
 * Dm_Place and Dm_Result. Each constant serves both as the stored Code and as part of the resource
 * key. Renaming a constant therefore changes both the code callers see and which localized text is
 * requested. Missing translations fall back to "Sample type 1" through "Sample type 6".
 */
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System.Data;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
    public static class Dm_Temp_Type
    {
        #region Constants
        public static string MAU_GUI = "MAU_GUI";
        public static string MAU_GUI_PHAN_TICH = "MAU_GUI_PHAN_TICH";
        public static string MAU_GUI_TRUNG_TAM = "MAU_GUI_TRUNG_TAM";
        public static string MAU_LAY = "MAU_LAY";
        public static string MAU_NOI_BO = "MAU_NOI_BO";
        public static string MAU_TIEU_CHUAN = "MAU_TIEU_CHUAN";
        #endregion

        /// <summary>
        /// A new table is built on every call and nothing is cached, so a caller can change the
        /// result without affecting later calls.
        /// </summary>
        public static DataTable getDmTempType(GARRERIAMain garreriaMain)
        {
            DataTable DmTempType = new DataTable();
            DmTempType.TableName = "Dm_Temp_Type";
            DataColumn Code = DmTempType.Columns.Add("Code", typeof(string));
            DataColumn Name = DmTempType.Columns.Add("Name", typeof(string));

            // Rows are appended in constant order, MAU_GUI first and MAU_TIEU_CHUAN last, so any
            // consumer that relies on position sees that order. Each row starts empty, then gets
            // its Code and then its Name.
            DataRow row1 = DmTempType.Rows.Add(new object[] { });
            row1["Code"] = MAU_GUI;
            row1["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Temp_Type", MAU_GUI), "Sample type 1");

            DataRow row2 = DmTempType.Rows.Add(new object[] { });
            row2["Code"] = MAU_GUI_PHAN_TICH;
            row2["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Temp_Type", MAU_GUI_PHAN_TICH), "Sample type 2");

            DataRow row3 = DmTempType.Rows.Add(new object[] { });
            row3["Code"] = MAU_GUI_TRUNG_TAM;
            row3["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Temp_Type", MAU_GUI_TRUNG_TAM), "Sample type 3");

            DataRow row4 = DmTempType.Rows.Add(new object[] { });
            row4["Code"] = MAU_LAY;
            row4["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Temp_Type", MAU_LAY), "Sample type 4");

            DataRow row5 = DmTempType.Rows.Add(new object[] { });
            row5["Code"] = MAU_NOI_BO;
            row5["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Temp_Type", MAU_NOI_BO), "Sample type 5");

            DataRow row6 = DmTempType.Rows.Add(new object[] { });
            row6["Code"] = MAU_TIEU_CHUAN;
            row6["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Temp_Type", MAU_TIEU_CHUAN), "Sample type 6");

            return DmTempType;
        }

    }


}
