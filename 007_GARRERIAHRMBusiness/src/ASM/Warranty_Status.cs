/*
 * Builds a two-row code/name DataTable of warranty statuses, one row per static code, with each
 * name localized through the resource manager. The code itself serves as the fallback text. The
 * rows are accepted and the code column is made the primary key, so rows can be found by code.
 */
using System.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Warranty_Status
    {
        public Warranty_Status()
        {

        }
        /// <summary>
        /// Each value is both the stored code and the suffix of its resource key.
        /// </summary>
        public static string EXPIRED = @"Đã hết hạn";
        public static string EXPIRY = @"Còn hạn";

        public static DataTable GetDataTable(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            DataTable data = new DataTable();
            data.TableName = @"table";

            DataColumn column0 = data.Columns.Add(@"code", typeof(string));
            DataColumn column1 = data.Columns.Add(@"name", typeof(string));

            DataRowCollection rows = data.Rows;
            rows.Add(new object[]
            {
                EXPIRED,
                ftsmain.ResourceManager.GetLocalizedText("GARRERIA.HRM.ASM.TimeUsagePS."+EXPIRED,EXPIRED)
            });
            rows.Add(new object[]
            {
                EXPIRY,
                ftsmain.ResourceManager.GetLocalizedText("GARRERIA.HRM.ASM.TimeUsagePS."+EXPIRY,EXPIRY)
            });
            data.AcceptChanges();
            data.PrimaryKey = new DataColumn[] { data.Columns[@"code"] };
            return data;
        }
    }
}
