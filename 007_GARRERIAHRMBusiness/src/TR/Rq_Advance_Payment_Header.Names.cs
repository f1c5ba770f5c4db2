// Names that Rq_Advance_Payment_Manager.cs read as Rq_Advance_Payment_Header.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Rq_Advance_Payment_Header
	{
		public const string PROJECT_ID = "PROJECT_ID";
		public const string TRAN_DATE = "TRAN_DATE";
		public const string TRAN_NO = "TRAN_NO";
	}
}
