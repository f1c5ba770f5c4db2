/*
 * Holds the status codes of an SMS sending transaction and turns them into combobox items with
 * localized captions.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.POSBusiness.Sale
{
    public static class Pos_Send_Sms_Status
    {
        public static string WAIT = "WAIT";
        public static string APPROVAL = "APPROVAL";
        public static string CANCEL = "CANCEL";
        public static string SEND_SMS = "SEND_SMS";

        /// <summary>
        /// Items come back in this fixed order. Each caption key is the prefix joined to the code
        /// with no separator, for example Pos_Send_Sms_StatusWAIT, and Vietnamese text is passed as
        /// the default caption.
        /// </summary>
        public static List<ItemCombobox> GetPosSendSmsStatus(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Pos_Send_Sms_Status.WAIT, ftsmain.ResourceManager.GetLocalizedText("Pos_Send_Sms_Status" + Pos_Send_Sms_Status.WAIT, "Chờ duyệt")),
                new ItemCombobox(Pos_Send_Sms_Status.APPROVAL, ftsmain.ResourceManager.GetLocalizedText("Pos_Send_Sms_Status" + Pos_Send_Sms_Status.APPROVAL, "Đã duyệt")),
                new ItemCombobox(Pos_Send_Sms_Status.CANCEL, ftsmain.ResourceManager.GetLocalizedText("Pos_Send_Sms_Status" + Pos_Send_Sms_Status.CANCEL, "Huỷ")),
                new ItemCombobox(Pos_Send_Sms_Status.SEND_SMS, ftsmain.ResourceManager.GetLocalizedText("Pos_Send_Sms_Status" + Pos_Send_Sms_Status.SEND_SMS, "Đã duyệt và nhắn tin")),
            };
            
        }

    }
}
