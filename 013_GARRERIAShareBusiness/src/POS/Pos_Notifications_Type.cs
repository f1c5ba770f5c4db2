/*
 * Defines eight string codes and turns them into a list of ItemCombobox entries. Each entry pairs
 * a code with text from ftsmain.ResourceManager.GetLocalizedText, looked up by the key
 * POS_NOTIFICATIONS_TYPE_ plus the code; THUONG_XUYEN, for example, gives the key
 * POS_NOTIFICATIONS_TYPE_THUONG_XUYEN. A fixed Vietnamese text is passed as a second argument. The
 * list follows the field order, with ALL first.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.POS
{
	public static class Pos_Notifications_Type
	{
	
		/// <summary>
		/// These fields are static but neither const nor readonly, so they can be reassigned at run
		/// time. Such a change alters both the entry value and the lookup key built from it on the
		/// next call.
		/// </summary>
		public static string ALL = "ALL";
		public static string THUONG_XUYEN = "THUONG_XUYEN";
		public static string CHU_DONG = "CHU_DONG";
		public static string TDV_TL_KH = "TDV_TL_KH";
		public static string TDV_TL_KM = "TDV_TL_KM";
		public static string TDV_NHO_KH = "TDV_NHO_KH";
		public static string TDV_NHO_KM = "TDV_NHO_KM";
		public static string SMS_EINVOICE = "SMS_EINVOICE";
		
		

		public static List<ItemCombobox> GetPos_Notifications_TypeList(GARRERIAMain ftsmain)
		{
			List<ItemCombobox> data = new List<ItemCombobox> {
					new ItemCombobox(ALL,ftsmain.ResourceManager.GetLocalizedText("POS_NOTIFICATIONS_TYPE_" + (ALL),"Toàn bộ")),
					new ItemCombobox(THUONG_XUYEN,ftsmain.ResourceManager.GetLocalizedText("POS_NOTIFICATIONS_TYPE_" + (THUONG_XUYEN),"Tin nhắn thường xuyên")),
					new ItemCombobox(CHU_DONG,ftsmain.ResourceManager.GetLocalizedText("POS_NOTIFICATIONS_TYPE_" + (CHU_DONG),"Tin nhắn chủ động theo chương trình")),
					new ItemCombobox(TDV_TL_KH,ftsmain.ResourceManager.GetLocalizedText("POS_NOTIFICATIONS_TYPE_" + (TDV_TL_KH),"Cuộc gọi đến được trả lời-Khách hàng")),
					new ItemCombobox(TDV_TL_KM,ftsmain.ResourceManager.GetLocalizedText("POS_NOTIFICATIONS_TYPE_" + (TDV_TL_KM),"Cuộc gọi đến được trả lời-Khách mới")),
					new ItemCombobox(TDV_NHO_KH,ftsmain.ResourceManager.GetLocalizedText("POS_NOTIFICATIONS_TYPE_" + (TDV_NHO_KH),"Cuộc gọi đến không được trả lời(Bị nhỡ)-Khách hàng")),
					new ItemCombobox(TDV_NHO_KM,ftsmain.ResourceManager.GetLocalizedText("POS_NOTIFICATIONS_TYPE_" + (TDV_NHO_KM),"Cuộc gọi đến không được trả lời(Bị nhỡ)-Khách mới")),
					new ItemCombobox(SMS_EINVOICE,ftsmain.ResourceManager.GetLocalizedText("POS_NOTIFICATIONS_TYPE_" + (SMS_EINVOICE),"Tin nhắn hóa đơn điện tử"))
					};
			// A new list is built on every call, so a caller may change the list it gets without
			// affecting other callers.
			return data;
		}
		
		
	}
}
