// Names that Rpt_Evaluation_Protocol.cs read as FieldNames.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class FieldNames
	{
		public const string EvalDate = "EvalDate";
	}
}
