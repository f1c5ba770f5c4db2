/*
 * Loads check-in/out records from Hr_Time_Checkinout into the object's DataSet under TableName,
 * then adds the lookup tables those records refer to. LoadData builds its SQL by appending
 * conditions chosen by the web or desktop mode and by the instance flags and filter fields, then
 * binds parameters and fills the table. LoadEmptyData, LoadDataByID and LoadDataByIDList fill the
 * same table with simpler filters. All four loaders finish by calling LoadOtherDm, which adds only
 * lookup tables not already in the DataSet.
 */
using GARRERIA.Base.Classes;
using System;
using System.Data;
 
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup tables are loaded at all.
            if (NoDanhmuc) return;
            // Each lookup block first checks IndexOf < 0 so a table already in the DataSet is not
            // loaded twice; this status table is limited to the CHECKIN transaction group.
            if (DataSet.Tables.IndexOf(Job_Tran_ChangeStatus.TableName) < 0)
            {
                DataTable dtjobtran = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Job_Tran_ChangeStatus.TableName, "Hr_Time_Checkinout", " Job_Tran_Group_Id = '" + Job_Tran_Group.CHECKIN + "'");
            }
            if (GARRERIAMain.IsWeb)
            {
                if (DataSet.Tables.IndexOf(Hr_Organization.TableName) < 0)
                {
                    DataTable dthr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Organization.TableName, Hr_Organization_Map.TableName, Hr_Organization_Map.TableName);
                }
            }
            else
            {
                if (DataSet.Tables.IndexOf(Hr_Organization.TableName) < 0)
                {
                    // A DataTable can belong to only one DataSet, so the shared organization table
                    // is copied before it is added.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
            }
            if (DataSet.Tables.IndexOf(Sys_Changestatus.TableName) < 0)
            {
                DataTable sys = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Sys_Changestatus.TableName, Sys_Changestatus_Map.TableName, Sys_Changestatus_Map.TableName);
            }
            if (DataSet.Tables.IndexOf(Job_Tran_Status.TableName) < 0)
            {
                // Copied for the same reason as the organization table: the returned table may
                // already belong to another DataSet.
                DataSet.Tables.Add(Job_Tran_Status.LoadStatus2(GARRERIAMain).Copy());
            }
            if (DataSet.Tables.IndexOf(Job_Tran_Status_Map.TableName) < 0)
            {
                DataTable dtjot = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Job_Tran_Status_Map.TableName, Hr_Organization_Map.TableName, Job_Tran_Status_Map.TableName);
            }
        }
        public override void LoadData()
        {
            //Load check nhung nhan vien trong phong ban
            string _strSqlck = @"SELECT a.* FROM Hr_Time_Checkinout a INNER JOIN PR_Hr_Organization ON a.EMPLOYEE_ID = PR_Hr_Organization.Employee_ID 
                      LEFT JOIN " + JobOfferManagement.Job_Tran_New.Job_Tran_FrKey_Step.LeftJoinScript("a.", "") + " WHERE 1=1 ";
            // The web branch picks one of several filter sets from the flags; the desktop branch
            // always filters by organization and by both dates.
            if (GARRERIAMain.IsWeb)
            { 
                if (is_Register)
                {
                    if (!string.IsNullOrEmpty(PrkeyList))
                    {
                        // Wrapping both the key and the list in commas matches whole items only: a
                        // list of "12,345" becomes ",12,345,", so key 345 matches but key 34 does
                        // not.
                        _strSqlck += " AND CHARINDEX(',' + CAST(a.PRKEY AS NVARCHAR(50)) + ',', ',' + @PrkeyList + ',') > 0 ";
                    }
                    _strSqlck += " and PR_Hr_Organization.Active >0 ";
                    if (!string.IsNullOrEmpty(employee_id_reg))
                    {
                        _strSqlck += " and PR_Hr_Organization.employee_id=@employee_id";
                    }
                    // A DateTime whose Year is 1 is the default value and is treated as no bound;
                    // the matching parameters are added only under the same test, so the two
                    // conditions must stay in step.
                    if (mDay_Start.Year != 1)
                    {
                        _strSqlck += " and a.CHECKTIME >=@mDay_Start ";
                    }
                    if (mDay_End.Year != 1)
                    {
                        _strSqlck += " and a.CHECKTIME <= @mDay_End";
                    }
                    if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
                    {
                        _strSqlck += " and a.Job_Tran_Status_Id = @Action";
                    }

                }
                else
                {
                    if (is_Reg)
                    {
                        // The STATUSNAME parameter is bound further down from
                        // cf34aef31258c3b10e9e37605c5ef9944.
                        _strSqlck += " AND a.EMPLOYEE_ID IN (SELECT Employee_ID FROM Employee_NeedApprove_Data WHERE Step_Sign = " + GARRERIAMain.BuildParameterName("STATUSNAME") + ") ";
                    }
                    else
                    {
                        if (isSelf)
                        {
                            _strSqlck += " AND a.EMPLOYEE_ID = @UserEmployeeId ";
                        }
                        else
                        {
                            // With IsLoadNow, rows with the requested status and rows whose
                            // CHECKOUT is null or blank are also accepted. Because SQL binds AND
                            // tighter than OR, each OR begins a separate alternative inside the
                            // outer parentheses.
                            string _temp = IsLoadNow ? " OR a.Job_Tran_Status_Id = @Action " : "";
                            string _temp1 = IsLoadNow ? " OR TRIM(a.CHECKOUT) IS NULL OR TRIM(a.CHECKOUT)='' " : "";
                            _strSqlck += " AND (a.Job_Tran_Status_Id IS NULL AND a.EMPLOYEE_ID = @UserEmployeeId" + _temp
                                + " OR a.EMPLOYEE_ID IN (SELECT Employee_ID FROM Employee_NeedApprove_Data WHERE Employee_ID = @UserEmployeeId" + _temp1
                                + ") OR a.Job_Tran_Status_Id IS NOT NULL AND a.EMPLOYEE_ID = @UserEmployeeId)";
                        }
                        if (mDay_Start.Year != 1)
                        {
                            _strSqlck += " and a.CHECKTIME >= @mDay_Start ";
                        }
                        if (mDay_End.Year != 1)
                        {
                            _strSqlck += " and a.CHECKTIME <= @mDay_End";
                        }
                        if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
                        {
                            _strSqlck += " and a.Job_Tran_Status_Id = @Action";
                        }
                    }
                    // Condittion is appended as raw SQL text, so it must be a complete condition
                    // that uses the alias a.
                    if (Condittion != string.Empty)
                    {
                        _strSqlck += " AND " + Condittion;
                    }
                    if (Job_Tran_Id != string.Empty)
                    {
                        // Job_Tran_Id is bound as a single string parameter, so this IN list holds
                        // one value.
                        _strSqlck += " and a.Job_Tran_Id IN (" + GARRERIAMain.BuildParameterName("Job_Tran_Id") + ") ";
                    }
                }
                // The newest check times come first.
                _strSqlck += @"  ORDER BY a.Checktime DESC ";
            }
            else
            {
                //Neu la ben winform thi hien toan bo de tham chieu
                _strSqlck += " AND PR_Hr_Organization.Employee_Id = @ListPrOrganizationID ";
                // The "s" format gives a sortable yyyy-MM-ddTHH:mm:ss literal. This branch applies
                // both dates even when they are still at the default value.
                _strSqlck += " AND a.CHECKTIME >= '" + mDay_Start.ToString("s") + "' AND a.CHECKTIME <= '" + mDay_End.ToString("s") + "'";
                // A non-empty cf34aef31258c3b10e9e37605c5ef9944 is turned into an IN list by
                // Functions.PopulateString.
                if (cf34aef31258c3b10e9e37605c5ef9944.Length > 0) _strSqlck += " AND a.Job_Tran_Status_Id IN " + Functions.PopulateString(cf34aef31258c3b10e9e37605c5ef9944);
            }
            // The existing rows are cleared so that rows from an earlier load do not stay next to
            // the new ones when LoadDataSet fills the same table.
            if (this.DataTable != null) this.DataTable.Clear();
            DbCommand Command = GARRERIAMain.DbMain.GetSqlStringCommand(_strSqlck);
            // Most parameters are added whether or not the built SQL refers to them. Only the two
            // dates and, on desktop, ListPrOrganizationID depend on a condition, and each of these
            // matches the condition that added its clause.
            GARRERIAMain.DbMain.AddInParameter(Command, "STATUSNAME", DbType.String, cf34aef31258c3b10e9e37605c5ef9944);
            GARRERIAMain.DbMain.AddInParameter(Command, "Job_Tran_Id", DbType.String, Job_Tran_Id);
            if (mDay_Start.Year != 1) GARRERIAMain.DbMain.AddInParameter(Command, "mDay_Start", DbType.DateTime, mDay_Start);
            if (mDay_End.Year != 1) GARRERIAMain.DbMain.AddInParameter(Command, "mDay_End", DbType.DateTime, mDay_End);
            if (!GARRERIAMain.IsWeb)
            {
                GARRERIAMain.DbMain.AddInParameter(Command, @"ListPrOrganizationID", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            }
            GARRERIAMain.DbMain.AddInParameter(Command, @"Action", DbType.String, Job_Tran_Status_Id);
            GARRERIAMain.DbMain.AddInParameter(Command, "employee_id", DbType.String, employee_id_reg);
            GARRERIAMain.DbMain.AddInParameter(Command, "PrkeyList", DbType.String, PrkeyList);
            GARRERIAMain.DbMain.AddInParameter(Command, "UserEmployeeId", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            // The results fill the table named TableName in this.DataSet.
            GARRERIAMain.DbMain.LoadDataSet(Command, this.DataSet, TableName);

            LoadOtherDm();
        }
        public override void LoadEmptyData()
        {
            string _strSqlck = string.Empty;
            //Load check nhung nhan vien trong phong ban
            _strSqlck = @"SELECT a.* FROM Hr_Time_Checkinout a INNER JOIN PR_Hr_Organization ON a.EMPLOYEE_ID = PR_Hr_Organization.Employee_ID 
                            WHERE 1=0 ";
            // WHERE 1=0 returns no rows but still creates the table with the full column schema,
            // so new records can be added to it.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(_strSqlck), this.DataSet, TableName);
            // DataTable is pointed at the filled table so later code works on this result.
            this.DataTable = this.DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // IdField is used both as the column name and as the parameter name, so the parameter
            // added below must carry that same name.
            string strSql = @"SELECT a.* FROM Hr_Time_Checkinout a inner join PR_Hr_Organization on a.EMPLOYEE_ID = PR_Hr_Organization.Employee_ID  
                            LEFT JOIN " + JobOfferManagement.Job_Tran_New.Job_Tran_FrKey_Step.LeftJoinScript("a.", "") + @"
                            WHERE a." + IdField + @" = " + GARRERIAMain.BuildParameterName(IdField);
            if (this.DataTable != null)
                this.DataTable.Clear();
            DbCommand Command = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(Command, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(Command, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadDataByIDList(string lisIdKey)
        {
            // The comma-wrapped CHARINDEX match runs inside the derived table, so only the
            // requested ids reach the join. Unlike LoadData, this query has no join to
            // PR_Hr_Organization.
            string strSql = @"SELECT a.* FROM (SELECT * FROM Hr_Time_Checkinout WHERE CHARINDEX(',' + CAST(" + IdField + @" AS NVARCHAR(50)) + ',', ',' + @PrkeyList + ',') > 0) a
                            LEFT JOIN " + JobOfferManagement.Job_Tran_New.Job_Tran_FrKey_Step.LeftJoinScript("a.", "") + " WHERE 1=1 ";
            if (this.DataTable != null)
                this.DataTable.Clear();
            DbCommand Command = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // lisIdKey is expected as a comma-separated list of id values without spaces, for
            // example "12,345".
            GARRERIAMain.DbMain.AddInParameter(Command, "PrkeyList", DbType.String, lisIdKey);
            GARRERIAMain.DbMain.LoadDataSet(Command, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            LoadOtherDm();
        }
    }
}
