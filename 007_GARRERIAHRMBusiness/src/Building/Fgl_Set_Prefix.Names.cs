// Names that Hr_Contract_Provider_Manager.cs read as Fgl_Set_Prefix.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class Fgl_Set_Prefix
	{
		public const string CodeField = "CodeField";
		public const string IdField = "IdField";
		public const string NameField = "NameField";
		public const string TableName = "Fgl_Set_Prefix";
	}
}
