/*
 * Supplies the four status codes for a criteria check result and builds a combobox list that pairs
 * each code with a localized label. Each label is looked up in the status resource set, using the
 * code itself as the key.
 */
namespace GARRERIA.HRMBusiness.Uniform
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System.Collections.Generic;

    /// <summary>
    /// Quản lý trạng thái kết quả kiểm tra định mức.
    /// </summary>
    public class Hr_Criteria_Result_Status
    {
        /// <summary>
        /// Khởi tạo.
        /// </summary>
        public Hr_Criteria_Result_Status()
        {
           
        }


        /// <summary>
        /// Each code is both the combobox item value and the resource key for its label. Because
        /// these statics are mutable, reassigning one changes both at once.
        /// </summary>
        public static string Checked = "Checked";
        public static string Not_Check = "Not_Check";
        public static string Expired = "Expired";
        public static string No_Check = "No_Check";

        /// <summary>
        /// Builds a new list on every call, so callers may change it freely; order is Checked,
        /// Not_Check, Expired, No_Check. A null ftsmain throws NullReferenceException.
        /// </summary>
        public static List<ItemCombobox> GetHr_Criteria_Result_Status(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(Checked,ftsmain.ResourceManager.GetLocalizedText(ResourceManager.RESOURCE_STATUS, Hr_Criteria_Result_Status.Checked)),
                new ItemCombobox(Not_Check,ftsmain.ResourceManager.GetLocalizedText(ResourceManager.RESOURCE_STATUS, Hr_Criteria_Result_Status.Not_Check)),
                new ItemCombobox(Expired,ftsmain.ResourceManager.GetLocalizedText(ResourceManager.RESOURCE_STATUS, Hr_Criteria_Result_Status.Expired)),
                new ItemCombobox(No_Check,ftsmain.ResourceManager.GetLocalizedText(ResourceManager.RESOURCE_STATUS, Hr_Criteria_Result_Status.No_Check)),
            };
        }


    }
}
