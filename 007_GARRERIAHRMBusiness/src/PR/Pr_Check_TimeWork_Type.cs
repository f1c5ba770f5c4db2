using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// The two string constants are the stored values for this setting.
    /// </summary>
    public class Pr_Check_TimeWork_Type
    {
        public Pr_Check_TimeWork_Type()
        {

        }
        /// <summary>
        /// Hiện cảnh báo thiếu chấm công trong bảng chấm công 
        /// </summary>
        public static string IS_CHECK_TIMEWORK = "IS_CHECK_TIMEWORK";
        /// <summary>
        /// Không hiện cảnh báo thiếu chấm công trong bảng chấm công 
        /// </summary>
        public static string IS_NOT_CHECK_TIMEWORK = "IS_NOT_CHECK_TIMEWORK";
        /// <summary>
        /// Builds a new list on every call, in fixed order: IS_CHECK_TIMEWORK first, then
        /// IS_NOT_CHECK_TIMEWORK. Each item keeps the constant as its value and the resource text
        /// as its display. ftsmain must not be null.
        /// </summary>
        public static List<ItemCombobox> GetType(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox( IS_CHECK_TIMEWORK,ftsmain.ResourceManager.GetString("RM.RES.PR_TimeSheet_Check_TimeKeeping-Type_IS_CHECK_TIMEWORK")),
                new ItemCombobox( IS_NOT_CHECK_TIMEWORK,ftsmain.ResourceManager.GetString("RM.RES.PR_TimeSheet_Check_TimeKeeping-Type_IS_NOT_CHECK_TIMEWORK"))
            };
        }
        


    }
}
