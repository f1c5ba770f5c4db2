// Names that Dg_Plan_Source_Detail.cs read as SqlKeyCollections.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class SqlKeyCollections
	{
		public static class Common
		{
			public static class Key
			{
				public const string GE_GENERAL_OBJECT = "GE_GENERAL_OBJECT";
				public const string ORDER_BY_GENERAL = "ORDER_BY_GENERAL";
			}
			public static class KeyPhrase
			{
				public const string AND = "";
				public const string ORDER_BY = "";
				public const string QUESTION_MARK = "QUESTION_MARK";
				public const string WHERE_1_EQUAL_0 = "WHERE_1_EQUAL_0";
				public const string WHERE_1_EQUAL_1 = "WHERE_1_EQUAL_1";
				public const string WHERE_PAYMENT_PERIOD_ID_EQUAL_QUESTION_MARK = "WHERE_PAYMENT_PERIOD_ID_EQUAL_QUESTION_MARK";
			}
			public static class Select
			{
				public const string SQL_SELECT_ALL_COLUMS_FROM_ONE_WITH_ONE_CONDITION = "";
			}
			public static class TableName
			{
				public const string T_GENERAL_OBJECT = "T_GENERAL_OBJECT";
			}
		}
		public static class Digital
		{
			public static class Dg_Plan_Source_Detail
			{
				public static class SqlKeyCommon
				{
					public const string SQL_GET_DATA = "";
				}
			}
		}
	}
}
