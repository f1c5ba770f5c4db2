// Names that Rpt_Evaluation_Plan_Org.cs read as TYPE_OF_RESOURCE.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class TYPE_OF_RESOURCE
	{
		public const string IMAGE = "IMAGE";
	}
}
