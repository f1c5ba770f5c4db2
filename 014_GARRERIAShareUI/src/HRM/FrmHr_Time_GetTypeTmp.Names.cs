// Table and column names that FrmHr_Time_GetTypeTmp reads as Ps.BaseData.HrDb.HrTime_GetTypeParam.X
// and ProSegmentTyp.ColumnName.X; each constant is the name it stands for.
namespace GARRERIA.ShareUI.HRM
{
	internal static class Ps
	{
		public static class BaseData
		{
			public static class HrDb
			{
				public static class HrTime_GetTypeParam
				{
					public static class Tables
					{
						public const string Tsl_GetTypeCategory = "Tsl_GetTypeCategory";
					}
					public static class ColumnName
					{
						public const string Tcategoryname = "Tcategoryname";
						public const string Tcategoryno = "Tcategoryno";
					}
				}
			}
		}
	}

	internal static class ProSegmentTyp
	{
		public static class ColumnName
		{
			public const string TSEGID = "TSEGID";
			public const string TSEGNAME = "TSEGNAME";
		}
	}
}
