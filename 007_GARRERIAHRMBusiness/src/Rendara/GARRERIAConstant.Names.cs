// Names that Mes_Product.cs read as GARRERIAConstant.X.
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static partial class GARRERIAConstant
	{
		public const string ACTIONTYPE = "ACTIONTYPE";
		public const string ACTQTY = "ACTQTY";
		public const string AND = "";
		public const string BUSCATEG = "BUSCATEG";
		public const string CELL = "CELL";
		public const string CELLNAME = "CELLNAME";
		public const string CTIME = "CTIME";
		public const string CURESULT = "CURESULT";
		public const string CUSERID = "CUSERID";
		public const string CUSERNM = "CUSERNM";
		public const string ICODE = "ICODE";
		public const string ID = "ID";
		public const string IRACTNAME = "IRACTNAME";
		public const string IRNAME = "IRNAME";
		public const string ITEM = "ITEM";
		public const string ITEMTYPE = "ITEMTYPE";
		public const string LINENAME = "LINENAME";
		public const string LOSTS = "LOSTS";
		public const string LOTID = "LOTID";
		public const string MOQTY = "MOQTY";
		public const int NO = 0;
		public const string ORDER = "ORDER";
		public const string ORGID = "ORGID";
		public const string ORIGNO = "ORIGNO";
		public const int PO = 0;
		public const int POFF = 0;
		public const int PON = 0;
		public const string PREFIXID = "PREFIXID";
		public const string PROC = "PROC";
		public const string PROCLINE = "PROCLINE";
		public const string PROCNAME = "PROCNAME";
		public const string PRODDATE = "PRODDATE";
		public const string PRODWEEK = "PRODWEEK";
		public const string QR1 = "QR1";
		public const string QR2 = "QR2";
		public const string QTY = "QTY";
		public const string REFOPRID = "REFOPRID";
		public const string REFOPRNM = "REFOPRNM";
		public const string TAVH_MESPRODUCT = "TAVH_MESPRODUCT";
		public const int YES = 0;
	}
}
