// Names that Hr_Candidates_Info_New_Temp.AddressAndUpdate.cs read as Hr_Candidates_Info_Object.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Candidates_Info_Object
	{
		public const string CANDIDATE_REC_STATUS = "CANDIDATE_REC_STATUS";
	}
}
