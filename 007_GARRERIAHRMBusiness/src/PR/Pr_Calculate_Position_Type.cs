/*
 * Defines the calculation-type string codes and builds a combobox list that pairs each code with a
 * label looked up in MsgManager. AVG, MIN_DATE and MAX_DATE are looked up under different keys
 * ("AVERAGE", "FIRST_DATE", "LAST_DATE").
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
	public partial class Pr_Calculate_Position_Type
	{
		public Pr_Calculate_Position_Type() { }
		/// <summary>
		/// Each field's value equals its own name, and that value goes in as the first ItemCombobox
		/// argument.
		/// </summary>
		public static string SUM = "SUM";
		public static string COUNT = "COUNT";
		public static string MIN = "MIN";
		public static string MAX = "MAX";
		public static string AVG = "AVG";
		public static string MIN_DATE = "MIN_DATE";
		public static string MAX_DATE = "MAX_DATE";
		public static string SUMEX = "SUMEX";
		public static string NONE = "NONE";

		public static List<ItemCombobox> GetPrCalculatePositionType(GARRERIAMain ftsmain)
		{
			// Entries come out in this order, with SUMEX second rather than in declaration order.
			return new List<ItemCombobox>
			{
				new ItemCombobox(SUM, ftsmain.MsgManager[SUM]),
				new ItemCombobox(SUMEX, ftsmain.MsgManager[SUMEX]),
				new ItemCombobox(COUNT, ftsmain.MsgManager[COUNT]),
				new ItemCombobox(MIN, ftsmain.MsgManager[MIN]),
				new ItemCombobox(MAX, ftsmain.MsgManager[MAX]),
				new ItemCombobox(AVG, ftsmain.MsgManager["AVERAGE"]),
				new ItemCombobox(MIN_DATE, ftsmain.MsgManager["FIRST_DATE"]),
				new ItemCombobox(MAX_DATE, ftsmain.MsgManager["LAST_DATE"]),
				new ItemCombobox(NONE, ftsmain.MsgManager["NONE"]),
			};
		}
	}
}
