/*
 * Defines the Dm_Line_Of_Business record set and a static helper that builds a small in-memory
 * code table. Dm_Line_Of_Business follows the same ObjectBase pattern: it can load rows, then
 * registers one field description per column, with the audit columns typed as strings and dates.
 * Dm_Opes_Billable exposes three string codes. On each call it builds a fresh two-column table
 * that pairs each code with display text from the ResourceManager.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Line_Of_Business : ObjectBase
    {
        public Dm_Line_Of_Business(GARRERIAMain ftsmain): base(ftsmain, "Dm_Line_Of_Business")
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Passing isempty true skips the row query; the field list is built in either case.
        /// </summary>
        public Dm_Line_Of_Business(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Line_Of_Business")
        {
            if (!isempty) 
            {
                this.LoadData();
            }
            this.LoadFields();
        }  
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();     
            // The final argument, 1.GetHashCode() != 0, is true for every entry, since an int
            // hashes to its own value.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Record_Status", DbType.String,  1.GetHashCode() != 0)); // Trạng thái bản ghi
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Line_Of_BusinessID", DbType.String,  1.GetHashCode() != 0)); // Dm_Line_Of_BusinessID
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Line_Of_Business_Name", DbType.String,  1.GetHashCode() != 0)); // Tên ngành chuyên môn
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_By", DbType.String,  1.GetHashCode() != 0)); // Người tạo
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Date", DbType.DateTime,  1.GetHashCode() != 0)); // Ngày tạo
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_By", DbType.String,  1.GetHashCode() != 0)); // Người sửa
                        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Date", DbType.DateTime,  1.GetHashCode() != 0)); // Ngày sửa
                        }
        }
    /// <summary>
    /// The codes are public static fields, not constants, so assigning to them changes the Ids that
    /// later getDm_Opes_Billable calls write.
    /// </summary>
    public static class Dm_Opes_Billable
    {
        public static string YES = "1";
        public static string NO = "9";
        public static string FA = "29";
        /// <summary>
        /// Builds a new table on each call and fetches the localized text again each time. Id is
        /// the primary key, so the three codes must stay distinct; a duplicate Id makes Rows.Add
        /// throw a ConstraintException.
        /// </summary>
        public static DataTable getDm_Opes_Billable(GARRERIAMain garreriaMain)
        {
            DataTable dtOpes_Billable = new DataTable();
            dtOpes_Billable.TableName = "Dm_Opes_Billable";
            // Both columns are strings: Id holds the code and Name holds its localized label.
            DataColumn dtID = dtOpes_Billable.Columns.Add("Id", Type.GetType("System.String"));
            DataColumn dtName = dtOpes_Billable.Columns.Add("Name", Type.GetType("System.String"));
            dtOpes_Billable.PrimaryKey = new DataColumn[] { dtOpes_Billable.Columns["Id"] };
            DataRow rowAdd = null;
            // The resource key is the prefix plus the code, so "1" reads key
            // "GARRERIA.DataModels.App1"; the second argument is passed along with it.
            rowAdd = dtOpes_Billable.Rows.Add(new object[] { YES, garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.DataModels.App" + YES, "Src4359") });
            rowAdd = dtOpes_Billable.Rows.Add(new object[] { NO, garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.DataModels.App" + NO, "Src4349") });
            rowAdd = dtOpes_Billable.Rows.Add(new object[] { FA, garreriaMain.ResourceManager.GetLocalizedText("GARRERIA.DataModels.App" + FA, "Src4354") });
            return dtOpes_Billable;
        }
    }
}
