/*
 * Builds the fixed set of nine choices for an item-type picker. Each public string field is one
 * choice's stored value. GetPr_Item_TypeList pairs each value with display text from the caller's
 * resource manager. The list is rebuilt on every call, so callers get a fresh list they can change
 * without affecting other callers.
 */
using System;using GARRERIA.Base.Classes;using System.Collections.Generic;using System.Collections.Generic;using System.Data.Common;using System.Data;using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.PR_ITEM{
	public static class Pr_Item_Type
	{
		/// <summary>
		/// The fields are static but not readonly. Reassigning one changes the value, and the
		/// lookup key built from it, in every list built after that point.
		/// </summary>
		public static string PR_ITEM_DM_A1 = "MD68MEIxODU1LTU1QkEtNEYwNC1BMDU2LTNEOTNFNzI0Q0JBRn0=";
		public static string PR_ITEM_DM_A2 = "MTkwQ0MwRkItMzQwRC00NTEyLUFDNkYtNEFBRjUyMUIxOThCfQ==";
		public static string PR_ITEM_DM_A3 = "RENGMzUxNEEtRTg1Ny00RUIzLUJBMkMtRjE0NEIxRDdEMjdEfQ==";
		public static string PR_ITEM_DM_A4 = "MUYzQkYyRTUtQkFGMS00RkEzLTlBMUYtRUE1OUZFMzQ2NDcxfQ==";
		public static string PR_ITEM_DM_A5 = "NDU5Q0U0MTMtMUM1Mi00NTlBLUIwMkQtNEQ1MjE2N0IzMUU2fQ==";
		public static string PR_ITEM_DM_A6 = "OTBGNTE2MUQtMzA4Ri00OThFLThFNkMtNzNGNkNGNjI4QkM5fQ==";
		public static string PR_ITEM_DM_A7 = "QTFFMzlENjQtRDVBRC00MEEwLTk0NDEtQkM0RjhGNzAyMDI2fQ==";
		public static string PR_ITEM_DM_A8 = "QkZFOUM5ODYtMzhBQi00MkM3LUFDNDMtRkZFNURBMEVDREJCfQ==";
		public static string PR_ITEM_DM_A9 = "MzlGRTdGRTUtRkU2Ny00NjlELUIxNjEtQkJCRkQ5NkJGMDFEfQ==";
		
		
		/// <summary>
		/// Returns a new list on each call, in field order A1 to A9. Each ItemCombobox takes the
		/// field value as its value. Its text comes from ftsmain.ResourceManager.GetLocalizedText.
		/// ftsmain must be non-null with a usable ResourceManager, because it is dereferenced nine
		/// times.
		/// </summary>
		public static List<GARRERIA.Base.Classes.ItemCombobox> GetPr_Item_TypeList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			// Each entry's text lookup uses a key built by string.Format from the field value. The
			// second argument is a string literal, not the field. If a field is reassigned, that
			// argument still keeps its original literal.
			return new List<GARRERIA.Base.Classes.ItemCombobox>
			{
				new GARRERIA.Base.Classes.ItemCombobox(PR_ITEM_DM_A1, ftsmain.ResourceManager.GetLocalizedText(string.Format("MEQzNUUzRjUtQkY4QS00OTI4LUE5NzAtQUM0MjRDMUQwNkIzfQ==", PR_ITEM_DM_A1), "MD68MEIxODU1LTU1QkEtNEYwNC1BMDU2LTNEOTNFNzI0Q0JBRn0=")),
				new GARRERIA.Base.Classes.ItemCombobox(PR_ITEM_DM_A2, ftsmain.ResourceManager.GetLocalizedText(string.Format("MEQzNUUzRjUtQkY4QS00OTI4LUE5NzAtQUM0MjRDMUQwNkIzfQ==", PR_ITEM_DM_A2), "MTkwQ0MwRkItMzQwRC00NTEyLUFDNkYtNEFBRjUyMUIxOThCfQ==")),
				new GARRERIA.Base.Classes.ItemCombobox(PR_ITEM_DM_A3, ftsmain.ResourceManager.GetLocalizedText(string.Format("MEQzNUUzRjUtQkY4QS00OTI4LUE5NzAtQUM0MjRDMUQwNkIzfQ==", PR_ITEM_DM_A3), "RENGMzUxNEEtRTg1Ny00RUIzLUJBMkMtRjE0NEIxRDdEMjdEfQ==")),
				new GARRERIA.Base.Classes.ItemCombobox(PR_ITEM_DM_A4, ftsmain.ResourceManager.GetLocalizedText(string.Format("MEQzNUUzRjUtQkY4QS00OTI4LUE5NzAtQUM0MjRDMUQwNkIzfQ==", PR_ITEM_DM_A4), "MUYzQkYyRTUtQkFGMS00RkEzLTlBMUYtRUE1OUZFMzQ2NDcxfQ==")),
				new GARRERIA.Base.Classes.ItemCombobox(PR_ITEM_DM_A5, ftsmain.ResourceManager.GetLocalizedText(string.Format("MEQzNUUzRjUtQkY4QS00OTI4LUE5NzAtQUM0MjRDMUQwNkIzfQ==", PR_ITEM_DM_A5), "NDU5Q0U0MTMtMUM1Mi00NTlBLUIwMkQtNEQ1MjE2N0IzMUU2fQ==")),
				new GARRERIA.Base.Classes.ItemCombobox(PR_ITEM_DM_A6, ftsmain.ResourceManager.GetLocalizedText(string.Format("MEQzNUUzRjUtQkY4QS00OTI4LUE5NzAtQUM0MjRDMUQwNkIzfQ==", PR_ITEM_DM_A6), "OTBGNTE2MUQtMzA4Ri00OThFLThFNkMtNzNGNkNGNjI4QkM5fQ==")),
				new GARRERIA.Base.Classes.ItemCombobox(PR_ITEM_DM_A7, ftsmain.ResourceManager.GetLocalizedText(string.Format("MEQzNUUzRjUtQkY4QS00OTI4LUE5NzAtQUM0MjRDMUQwNkIzfQ==", PR_ITEM_DM_A7), "QTFFMzlENjQtRDVBRC00MEEwLTk0NDEtQkM0RjhGNzAyMDI2fQ==")),
				new GARRERIA.Base.Classes.ItemCombobox(PR_ITEM_DM_A8, ftsmain.ResourceManager.GetLocalizedText(string.Format("MEQzNUUzRjUtQkY4QS00OTI4LUE5NzAtQUM0MjRDMUQwNkIzfQ==", PR_ITEM_DM_A8), "QkZFOUM5ODYtMzhBQi00MkM3LUFDNDMtRkZFNURBMEVDREJCfQ==")),
				new GARRERIA.Base.Classes.ItemCombobox(PR_ITEM_DM_A9, ftsmain.ResourceManager.GetLocalizedText(string.Format("MEQzNUUzRjUtQkY4QS00OTI4LUE5NzAtQUM0MjRDMUQwNkIzfQ==", PR_ITEM_DM_A9), "MzlGRTdGRTUtRkU2Ny00NjlELUIxNjEtQkJCRkQ5NkJGMDFEfQ==")),
			};
		}
	}
}
