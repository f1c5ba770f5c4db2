// Names that MELTETIX_Supplier_Products_Services.cs read as AppField.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class AppField
	{
		public const string BANK1 = "BANK1";
		public const string BANKNUMBER = "BANKNUMBER";
		public const string BIRTHDAY = "BIRTHDAY";
		public const string BUSSNISSCODE = "BUSSNISSCODE";
		public const string CODE = "CODE";
		public const string DESCRIPTION = "";
		public const string DISCOUNTTYPE = "DISCOUNTTYPE";
		public const string DISCOUNTVALUE = "DISCOUNTVALUE";
		public const string DKKD = "DKKD";
		public const string EMAIL = "EMAIL";
		public const string FACEBOOK = "FACEBOOK";
		public const string FAXNUMBER = "FAXNUMBER";
		public const string GENDER = "GENDER";
		public const string GIRO = "GIRO";
		public const string ID = "ID";
		public const string INVOICEADDRESS = "INVOICEADDRESS";
		public const string INVOICEAREA = "INVOICEAREA";
		public const string INVOICEEMAIL = "INVOICEEMAIL";
		public const string INVOICENAME = "INVOICENAME";
		public const string INVOICENUMBER = "INVOICENUMBER";
		public const string LASTSDATE = "LASTSDATE";
		public const string LEGALPERSON = "LEGALPERSON";
		public const string MOBILEPHONE1 = "MOBILEPHONE1";
		public const string NAME1 = "NAME1";
		public const string NAME2 = "NAME2";
		public const string NAME3 = "NAME3";
		public const string OFFICIALCONTACT = "OFFICIALCONTACT";
		public const string PAYMENTTERM = "PAYMENTTERM";
		public const string PHONENUMBER = "PHONENUMBER";
		public const string POSITION = "POSITION";
		public const string REMARK = "REMARK";
		public const string REPRESENTATIVE = "REPRESENTATIVE";
		public const string SALEAREA = "SALEAREA";
		public const string TAXCODE = "TAXCODE";
	}
}
