// Names that GetDm_MBO.cs read as ResourceDefaultCaptionsTableColumns.X.
namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
	internal static partial class ResourceDefaultCaptionsTableColumns
	{
		public const string FieldCode = "FieldCode";
		public const string FieldName = "FieldName";
	}
}
