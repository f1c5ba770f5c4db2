// Names that Status_TS.cs read as Types.X: the column types of its DataTables.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Types
	{
		public static readonly System.Type String = typeof(string);
	}
}
