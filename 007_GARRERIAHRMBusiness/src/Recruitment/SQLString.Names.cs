// Names that Hr_Candidates_Info_New_Temp.6.cs read as SQLString.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class SQLString
	{
		public const string Inv_Area_Codes_SelectByPK = "Inv_Area_Codes_SelectByPK";
		public const string Inv_Districts_SelectByPK = "Inv_Districts_SelectByPK";
		public const string Inv_Provinces_SelectByPK = "Inv_Provinces_SelectByPK";
	}
}
