// Names that Rq_Advance_Payment_Manager.cs read as Bd_Common_View.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Bd_Common_View
	{
		public const string SP_NAME = "SP_NAME";
		public const string TABLE_NAME = "Bd_Common_View";
	}
}
