/*
 * Defines the two origins of an SMS detail line, entered by a user or imported, and their
 * localized combobox items.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Net.Http;
using Newtonsoft.Json;
using Microsoft.Practices.EnterpriseLibrary.Data;
using log4net.Config;
namespace GARRERIA.POSBusiness.Sale
{
    public static class Pos_Send_Sms_Type
    {
        public static string NEW = "NEW";
        public static string IMPORT = "IMPORT";

        /// <summary>
        /// Each caption key is the prefix joined to the code, for example Pos_Send_Sms_TypeIMPORT,
        /// and each comes with Vietnamese default text.
        /// </summary>
        public static List<ItemCombobox> GetPosSendSms(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Pos_Send_Sms_Type.NEW, ftsmain.ResourceManager.GetLocalizedText("Pos_Send_Sms_Type" + Pos_Send_Sms_Type.NEW, "Người dùng thêm mới")),
                new ItemCombobox(Pos_Send_Sms_Type.IMPORT, ftsmain.ResourceManager.GetLocalizedText("Pos_Send_Sms_Type" + Pos_Send_Sms_Type.IMPORT, "Import từ danh mục đối tượng")),
            };
            
        }

    }
}
