/*
 * Defines two salary advance transfer status codes, "1" and "2", and builds combobox items that
 * pair each code with its localized message text.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
    public static class Sa_Transfer_Status
    {
        public static string TRANSFERED = "1";
        public static string PROCESSING = "2";
        public static List<ItemCombobox> GetSaTransferStatus(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() { new ItemCombobox(TRANSFERED, ftsmain.MsgManager.Localize("SA_TRANSFERED")),
                new ItemCombobox(PROCESSING, ftsmain.MsgManager.Localize("SA_TRANSFERING"))};

        }
        
    }
}
