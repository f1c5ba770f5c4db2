/*
 * Supplies the fixed request status codes and builds a two-column lookup table pairing each code
 * with its localized display name. Status_Hr_Require adds this table to its DataSet when it is
 * missing.
 */
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.HR
{
    public static partial class Status_Require
    {
        /// <summary>
        /// Each string is both the stored Id value and the resource key for its display name, so
        /// changing one changes both.
        /// </summary>
        public static string COMPLETED_APPROVED = "completed_approved";
        public static string COMPLETED_NOT_APPROVED = "completed_not_approved";
        public static string NOT_COMPLETED = "not_completed";
        public static string NOT_AVAILABLE = "not_available";

        public static DataTable Dm_Status(GARRERIAMain ftsmain)
        {
            // A new table is built on every call, with rows in a fixed order: completed-approved,
            // completed-not-approved, not-completed, not-available.
            DataTable Dt = new DataTable(Status_Require.thDataTable);
            DataColumn Id = Dt.Columns.Add(th_Id);
            DataColumn En_Nm = Dt.Columns.Add(th_Name);

            DataRow dr = Dt.NewRow();
            dr[th_Id] = COMPLETED_APPROVED;
            dr[th_Name] = ftsmain.ResourceManager.GetLocalizedText(COMPLETED_APPROVED, "Hoàn thành có phê duyệt");
            Dt.Rows.Add(dr);

            dr = Dt.NewRow();
            dr[th_Id] = COMPLETED_NOT_APPROVED;
            dr[th_Name] = ftsmain.ResourceManager.GetLocalizedText(COMPLETED_NOT_APPROVED, "Hoàn thành không phê duyệt");
            Dt.Rows.Add(dr);

            dr = Dt.NewRow();
            dr[th_Id] = NOT_COMPLETED;
            dr[th_Name] = ftsmain.ResourceManager.GetLocalizedText(NOT_COMPLETED, "Chưa hoàn thành");
            Dt.Rows.Add(dr);

            dr = Dt.NewRow();
            dr[th_Id] = NOT_AVAILABLE;
            dr[th_Name] = ftsmain.ResourceManager.GetLocalizedText(NOT_AVAILABLE, "Không tồn tại");
            Dt.Rows.Add(dr);
            return Dt;
        }
    }
}
