// Names that Dm_Uniform_Position.cs read as FieldNamesUniform_Position.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class FieldNamesUniform_Position
	{
		public const string Description = "";
		public const string Difference_Height = "Difference_Height";
		public const string Full_Shoe_Id = "Full_Shoe_Id";
		public const string Full_Uniform_Id = "Full_Uniform_Id";
		public const string Organization_id = "Organization_id";
		public const string Position_Id = "Position_Id";
		public const string Shoe_Price = "Shoe_Price";
		public const string Shoe_Size = "Shoe_Size";
		public const string Uniform_Group_Code = "Uniform_Group_Code";
		public const string Uniform_Height = "Uniform_Height";
		public const string Uniform_Id = "Uniform_Id";
		public const string Uniform_Price = "Uniform_Price";
		public const string Uniform_Shoes_Size = "Uniform_Shoes_Size";
		public const string Uniform_Size = "Uniform_Size";
	}
}
