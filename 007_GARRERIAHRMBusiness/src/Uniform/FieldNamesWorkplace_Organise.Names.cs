// Names that Dm_Uniform_Position.cs read as FieldNamesWorkplace_Organise.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class FieldNamesWorkplace_Organise
	{
		public const string Organization_ID = "Organization_ID";
	}
}
