/*
 * Loads employee leave rows into the object's DataSet, joined to an organization switch source and
 * to job transactions, with filters set by the object's current properties. The method first
 * settles Job_Tran_Id, then builds the SQL text step by step, adds parameters for every value the
 * conditions might use, and refills the named table. All filters except the
 * c17bf8dceebb46002f8bc93ad70dc5fb0 match apply only when PrkeyList is empty, so callers must set
 * search properties before calling.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        public void LoadDataByOrg()
        {
            System.Data.Common.DbCommand ObjectCommand =  null;

            string sSql = String.Empty;

            // lấy job tran
            this.Job_Tran_Id = string.IsNullOrEmpty(Job_Tran_Id) ? HRJobTransactionUtility.GetByEmployeeId(ModuleId.LEA) : Job_Tran_Id;

            // The returned text serves both as a join target and as a column prefix, so it must
            // work as a table name in both places.
            string sSql_Org_Full8K = Hr_Organization_Switch_Utility.GetOrgSwitchByDate(Hr_Organization_Switch_Utility.ORGANIZATION_SWITCH_FULL_8K);
            

            // load tự hiện.
            sSql = Functions.InnerJoin(NameTable.Hr_Employee_Leave, sSql_Org_Full8K,
                                                " ON " + sSql_Org_Full8K + ".Organization_Id = " + NameTable.Hr_Employee_Leave + ".Employee_Id",
                                                NameTable.Hr_Employee_Leave + ".*, " + sSql_Org_Full8K + ".Organization_Id As Pr_Org_Id, " + sSql_Org_Full8K + ".Organization_Full_Name_Code ");

            // The left join keeps leave rows that have no matching job transaction.
            sSql = Functions.LeftJoin(sSql, NameTable.HR_Job_Transaction, "HR_Job_Transaction",
                                        "ON HR_Job_Transaction.Job_Tran_Id = " + NameTable.Hr_Employee_Leave + ".Job_Tran_Id");


            // The always-true base condition lets every filter be appended after it; the date
            // range below relies on this by adding a bare AND.
            sSql += " Where 1 = 1 ";



            if (!string.IsNullOrEmpty(c17bf8dceebb46002f8bc93ad70dc5fb0))
            {
                sSql = Functions.Query_Add_And(sSql);
                sSql += " " + NameTable.Hr_Employee_Leave + ".Hr_Employee_Leave_About_Id = @Hr_Employee_Leave_About_Id";
            }


            // When PrkeyList is set, every search filter in this block is skipped and only the
            // ordering is added.
            if (String.IsNullOrEmpty(PrkeyList))
            {


                // The manager view hides withdrawn and draft rows. The two flags below also hide
                // cancelled and approved rows.
                if (IsManage)
                {
                    sSql = Functions.Query_Add_And(sSql);
                    sSql += " " + NameTable.Hr_Employee_Leave + ".Status <> " + Job_Tran_Status.WITHDRAW + " AND " + NameTable.Hr_Employee_Leave + ".Status <> " + Job_Tran_Status.DRAFT;

                    if (diff_cancel)
                        sSql += " AND " + NameTable.Hr_Employee_Leave + ".Status <> " + Job_Tran_Status.CANCEL;
                    if (diff_approved)
                        sSql += " AND " + NameTable.Hr_Employee_Leave + ".Status <> " + Job_Tran_Status.APPROVED;
                }

                if (!String.IsNullOrEmpty(Status))
                {
                    sSql = Functions.Query_Add_And(sSql);
                    sSql += " " + NameTable.Hr_Employee_Leave + ".Status = @Status";
                }


                // The subquery takes this employee's latest step on the leave (highest Steps) and
                // joins it to Hre_Maternity_All_Step by order and organization. The row is kept
                // only when the top matching step employee equals @Step_Employee_Id.
                if (!String.IsNullOrEmpty(Step_Employee_Id))
                {
                    sSql = Functions.Query_Add_And(sSql) + " (Select top 1 employee"
                    + " from (Select TOP 1 Steps, Org_Id, Step_Employee_Id From " + NameTable.Hr_Employee_Leave_Step_Currently + " Where Hr_Employee_Leave_Id = " + NameTable.Hr_Employee_Leave + ".Hr_Employee_Leave_Id AND Step_Employee_Id = @Step_Employee_Id ORDER BY Steps desc)"
                    + " Steps Left JOIN Hre_Maternity_All_Step ON Steps.Steps = Hre_Maternity_All_Step.[Order] AND Steps.Org_Id = Hre_Maternity_All_Step.Organization_Id "
                    + " where Hre_Maternity_All_Step.[Employee_Id] = @Step_Employee_Id "
                    + " ORDER BY [Order]  DESC"
                    + " ) = @Step_Employee_Id ";

                    // A second step check is added in one of two cases: for a manager with
                    // IsShowByStep of 1, or otherwise when IsNotShowByStep is 1. The builder's
                    // count must be greater than zero.
                    if (IsManage && IsShowByStep == 1)
                        sSql = Functions.Query_Add_And(sSql) + " " + BuildEmployeeStepCurrently("Hr_Employee_Leave_Id") + " > 0";
                    else if (IsNotShowByStep == 1)
                        sSql = Functions.Query_Add_And(sSql) + " " + BuildEmployeesAsStepCurrently("Hr_Employee_Leave_Id") + " > 0";
                }


                // Dates at or before the cutoff count as unset. A leave matches when its start or
                // its end falls inside the range. For a range of 5 to 10, a leave from 8 to 15
                // matches, but a leave from 1 to 20 does not, even though it spans the whole
                // range.
                if (Start > new DateTime(2017, 01, 01) && End > new DateTime(2017, 01, 01))
                    sSql += " AND ((Start_Date BETWEEN @Start_Date AND @End_Date) OR (End_Date BETWEEN @Start_Date AND @End_Date))";


                if (!String.IsNullOrEmpty(Group_Position_Id))
                    sSql = GARRERIA.Base.Utilities.Functions.Query_Add_And(sSql) + " Group_Position_Id = @Group_Position_Id";


                if (!String.IsNullOrEmpty(Pr_Org_Id))
                    sSql = GARRERIA.Base.Utilities.Functions.Query_Add_And(sSql) + " " + base.GARRERIAMain.GetTableName("HR_Organization") + ".Pr_Organization_Id = @Pr_Org_Id ";


                if (!String.IsNullOrEmpty(Organization_Id_Search))
                    sSql = GARRERIA.Base.Utilities.Functions.Query_Add_And(sSql) + " " + base.GARRERIAMain.GetTableName("HR_Organization") + ".Organization_Id = @Organization_Id_Search ";


                if (!String.IsNullOrEmpty(Position_Id_Search))
                    sSql = GARRERIA.Base.Utilities.Functions.Query_Add_And(sSql) + " HR_Employee.Position_Id  = @Position_Id_Search ";

            }

            // Newest leaves come first.
            sSql += " Order By Start_Date DESC ";


            ObjectCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);


            // parameter
            base.GARRERIAMain.DbMain.AddInParameter(ObjectCommand, "@Hr_Employee_Leave_About_Id", System.Data.DbType.String, this.c17bf8dceebb46002f8bc93ad70dc5fb0);
            // Parameters are added whether or not the built SQL refers to them.
            base.GARRERIAMain.DbMain.AddInParameter(ObjectCommand, "@PrkeyList", System.Data.DbType.String, this.PrkeyList);
            base.GARRERIAMain.DbMain.AddInParameter(ObjectCommand, "@Job_Tran_Id", System.Data.DbType.String, this.Job_Tran_Id);
            // @V_Current_Organization receives the Step_Employee_Id text.
            base.GARRERIAMain.DbMain.AddInParameter(ObjectCommand, "@V_Current_Organization", System.Data.DbType.String, String.Format(@"{0}", Step_Employee_Id));

            base.GARRERIAMain.DbMain.AddInParameter(ObjectCommand, "@Step_Employee_Id", System.Data.DbType.String, Step_Employee_Id); // step
            base.GARRERIAMain.DbMain.AddInParameter(ObjectCommand, "@Start_Date", System.Data.DbType.Date, this.Start);
            base.GARRERIAMain.DbMain.AddInParameter(ObjectCommand, "@End_Date", System.Data.DbType.Date, this.End);

            base.GARRERIAMain.DbMain.AddInParameter(ObjectCommand, "@Status", System.Data.DbType.Int16, this.Status);
            base.GARRERIAMain.DbMain.AddInParameter(ObjectCommand, "@Pr_Org_Id", System.Data.DbType.String, this.Pr_Org_Id);
            base.GARRERIAMain.DbMain.AddInParameter(ObjectCommand, "@Organization_Id_Search", System.Data.DbType.String, this.Organization_Id_Search);
            base.GARRERIAMain.DbMain.AddInParameter(ObjectCommand, "@Position_Id_Search", System.Data.DbType.String, this.Position_Id_Search);
            base.GARRERIAMain.DbMain.AddInParameter(ObjectCommand, "@Group_Position_Id", System.Data.DbType.String, this.Group_Position_Id);


            // The current table is emptied before the load fills the same table name.
            if (base.DataTable != null) base.DataTable.Clear();
            base.GARRERIAMain.DbMain.LoadDataSet(ObjectCommand, base.DataSet, base.TableName);
            // The table is read again from the DataSet because the load may have created it when
            // DataTable was null.
            base.DataTable = base.DataSet.Tables[base.TableName];

            // The object is created once, with both flags false, and reused on later loads.
            if (this.mHr_Employee_Leave == null)
                this.mHr_Employee_Leave = new Hr_Employee_Leave(this.GARRERIAMain, false, false);
        }
         
    }


}
