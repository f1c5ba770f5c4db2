/*
 * Fills this shift-plan object's shared DataSet with lookup tables and with plan rows, and sets
 * which security function guards it. SetRole chooses between two function codes based on a
 * main-object flag. LoadOtherDm adds the shift, employee, employee-site, department and site
 * tables, but only those not already in the DataSet, so calling it more than once does not reload
 * them. LoadEmptyData and LoadDataByID both call it: the first builds a blank row set from the
 * loaded employees, and the second loads plan rows for one department and date range.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Data;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan : ObjectBase
    {
        //Add place to security
        public override void SetRole()
        {
            // The new security check uses the CRUD function code; otherwise the older function
            // collection is used.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_SHIFT_PLAN;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_SHIFT_PLAN;
            }
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 for a missing table, so each block runs only when its table is
            // absent.
            if (this.DataSet.Tables.IndexOf("Mst_Shift")<0)
            {
                String wSql = "SELECT Shift_ID, Shift_Name,Shift_Code FROM Mst_Shift WHERE Cancelled = 0";
                DbCommand wCommand = GARRERIAMain.DbMain.GetSqlStringCommand(wSql);
                GARRERIAMain.DbMain.LoadDataSet(wCommand, this.DataSet, "Mst_Shift");
            }
            //Dm - Employee
            if (this.DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {
                String wSql = "SELECT * FROM Hr_Employee WHERE Cancelled=0 ORDER BY FullName";
                DbCommand wCommand = GARRERIAMain.DbMain.GetSqlStringCommand(wSql);
                GARRERIAMain.DbMain.LoadDataSet(wCommand, this.DataSet, "Hr_Employee");
                var wEmp = this.DataSet.Tables["Hr_Employee"];
                // Keying on Employee_ID lets callers look up an employee row with Rows.Find.
                wEmp.PrimaryKey = new DataColumn[] { this.DataSet.Tables["Hr_Employee"].Columns["Employee_ID"] };
                var wEmp_1b_Dept = this.DataSet.Tables["Hr_Employee"].Copy();
                // The copy keeps the name Hr_Employee, so it is renamed before Add because a
                // DataSet cannot hold two tables with the same name.
                wEmp_1b_Dept.TableName = "Hr_Employee_1b_Department";
                this.DataSet.Tables.Add(wEmp_1b_Dept);
                var wEmp1 = this.DataSet.Tables["Hr_Employee_1b_Department"];
                wEmp1.PrimaryKey = new DataColumn[] { this.DataSet.Tables["Hr_Employee_1b_Department"].Columns["Employee_ID"] };
                // Employee sites load only inside this block, so they are fetched only when
                // Hr_Employee was missing.
                wSql = @"SELECT * FROM Hr_Employee_Site WHERE Cancelled = 0 ";
                wCommand = GARRERIAMain.DbMain.GetSqlStringCommand(wSql);
                GARRERIAMain.DbMain.LoadDataSet(wCommand, this.DataSet, "Hr_Employee_Site");
                var wEmpSite = this.DataSet.Tables["Hr_Employee_Site"];
                // A primary key on Employee_ID allows one site row per employee; duplicate IDs in
                // the result would make this assignment throw.
                wEmpSite.PrimaryKey = new DataColumn[] { this.DataSet.Tables["Hr_Employee_Site"].Columns["Employee_ID"] };
            }
            //Dm - Department
            if (this.DataSet.Tables.IndexOf("Mst_Department") < 0)
            {
                this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "Mst_Department");
            }
            //Dm - Site
            if (this.DataSet.Tables.IndexOf("Mst_Site") < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Mst_Site", "Site_Name");
                var wSite = this.DataSet.Tables["Mst_Site"];
                wSite.PrimaryKey = new DataColumn[] { this.DataSet.Tables["Mst_Site"].Columns["Site_ID"] };
            }
        }

        public override void RefreshDm()
        {
            
        }
        public override void LoadEmptyData()
        {
            this.LoadOtherDm();
            // This first SELECT sets every column name, with empty strings as values, so the
            // result always has at least one row.
            string sql = "Select '' Select_Column_Name, '' Report_Title, '' Search_Condition, '' Template_Link, '' Data_Columns, '' Group_Columns, '' Sum_Columns, '' Column_Align, '' Column_Width, '' Order_By";
            foreach (DataRow r in this.DataSet.Tables["Hr_Employee"].Rows)
            {
                // Each employee adds a row whose Order_By holds its Employee_ID. For example, IDs
                // 5 and 12 give three rows: the blank row plus rows ordered 5 and 12.
                sql += $" UNION ALL SELECT '', '', '', '', '', '', '', '', '', {r["Employee_ID"].ToString()}";
            }
            // ORDER BY applies to the whole UNION ALL result.
            sql += " Order By Order_By";
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadDataByID(object idvalue)
        {
            // BuildParameterName produces provider-specific parameter markers, so they match the
            // names passed to AddInParameter.
            var wSqlstr = "Select * From [Hr_Shift_Plan] Where Shift_Date>=" + GARRERIAMain.BuildParameterName("Date_From")
                + " and Shift_Date<=" + GARRERIAMain.BuildParameterName("Date_To")
                + " And Department_ID=" + GARRERIAMain.BuildParameterName("Department_ID");
            var wCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(wSqlstr);
            // Both date bounds are inclusive and come from two fields of this object, which must
            // be set before this call.
            this.GARRERIAMain.DbMain.AddInParameter(wCommand, "Date_From", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
            this.GARRERIAMain.DbMain.AddInParameter(wCommand, "Date_To", DbType.DateTime, c8243badc6a5905726e2f04ab7b07a33a);
            // idvalue is bound as the department filter, passed as a string.
            this.GARRERIAMain.DbMain.AddInParameter(wCommand, "Department_ID", DbType.String, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(wCommand, this.DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
    }
}
