// Names that Hr_Recruitment_Round.3.cs read as DynamicQueryBuilder.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class DynamicQueryBuilder
	{
		public const string Object_AND = "Object_AND";
		public const string Object_ORDER_DATE_ASC = "Object_ORDER_DATE_ASC";
	}
}
