// Names that Mes_Log_Adj_Po.cs read as GARRERIA_fieldname.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class GARRERIA_fieldname
	{
		public const string CODE_PO = "CODE_PO";
		public const string CODE_PO_NEW = "CODE_PO_NEW";
		public const string ERR_LOG = "ERR_LOG";
		public const string E_MAIL = "E_MAIL";
		public const string LOAI_PO = "LOAI_PO";
		public const string NGAY = "NGAY";
		public const string NOIDUNG = "NOIDUNG";
		public const string STATUS = "STATUS";
	}
}
