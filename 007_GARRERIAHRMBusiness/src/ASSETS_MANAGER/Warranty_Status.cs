/*
 * Builds a two-row lookup table of warranty statuses, EXPIRED and EXPIRY, with a CODE column and a
 * NAME column. NAME comes from the resource manager, looked up by the key "Warranty_Status." plus
 * the code, with the code itself passed as the second argument.
 */
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Warranty_Status
    {
        public Warranty_Status()
        {
        }
        public static string EXPIRED = "EXPIRED";
        public static string EXPIRY = "EXPIRY";
        public static DataTable GetDataTable(GARRERIAMain ftsmain)
        {
            DataTable dtWarrantyStatus = new DataTable();
            dtWarrantyStatus.TableName = "Warranty_Status";
            DataColumn CODE = dtWarrantyStatus.Columns.Add("CODE", typeof(string));
            DataColumn NAME = dtWarrantyStatus.Columns.Add("NAME", typeof(string));
            dtWarrantyStatus.Rows.Add(new object[] { EXPIRED, ftsmain.ResourceManager.GetLocalizedText("Warranty_Status." + EXPIRED, EXPIRED) });
            dtWarrantyStatus.Rows.Add(new object[] { EXPIRY, ftsmain.ResourceManager.GetLocalizedText("Warranty_Status." + EXPIRY, EXPIRY) });
            // AcceptChanges marks both rows as unchanged so the table does not report them as
            // newly added. The primary key on CODE then lets callers use Rows.Find by code and
            // rejects a second row with the same code.
            dtWarrantyStatus.AcceptChanges();
            dtWarrantyStatus.PrimaryKey = new DataColumn[] { dtWarrantyStatus.Columns["CODE"] };
            return dtWarrantyStatus;
        }
    }
}
