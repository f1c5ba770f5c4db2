/*
 * Coordinates a leave transaction as a header and detail pair that share the manager's DataSet.
 * The constructor builds both objects, loads their default values for the transaction id and
 * registers them in ObjectList. It then loads lookups and names the id, number and date columns
 * before registering defaults. InsertDefaultConfigs supplies three configuration entries.
 */
namespace GARRERIA.HRMBusiness.HR
{
    using System;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Tools;
    using GARRERIA.Global;
    using System.Windows.Forms;
    using GARRERIA.Base.Classes;

    public class Hr_Employee_Leave_ManManager : ManagerBase
    {
        public Hr_Employee_Leave_Man mHr_Employee_Leave_Man;
        public Hr_Employee_Leave_Man_Detail mHr_Employee_Leave_Man_Detail;

        //local
        private string type = "";

        public Hr_Employee_Leave_ManManager(GARRERIAMain ftsmain, 
            string tranid, string type) :
            base(ftsmain, tranid)
        {
            this.type = "";
            this.type = type;
            // Switches organization filtering on, since the expression evaluates to true.
            this.IsOrganizationFilter = (System.Convert.ToInt32("1")) != (System.Convert.ToInt32("0"));

            this.mHr_Employee_Leave_Man = new Hr_Employee_Leave_Man(base.GARRERIAMain, base.DataSet, tranid);
            this.mHr_Employee_Leave_Man.LoadDefaultValue(base.TranId);

            this.mHr_Employee_Leave_Man_Detail = new Hr_Employee_Leave_Man_Detail(base.GARRERIAMain, base.DataSet);
            this.mHr_Employee_Leave_Man_Detail.LoadDefaultValue(base.TranId);

            // The header is added before the detail, so ObjectList holds them in that order.
            base.ObjectList.Add(this.mHr_Employee_Leave_Man);
            base.ObjectList.Add(this.mHr_Employee_Leave_Man_Detail);

            this.LoadDm();

            this.TranIdField = "TranId";
            this.TranNoField = "TranNo";
            this.TranDateField = "TranDate";

            this.RegisterDefaultValues();
        }

        protected override void InsertDefaultConfigs()
        {
            // Both form flags default to Y, and the organization defaults to the user's
            // OrganizationID. Each call passes a flag that evaluates to true.
            this.InsertConfigValue("Hr_Employee_Leave_Man_IsAddField", "Y", (System.Convert.ToInt32("1")) != (System.Convert.ToInt32("0")));
            this.InsertConfigValue("Hr_Employee_Leave_Man_IsFormEntry", "Y", (System.Convert.ToInt32("1")) != (System.Convert.ToInt32("0")));
            this.InsertConfigValue(ConfigKeys.DefaultOrganizationId, this.GARRERIAMain.UserInfo.OrganizationID, (System.Convert.ToInt32("1")) != (System.Convert.ToInt32("0")));
        }
    }

}
