// Names that Hr_Building_Provider_Manager.cs read as ColumnName.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class ColumnName
	{
		public const string ClassNameCode = "ClassNameCode";
	}
}
