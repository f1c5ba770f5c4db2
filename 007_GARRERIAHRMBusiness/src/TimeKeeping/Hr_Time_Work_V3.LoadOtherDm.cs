/*
 * Loads the lookup tables that the time-work V3 screen reads from its shared DataSet, and picks
 * the security function that governs access to it. LoadOtherDm adds each lookup table only when
 * the DataSet does not already hold it, and does nothing when NoDanhmuc is set. RefreshDm reloads
 * departments filtered by organization, reloads several other lookups without any existence check,
 * and then appends the workday-type table. Both loaders pass the same DataSet to TableManager, so
 * the tables they load end up side by side.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : ObjectBase
    {
        #region Function SetRole
        /// <summary>
        /// Picks exactly one access model: the new security check sets mMIRORIAFunction, the other
        /// sets GARRERIAFunction. Only one of the two fields is assigned on each call.
        /// </summary>
        public override void SetRole()
        {

            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_V3;   //cập nhật V2
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_WORK;   //cập nhật
            }
        }
        #endregion


        #region Function LoadOtherDm
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, every load is skipped and the DataSet keeps only the tables
            // it already had.
            if (!this.NoDanhmuc)
            {
                // IndexOf returns -1 for a missing table, so an absent table passes this check
                // whenever idx is 0 or more. A table found at an index of idx or beyond is left as
                // it is.
                if (this.DataSet.Tables.IndexOf(Hr_Employee.mc_TableName) < Hr_Employee.idx)
                {
                    // The arguments are the table name, its key column and a second column, here
                    // the employee ID. The same pattern repeats for the lookups below.
                    DataTable dtbEmployee = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Employee.mc_TableName, Hr_Employee.mc_ID, Hr_Employee.mc_EmployeeId);
                }

                if (this.DataSet.Tables.IndexOf(Hr_Time_Timekeeping.mc_TableName) < Hr_Time_Timekeeping.idx)
                {
                    DataTable dtbTimeTimkeeping = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Time_Timekeeping.mc_TableName, Hr_Time_Timekeeping.mc_Id, Hr_Time_Timekeeping.mc_EmployeeId);
                }

                if (this.DataSet.Tables.IndexOf(Hr_Department.mc_TableName) < Hr_Department.idx)
                {
                    DataTable dtb = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Department.mc_TableName, Hr_Department.mc_Key_ID, Hr_Department.mc_DepartmentId);
                }

                if (this.DataSet.Tables.IndexOf(Hr_Position.mc_TableName) < Hr_Position.idx)
                {
                    DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Position.mc_TableName, Hr_Position.mc_Key_ID, Hr_Position.mc_PositionId);
                }

                if (this.DataSet.Tables.IndexOf(Hr_Employee_Type.mc_TableName) < Hr_Employee_Type.idx)
                {
                    DataTable dtb = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Employee_Type.mc_TableName, Hr_Employee_Type.mc_Key_ID, Hr_Employee_Type.mc_EmployeeTypeId);
                }

                if (this.DataSet.Tables.IndexOf(Hr_Con_Contract.mc_TableName) < Hr_Con_Contract.idx)
                {
                    // Contracts are loaded here with ContractName as the second column, while
                    // RefreshDm uses Code.
                    DataTable dtb = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Con_Contract.mc_TableName, Hr_Con_Contract.mc_ID, Hr_Con_Contract.mc_ContractName);
                }

                if (this.DataSet.Tables.IndexOf(Hr_Istype_WorkDay.mc_TableName) < Hr_Istype_WorkDay.idx)
                {
                    // Workday types come from a shared business helper and are added straight to
                    // the collection rather than through TableManager. Tables.Add throws if a
                    // table with the same name is already present, which this guard prevents.
                    this.DataSet.Tables.Add(GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DM_WORKDAY_TYPE(this.GARRERIAMain));
                }

                if (this.DataSet.Tables.IndexOf(Hr_Time_Shift.mc_TableName) < Hr_Time_Shift.idx)
                {
                    DataTable dtb = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Time_Shift.mc_TableName, Hr_Time_Shift.mc_Id, Hr_Time_Shift.mc_ShiftName);
                }

            }

        }
        #endregion

        #region Function RefreshDm
        /// <summary>
        /// Hàm load lại các dm, thuong dùng khi master khác nhau, khi đó các dm bị "clear", (khác với rs_Connect)
        /// </summary>
        public override void RefreshDm()
        {
            // With several organizations, departments are limited to org functions listed as child
            // functions in org-chart rows that match GetOrganizationFilter(). For example, a
            // filter F produces "OrgFuncID in ( Select IDChildFunc From OrgChart Where F)".
            if (this.GARRERIAMain.IsMultiOrganization)
            {
                string moreWhere = Hr_Department.mc_Key_OrgFuncID + " in ( Select "
                   + Hr_OrgChart.mc_IDChildFunc + " From " + Hr_OrgChart.mc_TableName + " Where " + GetOrganizationFilter() + ")";

                // The multi-organization call passes the filter text from GetOrganizationFilter()
                // in the slot where the single-organization branch passes the org-function column
                // name.
                DataTable dtbDm = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, Hr_Department.mc_TableName, Hr_Department.mc_Key_ID, GetOrganizationFilter(), moreWhere);
            }
            else
            {
                // With a single organization, departments are limited to the logged-in account's
                // company ID, which is written into the clause as a quoted literal.
                string moreWhere = Hr_Department.mc_Key_OrgFuncID + " = '" + GARRERIAAccount.CompanyId + "' ";
                DataTable dtbDm = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, Hr_Department.mc_TableName, Hr_Department.mc_Key_ID, Hr_Department.mc_Key_OrgFuncID, moreWhere);
            }


            // Unlike LoadOtherDm, these lookups are reloaded with no check for an existing table.
            DataTable dtProfileRule = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_ProfileRule.mc_TableName, Hr_ProfileRule.mc_ProfileRuleId, Hr_ProfileRule.mc_Code);
            // This loads the department table again, this time with the org-function column as the
            // second column.
            DataTable dtEmployeeGrade = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Department.mc_TableName, Hr_Department.mc_Key_ID, Hr_Department.mc_Key_OrgFuncID);
            DataTable dtbEmployeeType = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Employee_Type.mc_TableName, Hr_Employee_Type.mc_Key_ID, Hr_Employee_Type.mc_Key_OrgFuncID);
            DataTable dtbContractType = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Con_Contract.mc_TableName, Hr_Con_Contract.mc_ID, Hr_Con_Contract.mc_Code);

            //dm ca
            DataTable dtbShift = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Time_Shift.mc_TableName, Hr_Time_Shift.mc_Id, Hr_Time_Shift.mc_ShiftName);

            //dm ngày công
            DataSet.Tables.Add(GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DM_WORKDAY_TYPE(this.GARRERIAMain));
        }
        #endregion




    }
}
