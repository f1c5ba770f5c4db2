/*
 * Counts work-shift records in several categories and loads work-shift rows by a list of IDs.
 * CountAllData builds one SQL text from count blocks that each tag their rows with a status label,
 * such as 'raw', 'only_manage', 'step_for_approve' or 'in_date', and joins them with UNION. The
 * instance's fields and properties decide which blocks go in. LoadDataByIDList fills the shared
 * DataSet and DataTable under TableName and then enriches the loaded rows. Both methods read strOS
 * and run through GARRERIAMain.DbMain.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.VisualBasic;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase {

        /// <summary>
        /// Returns one row per status label with its num_of_row count. The label and the count come
        /// only from the blocks whose conditions are set on this instance.
        /// </summary>
        public System.Data.DataTable CountAllData()
        {
            DbCommand p_objDbCommand = null;
            string NewAllDatas = string.Empty;

            // The 'raw' block counts the union of three sets: shifts created by the
            // replace-employee parameter or having a rejected workflow step, shifts linked to a
            // cancelled step, and shifts with a workflow message whose approved_id is RAW. Its
            // trailing "UNION " lets the next block follow directly.
            string[] spraw =
                {
                    "select 'raw' status, count(1) num_of_row FROM (",
                       "    select * from " + Constant.Owner + ".hr_work_shift a where 0 = 0",
                       "    and (a.created_by = ", this.GARRERIAMain.BuildParameterName(CommonViewProperty.REPLACE_EMPLOYEE_CODE),
                       "         or exists(select 1 from " + Constant.Owner+ ".HR_WORKFLOW_STEP_EMPLOYEE st where st.status = ", GetNormalLiteral(Job_Tran_Status.REJECT), " and st.tran_id = a.hr_work_shift_id))",
                    "    UNION",
                    "    select a.* from " + Constant.Owner + ".hr_work_shift a, " + Constant.Owner + ".HR_WORKFLOW_STEP_EMPLOYEE b where 0 = 0",
                    "     and a.hr_work_shift_id = b.tran_id and b.status = ", GetNormalLiteral(Job_Tran_Status.CANCEL),
                    "    UNION",
                    "    select * from " + Constant.Owner + ".hr_work_shift a where 0=0",
                    "    and exists ( select * from " + Constant.Owner + ".hr_workflow_message t where t.tran_id = a.hr_work_shift_id)",
                    "    and a.approved_id = ", GetNormalLiteral("RAW"),
                 ") ",
                 "UNION ",
            };
            // The pieces carry their own spaces, so they are joined with no separator.
            NewAllDatas = string.Join(string.Empty, spraw);
            if(!string.IsNullOrEmpty(strOS) && !NewAllDatas.TrimEnd().EndsWith("UNION"))
            { 
                NewAllDatas = NewAllDatas + " UNION ";
            }

            // Each manager block reuses the 'only_manage' label. The first excludes withdrawn and
            // draft shifts; the flag-driven ones exclude cancelled or approved shifts
            // respectively.
            if(IsManage)
            {    
                string[] info =
                {
                    "select 'only_manage' status, count(1) num_of_row FROM ( select * from " + Constant.Owner + ".hr_work_shift a where a.approved_id not in (",
                    GetNormalLiteral(Job_Tran_Status.WITHDRAW),
                    ", ",
                    GetNormalLiteral(Job_Tran_Status.DRAFT),
                    ")) UNION",
                };
                NewAllDatas = NewAllDatas + string.Join(string.Empty, info);
                if(diff_cancel)
                {
                    NewAllDatas = NewAllDatas + " select 'only_manage' status, count(1) num_of_row FROM ( select * from " + Constant.Owner + ".hr_work_shift a where a.approved_id not in (" + GetNormalLiteral(Job_Tran_Status.CANCEL) + ")) UNION";
                }    
                if(diff_approved)
                {
                    NewAllDatas = NewAllDatas + " select 'only_manage' status, count(1) num_of_row FROM ( select * from " + Constant.Owner + ".hr_work_shift a where a.approved_id not in (" + GetNormalLiteral(Job_Tran_Status.APPROVED) + ")) UNION";
                }    

            }    
            // getApproveCondition supplies its own SQL fragment, which is appended as-is after the
            // preceding UNION.
            if (!string.IsNullOrEmpty(Status))
            {
                NewAllDatas = NewAllDatas + getApproveCondition();
            }


            // The 'step_for_approve' block counts shifts where this employee matches a workflow
            // step through the LIKE pattern, as a replacement, or as the step's employee. It ends
            // without a UNION.
            if(!String.IsNullOrEmpty(this.Step_Employee_Id))
            { 
                string[] spsqlCheckShow =
                {
                    " select 'step_for_approve' status, count(1) num_of_row FROM (",
                       " select * from " + Constant.Owner + ".hr_work_shift a where 0 = 0",
                       " and exists(",
                       "   select * from " + Constant.Owner + ".VIEW_WORKFLOW_STEP c where c.tran_id = a.hr_work_shift_id",
                       "   and c.step_employee_id like ", this.GARRERIAMain.BuildParameterName(CommonViewProperty.APPROVOR_EMPLOYEE_CODE),
                       "   and exists (select 1 from " + Constant.Owner + ".HR_WORKFLOW_STEP_EMPLOYEE b where b.tran_id = c.tran_id and b.employee_Id = ", this.GARRERIAMain.BuildParameterName(CommonViewProperty.REPLACE_EMPLOYEE_CODE), ")",
                       "   or c.replace_employee_id = ", this.GARRERIAMain.BuildParameterName(CommonViewProperty.REPLACE_EMPLOYEE_CODE),
                       "   or c.employee_id = ", this.GARRERIAMain.BuildParameterName(CommonViewProperty.REPLACE_EMPLOYEE_CODE),
                       " ))"
                };

                NewAllDatas = NewAllDatas + string.Join(string.Empty, spsqlCheckShow);
                // The step-visibility filters apply only inside this block. The manager check
                // takes priority over the not-by-step check.
                if (IsManage && IsShowByStep == 1)
                { 
                    NewAllDatas += GetCheckStep(Constant.Owner + ".HR_WORKFLOW_FLOW_STEP.check_wm_manager");
                }    
                else if (IsNotShowByStep == 1)
                { 
                    NewAllDatas += GetCheckNotStep(Constant.Owner + ".HR_WORKFLOW_FLOW_STEP.check_wm_manager");
                }    

            }

            // The dates 1900-01-01 and 2900-01-01 mark an unset range, so the date block is added
            // only when both bounds differ from them.
            if (mDay_Start != new DateTime(1900, 1, 1))
            {
                if (mDay_End != new DateTime(2900, 1, 1))
                {
                    string[] sp =
                    {
                       (NewAllDatas.TrimEnd().EndsWith("UNION") ? " " : " UNION "),
                       "select 'in_date' status, count(1) num_of_row FROM (",
                       " SELECT * FROM " + Constant.Owner + ".HR_WORK_SHIFT WHERE FROM_DATE <= ",
                       Functions.ParseDate(mDay_Start),
                       " AND TO_DATE >= ",
                       Functions.ParseDate(mDay_End),
                       ") sth",
                    };
                    NewAllDatas = NewAllDatas + string.Join(string.Empty, sp);
                }    
            }    

            // A trailing UNION is removed so the text ends in a complete SELECT; without this the
            // query would not parse.
            NewAllDatas = NewAllDatas.TrimEnd();
            if (NewAllDatas.EndsWith("UNION"))
            {
                NewAllDatas = NewAllDatas.Substring(0, NewAllDatas.Length - "UNION".Length);
            }
            NewAllDatas += " GROUP BY status ";

            p_objDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(NewAllDatas);
            GARRERIAMain.DbMain.AddInParameter(p_objDbCommand, "os", DbType.String, strOS); 
            // Every parameter is added whether or not its block was included. For Step_Employee_Id
            // "E01", the patterns become "%E01%" and "%,E01,%".
            GARRERIAMain.DbMain.AddInParameter(p_objDbCommand, CommonViewProperty.APPROVOR_EMPLOYEE_CODE, DbType.String, "%" + Step_Employee_Id + "%");
            GARRERIAMain.DbMain.AddInParameter(p_objDbCommand, CommonViewProperty.APPROVOR_EMPLOYEE_CODE5, DbType.String, "%," + Step_Employee_Id + ",%");
            GARRERIAMain.DbMain.AddInParameter(p_objDbCommand, "replace_employee_code5", DbType.String, "%," + Step_Employee_Id + ",%");
            GARRERIAMain.DbMain.AddInParameter(p_objDbCommand, CommonViewProperty.REPLACE_EMPLOYEE_CODE, DbType.String, (string)Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(p_objDbCommand, CommonViewProperty.FROM_DATE, DbType.DateTime, (DateTime)mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(p_objDbCommand, CommonViewProperty.TO_DATE, DbType.DateTime, (DateTime)mDay_End);
            GARRERIAMain.DbMain.AddInParameter(p_objDbCommand, CommonViewProperty.APPROVED_STATUS, DbType.String, (string)Status);

            // The result is loaded into a table named by TableName.
            return GARRERIAMain.DbMain.LoadDataTable(p_objDbCommand, TableName);
        }

        /// <summary>
        /// Loads the shifts for lisIdKey through the shared query template, with strOS filled into
        /// both placeholders. It then joins related data onto the rows and loads the remaining
        /// lookups.
        /// </summary>
        public override void LoadDataByIDList(string lisIdKey)
        {
            string sql = string.Format(CommonProcedure.GetTran_HrWorkShift(), strOS, strOS);
            // Existing rows are cleared so that results from an earlier load do not remain once
            // the new rows arrive.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand p_objDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The whole ID list goes in as one string parameter.
            GARRERIAMain.DbMain.AddInParameter(p_objDbCommand, "hr_work_shift_id", DbType.String, lisIdKey);
            GARRERIAMain.DbMain.LoadDataSet(p_objDbCommand, DataSet, TableName);
            // DataTable is reassigned from the DataSet before LeftJoinDataTable and LoadOtherDm
            // run, so both work on the freshly loaded rows.
            DataTable = DataSet.Tables[TableName];
            this.LeftJoinDataTable(DataTable);
            this.LoadOtherDm();
        }


    }
}
