// Names that Dm_Line.cs read as ViewStrings.X.
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static partial class ViewStrings
	{
		public const string Load_Dm_Line = "Load_Dm_Line";
	}
}
