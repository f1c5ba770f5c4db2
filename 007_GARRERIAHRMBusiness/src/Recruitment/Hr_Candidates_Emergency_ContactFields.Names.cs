// Names that Hr_Candidates_Emergency_Contact.cs read as Hr_Candidates_Emergency_ContactFields.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Candidates_Emergency_ContactFields
	{
		public const string BIRTHDAY = "BIRTHDAY";
		public const string CANDIDATES_ID = "CANDIDATES_ID";
		public const string COUNTRY_LOCATION_ID = "COUNTRY_LOCATION_ID";
		public const string COUNTRY_RELATIVES_CHANGE_SETTLE_ID = "COUNTRY_RELATIVES_CHANGE_SETTLE_ID";
		public const string DISTRICT_LOCATION_ID = "DISTRICT_LOCATION_ID";
		public const string DISTRICT_RELATIVES_CHANGE_SETTLE_ID = "DISTRICT_RELATIVES_CHANGE_SETTLE_ID";
		public const string EMERGENCY_PHONE_NUMBER = "EMERGENCY_PHONE_NUMBER";
		public const string EMERGENCY_RELATIVES_IDS = "EMERGENCY_RELATIVES_IDS";
		public const string E_MAIL = "E_MAIL";
		public const string FULLNAME = "FULLNAME";
		public const string HAMLET_HOUSENUMNER_STREET_ID = "HAMLET_HOUSENUMNER_STREET_ID";
		public const string HAMLET_HOUSENUMNER_STREET_RELATIVE_CHANGE_SETTLE = "HAMLET_HOUSENUMNER_STREET_RELATIVE_CHANGE_SETTLE";
		public const string OTHER_CONTACTS = "OTHER_CONTACTS";
		public const string PERMANENTNTLY_RESIDENCE = "PERMANENTNTLY_RESIDENCE";
		public const string PHONE_NUMBER = "PHONE_NUMBER";
		public const string RELATIVES_CHANGE_SETTLEMENTS = "RELATIVES_CHANGE_SETTLEMENTS";
		public const string SEX = "SEX";
		public const string STATE_LOCATION_ID = "STATE_LOCATION_ID";
		public const string STATE_RELATIVES_CHANGE_SETTLE_ID = "STATE_RELATIVES_CHANGE_SETTLE_ID";
	}
}
