// Names that MELTETIX_Service_Bill_Payment.cs read as MELTETIXFields.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class MELTETIXFields
	{
		public const string AMOUNT = "AMOUNT";
		public const string APPROVER = "APPROVER";
		public const string BALANCE = "BALANCE";
		public const string CANCELER = "CANCELER";
		public const string CODE = "CODE";
		public const string CREATOR = "CREATOR";
		public const string DATE_APPROVE = "DATE_APPROVE";
		public const string DATE_CANCEL = "DATE_CANCEL";
		public const string DATE_CREATE = "DATE_CREATE";
		public const string DISCOUNT_ORDER = "DISCOUNT_ORDER";
		public const string E_FILE = "E_FILE";
		public const string ID = "ID";
		public const string ID_APPROVER = "ID_APPROVER";
		public const string ID_CALCULATE = "ID_CALCULATE";
		public const string ID_CANCELER = "ID_CANCELER";
		public const string ID_CREATOR = "ID_CREATOR";
		public const string ID_CUSTOMER = "ID_CUSTOMER";
		public const string MONTH = "MONTH";
		public const string MONTH_USED = "MONTH_USED";
		public const string NAME = "NAME";
		public const string NOTES = "NOTES";
		public const string NUMBER = "NUMBER";
		public const string PAYMENT = "PAYMENT";
		public const string PAY_BY = "PAY_BY";
		public const string QR_CODE = "QR_CODE";
		public const string REG_NO = "REG_NO";
		public const string SOURCE = "SOURCE";
		public const string STATUS = "STATUS";
		public const string TIME = "TIME";
		public const string USED = "USED";
		public const string WEEK = "WEEK";
		public const string YEAR = "YEAR";
	}
}
