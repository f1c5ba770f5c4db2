// Names that Job_Tran_File_Attach.cs read as StringConstant.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class StringConstant
	{
		public const string FieldKey = "FieldKey";
		public const string FieldParentKey = "FieldParentKey";
		public const string OrderByDefault = "OrderByDefault";
		public const string ParamInJobTranId = "ParamInJobTranId";
		public const string ParamInPrKeyReference = "ParamInPrKeyReference";
		public const string ParamQuery = "";
		public const string SqlConditionParameter = "";
		public const string TableAlients2 = "TableAlients2";
		public const string WhereDefault = "WhereDefault";
	}
}
