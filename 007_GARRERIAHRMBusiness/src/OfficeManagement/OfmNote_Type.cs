/*
 * Defines the note type codes Contribute, Question and Note as string fields and maps them to
 * localized names. GetName returns one name at a time, and GetDataTable returns all three in a
 * two-column ID/Name table keyed on ID. Lookups use keys of the form "Note." plus the code, such
 * as "Note.123" for Question, through the ResourceManager of the GARRERIAMain argument.
 */
using System;
using System.Text;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    /// <summary>
    /// Phân loại công văn liên quan đến công tác văn thư
    /// </summary>
    public class OfmNote_Type
    {
        public OfmNote_Type()
        {
        }

        #region properties
        /// <summary>
        /// Công văn tham mưu
        /// </summary>
        public static string Contribute = "122";
        /// <summary>
        /// Công văn trả lời
        /// </summary>
        public static string Question = "123";
        /// <summary>
        /// Công văn giấy
        /// </summary>
        public static string Note = "124";
        #endregion

        #region methods
        public static string GetName(GARRERIAMain garreriaMain, string ID)
        {
            // GetName passes the raw code as the second argument, whereas GetDataTable passes a
            // fixed Vietnamese label, so the two calls for one code do not send identical
            // arguments.
            return garreriaMain.ResourceManager.GetLocalizedText("Note." + ID, ID);
        }
        
        public static System.Data.DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            System.Data.DataTable dtb = new System.Data.DataTable();
            dtb.TableName = "Note_Type";
            System.Data.DataColumn col1 = dtb.Columns.Add("ID", Type.GetType("System.String"));
            System.Data.DataColumn col2 = dtb.Columns.Add("Name", Type.GetType("System.String"));
            dtb.Rows.Add(new object[] { Contribute, garreriaMain.ResourceManager.GetLocalizedText("Note." + Contribute, "Tham mưu") });
            dtb.Rows.Add(new object[] { Question, garreriaMain.ResourceManager.GetLocalizedText("Note." + Question, "Trả lời") });
            dtb.Rows.Add(new object[] { Note, garreriaMain.ResourceManager.GetLocalizedText("Note." + Note, "Giấy") }); 
            // Accepting changes here leaves every row Unchanged, so the table carries no pending
            // edits.
            dtb.AcceptChanges();
            // Declaring ID the primary key after the table is filled enforces that the three
            // distinct codes are unique and non-null. It also supports Rows.Find(code).
            dtb.PrimaryKey = new System.Data.DataColumn[] { dtb.Columns["ID"] };
            
            return dtb;
        }        
        #endregion
    }
}
