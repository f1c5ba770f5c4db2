// Names that Dm_Uniform_Position.cs read as FieldNamesUniform_Size_Position.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class FieldNamesUniform_Size_Position
	{
		public const string Organization_id = "Organization_id";
	}
}
