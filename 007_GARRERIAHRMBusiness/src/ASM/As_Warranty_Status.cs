/*
 * Holds the warranty status codes as static strings. It also builds an empty table shaped to list
 * them, with an IDINDEX key and a WARRANTY_STATUS_CODE column.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Warranty_Status
    {
        #region Constructor
        public As_Warranty_Status()

        {
        }

        #endregion

        public static DataTable LoadWarrantyStatus(GARRERIAMain ftsmain)
        {
            
            DataTable dt = new DataTable();
            dt.TableName = "WarrantyStatus";
            DataColumn col1 = dt.Columns.Add("IDINDEX", typeof(string));
            DataColumn col2 = dt.Columns.Add("WARRANTY_STATUS_CODE", typeof(string));
            // The table has no rows here, so nothing is pending. The key set next makes IDINDEX
            // unique, so adding a second row with an existing IDINDEX throws a
            // ConstraintException.
            dt.AcceptChanges();
            var cols = (new[] { dt.Columns["IDINDEX"] });
            dt.PrimaryKey = cols;
            return dt;
        }

        public static string RECEPTION = "RECEPTION";
        public static string CANCEL = "CANCEL";
        public static string APPROVED = "APPROVED";

    }
}
