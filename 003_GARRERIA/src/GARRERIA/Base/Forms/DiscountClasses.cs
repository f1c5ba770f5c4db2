namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Column names, key flags (DISCOUNTID is the key) and calculation-type ids of the discount selection, each the name it states.
	/// </summary>
	public static partial class DiscountClasses
	{
		public static class CalculationTypes
		{
			public const string MESSAGEPREFIX = "MESSAGEPREFIX";
			public const string OPTION1 = "OPTION1";
			public const string OPTION2 = "OPTION2";
			public const string OPTION3 = "OPTION3";
			public const string OPTION4 = "OPTION4";
			public const string OPTION5 = "OPTION5";
			public const string OPTION6 = "OPTION6";
		}
		public static class Constants
		{
			public const bool CALCULATIONTYPEISKEY = false;
			public const bool CONDITIONDISPLAYISKEY = false;
			public const bool CONDITIONTYPEISKEY = false;
			public const bool DATEFROMISKEY = false;
			public const bool DATETOISKEY = false;
			public const bool DESCRIPTIONISKEY = false;
			public const bool DISCOUNTIDISKEY = true;
			public const bool DISCOUNTRULEISKEY = false;
			public const bool DISCOUNTVALUEISKEY = false;
			public const bool DISPLAYMETHODISKEY = false;
			public const bool ROUNDINGDIGITSISKEY = false;
			public const bool ROUNDINGTYPEISKEY = false;
		}
		public static class Fields
		{
			public const string CALCULATIONTYPE = "CALCULATIONTYPE";
			public const string CONDITIONDISPLAY = "CONDITIONDISPLAY";
			public const string CONDITIONTYPE = "CONDITIONTYPE";
			public const string DATEFROM = "DATEFROM";
			public const string DATETO = "DATETO";
			public const string DESCRIPTION = "DESCRIPTION";
			public const string DISCOUNTID = "DISCOUNTID";
			public const string DISCOUNTRULE = "DISCOUNTRULE";
			public const string DISCOUNTVALUE = "DISCOUNTVALUE";
			public const string DISPLAYMETHOD = "DISPLAYMETHOD";
			public const string ROUNDINGDIGITS = "ROUNDINGDIGITS";
			public const string ROUNDINGTYPE = "ROUNDINGTYPE";
		}
	}
}
