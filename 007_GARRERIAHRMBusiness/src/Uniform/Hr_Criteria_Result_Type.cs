namespace GARRERIA.HRMBusiness.Uniform
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System.Collections.Generic;

    /// <summary>
    /// Quản lý loại kết quả kiểm tra định mức.
    /// </summary>
    public class Hr_Criteria_Result_Type
    {
        /// <summary>
        /// Khởi tạo.
        /// </summary>
        public Hr_Criteria_Result_Type()
        {

        }

        /// <summary>
        /// These codes are the item values a caller gets back from the list, so changing one breaks
        /// any comparison against stored or selected values.
        /// </summary>
        public static string LIST_VIEW = @"List_View";
        public static string LIST_NEW = @"List_New";
        public static string LIST_EXPIRES = @"List_Expires";
        public static string LIST_CHECKED = @"List_Checked";

        /// <summary>
        /// Hàm dùng trong quản lý cấp phiếu
        /// </summary>
        public static List<ItemCombobox> GetCriteriaResultType(GARRERIAMain ftsmain)
        {
            // Captions are looked up by message key on every call, so the list follows the current
            // language; items keep this fixed order.
            return new List<ItemCombobox>()
            {
                new ItemCombobox(LIST_VIEW,ftsmain.MsgManager.Localize("List_View")),
                new ItemCombobox(LIST_NEW,ftsmain.MsgManager.Localize("List_New")),
                new ItemCombobox(LIST_EXPIRES,ftsmain.MsgManager.Localize("List_Expires")),
                new ItemCombobox(LIST_CHECKED,ftsmain.MsgManager.Localize("List_Checked"))
            };
        }

    }
}
