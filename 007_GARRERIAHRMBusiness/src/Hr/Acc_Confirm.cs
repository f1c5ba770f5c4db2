/*
 * Supplies two acceptance states, pending and accepted, as ID strings with localized display text.
 * Each static method builds a resource key by prefixing the ID with "HReType_v3.xml" and asks the
 * ResourceManager for the text. GetName serves one ID, GetDataTable an id/name lookup table and
 * GetDictionary an ID-to-text map.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Acc_Confirm
    {
        #region constructor
        public Acc_Confirm()
        { }
        #endregion constructor

        #region declare

        public static string ACC_PENDING = "ACC_PENDING";
        public static string ACC_ACCEPT = "ACC_ACCEPT";

        #endregion

        #region static function

        /// <summary>
        /// Known and unknown IDs use the same prefixed key. With the current field values, each
        /// branch passes the ID itself as the second text. For example, "ACC_ACCEPT" gives key
        /// "HReType_v3.xmlACC_ACCEPT" and text "ACC_ACCEPT".
        /// </summary>
        public static string GetName(GARRERIAMain garreriaMain, string ID)
        {
            if (ID == ACC_PENDING)
            {
                return garreriaMain.ResourceManager.GetLocalizedText("HReType_v3.xml" + ID, ""+"ACC_PENDING");
            }
            else if (ID == ACC_ACCEPT)
            {
                return garreriaMain.ResourceManager.GetLocalizedText("HReType_v3.xml" + ID, "" + "ACC_ACCEPT");
            }
            else
            {
                return garreriaMain.ResourceManager.GetLocalizedText("HReType_v3.xml" + ID, "" + ID);
            }
        }

        public static DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            DataTable data = new DataTable();
            data.TableName = "Acc_Confirm";

            DataColumn colID = data.Columns.Add("id", typeof(string));
            DataColumn colName = data.Columns.Add("name", typeof(string));

            DataRow drAccPending = data.Rows.Add(new object[] { ACC_PENDING, garreriaMain.ResourceManager.GetLocalizedText("HReType_v3.xml" + ACC_PENDING, "" + "ACC_PENDING") });
            DataRow drAccAccept = data.Rows.Add(new object[] { ACC_ACCEPT, garreriaMain.ResourceManager.GetLocalizedText("HReType_v3.xml" + ACC_ACCEPT, "" + "ACC_ACCEPT") });

            // AcceptChanges marks both added rows Unchanged, and the key set next lets callers use
            // Rows.Find by id.
            data.AcceptChanges();
            data.PrimaryKey = new DataColumn[] { data.Columns["id"] };

            return data;
        }

        public static Dictionary<string, string> GetDictionary(GARRERIAMain garreriaMain)
        {
            // Keys must stay distinct, because the collection initializer calls Add, which throws
            // on a duplicate key.
            return new Dictionary<string, string>()
            {
                { ACC_PENDING,      garreriaMain.ResourceManager.GetLocalizedText("HReType_v3.xml" + ACC_PENDING, ""+ACC_PENDING)},
                { ACC_ACCEPT,      garreriaMain.ResourceManager.GetLocalizedText("HReType_v3.xml" + ACC_ACCEPT, ""+ACC_ACCEPT)}
            };
        }

        #endregion static function
    }
}
