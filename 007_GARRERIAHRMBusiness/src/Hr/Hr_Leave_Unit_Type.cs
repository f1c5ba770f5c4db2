/*
 * Defines the leave unit codes MONTH, DAY and MINUTE and builds a combo-box list that pairs each
 * code with localized text.
 */
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.HR
{
	public class Hr_Leave_Unit_Type
	{
		public static string MONTH = "MONTH";
		public static string DAY = "DAY";
		public static string MINUTE = "MINUTE";
		/// <summary>
		/// Returns the items in MONTH, DAY, MINUTE order, each labeled with what Localize returns
		/// for the key given beside it.
		/// </summary>
		public static List<ItemCombobox> GetEducationType(GARRERIAMain ftsmain)
		{
			return new List<ItemCombobox> { new ItemCombobox(MONTH, ftsmain.MsgManager.Localize("NORMALEDUCATION")), new ItemCombobox(DAY, ftsmain.MsgManager.Localize("ELITEEDUCATION")), new ItemCombobox(MINUTE, ftsmain.MsgManager.Localize("ARTISANAL"))
				};
		}
	}
}
