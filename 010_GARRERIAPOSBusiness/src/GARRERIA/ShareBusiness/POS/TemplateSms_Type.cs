using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.POS
{
    /// <summary>
    /// Kinds of SMS templates (TEMPLATE_SMS_ID), written from its callers: a ZSN template is sent
    /// through Zalo and may have an empty message text. Like ExportType beside it, each code is
    /// shown under the message id of its name.
    /// </summary>
    public static class TemplateSms_Type
    {
        public static string ZSN = "ZSN";

        public static List<ItemCombobox> GetTemplateSms_TypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(ZSN, ftsmain.MsgManager.Localize(ZSN))
            };
        }
    }
}
