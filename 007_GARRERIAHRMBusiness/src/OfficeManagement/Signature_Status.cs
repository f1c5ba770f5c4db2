/*
 * Maps signature status ids to localized names and exposes the three known statuses both as a
 * DataTable and as a dictionary. Both collections get their names through GetName, so the
 * "Signature_Status." key prefix and the Vietnamese text are defined in one place.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Signature_Status
    {
        public Signature_Status()
        {

        }
        public static string None = "None";
        public static string Unsigned = "Unsigned";
        public static string Signed = "Signed";

        /// <summary>
        /// Each known id gets its own second-argument text. Any other id still forms the key and
        /// passes the id itself as the second argument, so "Draft" gives the key
        /// "Signature_Status.Draft" with "Draft".
        /// </summary>
        public static string GetName(GARRERIAMain garreriaMain,string ID)
        {
            if (ID == None) return garreriaMain.ResourceManager.GetLocalizedText("Signature_Status" + "." + None, "Chưa chọn");
            if (ID == Unsigned) return garreriaMain.ResourceManager.GetLocalizedText("Signature_Status" + "." + Unsigned, "Chưa ký");
            if (ID == Signed) return garreriaMain.ResourceManager.GetLocalizedText("Signature_Status" + "." + Signed, "Đã ký");
          

            return garreriaMain.ResourceManager.GetLocalizedText("Signature_Status" + "." + ID, ID);
        }

     

        public static DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            DataTable data = new DataTable();
            data.TableName = "Signature_Status";
            DataColumn col_id = data.Columns.Add("id", typeof(string));
            DataColumn col_name = data.Columns.Add("name", typeof(string));
            data.Rows.Add(new object[] { None, GetName(garreriaMain,None) });
            data.Rows.Add(new object[] { Unsigned, GetName(garreriaMain,Unsigned) });
            data.Rows.Add(new object[] { Signed, GetName(garreriaMain,Signed) });
           
            // Accepting changes and keying on id leave the rows Unchanged and let callers use
            // Rows.Find with a status id.
            data.AcceptChanges();
            data.PrimaryKey = new DataColumn[] { data.Columns["id"] };
            return data;
        }

        
        /// <summary>
        /// The dictionary holds the same three ids and names as the table, and its initializer
        /// would throw on a duplicate key.
        /// </summary>
        public static Dictionary<string, string> GetDictionary(GARRERIAMain garreriaMain)
        {
            return new Dictionary<string, string>()
            {
                {Signature_Status.None, GetName(garreriaMain,None) },
                {Signature_Status.Unsigned, GetName(garreriaMain,Unsigned) },
                {Signature_Status.Signed, GetName(garreriaMain,Signed) },
            };
        }
    }
}
