using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
	/// <summary>
	/// The statuses of a comment, each its own name; GetListItem lists them with their localized
	/// names for the status column.
	/// </summary>
	public static partial class Comment_Status
	{
		public const string Draft = "Draft";
		public const string Approval = "Approval";

		public static List<ItemCombobox> GetListItem(GARRERIAMain ftsmain)
		{
			List<ItemCombobox> items = new List<ItemCombobox>();
			items.Add(new ItemCombobox(Draft, ftsmain.MsgManager.Localize(Draft)));
			items.Add(new ItemCombobox(Approval, ftsmain.MsgManager.Localize(Approval)));
			return items;
		}
	}

	/// <summary>The display column of the lookups the report list shows.</summary>
	public static partial class GARRERIADataAccess
	{
		public static class DynamicCol
		{
			public const string _TEXTDISPLAY = "TEXTDISPLAY";
		}
	}

	/// <summary>Column names of the form-calculation layout, each the name it states.</summary>
	public static partial class Static_Fields_Layout
	{
		public const string fFormName = "FormName";
		public const string fAliasName = "AliasName";
	}
}
