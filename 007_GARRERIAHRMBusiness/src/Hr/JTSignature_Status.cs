/*
 * Supplies three signature states as fixed string IDs and turns each into a localized display
 * name. The names are offered either as a DataTable keyed on ID or as a dictionary. Each name
 * comes from garreriaMain.ResourceManager under the key "resCommon" plus the ID.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class JTSignature_Status
    {
        #region Constructor
        public JTSignature_Status()
        {
        }
        #endregion

        /// <summary>
        /// GetName, GetDataTable and GetDictionary read these fields at the moment they are called.
        /// </summary>
        public static string None = "SignatureNone";
        public static string Unsigned = "Unsigned";
        public static string Signed = "Signed";

        public static string GetName(GARRERIAMain garreriaMain, string ID)
        {
            // Only None gets a fallback that differs from its ID: the key is
            // resCommonSignatureNone and the fallback is None. For Unsigned and Signed, the key
            // and fallback are the same as the last line would produce.
            if (ID == None)
            {
                return garreriaMain.ResourceManager.GetLocalizedText(("resCommon" + None), "None");
            }
            if (ID == Unsigned)
            {
                return garreriaMain.ResourceManager.GetLocalizedText(("resCommon" + Unsigned), "Unsigned");
            }
            if (ID == Signed)
            {
                return garreriaMain.ResourceManager.GetLocalizedText(("resCommon" + Signed), "Signed");
            }
            // Any other ID, for example Pending, asks for resCommonPending and falls back to
            // Pending itself. A null ID concatenates as empty, so the key is just resCommon.
            return garreriaMain.ResourceManager.GetLocalizedText(("resCommon" + ID), ID);
        }

        public static DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            DataTable theTable = new DataTable();
            theTable.TableName = "JTSignature_Status";
            DataColumn theColumn = theTable.Columns.Add("ID", typeof(string));
            DataColumn theColumnCode = theTable.Columns.Add("Code", typeof(string));
            theTable.Rows.Add(None, GetName(garreriaMain, None));
            theTable.Rows.Add(Unsigned, GetName(garreriaMain, Unsigned));
            theTable.Rows.Add(Signed, GetName(garreriaMain, Signed));
            // AcceptChanges marks the three rows Unchanged, so they do not count as pending
            // additions. The primary key set next lets Rows.Find look rows up by ID.
            theTable.AcceptChanges();

            theTable.PrimaryKey = new DataColumn[] { theTable.Columns["ID"] };

            return theTable;
        }

        public static Dictionary<string, string> GetDictionary(GARRERIAMain garreriaMain)
        {
            Dictionary<string, string> theTable = new Dictionary<string, string>();
            
            // Add throws if two of the fields hold equal strings.
            theTable.Add(None, GetName(garreriaMain, None));
            theTable.Add(Unsigned, GetName(garreriaMain, Unsigned));
            theTable.Add(Signed, GetName(garreriaMain, Signed));

            return theTable;
        }

    }
}
