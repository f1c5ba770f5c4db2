// Names that Hr_Candidates_Info_New_Temp.AddressAndUpdate.cs read as Hr_Candidates_Info_Object_Temp.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Candidates_Info_Object_Temp
	{
		public const string ADDRESS_DETAIL = "ADDRESS_DETAIL";
		public const string CANDIDATES_ID = "CANDIDATES_ID";
		public const string COMMUNES_ID = "COMMUNES_ID";
		public const string DISTRICT_ID = "DISTRICT_ID";
		public const string DateIn = "DateIn";
		public const string PROVINCES_ID = "PROVINCES_ID";
		public const string YearIn = "YearIn";
	}
}
