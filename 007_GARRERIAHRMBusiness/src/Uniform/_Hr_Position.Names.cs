// Names that Hr_Criteria_Result_Temp.Partial1.cs read as _Hr_Position.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class _Hr_Position
	{
		public const string TableName = "_Hr_Position";
		public static class FieldName
		{
			public const string Position_Uni_Guid = "Position_Uni_Guid";
		}
	}
}
