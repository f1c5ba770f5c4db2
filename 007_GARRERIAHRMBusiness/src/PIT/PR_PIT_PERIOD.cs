using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;

namespace GARRERIA.HRMBusiness.PIT
{
    /// <summary>
    /// Codes for how often personal income tax is withheld. Each value is the code stored and
    /// compared elsewhere, so changing one breaks existing data that holds the old code.
    /// </summary>
    public class PR_PIT_PERIOD
    {
        /// <summary>
        /// Khấu trừ thuế cuối tháng
        /// </summary>
        public static string PIT_FINAL = "H";

        /// <summary>
        /// Khấu trừ thuế hàng tháng
        /// </summary>
        public static string PIT_MONTH = "M";

        /// <summary>
        /// Khấu trừ thuế cuối quý
        /// </summary>
        public static string PIT_QUARTER = "Q";

        /// <summary>
        /// Lấy danh sách kỳ chốt
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <returns></returns>
        public static List<ItemCombobox> GetTypePitPeriod(GARRERIAMain ftsmain)
        {
            // Each label's resource key is the fixed prefix followed by the code, for example
            // prefix + "M". A new code needs a matching resource entry, or the inline fallback
            // text is shown. List order is the display order.
            return new List<ItemCombobox>
           {
               new ItemCombobox(PIT_FINAL,ftsmain.ResourceManager.GetLocalizedText(String.Format("AlGtpK50ntsigzrG{0}", PIT_FINAL), "Khấu trừ hàng tháng")),
               new ItemCombobox(PIT_MONTH,ftsmain.ResourceManager.GetLocalizedText(String.Format("AlGtpK50ntsigzrG{0}", PIT_MONTH), "Khấu trừ cuối tháng")),
               new ItemCombobox(PIT_QUARTER,ftsmain.ResourceManager.GetLocalizedText(String.Format("AlGtpK50ntsigzrG{0}", PIT_QUARTER), "Khấu trừ cuối quý")),
           };
        }

        /// <summary>
        /// Same as GetTypePitPeriod but without PIT_FINAL, so only the month and quarter choices
        /// are offered.
        /// </summary>
        public static List<ItemCombobox> GetTypePitPeriodKK(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
           {
               new ItemCombobox(PIT_MONTH,ftsmain.ResourceManager.GetLocalizedText(String.Format("AlGtpK50ntsigzrG{0}", PIT_MONTH), "Khấu trừ cuối tháng")),
               new ItemCombobox(PIT_QUARTER,ftsmain.ResourceManager.GetLocalizedText(String.Format("AlGtpK50ntsigzrG{0}", PIT_QUARTER), "Khấu trừ cuối quý")),
           };
        }
    }

    /// <summary>
    /// Codes for the employee contract status used for tax.
    /// </summary>
    public class PR_PIT_CONTRACT_PERIOD
    {
        /// <summary>
        /// Có hợp đồng lao động
        /// </summary>
        public static string PIT_O3M = "Test_Ol";

        /// <summary>
        /// Chỉ có hợp đồng thử việc
        /// </summary>
        public static string PIT_U3M = "Test_Ul";

        /// <summary>
        /// Lấy danh sách kỳ chốt
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <returns></returns>
        public static List<ItemCombobox> GetTypePitContractPeriod(GARRERIAMain ftsmain)
        {
            // Uses the same key prefix as the period lists, so these codes must not clash with
            // PIT_FINAL, PIT_MONTH or PIT_QUARTER.
            return new List<ItemCombobox>
           {
               new ItemCombobox(PIT_O3M,ftsmain.ResourceManager.GetLocalizedText(String.Format("AlGtpK50ntsigzrG{0}", PIT_O3M), "Có hợp đồng lao động")),
               new ItemCombobox(PIT_U3M,ftsmain.ResourceManager.GetLocalizedText(String.Format("AlGtpK50ntsigzrG{0}", PIT_U3M), "Chỉ có hợp đồng thử việc")),
           };
        }
    }
}
