/*
 * Defines the eight handover status codes and exposes them as a list of code and caption items and
 * as a DataTable. The table method always calls the list method first, so the row order follows
 * the list order, DRAFT through UPDATE. Unlike the other code classes, this type is not static and
 * can be instantiated, but all of its codes and methods are static.
 */
using System;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Status_Handover
    {
        /// <summary>
        /// The instance has no state of its own; everything the class offers is reached through
        /// static members.
        /// </summary>
        public Dg_Status_Handover() { }
        /// <summary>
        /// Each value equals its field name. Compare stored statuses against these fields so the
        /// codes match those in the list and the table.
        /// </summary>
        public static String DRAFT = "DRAFT";
        public static String SEND = "SEND";
        public static String REJECT = "REJECT";
        public static String RECHECK = "RECHECK";
        public static String CONFIRM = "CONFIRM";
        public static String CANCEL = "CANCEL";
        public static String REQUEST_BOSS = "REQUEST_BOSS";
        public static String UPDATE = "UPDATE";

        /// <summary>
        /// Returns eight items in the order the fields are declared. Each one pairs a code with the
        /// caption looked up under that code, using a Vietnamese default text. The trailing comma
        /// after the last item adds nothing to the list.
        /// </summary>
        public static System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> GetListStatusHandover(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            var list_result = new System.Collections.Generic.List<GARRERIA.Base.Classes.ItemCombobox> { new GARRERIA.Base.Classes.ItemCombobox(DRAFT, garreRiaMain.ResourceManager.GetLocalizedText(DRAFT, "Nháp")),
            new GARRERIA.Base.Classes.ItemCombobox(SEND, garreRiaMain.ResourceManager.GetLocalizedText(SEND, "Gửi")),
            new GARRERIA.Base.Classes.ItemCombobox(REJECT, garreRiaMain.ResourceManager.GetLocalizedText(REJECT, "Từ chối")),
            new GARRERIA.Base.Classes.ItemCombobox(RECHECK, garreRiaMain.ResourceManager.GetLocalizedText(RECHECK, "Kiểm tra lại")),
            new GARRERIA.Base.Classes.ItemCombobox(CONFIRM, garreRiaMain.ResourceManager.GetLocalizedText(CONFIRM, "Xác nhận")),
            new GARRERIA.Base.Classes.ItemCombobox(CANCEL, garreRiaMain.ResourceManager.GetLocalizedText(CANCEL, "Hủy bỏ")),
            new GARRERIA.Base.Classes.ItemCombobox(REQUEST_BOSS, garreRiaMain.ResourceManager.GetLocalizedText(REQUEST_BOSS, "Yêu cầu cấp trên")),
            new GARRERIA.Base.Classes.ItemCombobox(UPDATE, garreRiaMain.ResourceManager.GetLocalizedText(UPDATE, "Cập nhật")),
            };
            return list_result;
        }

        /// <summary>
        /// Produces a table named DG-DM-STATUS-HANDOVER (with hyphens, unlike the method name) that
        /// has string ID and NAME columns and eight rows, starting with ID "DRAFT".
        /// </summary>
        public static System.Data.DataTable DG_DM_STATUS_HANDOVER(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            var list = GetListStatusHandover(garreRiaMain);
            var dtTable = new System.Data.DataTable("DG-DM-STATUS-HANDOVER");
            var dtFieldCode = dtTable.Columns.Add("ID");
            var dtFieldName = dtTable.Columns.Add("NAME");
            foreach (var item in list)
            {
                System.Data.DataRow row = dtTable.NewRow();
                row["ID"] = item.Id;
                row["NAME"] = item.Name;
                dtTable.Rows.Add(row);
            }
            return dtTable;
        }
    }
}
