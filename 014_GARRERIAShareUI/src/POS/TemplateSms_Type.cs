using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.POS
{
	/// <summary>
	/// SMS template types for DM_TEMPLATESMS.TEMPLATE_SMS_ID (FrmDm_TemplateSMS_List): the one type the
	/// code names, ZSN (the Zalo template); its label is the resource "TEMPLATE_SMS_TYPE_" + code.
	/// </summary>
	internal static class TemplateSms_Type
	{
		public const string ZSN = "ZSN";

		public static List<ItemCombobox> GetTemplateSms_TypeList(GARRERIAMain ftsmain)
		{
			return new List<ItemCombobox> {
				new ItemCombobox(ZSN, ftsmain.ResourceManager.GetLocalizedText("TEMPLATE_SMS_TYPE_" + ZSN, ZSN))
			};
		}
	}
}
