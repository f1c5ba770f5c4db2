// Names that Hr_Candidates_Info_New_Temp.AddressAndUpdate.cs read as Source.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Source
	{
		public const string Hr_Candidates_Info_New_Temp = "Hr_Candidates_Info_New_Temp";
	}
}
