using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
    /// <summary>
    /// Codes of the external service integrations, with the list a user picks from.
    /// </summary>
    public class GARRERIAHrmBussinessApi
    {
        public static string Ixvilia_Econtract = "ETK";
        public static string Weway_Advance = "WAV";
        public static string Momo_Service = "API_MOMO";
        public static string MBox_Servie = "API_MBOX";
        public static string Dalnotix_Pms = "DALNOTIX_PMS";
        /// <summary>
        /// Builds one entry per service code, each labelled by a resource name under the same code.
        /// Momo, MBox and the e-contract service read their names from FTSRES, while Weway and DALNOTIX
        /// PMS read theirs from DMPROJECTRES.
        /// </summary>
        public static List<ItemCombobox> GetItems(GARRERIAMain garreRiaMain)
        {
            var items = new List<ItemCombobox>
            {
                new ItemCombobox(Momo_Service,garreRiaMain.ResourceManager.GetLocalizedText(SystemSetting.FTSRES,Momo_Service)),
                new ItemCombobox(MBox_Servie,garreRiaMain.ResourceManager.GetLocalizedText(SystemSetting.FTSRES,MBox_Servie)),
                new ItemCombobox(Ixvilia_Econtract,garreRiaMain.ResourceManager.GetLocalizedText(SystemSetting.FTSRES,Ixvilia_Econtract)),
                new ItemCombobox(Weway_Advance,garreRiaMain.ResourceManager.GetLocalizedText(SystemSetting.DMPROJECTRES, Weway_Advance)),
                new ItemCombobox(Dalnotix_Pms,garreRiaMain.ResourceManager.GetLocalizedText(SystemSetting.DMPROJECTRES, Dalnotix_Pms)),
            };
            return items;
        }
    }
}
