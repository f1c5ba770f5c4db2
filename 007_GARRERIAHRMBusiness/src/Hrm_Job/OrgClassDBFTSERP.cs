/*
 * Carries two string values as plain read/write properties with no validation, parsing or other
 * logic; both stay null until assigned.
 */
namespace GARRERIA.HRMBusiness.Hrm_Job
{
    using System.Collections.Generic;

    /// <summary>
    /// Organization working
    /// </summary>
    public class OrgClassDBFTSERP
    {
        public OrgClassDBFTSERP()
        {
        }
        private string _mListChildOrg;

        /// <summary>
        /// List child org
        /// </summary>
        public string ListChildOrg
        {
            get { return _mListChildOrg; }
            set { _mListChildOrg = value; }
        }

        /// <summary>
        /// Backing field for JobClassStr; any string, including null or empty, is stored as given.
        /// </summary>
        private string _JobClassStr;
        public string JobClassStr
        {
            get { return _JobClassStr; }
            set { _JobClassStr = value; }
        }
    }
}
