// Names that Hr_Candidates_Info_New_Temp.AddressAndUpdate.cs read as Inv_Districts_Object.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Inv_Districts_Object
	{
		public const string ID = "ID";
		public const string NAME_VN_NEW = "NAME_VN_NEW";
	}
}
