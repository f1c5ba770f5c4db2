/*
 * Wraps the Hr_Candidates_Info_New table for the recruitment module on top of ObjectBase. Every
 * constructor passes the base that table name and ends with LoadFields. Most also call LoadData
 * first, and any filter value is set before that call. LoadData is skipped when isempty is true or
 * when a DataSet is given without a condition. SetRole ties the object to a CRUD function code.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New : ObjectBase
    {
        /// <summary>
        /// Set only by the candidate_id constructors, before LoadData runs; empty otherwise.
        /// </summary>
        public String CandidatesId = String.Empty;
        public String Candidates_Status = String.Empty;
        public String Rec_Job_Id = String.Empty;
        public String ListCandidatesId = String.Empty;
        private bool mFlag = false;
        private decimal mValue = 0;
        private string mText = String.Empty;
        private string mKey = "242933";

        public Hr_Candidates_Info_New(GARRERIAMain ftsmain): base(ftsmain, "Hr_Candidates_Info_New")
        {
            LoadData();
            LoadFields();
        }

        public Hr_Candidates_Info_New(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, "Hr_Candidates_Info_New")
        {
            // With isempty true, only LoadFields runs, so no data is loaded.
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Hr_Candidates_Info_New(GARRERIAMain ftsmain, Boolean isempty, Boolean nodanhmuc) : base(ftsmain, "Hr_Candidates_Info_New", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Hr_Candidates_Info_New(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Candidates_Info_New")
        {
            // No LoadData here; the object works from the DataSet passed to the base.
            LoadFields();
        }

        public Hr_Candidates_Info_New(GARRERIAMain ftsmain, DataSet ds, String condition)
            : base(ftsmain, ds, "Hr_Candidates_Info_New")
        {
            // Assigned before LoadData so the condition is in place when loading runs.
            this.Condittion = condition;
            LoadData();
            LoadFields();
        }

        public Hr_Candidates_Info_New(GARRERIAMain ftsmain, String candidate_id)
            : base(ftsmain, "Hr_Candidates_Info_New")
        {
            this.CandidatesId = candidate_id;
            LoadData();
            LoadFields();
        }

        public Hr_Candidates_Info_New(GARRERIAMain ftsmain, String candidate_id, bool nodanhmuc)
            : base(ftsmain, "Hr_Candidates_Info_New", nodanhmuc)
        {
            this.CandidatesId = candidate_id;
            LoadData();
            LoadFields();
        }

        public override void SetRole()
        {
            // Links this object to the CRUD function entry for candidate records.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_INFO_NEW;
        }
    }
}
