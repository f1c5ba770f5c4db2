/*
 * Builds a three-row lookup table of partner transaction types. Each row pairs a code constant
 * with a localized label, and the label is looked up under "lang_his_" plus the code, with a
 * built-in default text.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.HIS
{
    public static class PartnerTranType
    {
        /// <summary>
        /// These fields are public static and not readonly, so GetPartnerTranType uses whatever
        /// values they hold when it is called.
        /// </summary>
        public static string INVOICE = "INVOICE";
        public static string TOTAL_MONTH = "INV_TOTAL";
        public static string TEAM_TRAN = "TEAM_TRAN";
        public static DataTable GetPartnerTranType(GARRERIAMain garreriaMain)
        {
            // Creates a new table on each call. Columns added by name alone are string-typed, and
            // the value order in each row must match the column order: code first, then label.
            var data = new DataTable("PARTNERTRANTYPE");
            var TRAN_TYPE = data.Columns.Add("TRAN_TYPE");
            var TRAN_TIER = data.Columns.Add("TRAN_TIER");
            var row = data.NewRow();
            var rows = data.Rows;
            rows.Add(new object[]
            {
                INVOICE,
                garreriaMain.ResourceManager.GetLocalizedText("lang_his_" + INVOICE, "Hóa đơn")
            });
            // The resource key is taken from the value, not the field name, so here it is
            // "lang_his_INV_TOTAL".
            rows.Add(new object[]
            {
                TOTAL_MONTH,
                garreriaMain.ResourceManager.GetLocalizedText("lang_his_" + TOTAL_MONTH , "Tông tháng")
            });
            rows.Add(new object[]
            {
                TEAM_TRAN,
                garreriaMain.ResourceManager.GetLocalizedText("lang_his_" + TEAM_TRAN, "Theo team")
            });
            return data;
        }
    }

}
