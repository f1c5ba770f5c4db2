// Names that Hr_Building_Maintenance.cs read as ObjTable.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class ObjTable
	{
		public const string TableBp = "TableBp";
	}
}
