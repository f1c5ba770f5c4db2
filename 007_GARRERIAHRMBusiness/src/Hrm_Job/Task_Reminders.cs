using System.Collections.Generic;
using System.Text;
using System.Data;

using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    /// <summary>
    /// Class lưu trữ hàm sử dụng đặc biệt trong danh mục trạng thái nhắc nhở công việc
    /// </summary>
    public class Task_Reminders
    {
        #region Construct
        /// <summary>
        /// Khởi tạo
        /// </summary>
        public Task_Reminders()
        {
        }
        #endregion

        #region Config
        /// <summary>
        /// Khai báo biến Delayed
        /// </summary>
        public static string Delayed = "Delayed";

        /// <summary>
        /// Khai báo biến Due
        /// </summary>
        public static string Due = "Due";

        /// <summary>
        /// Khai báo biến Deadline
        /// </summary>
        public static string Deadline = "Deadline";

        /// <summary>
        /// Khai báo biến Ontime
        /// </summary>
        public static string Ontime = "Ontime";
        #endregion

        #region GetName
        /// <summary>
        /// Hàm tìm kiếm thông tin của trạng thái nhắc nhở công việc theo ID
        /// </summary>
        /// <param name="garreriaMain">GARRERIAMain</param>
        /// <param name="ID">ID</param>
        public static string GetName(GARRERIAMain garreriaMain, string ID)
        {
            // Known codes get a fixed English fallback, e.g. "Delayed" falls back to "LATE"; any
            // other ID falls back to itself.
            if (ID == Delayed)
            {
                // Resource key is "Task_StatusReminder_" plus the code, e.g.
                // "Task_StatusReminder_Delayed".
                return garreriaMain.ResourceManager.GetLocalizedText("Task_StatusReminder_" + ID, "LATE");
            }
            else if (ID == Due)
            {
                return garreriaMain.ResourceManager.GetLocalizedText("Task_StatusReminder_" + ID, "DUE");
            }
            else if (ID == Deadline)
            {
                return garreriaMain.ResourceManager.GetLocalizedText("Task_StatusReminder_" + ID, "DEADLINE");
            }
            else if (ID == Ontime)
            {
                return garreriaMain.ResourceManager.GetLocalizedText("Task_StatusReminder_" + ID, "ONTIME");
            }
            else
            {
                // Unknown or null ID still produces a key ("Task_StatusReminder_" plus an empty
                // suffix for null) and returns the ID as fallback.
                return garreriaMain.ResourceManager.GetLocalizedText("Task_StatusReminder_" + ID, ID);
            }
        }
        #endregion

        #region GetDataTable
        /// <summary>
        /// Hàm tìm kiếm thông tin của trạng thái nhắc nhở công việc
        /// </summary>
        /// <param name="garreriaMain">GARRERIAMain</param>
        public static DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            DataTable Table = new DataTable();
            Table.TableName = "Resource";
            DataColumn Column01 = Table.Columns.Add("ID", typeof(string));
            DataColumn Column02 = Table.Columns.Add("NAME", typeof(string));
            // Rows go through GetName so the table, the dictionary and single lookups show the
            // same names and fallbacks.
            Table.Rows.Add(new object[] { Delayed, GetName(garreriaMain, Delayed) });
            Table.Rows.Add(new object[] { Due, GetName(garreriaMain, Due) });
            Table.Rows.Add(new object[] { Deadline, GetName(garreriaMain, Deadline) });
            Table.Rows.Add(new object[] { Ontime, GetName(garreriaMain, Ontime) });
            // AcceptChanges marks the rows Unchanged before the key is set.
            Table.AcceptChanges();
            // Key on ID supports Rows.Find by reminder code; the four codes must stay distinct.
            Table.PrimaryKey = new DataColumn[] { Table.Columns[Column01.ColumnName] };
            return Table;
        }
        #endregion

        #region GetDictionary
        /// <summary>
        /// Hàm tìm kiếm thông tin của trạng thái nhắc nhở công việc theo ID
        /// </summary>
        /// <param name="garreriaMain">GARRERIAMain</param>
        public static Dictionary<string, string> GetDictionary(GARRERIAMain garreriaMain)
        {
            // Same names as GetName; a duplicate code would make Add throw.
            return new Dictionary<string, string>
            {
                { Delayed, GetName(garreriaMain, Delayed) },
                { Due, GetName(garreriaMain, Due) },
                { Deadline, GetName(garreriaMain, Deadline) },
                { Ontime, GetName(garreriaMain, Ontime) }
            };
        }
        #endregion
    }
}
