// Names that Hr_Building_Maintenance.cs read as ObjField.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class ObjField
	{
		public const string CodeField = "CodeField";
	}
}
