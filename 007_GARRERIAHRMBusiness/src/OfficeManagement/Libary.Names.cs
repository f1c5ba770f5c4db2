// Names that Ofm_Equipment_Provide.cs read as Libary.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Libary
	{
		public const string AND_OPERATION = "AND_OPERATION";
		public const string IN_OPERATION = "IN_OPERATION";
		public const string LIKE_OPERATION = "LIKE_OPERATION";
	}
}
