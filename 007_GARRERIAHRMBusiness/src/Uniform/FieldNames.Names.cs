// Names that Dm_Uniform_Position.cs read as FieldNames.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class FieldNames
	{
		public const string Organization_Name = "Organization_Name";
	}
}
