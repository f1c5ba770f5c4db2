// Names that Hr_Candidates_Info_New_Temp.AddressAndUpdate.cs read as Inv_Provinces_Object.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Inv_Provinces_Object
	{
		public const string NAME_VN = "NAME_VN";
		public const string PROVINCES_ID = "PROVINCES_ID";
	}
}
