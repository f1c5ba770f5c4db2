// Names that Job_Transaction.ShowHideAndSyncWithoutId.cs read as GlobalBase.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class GlobalBase
	{
		public const string C_COMMA = "C_COMMA";
		public const string C_ISVISIABLE = "C_ISVISIABLE";
		public static readonly System.Data.DataRow DR_NOT_FOUND = null;
	}
}
