/*
 * Defines the five status codes of a uniform allocation slip and builds a combobox list of them,
 * each paired with a localized label from the status resource set, keyed by the code. Expired uses
 * the same key and resource set as the criteria result status, so both resolve to the same label
 * text.
 */
namespace GARRERIA.HRMBusiness.Uniform
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System.Collections.Generic;

    /// <summary>
    /// Quản lý trạng thái phiếu cấp phát đồng phục.
    /// </summary>
    public class Hr_Uniform_Info_Status
    {
        /// <summary>
        /// Khởi tạo.
        /// </summary>
        public Hr_Uniform_Info_Status()
        {
           
        }

        /// <summary>
        /// A renamed code needs a matching entry under the new key in the status resources, because
        /// the label lookup uses the string's current value.
        /// </summary>
        public static string Allocated = "Allocated";
        public static string Not_Allocated = "Not_Allocated";
        public static string Expired = "Expired";
        /// <summary>
        /// No_Allocat is used exactly as spelled as a resource key, so its resource entry must
        /// carry the same spelling.
        /// </summary>
        public static string No_Allocat = "No_Allocat";
        public static string Eviction = "Eviction";
        /// <summary>
        /// Returns these five allocation statuses in declaration order: Allocated, Not_Allocated,
        /// Expired, No_Allocat, Eviction. A new list is built on every call. ftsmain is
        /// dereferenced for each item, so null throws NullReferenceException.
        /// </summary>
        public static List<ItemCombobox> GetHr_Criteria_Result_Status(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(Allocated,ftsmain.ResourceManager.GetLocalizedText(ResourceManager.RESOURCE_STATUS, Hr_Uniform_Info_Status.Allocated)),
                new ItemCombobox(Not_Allocated,ftsmain.ResourceManager.GetLocalizedText(ResourceManager.RESOURCE_STATUS, Hr_Uniform_Info_Status.Not_Allocated)),
                new ItemCombobox(Expired,ftsmain.ResourceManager.GetLocalizedText(ResourceManager.RESOURCE_STATUS, Hr_Uniform_Info_Status.Expired)),
                new ItemCombobox(No_Allocat,ftsmain.ResourceManager.GetLocalizedText(ResourceManager.RESOURCE_STATUS, Hr_Uniform_Info_Status.No_Allocat)),
                new ItemCombobox(Eviction,ftsmain.ResourceManager.GetLocalizedText(ResourceManager.RESOURCE_STATUS, Hr_Uniform_Info_Status.Eviction)),
            };
        }


    }
}
