// The field names Recruitment/Hr_Candidates_Position_Manager.cs reads as Hr_Candidates_Position.X and no
// piece of the class declares. STATUS_FIELD and CANDIDATE_ID are the Status and Candidates_ID columns
// of LoadFields; the other fields are not among the columns LoadFields lists, so each is its own name.
namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Position
    {
        public const string STATUS_FIELD = "Status";
        public const string CANDIDATE_ID = "Candidates_ID";
        public const string TEST_FIELD = "TEST_FIELD";
        public const string INTERVIEW_FIELD = "INTERVIEW_FIELD";
        public const string TRAN_DATE_FIELD = "TRAN_DATE_FIELD";
        public const string TRAN_NO_FIELD = "TRAN_NO_FIELD";
        public const string TRAN_ID_FIELD = "TRAN_ID_FIELD";
    }
}
