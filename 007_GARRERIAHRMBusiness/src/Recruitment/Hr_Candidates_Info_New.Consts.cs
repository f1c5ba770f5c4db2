// Members that Hr_Candidates_Info_New reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Info_New
	{
		public const string CandidatesName = "CandidatesName";
		public const string LibFTSRECRUITPREFIX = "LibFTSRECRUITPREFIX";
		public const string Not_Get_Job_Search = "Not_Get_Job_Search";
		public bool c318d65e171e6f377f8f47c83e23b4a7d;
		public string c96c44b3bf9682fbf17f9cfcf5b2b879e;
		public readonly string cc15dcdd69fe85a691d1532b3646362dd = "";
		public decimal cfcae5b111c63339e9816fe114f8a3947;
		public string mCandidatesId;
		public const string mKeyFormat = "mKeyFormat";
		public bool mNotReCheck;
		public decimal mPrKey;
	}
}
