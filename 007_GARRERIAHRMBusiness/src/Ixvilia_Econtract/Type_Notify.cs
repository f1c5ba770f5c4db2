/*
 * Builds the notification-type choices for e-contracts as a two-row table. Each row pairs a stored
 * value with display text taken from the resource manager.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
    public class Type_Notify
    {
        public Type_Notify() { }
        /// <summary>
        /// These are public, non-readonly static fields, so the table rows use whatever values they
        /// hold at the time of the call.
        /// </summary>
        public static string SMS = "SMS";
        public static string EMAIL = "MAIL";
        public static DataTable Type_Notify_EContract(GARRERIAMain garreRiaMain)
        {
            DataTable datatable = new DataTable("type_notify_table");
            DataColumn value = datatable.Columns.Add("value", typeof(string));
            DataColumn txt = datatable.Columns.Add("txt", typeof(string));
            // Keying on value lets callers look a row up with Rows.Find, and makes a second row
            // with the same value throw.
            datatable.PrimaryKey = new DataColumn[] { datatable.Columns["value"] };
            datatable.Rows.Add(new object[]
            {
                SMS,
                garreRiaMain.ResourceManager.GetString("HRM_BUSINESS_TYPE_NOTIFY_SMS"),
            });
            // The stored value for email is "MAIL".
            datatable.Rows.Add(new object[]
            {
                EMAIL,
                garreRiaMain.ResourceManager.GetString("HRM_BUSINESS_EMAIL"),
            });
            return datatable;
        }
    }
}
