/*
 * Offers a fixed set of five fail-reason choices for pick lists. GetAllStatus pairs each
 * ERROR_SEAL key with text from the resource manager, and Dg_Fail_Reason copies that list into a
 * two-column DataTable. The untranslated key is stored as the ID, so the stored value stays the
 * same whatever the display language.
 */
namespace GARRERIA.HRMBusiness.Digital
{
    using DevExpress.Utils;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Global;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;

    public class Dg_Dm_Fail_Reason
    {
        public static string ERROR_SEAL_1 = "PO Number";
        public static string ERROR_SEAL_2 = "Item Number";
        public static string ERROR_SEAL_3 = "Invoice number";
        public static string ERROR_SEAL_4 = "Group vendor";
        public static string ERROR_SEAL_5 = "Vendor region";

        /// <summary>
        /// Each entry keeps the raw static value as its Id and the result of GetLocalizedText as
        /// its Name, with the same English text passed as the second argument. The list order here
        /// sets the order of rows in Dg_Fail_Reason.
        /// </summary>
        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox(ERROR_SEAL_1, ftsmain.ResourceManager.GetLocalizedText(ERROR_SEAL_1, "PO Number")));

            list.Add(new ItemCombobox(ERROR_SEAL_2, ftsmain.ResourceManager.GetLocalizedText(ERROR_SEAL_2, "Item Number")));

            list.Add(new ItemCombobox(ERROR_SEAL_3, ftsmain.ResourceManager.GetLocalizedText(ERROR_SEAL_3, "Invoice number")));


            list.Add(new ItemCombobox(ERROR_SEAL_4, ftsmain.ResourceManager.GetLocalizedText(ERROR_SEAL_4, "Group vendor")));


            list.Add(new ItemCombobox(ERROR_SEAL_5, ftsmain.ResourceManager.GetLocalizedText(ERROR_SEAL_5, "Vendor region")));
            return list;

        }

        /// <summary>
        /// Builds the list on every call, so each returned table is new and holds one row per
        /// entry, five rows in this order. For example, the first row gets ID "PO Number" and, as
        /// Name, whatever GetLocalizedText returns for that key.
        /// </summary>
        public static DataTable Dg_Fail_Reason(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> listItem = GetAllStatus(ftsmain);

            DataTable Resource = new DataTable("myTable");
            // Both columns are added without a type, so DataTable makes them string columns.
            DataColumn ID = Resource.Columns.Add("ID");
            DataColumn Name = Resource.Columns.Add("Name");
            foreach (ItemCombobox i in listItem)
            {

                DataRow newRow = Resource.NewRow();
                newRow["ID"] = i.Id;
                newRow["Name"] = i.Name;
                Resource.Rows.Add(newRow);
            }

            return Resource;

        }
    }
}
