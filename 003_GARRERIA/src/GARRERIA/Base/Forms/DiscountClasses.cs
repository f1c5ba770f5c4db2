namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Column names, resource keys and calculation-type ids of the discount selection, each the name it states.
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
			public const string CALCULATIONTYPEISKEY = "CALCULATIONTYPEISKEY";
			public const string CONDITIONDISPLAYISKEY = "CONDITIONDISPLAYISKEY";
			public const string CONDITIONTYPEISKEY = "CONDITIONTYPEISKEY";
			public const string DATEFROMISKEY = "DATEFROMISKEY";
			public const string DATETOISKEY = "DATETOISKEY";
			public const string DESCRIPTIONISKEY = "DESCRIPTIONISKEY";
			public const string DISCOUNTIDISKEY = "DISCOUNTIDISKEY";
			public const string DISCOUNTRULEISKEY = "DISCOUNTRULEISKEY";
			public const string DISCOUNTVALUEISKEY = "DISCOUNTVALUEISKEY";
			public const string DISPLAYMETHODISKEY = "DISPLAYMETHODISKEY";
			public const string ROUNDINGDIGITSISKEY = "ROUNDINGDIGITSISKEY";
			public const string ROUNDINGTYPEISKEY = "ROUNDINGTYPEISKEY";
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
