/*
 * Defines short code strings for training content types and turns them into localized code and
 * name pairs for selection lists. Each list method pairs a code with text from the main object's
 * resource manager, passing the code as the lookup key along with a fixed fallback string. Each
 * table method copies one of those lists, in list order, into a two-column DataTable. The group
 * variant offers only the certification and new-employee codes.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Training
{
    public class Dm_Content_Type
    {
        public Dm_Content_Type()
        {

        }

        /// <summary>
        /// These codes become the item Ids, and each one is also the resource key for its display
        /// text.
        /// </summary>
        public static string CERTIFICATION = "ctf";
        public static string PR_ORGANIZATION = "prorg";
        public static string POSITION = "pos";
        public static string NEW_EMP = "nemp";
        public static string OTHER = "oth";

        /// <summary>
        /// Returns four items in a fixed order: certification, organization, position, then new
        /// employee. A new list is built on every call.
        /// </summary>
        public static List<ItemCombobox> GetAllStatus(GARRERIAMain ftsmain)
        {
            var allItems = new List<ItemCombobox>()
            {
                new ItemCombobox(CERTIFICATION, ftsmain.ResourceManager.GetLocalizedText(CERTIFICATION, "Chứng chỉ")),
                new ItemCombobox(PR_ORGANIZATION, ftsmain.ResourceManager.GetLocalizedText(PR_ORGANIZATION, "Bộ phận")),
                new ItemCombobox(POSITION, ftsmain.ResourceManager.GetLocalizedText(POSITION, "Chức vụ")),
                new ItemCombobox(NEW_EMP, ftsmain.ResourceManager.GetLocalizedText(NEW_EMP, "Nhân viên mới"))
            };
            return allItems;
        }

        public static DataTable Content_Type(GARRERIAMain ftsmain)
        {
            var source = GetAllStatus(ftsmain);

            // Columns.Add with only a name creates string columns, so ID holds the code and NAME
            // the localized text. For example, the first row has ID "ctf" and the text found for
            // that key.
            DataTable tbTable = new DataTable("Table");
            DataColumn colIdApprove = tbTable.Columns.Add("ID");
            DataColumn colApprove = tbTable.Columns.Add("NAME");

            foreach (var item in source)
            {
                DataRow dr = tbTable.NewRow();
                dr["ID"] = item.Id;
                dr["NAME"] = item.Name;
                tbTable.Rows.Add(dr);
            }
            return tbTable;
        }


        /// <summary>
        /// Works the same way as GetAllStatus but is limited to two items, certification then new
        /// employee.
        /// </summary>
        public static List<ItemCombobox> GetAllStatusGroup(GARRERIAMain ftsmain)
        {
            var allItems = new List<ItemCombobox>()
            {
                new ItemCombobox(CERTIFICATION, ftsmain.ResourceManager.GetLocalizedText(CERTIFICATION, "Chứng chỉ")),
                new ItemCombobox(NEW_EMP, ftsmain.ResourceManager.GetLocalizedText(NEW_EMP, "Nhân viên mới"))
            };
            return allItems;
        }

        public static DataTable Content_TypeGroup(GARRERIAMain ftsmain)
        {
            // Yields a two-row table with the same name and columns as the one Content_Type
            // builds.
            var source = GetAllStatusGroup(ftsmain);

            DataTable tbTable = new DataTable("Table");
            DataColumn colIdApprove = tbTable.Columns.Add("ID");
            DataColumn colApprove = tbTable.Columns.Add("NAME");

            foreach (var item in source)
            {
                DataRow dr = tbTable.NewRow();
                dr["ID"] = item.Id;
                dr["NAME"] = item.Name;
                tbTable.Rows.Add(dr);
            }
            return tbTable;
        }
    }
}
