/*
 * Defines six string codes for tardiness and leaving early: overall, first shift and second shift.
 * Dm_Type turns them into a two-column lookup table. Its Value column holds the code and its Text
 * column holds a label fetched through the application's resource manager. A new table is built on
 * each call from the fields' current values.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Tardiness_Leave_Early_Type
    {
        public Tardiness_Leave_Early_Type() { }

        /// <summary>
        /// Each field's value equals its own name, and these strings are what land in the Value
        /// column; because the fields are not readonly, reassigning one changes what later Dm_Type
        /// calls return.
        /// </summary>
        public static string Tardiness = "Tardiness";
        public static string Leave_Early = "Leave_Early";

        public static string Tardiness_First_Shift = "Tardiness_First_Shift";
        public static string Leave_Early_First_Shift = "Leave_Early_First_Shift";

        public static string Tardiness_Second_Shift = "Tardiness_Second_Shift";
        public static string Leave_Early_Second_Shift = "Leave_Early_Second_Shift";

        public static DataTable Dm_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable("Tardiness_Leave_Early_Types");
            
            DataColumn col = dt.Columns.Add("Value", typeof(string));
            DataColumn col1 = dt.Columns.Add("Text", typeof(string));

            // Value is the primary key, so Rows.Add throws if two fields ever hold the same
            // string, and a label can be found with Rows.Find(code).
            dt.PrimaryKey = new DataColumn[] { dt.Columns["Value"] };

            // Each label lookup passes the code's literal name as the first argument and the
            // field's current value as the second.
            dt.Rows.Add(new object[] 
            {
                Tardiness,
                ftsmain.ResourceManager.GetQualifiedString("Tardiness", Tardiness)
            });

            dt.Rows.Add(new object[] 
            {
                Leave_Early,
                ftsmain.ResourceManager.GetQualifiedString("Leave_Early", Leave_Early)
            });

            dt.Rows.Add(new object[] 
            {
                Tardiness_First_Shift,
                ftsmain.ResourceManager.GetQualifiedString("Tardiness_First_Shift", Tardiness_First_Shift)
            });

            dt.Rows.Add(new object[] 
            {
                Leave_Early_First_Shift,
                ftsmain.ResourceManager.GetQualifiedString("Leave_Early_First_Shift", Leave_Early_First_Shift)
            });

            dt.Rows.Add(new object[] 
            {
                Tardiness_Second_Shift,
                ftsmain.ResourceManager.GetQualifiedString("Tardiness_Second_Shift", Tardiness_Second_Shift)
            });
            
            dt.Rows.Add(new object[] 
            {
                Leave_Early_Second_Shift,
                ftsmain.ResourceManager.GetQualifiedString("Leave_Early_Second_Shift", Leave_Early_Second_Shift)
            });

            return dt;
        }
    }
}
