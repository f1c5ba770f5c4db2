/*
 * Defines three project status codes with localized names, offered as a DataTable or a Dictionary.
 * GetName always passes MLanguage.TableName plus a code as the first argument. The second argument
 * is a fixed text for a known status and the code itself otherwise. GetDataTable and GetDictionary
 * both call GetName for Draft, Pending and Finish, in that order.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Project_Status
    {
        /// <summary>
        /// These are static fields, not const, so assigning one at runtime changes the matching in
        /// GetName and the keys that GetDataTable and GetDictionary produce.
        /// </summary>
        public static string Draft = "Draft";
        public static string Pending = "Pending";
        public static string Finish = "Finish";

        public static string GetName(GARRERIAMain garreriaMain, string ID)
        {
            // For a known status, the first argument is built the same way as in the fallback;
            // only the second argument differs.
            if (ID == Project_Status.Draft)
            {
                return garreriaMain.ResourceManager.GetLocalizedText(MLanguage.TableName + Project_Status.Draft, "Nháp");
            }
            else if (ID == Project_Status.Pending)
            {
                return garreriaMain.ResourceManager.GetLocalizedText(MLanguage.TableName + Project_Status.Pending, "Đang thực hiện");
            }
            else if (ID == Project_Status.Finish)
            {
                return garreriaMain.ResourceManager.GetLocalizedText(MLanguage.TableName + Project_Status.Finish, "Hoàn thành");
            }
            // Example: an unknown ID "Closed" calls GetLocalizedText(MLanguage.TableName +
            // "Closed", "Closed").
            return garreriaMain.ResourceManager.GetLocalizedText(MLanguage.TableName + ID, ID);
        }

        public static DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "Project_Status";
            DataColumn dc1 = dt.Columns.Add("Project_Statusid", typeof(string));
            DataColumn dc2 = dt.Columns.Add("Project_Statusname", typeof(string));
            dt.Rows.Add(new object[] { Project_Status.Draft, Project_Status.GetName(garreriaMain, Project_Status.Draft) });
            dt.Rows.Add(new object[] { Project_Status.Pending, Project_Status.GetName(garreriaMain, Project_Status.Pending) });
            dt.Rows.Add(new object[] { Project_Status.Finish, Project_Status.GetName(garreriaMain, Project_Status.Finish) });
            // The rows are accepted before the primary key is set, so the table has no pending
            // changes and Rows.Find works by status id.
            dt.AcceptChanges();
            dt.PrimaryKey = new DataColumn[] { dt.Columns["Project_Statusid"] };
            return dt;
        }

        public static Dictionary<string, string> GetDictionary(GARRERIAMain garreriaMain)
        {
            // The collection initializer calls Add for each entry, so it throws ArgumentException
            // if two status fields ever hold the same value.
            return new Dictionary<string, string>() 
            {
                { Draft, GetName(garreriaMain, Draft) },
                { Pending, GetName(garreriaMain, Pending) },
                { Finish, GetName(garreriaMain, Finish) }
            };
        }
    }
}
