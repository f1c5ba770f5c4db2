/*
 * Builds a two-row lookup table of place codes in memory, without touching the database. Each
 * row's Name comes from the resource manager under a key built from "Dm_Place" and the code. It
 * falls back to "Place 1" or "Place 2" when no localized text is returned.
 */
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System.Data;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
    public static class Dm_Place
    {
        #region Constants
        /// <summary>
        /// These fields are not readonly, so the rows take whatever values they hold at the moment
        /// getDmPlace runs.
        /// </summary>
        public static string CSL1 = "CSL1";
        public static string CSL2 = "CSL2";
        #endregion

        public static DataTable getDmPlace(GARRERIAMain garreriaMain)
        {
            DataTable dmResult = new DataTable();
            dmResult.TableName = "Dm_Place";
            DataColumn Code = dmResult.Columns.Add("Code", typeof(string));
            DataColumn Name = dmResult.Columns.Add("Name", typeof(string));

            DataRow row1 = dmResult.Rows.Add(new object[] { });
            row1["Code"] = CSL1;
            row1["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Place", CSL1), "Place 1");

            DataRow row2 = dmResult.Rows.Add(new object[] { });
            row2["Code"] = CSL2;
            row2["Name"] = garreriaMain.ResourceManager.GetLocalizedText(StringHelper.GetKeyStringResource("Dm_Place", CSL2), "Place 2");

            return dmResult;
        }
    }
}
