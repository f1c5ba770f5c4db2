/*
 * Builds one SQL text of leave-id selections joined by UNION and UNION ALL, runs it through
 * GARRERIAMain.DbMain and loads the rows. Which pieces get appended depends on the object's filter
 * properties (Employee_Id, is_Register, ListPrKey, the date range, IsManage, the diff flags,
 * Status, Step_Employee_Id), so these must be set before either method is called. LoadDataByImport
 * fills the shared DataSet under TableName, repoints DataTable at that table and passes it to
 * SetTimeDataTable. CountAllData reads the same properties but returns its own table from
 * LoadDataTable and leaves DataSet and DataTable as they are.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        public void LoadDataByImport()
        {
            DbCommand cmd = null;
            string SQL = "";
            // A null Job_Tran_Id becomes "", so the @Job_Tran_Id value bound below is never null.
            Job_Tran_Id = (!string.IsNullOrEmpty(Job_Tran_Id)) ? Job_Tran_Id : "";

            // The base text comes first, and every later block is appended after it. It joins the
            // REJECT status constant with the built @Step_Employee_Id parameter name.
            string[] qLeaveIdLatest = new string[5];
            qLeaveIdLatest[0] = "";
            qLeaveIdLatest[1] = Job_Tran_Status.REJECT;
            qLeaveIdLatest[2] = "";
            qLeaveIdLatest[3] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
            qLeaveIdLatest[4] = "";
            string qLeaveIdLatest2 = string.Concat(qLeaveIdLatest);
            SQL = qLeaveIdLatest2;

            // Job_Offer_Approve rows are added only when is_Register is true and an employee id is
            // given. Isnull(Employee_Id, 0) != 0 drops rows whose Employee_Id is null or zero.
            if (!string.IsNullOrEmpty(Employee_Id) && is_Register)
            {
                SQL += "Union all "
                     + "Select Apr_Tran_Id Leave_Id from GARRERIAHrm_AD_App.dbo.Job_Offer_Approve "
                     + "where Isnull(Employee_Id, 0) != 0 and Employee_Id = @Employee_Id ";
            }

            // ListPrKey and the date range exclude each other: when ListPrKey is non-empty, the
            // date block is skipped even if both dates are set.
            if (!string.IsNullOrEmpty(ListPrKey))
            {
                SQL += " Union all "
                      + "select A.Leave_Id " +
                          "from [GARRERIAHrm_AD_App].dbo.[Job_Tran_Header] o " +
                          "left join [Hr_Employee_Leave_About] A on A.Job_Tran_Id = o.Job_Tran_Id " +
                          "Where dbo.fnc_SplitGetArrayByIndex('[Pr_key]', o.[Prj_Id], '','') = " + GARRERIAMain.BuildParameterName("@ListPrKey") + " ";
            }
            else
            {
                // The 1900-01-01 floor stops an unset DateTime (year 1) from turning on the date
                // block, and both dates must pass it. For example, with Start_Date left at its
                // default, the block is skipped.
                if (Start_Date >= new DateTime(1900, 01, 01) && End_Date >= new DateTime(1900, 01, 01))
                {
                    // Slot 0 holds the SQL built so far, so the Concat at the end rebuilds SQL
                    // instead of appending to it. The linked-server prefix from GetLinkedServerHrm
                    // is inserted before both fn_FormatDate calls.
                    string[] qLeaveIbe = new string[10];
                    qLeaveIbe[0] = SQL;
                    qLeaveIbe[1] = " Union all ";
                    qLeaveIbe[2] = GetLinkedServerHrm();
                    qLeaveIbe[3] = ".[DBHR_Leave].dbo.fn_FormatDate('";
                    qLeaveIbe[4] = Functions.ParseDate(Start_Date);
                    qLeaveIbe[5] = " Union all ";
                    qLeaveIbe[6] = GetLinkedServerHrm();
                    qLeaveIbe[7] = ".[DBHR_Leave].dbo.fn_FormatDate('";
                    qLeaveIbe[8] = Functions.ParseDate(End_Date);
                    qLeaveIbe[9] = "', 'END')) ";
                    SQL = string.Concat(qLeaveIbe);
                }
            }

            // This block is always appended. It adds non-zero approval leave ids that are not yet
            // present in Hr_Employee_Leave_About.
            SQL += " Union all "
                 + "select A.Apr_Employee_Leave_Id from GARRERIAHrm_AD_App.dbo.Apr_Transaction_Leave as A "
                 + "where Isnull(A.Apr_Employee_Leave_Id, 0) != 0 "
                 + "and A.Apr_Employee_Leave_Id not in (select Leave_Id from Hr_Employee_Leave_About) ";

            // Set operators apply left to right, so this trailing UNION removes duplicate Leave_Id
            // values from the whole combined result, including rows from the earlier UNION ALL
            // parts.
            SQL += " union select OTB_Tran_Id Leave_Id from "
                + "GARRERIAHrm_AD_App.dbo.Apr_OT_Transaction_Off_Balance "
                + "where Isnull(OTB_Employee_Leave_Id, 0) != 0 "
                + "and OTB_Employee_Leave_Id not in (select Leave_Id from Hr_Employee_Leave_About)";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // All seven parameters are bound every time, whichever branches added text to SQL.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Employee_Id", DbType.String, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Job_Tran_Id", DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Step_Employee_Id", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Start_Date", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@End_Date", DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Status", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ListPrKey", DbType.String, ListPrKey);

            // On a repeat call, DataTable points at DataSet.Tables[TableName] from the last load.
            // Clearing it first keeps LoadDataSet from adding onto the old rows.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is re-read from DataSet so it refers to the table LoadDataSet just filled.
            DataTable = DataSet.Tables[TableName];

            SetTimeDataTable(DataTable);
        }

        /// <summary>
        /// Assembles a query with a different set of branches and returns a new DataTable from
        /// LoadDataTable. Nothing is stored on the object.
        /// </summary>
        public DataTable CountAllData()
        {
            DbCommand cmd = null;
            string SQL = string.Empty;
            // The base text joins the REJECT and CANCEL constants, with the @Step_Employee_Id
            // parameter name placed on both sides of them.
            string[] qLeaveIdLatestCnt = new string[9];
            qLeaveIdLatestCnt[0] = "";
            qLeaveIdLatestCnt[1] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
            qLeaveIdLatestCnt[2] = "";
            qLeaveIdLatestCnt[3] = Job_Tran_Status.REJECT;
            qLeaveIdLatestCnt[4] = "";
            qLeaveIdLatestCnt[5] = Job_Tran_Status.CANCEL;
            qLeaveIdLatestCnt[6] = "";
            qLeaveIdLatestCnt[7] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
            qLeaveIdLatestCnt[8] = "";
            string qLeaveIdLatestCnt2 = string.Concat(qLeaveIdLatestCnt);
            SQL = qLeaveIdLatestCnt2;

            // The withdraw block applies only when IsManage is set. The diff_cancel and
            // diff_approved blocks are nested inside it and are ignored when IsManage is false.
            if (IsManage)
            {
                // Slot 0 holds the current SQL, so the Concat rebuilds SQL with the withdraw text
                // appended.
                string[] qWithDraw = new string[6];
                qWithDraw[0] = SQL;
                qWithDraw[1] = " Union all select Leave_Id from Hr_Employee_Leave_About where Job_Tran_Id IN ([GARRERIAHrm_AD_App].dbo.[Job_Tran_Header] where Status_Event = '";
                qWithDraw[2] = Job_Tran_Status.WITHDRAW;
                qWithDraw[3] = "' and Isnull([Employee_Id], 0) dbo.IsMinus([Employee_Id]) > 0 and [Job_Tran_Id] = '";
                qWithDraw[4] = Job_Tran_Status.DRAFT;
                qWithDraw[5] = "'";
                SQL = string.Concat(qWithDraw);

                if (diff_cancel)
                {
                    SQL += " Union all select Leave_Id from Hr_Employee_Leave_About where Job_Tran_Id IN ([GARRERIAHrm_AD_App].dbo.[Job_Tran_Header] where Status_Event = '" + Job_Tran_Status.CANCEL + "' and Isnull([Employee_Id], 0) dbo.IsMinus([Employee_Id]) > 0) ";
                }

                if (diff_approved)
                {
                    SQL += " Union all select Leave_Id from Hr_Employee_Leave_About where Job_Tran_Id IN ([GARRERIAHrm_AD_App].dbo.[Job_Tran_Header] where Status_Event = '" + Job_Tran_Status.APPROVED + "' and Isnull([Employee_Id], 0) dbo.IsMinus([Employee_Id]) > 0) ";
                }
            }

            // The @Status parameter name is placed inside an IN list of Job_Tran_Header status
            // events.
            if (!string.IsNullOrEmpty(Status))
            {
                SQL += "union select Leave_Id from Hr_Employee_Leave_About where Job_Tran_Id in"
                  + "(select Job_Tran_Id from [GARRERIAHrm_AD_App].dbo.[Job_Tran_Header] WITH(NOLOCK) where Status_Event in (" + GARRERIAMain.BuildParameterName("@Status");
            }

            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                string[] qStepEmp = new string[10];
                qStepEmp[0] = SQL;
                qStepEmp[1] = " union select Leave_Id from [dbo].Get_Step_Employee_Id ";
                qStepEmp[2] = GARRERIAMain.BuildParameterName("@Employee_Id");
                // The left(...) expression keeps as many leading characters as twice the number of
                // '**' pairs. Example: 'AB**CD**' has length 8, replace gives 'ABCD' of length 4,
                // so left(…, 4) yields 'AB**'.
                qStepEmp[3] = " where left(Step_Employee_Id, len(Step_Employee_Id) - len(replace(Step_Employee_Id, '**', ''))) in (";
                qStepEmp[4] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
                qStepEmp[5] = ") union select distinct Leave_Id from Hr_Employee_Leave_About where Job_Tran_Id IN ([GARRERIAHrm_AD_App].dbo.[Job_Tran_Header] A where [dbo].Get_Step_Employee_Id ";
                qStepEmp[6] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
                qStepEmp[7] = " where left(Step_Employee_Id, len(Step_Employee_Id) - len(replace(Step_Employee_Id, '**', ''))) in (";
                qStepEmp[8] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
                qStepEmp[9] = ")) ";
                string qStepEmp2 = string.Concat(qStepEmp);
                SQL = qStepEmp2;

                //Lấy những người được duyệt trên phân quyền mình đc set
                if (IsManage && IsShowByStep == 1)
                {
                    // QSpecify is used only when IsManage is set and IsShowByStep is 1. Otherwise
                    // SpecifyNotStep is used when IsNotShowByStep is 1, and in both cases "H.[Id]"
                    // is passed as the column name.
                    SQL = SQL + QSpecify("H.[Id]");
                }
                else if (IsNotShowByStep == 1)
                {
                    SQL = SQL + SpecifyNotStep("H.[Id]");
                }
            }

            // This floor is 1753-01-01, the lowest SQL Server datetime, rather than the 1900 floor
            // in LoadDataByImport. The date block here does not depend on Status or the step
            // filter.
            if (Start_Date >= new DateTime(1753, 01, 01) && End_Date >= new DateTime(1753, 01, 01))
            {
                string[] qLeaveIbeTime = new string[10];
                qLeaveIbeTime[0] = SQL;
                qLeaveIbeTime[1] = " Union all ";
                qLeaveIbeTime[2] = GetLinkedServerHrm();
                qLeaveIbeTime[3] = ".[DBHR_Leave].dbo.fn_FormatDate('";
                qLeaveIbeTime[4] = Functions.ParseDate(Start_Date);
                qLeaveIbeTime[5] = " Union all ";
                qLeaveIbeTime[6] = GetLinkedServerHrm();
                qLeaveIbeTime[7] = ".[DBHR_Leave].dbo.fn_FormatDate('";
                // The end date passes through ParseEndDateFullTime and then
                // ParseDateFullTimeEndDay, while the start date uses ParseDate, as in
                // LoadDataByImport.
                qLeaveIbeTime[8] = Functions.ParseDateFullTimeEndDay(Functions.ParseEndDateFullTime(End_Date));
                qLeaveIbeTime[9] = "', 'END')) ";
                SQL = string.Concat(qLeaveIbeTime);
            }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // @Employee_Id is Step_Employee_Id wrapped in commas, for example "12" becomes ",12,".
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Employee_Id", DbType.String, "," + Step_Employee_Id + ",");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Step_Employee_Id", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Start_Date", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@End_Date", DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Status", DbType.String, Status);
            // @Co_Date and @Co_Date_End both carry Step_Employee_Id, and the "" concatenation
            // turns a null value into "".
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Co_Date", DbType.String, "" + Step_Employee_Id + "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Co_Date_End", DbType.String, "" + Step_Employee_Id + "");

            return (GARRERIAMain.DbMain.LoadDataTable(cmd, TableName));
        }

    }
}
