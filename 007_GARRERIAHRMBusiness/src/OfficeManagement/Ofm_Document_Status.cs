/*
 * Holds short string codes for document groups and document states and turns them into Id/Name
 * lists and DataTables for lookup use. Each Name comes from ResourceManager using a key built as
 * described on GetGroupDocument, with the code itself passed as the second argument.
 * Group_Document_Ofm builds its table from GetGroupDocument, while Dm_Status_Ofm builds its rows
 * directly. Ofm_Document_Public_Detail.LoadOtherDm adds these two tables under their names "Type"
 * and "DmStatus".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public static class Ofm_Document_Status
    {
        /// <summary>
        /// Document group codes. GetGroupDocument lists them in the order OUT, IN, LOCAL.
        /// </summary>
        public static string DOCOUT = "OUT"; //Doc_Out 
        public static string DOCLOCAL = "LOCAL";//Doc_Local
        public static string DOCIN = "IN";//Doc_In
        /// <summary>
        /// Codes for the DmStatus table, all distinct within that table. Some letters also occur
        /// among the workflow codes below, and a shared letter gives the same resource key and so
        /// the same localized name. NOT_SIGNATURE and DRAFT are both "D", SENT and SUBMITTED are
        /// both "S", and RECEIVED and REJECT are both "R".
        /// </summary>
        public static string SENT = "S";//sent 
        public static string UNSENT = "U";//unsent
        public static string RECEIVED = "R";//received
        public static string NOT_RECEIVED = "N";//not received
        public static string SIGNATURE = "L";
        public static string NOT_SIGNATURE = "D";
        /// <summary>
        /// Workflow codes listed by GetStatusDocument, all distinct from each other. CHECKED and
        /// CANCEL use two letters, so they do not clash with CHECK or the one-letter codes.
        /// </summary>
        public static string DRAFT = "D";//Draft
        public static string SUBMITTED = "S";//Submited
        public static string CHECK = "C";//CHECK
        public static string CHECKED = "CH";//checked
        public static string APPROVED = "A";//Approved 
        public static string CANCEL = "CN";//Cancel
        public static string REJECT = "R";//reject 
        
        /// <summary>
        /// The resource key is the prefix with the code appended and no separator. For example,
        /// DOCOUT gives "GARRERIA.HRM.RESOURCES.COMMONOUT".
        /// </summary>
        public static List<ItemCombobox> GetGroupDocument(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox { Id = DOCOUT, Name = garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + DOCOUT, DOCOUT) },
                new ItemCombobox { Id = DOCIN, Name = garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + DOCIN, DOCIN) },
                new ItemCombobox { Id = DOCLOCAL ,Name = garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + DOCLOCAL, DOCLOCAL) }
            };
        }
        /// <summary>
        /// Returns seven entries in a fixed order: draft, submitted, check, checked, approved,
        /// cancel, reject. Each call builds a new list and looks up every name again.
        /// </summary>
        public static List<ItemCombobox> GetStatusDocument(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox { Id = DRAFT, Name = garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + DRAFT, DRAFT) },
                new ItemCombobox { Id = SUBMITTED, Name = garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + SUBMITTED, SUBMITTED) },
                new ItemCombobox { Id = CHECK, Name = garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + CHECK, CHECK) },
                 new ItemCombobox { Id = CHECKED, Name = garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + CHECKED, CHECKED) },
                new ItemCombobox { Id = APPROVED, Name = garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + APPROVED, APPROVED) },
                new ItemCombobox { Id = CANCEL, Name = garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + CANCEL, CANCEL) },
                new ItemCombobox { Id = REJECT, Name = garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + REJECT, REJECT) }
            };
        }
        /// <summary>
        /// Wraps GetGroupDocument in a DataTable named "Type", the name LoadOtherDm checks for.
        /// Both columns are strings, since Columns.Add with only a name creates a string column.
        /// Rows follow the list order, giving three rows: OUT, IN, LOCAL.
        /// </summary>
        public static DataTable Group_Document_Ofm(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            List<ItemCombobox> items = Ofm_Document_Status.GetGroupDocument(ftsmain);
            DataTable tbl = new DataTable("Type");
            DataColumn Id = tbl.Columns.Add("Id");
            DataColumn Name = tbl.Columns.Add("Name");
            foreach (var item in items)
            {
                DataRow row = tbl.NewRow();
                row["Id"] = item.Id;
                row["Name"] = item.Name;
                tbl.Rows.Add(row);
            }

            return tbl;
        }

        /// <summary>
        /// Builds a new six-row table named "DmStatus" on each call. Rows come in the order sent,
        /// unsent, received, not received, SIGNATURE, NOT_SIGNATURE. The single row variable gets a
        /// fresh NewRow before each Add, so no row is added twice.
        /// </summary>
        public static DataTable Dm_Status_Ofm(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            DataTable  dmstatus = new DataTable("DmStatus");
            DataColumn Id = dmstatus.Columns.Add("Id");
            DataColumn Name = dmstatus.Columns.Add("Name");
            DataRow row = dmstatus.NewRow();
            row["Id"] = SENT;
            row["Name"] = ftsmain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + SENT, SENT);
            dmstatus.Rows.Add(row);

            row = dmstatus.NewRow();
            row["Id"] = UNSENT;
            row["Name"] = ftsmain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + UNSENT, UNSENT);
            dmstatus.Rows.Add(row);

            row = dmstatus.NewRow();
            row["Id"] = RECEIVED;
            row["Name"] = ftsmain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + RECEIVED, RECEIVED);
            dmstatus.Rows.Add(row);

            row = dmstatus.NewRow();
            row["Id"] = NOT_RECEIVED;
            row["Name"] = ftsmain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + NOT_RECEIVED, NOT_RECEIVED);
            dmstatus.Rows.Add(row);

            row = dmstatus.NewRow();
            row["Id"] = SIGNATURE;
            row["Name"] = ftsmain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + SIGNATURE, SIGNATURE);
            dmstatus.Rows.Add(row);

            row = dmstatus.NewRow();
            row["Id"] = NOT_SIGNATURE;
            row["Name"] = ftsmain.ResourceManager.GetLocalizedText("GARRERIA.HRM.RESOURCES.COMMON" + NOT_SIGNATURE, NOT_SIGNATURE);
            dmstatus.Rows.Add(row);

            return dmstatus;
        }
    }
   
}
