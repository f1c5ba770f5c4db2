// Names that Job_Transaction.SycnMsgAndAddChecked.cs read as Utility.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Utility
	{
		public static readonly System.Data.DataRow NullDataRow = null;
	}
}
