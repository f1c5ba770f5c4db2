/*
 * Supplies the commission type codes and builds a lookup table of them for selection lists.
 * DataCommissionType creates a table with CommissionId and CommissionName columns and adds one row
 * for each code, with a display name taken from the resource manager.
 */
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using System.Data;

namespace GARRERIA.HRMBusiness.HIS
{
    public static class CommissionType
    {
        public static string ASSIGN = "AS";
        public static string DONE = "DO";
        public static string REFE = "RE";
        public static string FEE_SER = "FS";
        public static string ALL = "AL";

        /// <summary>
        /// Rows are added in the order all, done, REFE, assign, fee/service, so the all-types entry
        /// comes first. Each name is looked up under the key HRM_CONFIG plus the code, for example
        /// HRM_CONFIG + "DO" gives HRM_CONFIGDO, and the second argument is the fallback text.
        /// </summary>
        public static DataTable DataCommissionType(GARRERIA.Base.Systems.GARRERIAMain garreriaMain) {
            DataTable _Table = new DataTable("CommissionType");
            DataColumn _CommissionId = _Table.Columns.Add("CommissionId");
            DataColumn _CommissionName = _Table.Columns.Add("CommissionName");

                DataRow _tocdophong = _Table.NewRow();
                DataRow _tocall = _Table.Rows.Add(new object[] {
                    ALL,
                    garreriaMain.ResourceManager.GetLocalizedText("HRM_CONFIG" + ALL, "Tất cả"),
                     });
                DataRow _tocngach = _Table.Rows.Add(new object[] {
                    DONE,
                    garreriaMain.ResourceManager.GetLocalizedText("HRM_CONFIG" + DONE, "Thực hiện"),
                     });
                DataRow _tocxacnhan = _Table.Rows.Add(new object[] {
                    REFE,
                    garreriaMain.ResourceManager.GetLocalizedText("HRM_CONFIG" + REFE, "chỉ định"),
                     });
                DataRow _toradg = _Table.Rows.Add(new object[] {
                    ASSIGN,
                    garreriaMain.ResourceManager.GetLocalizedText("HRM_CONFIG" + ASSIGN, "Chỉ định"),
                     });
                DataRow _toracr = _Table.Rows.Add(new object[] {
                    FEE_SER,
                    garreriaMain.ResourceManager.GetLocalizedText("HRM_CONFIG" + FEE_SER, "Sử dụng Dịch vụ"),
                     });


            return _Table;
        }
  
    }
}
