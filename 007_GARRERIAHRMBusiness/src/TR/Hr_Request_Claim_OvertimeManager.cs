/*
 * Builds the overtime claim master and detail objects on the manager's DataSet and registers both
 * in ObjectList. It then names the master's transaction id, number and date columns and registers
 * default values. Lookup tables come from the master's LoadData, since the Dm methods here are
 * empty.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
    
using GARRERIA;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.TR
{
    /// <summary>
	/// Summary description for Hr_Request_Claim_OvertimeManager.
	/// </summary>
	public class Hr_Request_Claim_OvertimeManager : ManagerBase
    {
        string mType;

        public Hr_Request_Claim_Overtime mHr_Request_Claim_Overtime;

        public Hr_Request_Claim_Overtime_Detail mHr_Request_Claim_Overtime_Detail;

        public Hr_Request_Claim_OvertimeManager(GARRERIAMain ftsmain, string tranid, string type)
            : base(ftsmain, tranid)
        {
            mType = "Hr_Request_Claim_Overtime";
            // The master object receives the caller's type argument.
            mType = type;
            IsOrganizationFilter = true;

            // Both objects get the manager's DataSet and an empty condition, so their tables and
            // lookups live in one DataSet.
            mHr_Request_Claim_Overtime = new Hr_Request_Claim_Overtime(GARRERIAMain, DataSet, tranid, mType, "");
            mHr_Request_Claim_Overtime.LoadDefaultValue(TranId); 
            mHr_Request_Claim_Overtime_Detail = new Hr_Request_Claim_Overtime_Detail(GARRERIAMain, DataSet, "");
            mHr_Request_Claim_Overtime_Detail.LoadDefaultValue(TranId); 

            ObjectList.Add(mHr_Request_Claim_Overtime);
            ObjectList.Add(mHr_Request_Claim_Overtime_Detail);

            LoadDm();

            // These names match columns declared in the master's LoadFields.
            TranIdField = "TransId";
            TranNoField = "TransNo";
            TranDateField = "TransDate";
          
            RegisterDefaultValues();
        }

        protected override void InsertDefaultConfigs()
        {
            // Three program settings, each defaulting to false.
            InsertConfigValue("Clear Detail After Add Master", "Config Program", false);
            InsertConfigValue("Copy Master Value To Detail", "Config Program", false);
            InsertConfigValue("Delete Detail With Zero Value", "Config Program", false);
        }

        /// <summary>
        /// Empty, so the LoadDm call in the constructor adds nothing; lookups come from the
        /// master's LoadOtherDm.
        /// </summary>
        public override void LoadDm()
        {
           
        }

        public override void RefreshDm()
        {
            
        }

        public void RefreshDataDm()
        {
            
        }   
    }
}
