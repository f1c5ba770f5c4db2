using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    /// <summary>
    /// Lớp cấu hình bước phê duyệt
    /// </summary>

    public class UView_JT_Config
    {
        GARRERIAMain ftsmain;
        public DataTable vStep;
        public DataTable vStepEmp;
        public DataTable vStepPos;
        public DataTable vStepOrg;

        public UView_JT_Config(GARRERIAMain ftsmain, string Job_Tran_Id)
        {
            this.ftsmain = ftsmain;
            LoadUViewStep(Job_Tran_Id);
        }

        public void LoadUViewStep(string Job_Tran_Id)
        {
            string Query = InfoQuery.Select;
            if (!string.IsNullOrEmpty(Job_Tran_Id)) 
            {
                Query += " and " + InfoQuery.WhereJobtranId;
            }
            Query=Query + " " + InfoQuery.OrderByStep;
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(Query);
            // The parameter is added even when Job_Tran_Id is empty and the clause is left out.
            ftsmain.DbMain.AddInParameter(cmd, "Job_Tran_Id", DbType.String, Job_Tran_Id);
            vStep = ftsmain.DbMain.LoadDataTable(cmd, "Request");

            // CopyToDataTable throws on an empty sequence, hence the Clone fallback. The clone
            // keeps the schema, so Select in Steps still works with zero rows.
            DataRow[] EmpFilteredRows = vStep.Select("Object_Type='E'");
           
            if (EmpFilteredRows.Length != 0)
            {
                vStepEmp = EmpFilteredRows.CopyToDataTable();
            }
            else
            {
                // We return an empty table and you should check for the number of rows upon return
                vStepEmp = vStep.Clone();
            }

            DataRow[] PosFilteredRows = vStep.Select("Object_Type='P'");

            if (PosFilteredRows.Length != 0)
            {
                vStepPos = PosFilteredRows.CopyToDataTable();
            }
            else
            {
                // We return an empty table and you should check for the number of rows upon return
                vStepPos = vStep.Clone();
            }

            DataRow[] OrgFilteredRows = vStep.Select("Object_Type='O'");

            if (OrgFilteredRows.Length != 0)
            {
                vStepOrg = OrgFilteredRows.CopyToDataTable();
            }
            else
            {
                // We return an empty table and you should check for the number of rows upon return
                vStepOrg = vStep.Clone();
            }
        }

        private DataRow[] Steps(DataRow dr,StepBy stepBy) 
        {
            // An unlisted stepBy leaves this empty, so Approve_Str becomes "" and the other lists
            // become I''.
            DataRow[] drsteps={};
            switch (stepBy)
            {
                case StepBy.Organization:
                     drsteps = vStepOrg.Select(string.Format("Job_Tran_Id={0} and Object_Id='{1}'", dr["Job_Tran_Id"], dr["Object_Id"]));
                    break;
                case StepBy.Position:
                    drsteps = vStepPos.Select(string.Format("Job_Tran_Id={0} and Object_Id='{1}' and Object_Code='{2}'", dr["Job_Tran_Id"], dr["Object_Id"], dr["Object_Code"]));
                    break;
                case StepBy.Employee:
                    // Employee and organization steps match on transaction and Object_Id only.
                    // Position steps at 89 also match on Object_Code.
                    drsteps = vStepEmp.Select(string.Format("Job_Tran_Id={0} and Object_Id='{1}'", dr["Job_Tran_Id"], dr["Object_Id"]));
                    break;
            }
            return drsteps;
        }

        /// <summary>
        /// Phần xát bước phê duyệt cho data
        /// </summary>
        public void SetStepToTable(DataTable data, StepBy stepBy)
        {
            //Cắt bỏ bước của pos và org nếu cha nó là emp
            if (stepBy == StepBy.Position || stepBy == StepBy.Organization) 
            {
                // Position and organization records whose transaction and Object_Id already have
                // employee steps are dropped, so the more specific employee level wins.
                foreach (DataRow dr in vStepEmp.Rows)
                {
                    DataRow[] drs = data.Select(string.Format("Job_Tran_Id={0} and Object_Id='{1}'", dr["Job_Tran_Id"], dr["Object_Id"]));
                    for (int i = 0; i < drs.Length; i++) 
                    {
                        drs[i].Delete();
                    }
                }
                // AcceptChanges removes the deleted rows. Reading fields of a deleted row throws,
                // so the later loops would fail without it.
                data.AcceptChanges();
            }

            if (stepBy == StepBy.Organization)
            {
                foreach (DataRow dr in vStepPos.Rows)
                {
                    // A position match also needs Object_Code, not just transaction and Object_Id.
                    DataRow[] drs = data.Select(string.Format("Job_Tran_Id={0} and Object_Id='{1}' and Object_Code='{2}'", dr["Job_Tran_Id"], dr["Object_Id"], dr["Object_Code"]));
                    for (int i = 0; i < drs.Length; i++)
                    {
                        drs[i].Delete();
                    }
                }
                data.AcceptChanges();
            }

            foreach (DataRow dr in data.Rows)
            {
                DataRow[] drs = Steps(dr, stepBy);
                int cur = Convert.ToInt32(dr["Step"]);
                dr["Approve_Str"] = string.Join(" ", drs.AsEnumerable().Select(x => x.Field<string>("Emp_Id")));
                // Entries are "step'emp'email", joined by spaces and wrapped in I'...'. For
                // example, mandatory steps 1 and 3 give I'1'E1'a 3'E3'b'. With none it gives I''.
                dr["NApprove_Str"] = "I'" + string.Join(" ", drs.Where(x => x.Field<bool>("Is_Mandatory") == true).Select(x => string.Format("{0}'{1}'{2}", x.Field<int>("Step"), x.Field<string>("Emp_Id"), x.Field<string>("Email")))) + "'";
                // Step_Str keeps only mandatory steps that are either Is_Trans after the current step
                // or exactly the next step. With cur = 2, it keeps step 3 plus every mandatory Is_Trans step after 2.
                dr["Step_Str"] = "I'" + string.Join(" ", from d in drs.AsEnumerable() where d.Field<bool>("Is_Mandatory") && (d.Field<int>("Step") == cur + 1 || (d.Field<bool>("Is_Trans") && d.Field<int>("Step") > cur)) select string.Format("{0}'{1}'{2}", d.Field<int>("Step"), d.Field<string>("Emp_Id"), d.Field<string>("Email"))) + "'";
            
            }
            // Commits the string edits so the rows read as unchanged.
            data.AcceptChanges();
        }
    }
}
