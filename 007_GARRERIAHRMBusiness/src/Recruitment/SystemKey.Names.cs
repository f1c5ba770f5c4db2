// Names that Hr_Candidates_Info_New_Temp.AddressAndUpdate.cs read as SystemKey.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class SystemKey
	{
		public const string Candidates_ID_Prefix = "Candidates_ID_Prefix";
	}
}
