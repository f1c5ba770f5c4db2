/*
 * Supplies the fixed set of group-manager type codes and turns them into localized combobox
 * entries. Each code is paired with display text looked up in the core module's resources with
 * Unicode encoding, through the ResourceManager of the main application object the caller passes
 * in.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Text;

namespace GARRERIA.Base.Business
{
    public class Hr_Group_Manager_Type
    {
        #region Name
        public static string ALL = "ALL";
        public static string TIME = "TIME";
        public static string JOB_TRAN = "JOB_TRAN";
        public static string REPORT = "REPORT";
        #endregion

        public static List<ItemCombobox> GetHrGroupManagerTypeName(GARRERIAMain garreRiaMain)
        {
            // The resource keys do not all match the codes: TIME reads the TIMEKEEPING text,
            // JOB_TRAN reads JOIN_TRANSFER and REPORT reads REPORTS, so changing a code's value
            // leaves its label lookup unchanged.
            List<ItemCombobox> listResult = new List<ItemCombobox>()
            {
                { new ItemCombobox(ALL, garreRiaMain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + ".ALL", LanguageExtension.UNICODE_ENCODING)) },
                { new ItemCombobox(TIME, garreRiaMain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + ".TIMEKEEPING", LanguageExtension.UNICODE_ENCODING)) },
                { new ItemCombobox(JOB_TRAN, garreRiaMain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + ".JOIN_TRANSFER", LanguageExtension.UNICODE_ENCODING)) },
                { new ItemCombobox(REPORT, garreRiaMain.ResourceManager.GetLocalizedText(BussinessConstants.MODULE_CORE + ".REPORTS", LanguageExtension.UNICODE_ENCODING)) }
            };

            return listResult;
        }
    }
}
