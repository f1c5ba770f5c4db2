/*
 * Lists priority level codes and turns them into localized text, either one at a time through
 * GetName or as a three-row table through Load. The two paths use different resource keys: GetName
 * prefixes the code with the main-resource prefix, while Load prefixes it with the table name and
 * a dot.
 */
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public static partial class Job_Priority_Level
    {
        /// <summary>
        /// VERY_HIGHT has no row in the table that Load returns.
        /// </summary>
        public static string VERY_HIGHT = "VERY_HIGHT";
        public static string HIGHT = "HIGHT";
        public static string MEDIUM = "MEDIUM";
        public static string LOW = "LOW";
        public static string GetName(GARRERIAMain garreriaMain, string ID)
        {
            return garreriaMain.ResourceManager.GetLocalizedText(garreriaControlConstant.MAIN_RESOURCE + ID, ID);
        }
        public static DataTable Load(GARRERIAMain garreriaMain, string tablename = "DM_PRIORITY_LEVEL")
        {
            DataTable myDataTable = new DataTable();
            // Both branches assign the argument, so the table name is whatever the caller passed.
            if (string.IsNullOrEmpty(tablename))
                myDataTable.TableName = tablename;
            else
                myDataTable.TableName = tablename;

            DataColumn colID = myDataTable.Columns.Add("ID", typeof(System.String));
            DataColumn colVALUE = myDataTable.Columns.Add("Value", typeof(System.String));

            // With the default table name the key is DM_PRIORITY_LEVEL.HIGHT, so passing another
            // name changes which texts are found.
            myDataTable.Rows.Add(new object[] { HIGHT, garreriaMain.ResourceManager.GetLocalizedText(myDataTable.TableName + "." + HIGHT, HIGHT) });
            myDataTable.Rows.Add(new object[] { MEDIUM, garreriaMain.ResourceManager.GetLocalizedText(myDataTable.TableName + "." + MEDIUM, MEDIUM) });
            myDataTable.Rows.Add(new object[] { LOW, garreriaMain.ResourceManager.GetLocalizedText(myDataTable.TableName + "." + LOW, LOW) });

            myDataTable.AcceptChanges();

            DataTable dataTableMain = myDataTable;
            dataTableMain.PrimaryKey = new DataColumn[] { myDataTable.Columns["ID"] };
            return myDataTable;
        }
    }
}
