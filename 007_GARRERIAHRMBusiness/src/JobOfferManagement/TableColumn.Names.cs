// Names that Job_Transaction.SycnMsgAndAddChecked.cs read as TableColumn.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class TableColumn
	{
		public const string CreateDate = "CreateDate";
		public const string Description = "";
		public const string Description2 = "";
		public const string FrKey = "FrKey";
		public const string JobTranDate = "JobTranDate";
		public const string Line = "Line";
		public const string ObjectKey = "ObjectKey";
		public const string ReferenceFrKey = "ReferenceFrKey";
		public const string TranDate = "TranDate";
	}
}
