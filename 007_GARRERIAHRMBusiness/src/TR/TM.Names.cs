// Names that TimeSheet_Approve.cs read as TM.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class TM
	{
		public static class ReadClass
		{
			public static class Read
			{
				public const string SelectHR_Emp = "SelectHR_Emp";
				public const string SqlString = "";
			}
		}
	}
}
