/*
 * Plain data holders for forwarding records. Forward_Project exposes an array of
 * ForwardProject_Rows through Table. Each row keeps a date, from, to, id, name and note as
 * strings. There is no validation or logic.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Forward_Project
    {
        /// <summary>
        /// The setter stores the caller's array itself without copying it, and the field stays null
        /// until Table is set.
        /// </summary>
        private ForwardProject_Rows[] info;

        public ForwardProject_Rows[] Table
        {
            get { return info; }
            set { info = value; }
        }
    }


    public class ForwardProject_Rows
    {
        /// <summary>
        /// The date is held as a string, so callers handle its format and any parsing.
        /// </summary>
        private string forward_date;
        private string forward_from;
        private string forward_to;
        private string forward_id;
        private string forward_name;
        private string note;

        public string FORWARD_DATE
        {
            get { return forward_date; }
            set { forward_date = value; }
        }

        public string FORWARD_FROM
        {
            get { return forward_from; }
            set { forward_from = value; }
        }

        public string FORWARD_TO
        {
            get { return forward_to; }
            set { forward_to = value; }
        }

        public string FORWARD_ID
        {
            get { return forward_id; }
            set { forward_id = value; }
        }

        public string FORWARD_NAME
        {
            get { return forward_name; }
            set { forward_name = value; }
        }

        public string NOTE
        {
            get { return note; }
            set { note = value; }
        }
    }
}
