/*
 * Translates a single-letter step code ("E", "R" or "S") into the matching Job_Tran_Step_Type
 * constant for the step's status.
 */
using DevExpress.XtraScheduler;
using static GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New.Job_Tran_Statistics;

namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
    public partial class Job_Tran_Step: GARRERIA.Base.Classes.ObjectBase
    {
        private static string GetStatus(string lstrStepType)
        {
            // Stays empty when no case matches, so null, lowercase or unknown codes return ""
            // rather than throwing.
            string lstrType = "";
            switch (lstrStepType)
            {
                case "E":
                    lstrType = Job_Tran_Step_Type.END;
                    break;
                case "R":
                    lstrType = Job_Tran_Step_Type.RUN;
                    break;
                case "S":
                    lstrType = Job_Tran_Step_Type.START;
                    break;
            }
            return lstrType;
        }
    }
}
