/*
 * Binds a partial ObjectBase subclass to the HR_CANDIDATES_INFO table. Its five constructors
 * differ in whether LoadData runs and in what is set before it runs. Every constructor calls
 * LoadFields last, and SetRole picks the permission entry according to the security mode.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System.Data;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New_Temp : ObjectBase
    {
        public Hr_Candidates_Info_New_Temp(GARRERIAMain ftsmain) : base(ftsmain, Tables.HR_CANDIDATES_INFO)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, so only LoadFields runs.
        /// </summary>
        public Hr_Candidates_Info_New_Temp(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, Tables.HR_CANDIDATES_INFO)
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Works on the supplied DataSet and never calls LoadData.
        /// </summary>
        public Hr_Candidates_Info_New_Temp(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Tables.HR_CANDIDATES_INFO)
        {
            LoadFields();
        }

        public Hr_Candidates_Info_New_Temp(GARRERIAMain ftsmain, DataSet ds, string condition)
            : base(ftsmain, ds, Tables.HR_CANDIDATES_INFO)
        {
            // Condittion is assigned before LoadData is called, so the condition is already in
            // place for that call.
            Condittion = condition;
            LoadData();
            LoadFields();
        }

        public Hr_Candidates_Info_New_Temp(GARRERIAMain ftsmain, string candidate_id) : base(ftsmain, Tables.HR_CANDIDATES_INFO)
        {
            // The candidate id is stored before LoadData runs.
            CandidatesId = candidate_id;
            LoadData();
            LoadFields();
        }

        private string candidates_id = string.Empty;

        private string m_DocumentFileName = string.Empty;

        private string m_DocumentFilePath = string.Empty;

        public string CandidatesId
        {
            get { return candidates_id; }
            set { candidates_id = value; }
        }

        private bool m_IsDocumentHasFile = false;

        public override void SetRole()
        {
            // When IsCheckSecurityNew is false, the older GARRERIA function entry is used;
            // otherwise the CRUD entry from the MIRORIA collection is set.
            if (!GARRERIAMain.IsCheckSecurityNew) GARRERIAFunction = GARRERIAFunctionCollection.HR_CANDIDATES_INFO;
            else mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_INFO_NEW;
        }
    }
}
