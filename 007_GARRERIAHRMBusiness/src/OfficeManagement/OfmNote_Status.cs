/*
 * Defines the note-processing status codes as string fields and turns them into localized display
 * names. GetName returns one name at a time, and GetDataTable returns all of them in a two-column
 * ID/Name table keyed on ID. Both methods look up resource keys of the form "NoteStatus." plus the
 * code, such as "NoteStatus.20" for Submit. They do this through the ResourceManager of the
 * GARRERIAMain passed in, so that argument must not be null.
 */
using System;
using System.Text;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    /// <summary>
    /// Quy trình xử lý công văn
    /// </summary>
    public class OfmNote_Status
    {
        public OfmNote_Status()
        {
        }

        #region properties
        /// <summary>
        /// Công văn nháp
        /// </summary>
        public static string Draft = "10";
        /// <summary>
        /// Công văn trình lãnh đạo
        /// </summary>
        public static string Submit = "20";
        public static string Finish = "30";
        #endregion

        #region methods
        public static string GetName(GARRERIAMain garreriaMain, string ID)
        {
            return garreriaMain.ResourceManager.GetLocalizedText("NoteStatus." + ID, ID);
        }

        public static System.Data.DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            System.Data.DataTable dtb = new System.Data.DataTable();
            dtb.TableName = "Note_Status";
            System.Data.DataColumn col1 = dtb.Columns.Add("ID", Type.GetType("System.String"));
            System.Data.DataColumn col2 = dtb.Columns.Add("Name", Type.GetType("System.String"));
            // Rows are added in the order Draft, Submit, Finish, and each name call passes the
            // same two arguments that GetName would pass for that code.
            dtb.Rows.Add(new object[] { Draft, garreriaMain.ResourceManager.GetLocalizedText("NoteStatus." + Draft, Draft) });
            dtb.Rows.Add(new object[] { Submit, garreriaMain.ResourceManager.GetLocalizedText("NoteStatus." + Submit, Submit) });
            dtb.Rows.Add(new object[] { Finish, garreriaMain.ResourceManager.GetLocalizedText("NoteStatus." + Finish, Finish) });
            // AcceptChanges marks the three new rows as Unchanged, so the returned table reports
            // no pending edits.
            dtb.AcceptChanges();
            // Setting the key after the rows are in requires every ID to be unique and non-null,
            // which the three distinct codes satisfy. The key also lets callers look up a row with
            // Rows.Find(code).
            dtb.PrimaryKey = new System.Data.DataColumn[] { dtb.Columns["ID"] };
            return dtb;
        }
        #endregion
    }
}
