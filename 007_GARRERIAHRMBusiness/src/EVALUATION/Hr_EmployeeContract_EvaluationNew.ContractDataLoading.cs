/*
 * Fills the contract-evaluation table named TableName inside the shared DataSet and points
 * DataTable at it. Each loader takes a SQL text constant and fills its placeholders, either by
 * string replacement or by splitting the text into words and overwriting words at fixed TP_
 * indices. It then adds bound parameters and calls LoadDataSet. LoadDataByStep shapes its query
 * from listPrKey, isManager and Employee_Id. GetPeriodContractType reads a contract-types table
 * that must already be in the same DataSet.
 */
using System;
using System.Linq;
using System.Data;
using GARRERIA.Base.Classes; using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_EmployeeContract_EvaluationNew:ObjectBase
    {



        /// <summary>
        /// Loads the rows for a list of keys. The key list and the organisation list are spliced
        /// into the SQL text by Replace, and only the transaction status is bound as a parameter.
        /// </summary>
        public void LoadDataWithPrKeyContract(string list_pr_key)
        {
            list_pr_key = GARRERIA.Base.Utilities.Functions.PopulateString(list_pr_key);

            string sSql = GARRERIA.Base.Global.SQL.HRMBusiness.EVALUATION.HR_EMPLOYEECONTRACT_EVALUATION_NEWSELECTPAGE;
            sSql = sSql.Replace(GARRERIA.Base.Global.SQL.HRMBusiness.Identity.LIST_PR_KEY, list_pr_key);
            sSql = sSql.Replace(GARRERIA.Base.Global.SQL.HRMBusiness.Identity.LIST_USER_LEVEL,GARRERIA.HRMBusiness.Organization_Management.ListOrgs);

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.Base.Global.SQL.HRMBusiness.Identity.TRANSTATUSID, DbType.Decimal, Job_Tran_Status_Id);
            // Clearing the existing rows first keeps rows from an earlier load from staying
            // alongside the newly loaded ones.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public void LoadDataByStep()
        {
            // Stays false if the system variable is missing or cannot be converted to a boolean,
            // because the exception is swallowed.
            bool app_password = false;
            try
            {
                app_password = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(Base.Global.SQL.SYSTEM.HR_REPORT_APP_PASSWORD));
            }
            catch { };


            // DataTable must already reference a table here, for example one set by LoadEmptyData
            // or an earlier load.
            DataTable.Clear();
            // The template is split on SPACE, and the words at the TP_ indices are replaced, so
            // each index must match a placeholder word's position. Adding or removing words in the
            // template shifts every slot.
            string[] ar = GARRERIA.Base.Global.SQL.HRMBusiness.EVALUATION.HR_EMPLOYEECONTRACT_EVALUATION_NEWTABLE.Split(SPACE);
            ar[TP_LIST_ORG] = GARRERIA.Base.Global.SQL.HRMBusiness.Identity.LIST_ORGS;
            ar[TP_STATUS1] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL;
            ar[TP_LIST_USER_LEVEL] = GARRERIA.Base.Global.SQL.HRMBusiness.Identity.LIST_USER_LEVEL;
            ar[TP_PRIVILIGE] = EmployeePrivilegeWhere();
            string t2 = string.Join(GARRERIA.Base.Global.SQL.HRMBusiness.Identity.SPACE, ar);

            // The extra shaping happens only when listPrKey is non-empty. Otherwise the base query
            // t2 runs with its employee marker left as is.
            if (!Functions.PopulateString(listPrKey).Equals(string.Empty))
            {
                if (isManager)
                {
                    // For managers, the base query t2 is nested inside the list template at
                    // TP_TABLE, together with status codes, user ids, user-level lists and
                    // privilege values.
                    string[] arlist = GARRERIA.Base.Global.SQL.HRMBusiness.EVALUATION.HR_EMPLOYEECONTRACT_EVALUATION_NEWTABLELIST.Split(SPACE);
                    arlist[TP_TABLE] = t2;
                    arlist[TP_STATUS] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW;
                    arlist[TP_STATUS1] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
                    arlist[TP_STATUS2] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.VERIFIED;
                    // The extra find clause is formatted with the REJECT and VERIFIED statuses
                    // only when the password setting is true. When it is false, the slot becomes
                    // an empty word.
                    arlist[TP_FIND] = app_password ? string.Format(GARRERIA.Base.Global.SQL.HRMBusiness.EVALUATION.HR_EMPLOYEECONTRACT_EVALUATION_NEWTABLELIST_FIND, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.REJECT, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.VERIFIED) : string.Empty;
                    arlist[TP_LIST_ORG] = GARRERIA.Base.Global.SQL.HRMBusiness.Identity.LIST_ORGS;
                    arlist[TP_USERID] = GARRERIAMain.UserInfo.EmployeeId;
                    arlist[TP_LIST_USER_LEVEL] = GARRERIA.Base.Global.SQL.HRMBusiness.Identity.LIST_USER_LEVEL;
                    arlist[TP_USERID1] = this.GARRERIAMain.GetEmployeeIdByAccount(GARRERIA.Base.Global.SQL.HRMBusiness.Identity.USER_ID);
                    arlist[TP_LIST_USER_LEVEL1] = GARRERIA.Base.Global.SQL.HRMBusiness.Identity.LIST_USER_LEVEL;
                    arlist[TP_USERID2] = this.GARRERIAMain.GetEmployeeIdByAccount(GARRERIA.Base.Global.SQL.HRMBusiness.Identity.USER_ID);
                                        
                    arlist[TP_LIST_USER_LEVEL2] = GARRERIA.Base.Global.SQL.HRMBusiness.Identity.LIST_USER_LEVEL;
                    arlist[TP_PRIVILIGE] = EmployeePrivilegeValue();

                    t2 = string.Join(GARRERIA.Base.Global.SQL.HRMBusiness.Identity.SPACE, arlist);
                    // The employee marker is replaced only when Employee_Id is set. In the manager
                    // branch with an empty Employee_Id, the marker is left in the text.
                    if (!Functions.PopulateString(Employee_Id).Equals(string.Empty))
                    {
                        t2 = t2.Replace(GARRERIA.Base.Global.SQL.HRMBusiness.EVALUATION.HR_EMPLOYEECONTRACT_EVALUATION_NEWEMP, Employee_Id.Replace(GARRERIA.Base.Global.SQL.HRMBusiness.Identity.EM, GARRERIA.Base.Global.SQL.HRMBusiness.Identity.SPACE) + GARRERIA.Base.Global.SQL.HRMBusiness.Identity.EM_EQUAL);
                    }
                }
                else
                {
                    if (!Functions.PopulateString(Employee_Id).Equals(string.Empty))
                    {
                        t2 = t2.Replace(GARRERIA.Base.Global.SQL.HRMBusiness.EVALUATION.HR_EMPLOYEECONTRACT_EVALUATION_NEWEMP, Employee_Id.Replace(GARRERIA.Base.Global.SQL.HRMBusiness.Identity.EM, GARRERIA.Base.Global.SQL.HRMBusiness.Identity.SPACE) + GARRERIA.Base.Global.SQL.HRMBusiness.Identity.EM_EQUAL);
                    }
                    else
                    {
                        // With no employee selected, the marker becomes EM_EQUAL alone, without an
                        // id in front.
                        t2 = t2.Replace(GARRERIA.Base.Global.SQL.HRMBusiness.EVALUATION.HR_EMPLOYEECONTRACT_EVALUATION_NEWEMP,GARRERIA.Base.Global.SQL.HRMBusiness.Identity.EM_EQUAL);
                    }
                }               

            }
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(t2);

            // These parameters are bound in every branch, whichever placeholders ended up in the
            // text.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.Base.Global.SQL.HRMBusiness.Identity.LIST_PR_KEY, DbType.String, listPrKey);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.Base.Global.SQL.HRMBusiness.Identity.EMP_ID, DbType.Decimal, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.Base.Global.SQL.HRMBusiness.Identity.C_USERID, DbType.Decimal, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.Base.Global.SQL.HRMBusiness.Identity.START_DATE, DbType.DateTime, this.Start_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.Base.Global.SQL.HRMBusiness.Identity.END_DATE, DbType.DateTime, End_Date);            
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads the empty-result query so the table has its columns but no rows, then loads the
        /// related data through LoadOtherDm.
        /// </summary>
        public override void  LoadEmptyData()
        {
 	        string sSql=GARRERIA.Base.Global.SQL.HRMBusiness.EVALUATION.HR_EMPLOYEECONTRACT_EVALUATION_NEWSELECTEMPTY;
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Returns PERIOD_VALUE for the given contract type id, or 0. It gets 0 when no row
        /// matches, when the table is absent or has no primary key for Find, or when the value
        /// cannot be converted, because every exception is swallowed.
        /// </summary>
        public decimal GetPeriodContractType(string contract_type_id)
        {
            decimal thang = 0;
            try
            {
                DataRow contractTypeRow = DataSet.Tables[GARRERIA.Base.Global.SQL.HRMBusiness.APPROVALS.HR_CONTRACTTYPES].Rows.Find(contract_type_id);
                if (contractTypeRow != null)
                {
                    thang = Convert.ToDecimal(contractTypeRow[GARRERIA.Base.Global.SQL.HRMBusiness.Identity.PERIOD_VALUE]);
                }
            }
            catch { }
            return thang;
        }
    }
}
