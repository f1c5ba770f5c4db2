/*
 * Supplies two authentication type codes, OTP and AUTH2FA. It turns each code into display text
 * from the resource manager and builds a two-row ID/Name lookup table from them.
 */
using System.Data;
using System.Text;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Security
{
    public class Auth_Type
    {
        public Auth_Type() { }
        public const string OTP = "OTP";
        public const string AUTH2FA = "AUTH2FA";

        /// <summary>
        /// Any other ID, including null, matches no case and yields an empty string.
        /// </summary>
        public static string GetName(GARRERIAMain garreriaMain, string ID)
        {
            string res = string.Empty;
            switch (ID)
            {
                case OTP:
                    res = garreriaMain.ResourceManager.GetString("_OTP");
                    break;
                case AUTH2FA:
                    res = garreriaMain.ResourceManager.GetString("_AUTH2FA");
                    break;
            }

            return res;
        }

        public static DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            DataTable dtb = new DataTable();
            dtb.TableName = "Auth_Type";
            DataColumn KEY = dtb.Columns.Add("ID", typeof(string));
            DataColumn Value = dtb.Columns.Add("Name", typeof(string));
            // Each row pairs a code with its resource text. For example, the first row is ("OTP",
            // the text of resource "_OTP").
            dtb.Rows.Add(new object[] { OTP, GetName(garreriaMain, OTP) });
            dtb.Rows.Add(new object[] { AUTH2FA, GetName(garreriaMain, AUTH2FA) });
            // Accepting changes marks both rows Unchanged before the ID primary key is set on the
            // finished table.
            dtb.AcceptChanges();
            dtb.PrimaryKey = new DataColumn[] { dtb.Columns["ID"] };
            return dtb;
        }
    }
}
