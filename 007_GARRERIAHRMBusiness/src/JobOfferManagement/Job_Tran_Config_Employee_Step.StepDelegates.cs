/*
 * Declares two delegate signatures, nested in the partial step class, for callbacks that take one
 * data row.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;



namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config_Employee_Step : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Receives the row together with a second table to read from.
        /// </summary>
        public delegate void SetStep(DataRow row, DataTable dt_expire);
        /// <summary>
        /// Maps one row to eStep values keyed by integer.
        /// </summary>
        public delegate Dictionary<int, eStep> eStepDelegate(DataRow row);
    }
}
