// Names that Rpt_MELTETIX_Service_Bill_Payment.cs read as MELTETIX.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class MELTETIX
	{
		public static class ENM
		{
			public static class MELTETIX_Enum
			{
				public static class CRHVARIABLE
				{
					public const string STATUS = "STATUS";
				}
			}
		}
	}
}
