// Names that Dm_Uniform_Position.cs read as TableNamesUniform.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class TableNamesUniform
	{
		public const string Dm_Uniform = "Dm_Uniform";
		public const string Dm_Uniform_Group = "Dm_Uniform_Group";
		public const string Dm_Uniform_Size_Position = "Dm_Uniform_Size_Position";
		public const string Uniform_Position = "Uniform_Position";
	}
}
