/*
 * Loads the rows an employee contract evaluation step works on, and runs a pre-check whose failure
 * comes back as text. The two loaders build the same two-branch statement: contract rows picked by
 * @PrKey, joined by UNION ALL to employee rows from Hr_Employee that use fixed placeholder values
 * for columns that table lacks, followed by the text GetSearchValue appends. They differ only in
 * how @Job_Tran_Id selects the employee and in the StepBy value handed to the job config along
 * with the loaded table. Both read the same instance state (listPrKey, Job_Tran_Id,
 * Step_Employee_Id, the date range and others), so it must be set before either is called.
 */
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_EmployeeContract_EvaluationNew : ObjectBase
    {
        private DataTable GetUpdateData(UView_JT_Config jtconfig)
        {
            // UNION ALL pairs columns by position and takes the names from the first SELECT, so an
            // added or moved column must sit at the same place in both branches. Employee rows get
            // PrKey as Job_Tran_Id, the current date as JOIN_DATE and EXP_DATE, and an OTHERALLOW
            // that sums the four allowances, e.g. 100+50+30+20 gives 200; a NULL in any of them
            // makes the sum NULL.
            String sql = "SELECT T.PrKey,T.InsertDate,T.UpdateDate,T.InsertUser,T.UpdateUser," + GetContractSystemColumns() + "\r\n                            ,Job_Tran_Id\r\n                            ,isnull(AdditionalSalaryRate,0) AdditionalSalaryRate,l2.Code Insurance_Place_Id\r\n                            ,PitSelfEmployee,PitDependentPerson,PitDependentLevel,isnull(Contract_AdditionalSalaryRate,0) Contract_AdditionalSalaryRate\r\n                            ,AdditionalSeniority,AdditionalSeniorityRatio\r\n                            ,SPECIAL_CHILDREN_ALLOWANCE,FOODALLOW,TELALLOW,AREAALLOW,OTHERALLOW\r\n                            ,GROSS,TAX_TABLE_ID,ANNUAL_DATE,IF_ADDITIONAL_SALARY_RATE, PAY_ID\r\n                            ,PAID_FORM_ID, PAID_BY_ID,   BANK_ACCOUNT, BANK_ID, WEEKLY_WORK_NORM, ON_LEAVE_SALARY_RATE\r\n                            ,DAILY_WORKING_HOUR_RATE,Cath_Return_Rate, Attend_Ratio_Absence ,Three_Shifts_Rate,BONUSALLOW\r\n                            ,[JOB_TITLE_ID],[POSITION_ID],[DIVISION_ID],[DEPARTMENT_ID],[DUTIES_ID],[RANK_ID],[PROFESSIONAL_RANK_ID],[EMP_TYPE_ID],[JOIN_DATE],[EXP_DATE]\r\n                            ,[WORK_LOCATION_ID],[PAID_BY],[DIRECT_MANAGER_ID],[INDIRECT_MANAGER_ID],[ASSESSOR_MANAGER_ID],[DIRECT_ASSESSOR_ID] ,[SERVICE_RATE],[SELF_INTRODUCTION],[INSURANCE_BASE_SALARY]\r\n                                ,isnull(T.ReducePersonRate,0) as [ReducePersonRate],isnull(T.ReducePersonDateRate,0) as [ReducePersonDateRate]\r\n                        FROM Hr_EmployeeContract T with(nolock)\r\n                            LEFT JOIN Hr_L_Insurance_Place l2 with(nolock) ON l2.PrKey= T.INSURANCE_PLACE_ID \r\n                        WHERE  T.PrKey = @PrKey  \r\n                        UNION ALL\r\n                        SELECT PrKey,InsertDate,UpdateDate,InsertUser,UpdateUser," + GetEmployeeSystemColumns() + "\r\n                            ,PrKey Job_Tran_Id\r\n                            ,isnull(AdditionalSalaryRate,0) AdditionalSalaryRate,Insurance_Place_Id\r\n                            ,PitSelfEmployee,PitDependentPerson,PitDependentLevel,isnull(Contract_AdditionalSalaryRate,0) Contract_AdditionalSalaryRate\r\n                            ,0 AdditionalSeniority,0 AdditionalSeniorityRatio\r\n                            ,FOODALLOW,TELALLOW,AREAALLOW,BONUSALLOW,FOODALLOW+TELALLOW+AREAALLOW+OTHERALLOW OTHERALLOW\r\n                            ,GROSS,TAX_TABLE_ID,ANNUAL_DATE,AdditionalSalaryRate IF_ADDITIONAL_SALARY_RATE,PAY_ID\r\n                            ,PAID_FORM_ID, PAID_BY_ID,   BANK_ACCOUNT, BANK_ID, WEEKLY_WORK_NORM, '' ON_LEAVE_SALARY_RATE\r\n                            ,'' DAILY_WORKING_HOUR_RATE,0 Cath_Return_Rate, '' Attend_Ratio_Absence ,0 Three_Shifts_Rate,BonusAmount\r\n                             ,[JOB_TITLE_ID],[POSITION_ID],[DIVISION_ID],[DEPARTMENT_ID],[DUTIES_ID],[RANK_ID],[PROFESSIONAL_RANK_ID],[EMP_TYPE_ID],getdate() [JOIN_DATE],getdate() [EXP_DATE]\r\n                            ,[WORK_LOCATION_ID],[PAID_BY],[DIRECT_MANAGER_ID],[INDIRECT_MANAGER_ID],[ASSESSOR_MANAGER_ID],[DIRECT_ASSESSOR_ID],0.0000 [SERVICE_RATE],'' [SELF_INTRODUCTION],0.00 [INSURANCE_BASE_SALARY]\r\n                                ,0.0000 as ReducePersonRate,0.0000 as ReducePersonDateRate\r\n                        FROM Hr_Employee T with(nolock)\r\n                            LEFT JOIN Hr_EmpTemp T1 with(nolock) on T1.Job_Tran_Id = T.FromSourcePrkey\r\n                        ";
            // The WHERE lands after the employee branch's FROM, so it narrows only the employee
            // rows; the contract rows are already limited by @PrKey. With no Step_Employee_Id, the
            // employee branch is limited only by whatever GetSearchValue appends.
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                sql += "WHERE PrKey =@Job_Tran_Id ";
            }
            // The space keeps the appended search text from running into the last token of the
            // statement.
            sql += " ";
            sql += GetSearchValue();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All seven parameters are bound on every call, whether or not the built text refers
            // to them. listPrKey is passed as one string value, so the contract branch matches
            // only a PrKey equal to that whole text.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PrKey", DbType.String, listPrKey);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Job_Tran_Id", DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Step_Employee_Id", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Job_Tran_Status_Id", DbType.String, Job_Tran_Status_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Start_Date", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@End_Date", DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Contract_EvaluationType", DbType.String, Contract_EvaluationType);
            DataTable stepTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);
            // Keying on PrKey lets callers look rows up with Rows.Find. Setting the key throws if
            // the two branches together return the same PrKey more than once.
            stepTable.PrimaryKey = new DataColumn[] { stepTable.Columns["PrKey"] };
            jtconfig.SetStepToTable(stepTable, StepBy.During);
            return stepTable;
        }
        private DataTable GetNewData(UView_JT_Config jtconfig)
        {
            String sql = "SELECT T.PrKey,T.InsertDate,T.UpdateDate,T.InsertUser,T.UpdateUser," + GetContractSystemColumns() + "\r\n                            ,Job_Tran_Id\r\n                            ,isnull(AdditionalSalaryRate,0) AdditionalSalaryRate,l2.Code Insurance_Place_Id\r\n                            ,PitSelfEmployee,PitDependentPerson,PitDependentLevel,isnull(Contract_AdditionalSalaryRate,0) Contract_AdditionalSalaryRate\r\n                            ,AdditionalSeniority,AdditionalSeniorityRatio\r\n                            ,SPECIAL_CHILDREN_ALLOWANCE,FOODALLOW,TELALLOW,AREAALLOW,OTHERALLOW\r\n                            ,GROSS,TAX_TABLE_ID,ANNUAL_DATE,IF_ADDITIONAL_SALARY_RATE, PAY_ID\r\n                            ,PAID_FORM_ID, PAID_BY_ID,   BANK_ACCOUNT, BANK_ID, WEEKLY_WORK_NORM, ON_LEAVE_SALARY_RATE\r\n                            ,DAILY_WORKING_HOUR_RATE,Cath_Return_Rate, Attend_Ratio_Absence ,Three_Shifts_Rate,BONUSALLOW\r\n                            ,[JOB_TITLE_ID],[POSITION_ID],[DIVISION_ID],[DEPARTMENT_ID],[DUTIES_ID],[RANK_ID],[PROFESSIONAL_RANK_ID],[EMP_TYPE_ID],[JOIN_DATE],[EXP_DATE]\r\n                            ,[WORK_LOCATION_ID],[PAID_BY],[DIRECT_MANAGER_ID],[INDIRECT_MANAGER_ID],[ASSESSOR_MANAGER_ID],[DIRECT_ASSESSOR_ID] ,[SERVICE_RATE],[SELF_INTRODUCTION],[INSURANCE_BASE_SALARY]\r\n                                ,isnull(T.ReducePersonRate,0) as [ReducePersonRate],isnull(T.ReducePersonDateRate,0) as [ReducePersonDateRate]\r\n                        FROM Hr_EmployeeContract T with(nolock)\r\n                            LEFT JOIN Hr_L_Insurance_Place l2 with(nolock) ON l2.PrKey= T.INSURANCE_PLACE_ID \r\n                        WHERE  T.PrKey = @PrKey  \r\n                        UNION ALL\r\n                        SELECT PrKey,InsertDate,UpdateDate,InsertUser,UpdateUser," + GetEmployeeSystemColumns() + "\r\n                            ,PrKey Job_Tran_Id\r\n                            ,isnull(AdditionalSalaryRate,0) AdditionalSalaryRate,Insurance_Place_Id\r\n                            ,PitSelfEmployee,PitDependentPerson,PitDependentLevel,isnull(Contract_AdditionalSalaryRate,0) Contract_AdditionalSalaryRate\r\n                            ,0 AdditionalSeniority,0 AdditionalSeniorityRatio\r\n                            ,FOODALLOW,TELALLOW,AREAALLOW,BONUSALLOW,FOODALLOW+TELALLOW+AREAALLOW+OTHERALLOW OTHERALLOW\r\n                            ,GROSS,TAX_TABLE_ID,ANNUAL_DATE,AdditionalSalaryRate IF_ADDITIONAL_SALARY_RATE,PAY_ID\r\n                            ,PAID_FORM_ID, PAID_BY_ID,   BANK_ACCOUNT, BANK_ID, WEEKLY_WORK_NORM, '' ON_LEAVE_SALARY_RATE\r\n                            ,'' DAILY_WORKING_HOUR_RATE,0 Cath_Return_Rate, '' Attend_Ratio_Absence ,0 Three_Shifts_Rate,BonusAmount\r\n                             ,[JOB_TITLE_ID],[POSITION_ID],[DIVISION_ID],[DEPARTMENT_ID],[DUTIES_ID],[RANK_ID],[PROFESSIONAL_RANK_ID],[EMP_TYPE_ID],getdate() [JOIN_DATE],getdate() [EXP_DATE]\r\n                            ,[WORK_LOCATION_ID],[PAID_BY],[DIRECT_MANAGER_ID],[INDIRECT_MANAGER_ID],[ASSESSOR_MANAGER_ID],[DIRECT_ASSESSOR_ID],0.0000 [SERVICE_RATE],'' [SELF_INTRODUCTION],0.00 [INSURANCE_BASE_SALARY]\r\n                                ,0.0000 as ReducePersonRate,0.0000 as ReducePersonDateRate\r\n                        FROM Hr_Employee T with(nolock)\r\n                            LEFT JOIN Hr_EmpTemp T1 with(nolock) on T1.Job_Tran_Id = T.FromSourcePrkey\r\n                        ";
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                // The subquery must yield at most one row, or SQL Server raises an error at run
                // time. If no Hr_EmpTemp row matches, it yields NULL, the comparison is never true
                // and the employee branch returns nothing.
                sql += "WHERE T.PrKey = (SELECT FromSourcePrkey FROM Hr_EmpTemp with(nolock) WHERE Job_Tran_Id =@Job_Tran_Id)";
            }
            sql += " ";
            sql += GetSearchValue();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PrKey", DbType.String, listPrKey);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Job_Tran_Id", DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Step_Employee_Id", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Job_Tran_Status_Id", DbType.String, Job_Tran_Status_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Start_Date", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@End_Date", DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Contract_EvaluationType", DbType.String, Contract_EvaluationType);

            DataTable stepTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);
            // The same key rule as in GetUpdateData applies: duplicate PrKey values across the
            // branches make this assignment throw.
            stepTable.PrimaryKey = new DataColumn[] { stepTable.Columns["PrKey"] };
            jtconfig.SetStepToTable(stepTable, StepBy.New);
            return stepTable;
        }
        /// <summary>
        /// Returns an extra UNION ALL branch over dbo.Get_Hr_Employee only when listPrKey is
        /// exactly the empty string. A null listPrKey, like any non-empty value, gets String.Empty.
        /// </summary>
        private String CommonByCompany()
        {
            if( string.Equals(listPrKey, string.Empty) )
            {
                // The branch ends with ORDER BY, so it can only be the last text of a statement,
                // and its columns must line up by position with those of the branches before it.
                // The function is called with a fixed literal argument, not a parameter.
                return "UNION ALL  SELECT     PrKey, InsertDate, UpdateDate, InsertUser, UpdateUser, __Identify, __GuidParent, __GuidBranch, __GuidPublic, Job_Tran_Id, AdditionalSalaryRate, \r\n                                                 INSURANCE_PLACE_ID, PitSelfEmployee, PitDependentPerson, PitDependentLevel, Contract_AdditionalSalaryRate, AdditionalSeniority, \r\n                                                 AdditionalSeniorityRatio, SPECIAL_CHILDREN_ALLOWANCE, FOODALLOW, TELALLOW, AREAALLOW, OTHERALLOW, GROSS, TAX_TABLE_ID, \r\n                                                 ANNUAL_DATE, IF_ADDITIONAL_SALARY_RATE, PAY_ID, PAID_FORM_ID, PAID_BY_ID, BANK_ACCOUNT, BANK_ID, WEEKLY_WORK_NORM, \r\n                                                 ON_LEAVE_SALARY_RATE, DAILY_WORKING_HOUR_RATE, Cath_Return_Rate, Attend_Ratio_Absence, Three_Shifts_Rate, BONUSALLOW, \r\n                                                 JOB_TITLE_ID, POSITION_ID, DIVISION_ID, DEPARTMENT_ID, DUTIES_ID, RANK_ID, PROFESSIONAL_RANK_ID, EMP_TYPE_ID, \r\n                                                 JOIN_DATE, EXP_DATE, WORK_LOCATION_ID, PAID_BY, DIRECT_MANAGER_ID, INDIRECT_MANAGER_ID, \r\n                                                 ASSESSOR_MANAGER_ID, DIRECT_ASSESSOR_ID, '' SERVICE_RATE, [SELF_INTRODUCTION], [INSURANCE_BASE_SALARY] \r\n                                              FROM            dbo.Get_Hr_Employee('20 Dec 2020 23:59:59') \r\n                                              ORDER BY Job_Tran_Id";
            }
            return String.Empty;
            
        }
        /// <summary>
        /// Runs the job order check for this table under code HR11 and the current Job_Tran_Id. It
        /// returns the failure message, or an empty string when the check passes or is switched
        /// off.
        /// </summary>
        public String EmailService()
        {
            bool blSkipCheck = false;
            try
            {
                // A missing variable or any failure to read or convert it is swallowed and leaves
                // the switch off, so the check still runs.
                blSkipCheck = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("UPDATE_BACKWARD_V95TET"));

            }
            catch (Exception)
            {

            }
            if (blSkipCheck)
            {
                // Callers get the same empty string here as for a passed check, so they cannot
                // tell the two apart.
                return "";
            }
            Exception ext = null;
            try
            {
                Job_Tran_Config.GetOrderTypesOrg(GARRERIAMain, TableName, "HR11", Job_Tran_Id);
            }
            catch (GARRERIA.Base.Systems.GARRERIAException fex)
            {
                // Both catch blocks store the exception the same way. Only its Message reaches the
                // caller; its type and stack trace are dropped.
                ext = fex;
            }
            catch (Exception ex)
            {
                ext = ex;
            }

            return ext != null ? ext.Message : string.Empty;
        }
    }
}
