/*
 * Defines the project status codes and turns them into display data: DataTables and combobox item
 * lists whose ids are the codes. The names come either from fixed Vietnamese text in GetName or
 * from the resource manager. GetProjectStatusTable and the parameterless list both rely on
 * GetName, while Get_StatusOpp and the GARRERIAMain overload look up localized text for each code.
 * Nothing is cached, and each call builds a new table or list.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TR
{
    public static class ProjectStatus
    {
        /// <summary>
        /// The first four codes are project progress states. IS_OPP and IS_PROJECT form a separate
        /// pair, used here only by Get_StatusOpp.
        /// </summary>
        public static string NEW = "NEW";
        public static string INPROGRESS = "INPROGRESS";
        public static string COMPLETED = "COMPLETED";
        public static string ONHOLD = "ONHOLD";
        public static string IS_OPP = "IS_OPP";
        public static string IS_PROJECT = "IS_PROJECT";

        /// <summary>
        /// Returns a two-row ID/NAME table for the opportunity-or-project choice. Each name is
        /// requested from the resource manager with the code as key and a Vietnamese text as the
        /// second argument.
        /// </summary>
        public static DataTable Get_StatusOpp(GARRERIAMain garreriaMain)
        {
            DataTable tbl = new DataTable("ProjectStatusOpp");
            DataColumn col1 = tbl.Columns.Add(FieldName.ID);
            DataColumn col2 = tbl.Columns.Add(FieldName.NAME);

            DataRow row = tbl.NewRow();
            row[FieldName.ID] = IS_OPP;
            row[FieldName.NAME] = garreriaMain.ResourceManager.GetLocalizedText(IS_OPP, "Đang là cơ hội");
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row[FieldName.ID] = IS_PROJECT;
            row[FieldName.NAME] = garreriaMain.ResourceManager.GetLocalizedText(IS_PROJECT, "Đang là dự án");
            tbl.Rows.Add(row);
            return tbl;
        }

        public static DataTable GetProjectStatusTable()
        {
            DataTable tbl = new DataTable("ProjectStatus");
            DataColumn col = new DataColumn(PMField.PROJECT_STATUS, System.Type.GetType("System.String"));
            tbl.Columns.Add(col);
            col = new DataColumn(PMField.PROJECT_STATUS_NAME, System.Type.GetType("System.String"));
            tbl.Columns.Add(col);

            DataRow row = tbl.NewRow();
            row[PMField.PROJECT_STATUS] = NEW;
            row[PMField.PROJECT_STATUS_NAME] = GetName(NEW);
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row[PMField.PROJECT_STATUS] = INPROGRESS;
            row[PMField.PROJECT_STATUS_NAME] = GetName(INPROGRESS);
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row[PMField.PROJECT_STATUS] = COMPLETED;
            row[PMField.PROJECT_STATUS_NAME] = GetName(COMPLETED);
            tbl.Rows.Add(row);

            row = tbl.NewRow();
            row[PMField.PROJECT_STATUS] = ONHOLD;
            row[PMField.PROJECT_STATUS_NAME] = GetName(ONHOLD);
            tbl.Rows.Add(row);

            // AcceptChanges marks the four rows Unchanged, so the table reports no pending
            // additions. The primary key on the status column then lets callers find a row by its
            // code, for example Rows.Find("ONHOLD").
            tbl.AcceptChanges();
            tbl.PrimaryKey = new DataColumn[] { tbl.Columns[PMField.PROJECT_STATUS] };
            return tbl;
        }

        /// <summary>
        /// Returns the same four statuses as the table above, in the same order, named by GetName
        /// without any resource lookup.
        /// </summary>
        public static List<ItemCombobox> GetProjectStatusList()
        {
            List<ItemCombobox> list = new List<ItemCombobox>()
            {
                new ItemCombobox(NEW, GetName(NEW)),
                new ItemCombobox(INPROGRESS, GetName(INPROGRESS)),
                new ItemCombobox(COMPLETED, GetName(COMPLETED)),
                new ItemCombobox(ONHOLD, GetName(ONHOLD))
            };
            return list;
        }

        /// <summary>
        /// Resource keys are the code prefixed with PROJECT, so INPROGRESS becomes
        /// PROJECTINPROGRESS, with the bare code as the second argument. Passing false for
        /// addOnHoldOptions drops ONHOLD and yields three items.
        /// </summary>
        public static List<ItemCombobox> GetProjectStatusList(GARRERIAMain ftsmain, bool addOnHoldOptions = true)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox(NEW, ftsmain.ResourceManager.GetLocalizedText("PROJECT" + NEW, NEW)));
            list.Add(new ItemCombobox(INPROGRESS, ftsmain.ResourceManager.GetLocalizedText("PROJECT" + INPROGRESS, INPROGRESS)));
            list.Add(new ItemCombobox(COMPLETED, ftsmain.ResourceManager.GetLocalizedText("PROJECT" + COMPLETED, COMPLETED)));

            if (addOnHoldOptions)
            {
                list.Add(new ItemCombobox(ONHOLD, ftsmain.ResourceManager.GetLocalizedText("PROJECT" + ONHOLD, ONHOLD)));
            }
            
            return list;
        }

        /// <summary>
        /// Matches by string value, because == on strings compares their contents. Any other input,
        /// including null or a lower-case code such as "new", returns an empty string.
        /// </summary>
        public static string GetName(string projectStatus)
        {
            if (projectStatus == NEW) { return "Chưa khởi công"; }
            if (projectStatus == INPROGRESS) { return "Đang thực hiện"; }
            if (projectStatus == COMPLETED) { return "Đã hoàn thành"; }
            if (projectStatus == ONHOLD) { return "Tạm dừng dự án"; }
            return string.Empty;
        }
    }
}
