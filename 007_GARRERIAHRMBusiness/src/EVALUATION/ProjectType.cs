/*
 * Defines four fixed project type codes and maps them to localized display names. GetName sends
 * each known code to its own key under "HELP_SHORT_INFO". Any other code is looked up under
 * MLanguage.TableName plus the code, with the code as the second argument. GetDataTable builds an
 * in-memory table of the four codes and their names, keyed by id, and touches no database.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class ProjectType
    {
        /// <summary>
        /// These are const, so their values are compiled into calling code; they are also the
        /// values stored in the ProjectTypeid column.
        /// </summary>
        public const string Project = "Project";
        public const string Internal = "Internal";
        public const string External = "External";
        public const string Directly = "Directly";

        public static string GetName(GARRERIAMain garreriaMain, string ID)
        {
            string result = string.Empty;
            // The comparison is exact and case-sensitive, so "project" falls through to the last
            // branch.
            if (ID == ProjectType.Project)
            {
                result = garreriaMain.ResourceManager.GetLocalizedText("HELP_SHORT_INFO", "ITEM_PROJECT_TYPE_PROJECT");
            }
            else if (ID == ProjectType.Internal)
            {
                result = garreriaMain.ResourceManager.GetLocalizedText("HELP_SHORT_INFO", "ITEM_PROJECT_TYPE_INTERNAL");
            }
            else if (ID == ProjectType.External)
            {
                result = garreriaMain.ResourceManager.GetLocalizedText("HELP_SHORT_INFO", "ITEM_PROJECT_TYPE_EXTERNAL");
            }
            else if (ID == ProjectType.Directly)
            {
                result = garreriaMain.ResourceManager.GetLocalizedText("HELP_SHORT_INFO", "ITEM_PROJECT_TYPE_DIRECTLY");
            }
            else
            {
                // Example: ID "Foo" calls GetLocalizedText(MLanguage.TableName + "Foo", "Foo").
                result = garreriaMain.ResourceManager.GetLocalizedText(MLanguage.TableName + ID, ID);
            }
            return result;
        }

        public static DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "data_ProjectType";
            DataColumn dc1 = dt.Columns.Add("ProjectTypeid", typeof(string));
            DataColumn dc2 = dt.Columns.Add("ProjectTypename", typeof(string));
            dt.Rows.Add(new object[] { ProjectType.Project, GetName(garreriaMain, ProjectType.Project) });
            dt.Rows.Add(new object[] { ProjectType.Internal, GetName(garreriaMain, ProjectType.Internal) });
            dt.Rows.Add(new object[] { ProjectType.External, GetName(garreriaMain, ProjectType.External) });
            dt.Rows.Add(new object[] { ProjectType.Directly, GetName(garreriaMain, ProjectType.Directly) });
            // The added rows are accepted so the table starts with no pending changes; the primary
            // key set next lets callers use Rows.Find by id.
            dt.AcceptChanges();
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ProjectTypeid"] };
            return dt;
        }
    }
}
