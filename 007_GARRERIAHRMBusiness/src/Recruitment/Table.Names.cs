// Names that Hr_Candidates_Info_New_Temp.AddressAndUpdate.cs, Hr_Candidates_Position_Manager.cs read as Table.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Table
	{
		public const string Inv_Area_Codes = "Inv_Area_Codes";
		public const string Inv_Districts = "Inv_Districts";
		public const string Inv_Provinces = "Inv_Provinces";
		public const string SCHEMA = "SCHEMA";
	}
}
