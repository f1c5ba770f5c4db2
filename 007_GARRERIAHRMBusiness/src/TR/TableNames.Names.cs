// Names that Job_Collection_View_New.cs, Job_Colllection_New.cs read as TableNames.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class TableNames
	{
		public const string forJobCollection_New = "forJobCollection_New";
		public const string forJobCollection_view_new = "forJobCollection_view_new";
	}
}
