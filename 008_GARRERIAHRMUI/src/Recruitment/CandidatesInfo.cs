/*
 * Holds a recruitment candidate's ID, email and name as three string properties, each a plain
 * pass-through to its own private field with no validation, so null or empty values are stored as
 * given.
 */
namespace GARRERIA.HRMUI.Recruitment
{
    public class CandidatesInfo
    {
        /// <summary>
        /// Sets nothing, so all three properties read null until assigned.
        /// </summary>
        public CandidatesInfo()
        {
        }

        string candidatesId;
        public string Candidates_ID
        {
            get { return candidatesId; }
            set { candidatesId = value; }
        }

        string candidatesEmail;
        public string Candidates_Email
        {
            get { return candidatesEmail; }
            set { candidatesEmail = value; }
        }

        string candidatesName;
        public string Candidates_Name
        {
            get { return candidatesName; }
            set { candidatesName = value; }
        }
    }
}
