using System.Collections.Generic;
using System.Text;
using System.Data;

using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    /// <summary>
    /// Class lưu trữ hàm sử dụng đặc biệt trong quy trình thực hiện công việc
    /// </summary>
    public partial class Task_Process
    {
        #region Construct
        /// <summary>
        /// Khởi tạo
        /// </summary>
        public Task_Process()
        {
        }
        #endregion

        #region Config
        /// <summary>
        /// Khai báo biến nháp
        /// </summary>
        public static string Draft = "D";

        /// <summary>
        /// Khai báo biến chờ
        /// </summary>
        public static string Wait = "W";

        /// <summary>
        /// Khai báo biến đang thực hiện
        /// </summary>
        public static string InProgress = "I";

        /// <summary>
        /// Khai báo biến hoàn tất
        /// </summary>
        public static string Finish = "F";

        /// <summary>
        /// Khai báo biến Reject
        /// </summary>
        public static string RejectProgress = "R";
        #endregion

        #region GetName
        /// <summary>
        /// Hàm tìm kiếm thông tin của quy trình thực hiện công việc theo ID
        /// </summary>
        /// <param name="garreriaMain">GARRERIAMain</param>
        /// <param name="ID">ID</param>
        public static string GetName(GARRERIAMain garreriaMain, string ID)
        {
            // Resource key is the status code prefixed with "HRM_", e.g. "W" looks up "HRM_W"; the
            // code itself is the fallback when no localized entry exists.
            return garreriaMain.ResourceManager.GetLocalizedText("HRM_" + ID, ID);
        }
        #endregion

        #region GetDataTable
        /// <summary>
        /// Hàm tìm kiếm thông tin của quy trình thực hiện công việc
        /// </summary>
        /// <param name="garreriaMain">GARRERIAMain</param>
        public static DataTable GetDataTable(GARRERIAMain garreriaMain)
        {
            // Builds a fresh table on every call, so callers may edit it without touching other
            // callers' copies.
            DataTable Table = new DataTable();
            Table.TableName = "Resource";
            DataColumn Column01 = Table.Columns.Add("ID", typeof(string));
            DataColumn Column02 = Table.Columns.Add("NAME", typeof(string));
            // Row order here is the display order: draft, wait, in progress, finish, reject.
            Table.Rows.Add(new object[] { Draft, garreriaMain.ResourceManager.GetLocalizedText("HRM_" + Draft, Draft) });
            Table.Rows.Add(new object[] { Wait, garreriaMain.ResourceManager.GetLocalizedText("HRM_" + Wait, Wait) });
            Table.Rows.Add(new object[] { InProgress, garreriaMain.ResourceManager.GetLocalizedText("HRM_" + InProgress, InProgress) });
            Table.Rows.Add(new object[] { Finish, garreriaMain.ResourceManager.GetLocalizedText("HRM_" + Finish, Finish) });
            Table.Rows.Add(new object[] { RejectProgress, garreriaMain.ResourceManager.GetLocalizedText("HRM_" + RejectProgress, RejectProgress) });
            // AcceptChanges runs before the key is set so every row starts Unchanged rather than
            // Added.
            Table.AcceptChanges();
            // Primary key on ID allows Rows.Find by status code; codes must stay distinct or
            // setting the key throws.
            Table.PrimaryKey = new DataColumn[] { Table.Columns[Column01.ColumnName] };
            return Table;
        }
        #endregion

        #region GetDictionary
        /// <summary>
        /// Hàm tìm kiếm thông tin của quy trình thực hiện công việc theo ID
        /// </summary>
        /// <param name="garreriaMain">GARRERIAMain</param>
        public static Dictionary<string, string> GetDictionary(GARRERIAMain garreriaMain)
        {
            // Keys must be distinct, because the collection initializer calls Add, which throws on
            // a duplicate if two codes were ever set equal.
            return new Dictionary<string, string>
            {
                { Draft, garreriaMain.ResourceManager.GetLocalizedText("HRM_" + Draft, Draft) },
                { Wait, garreriaMain.ResourceManager.GetLocalizedText("HRM_" + Wait, Wait) },
                { InProgress, garreriaMain.ResourceManager.GetLocalizedText("HRM_" + InProgress, InProgress) },
                { Finish, garreriaMain.ResourceManager.GetLocalizedText("HRM_" + Finish, Finish) },
                { RejectProgress, garreriaMain.ResourceManager.GetLocalizedText("HRM_" + RejectProgress, RejectProgress) }
            };
        }
        #endregion
    }
}
