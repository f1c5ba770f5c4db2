/*
 * Loads the data behind a shift plan screen into the shared base.DataSet: working-time,
 * shift-group and shift lookups once, then per-user shift groups and departments on every call.
 * LoadOtherDm joins the DepartmentList values of the user's shift groups into the field
 * cb617e0a0893fac188a4205bcbbe64a55. It then uses that string to build a parameterised department
 * query. LoadEmptyData calls LoadOtherDm first because it builds its query from the "Hr_Employee"
 * rows that LoadOtherDm creates. LoadDataByID fills the main table first and refreshes the lookups
 * afterwards.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    using GARRERIA.Base.Security;
    using System;
    using System.Data;
    using System.Data.Common;

    public partial class Hr_Shift_Plan_V2 : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Sets exactly one of the two permission fields, chosen by IsCheckSecurityNew; the other
        /// is left untouched.
        /// </summary>
        public override void SetRole()
        {
            if (base.GARRERIAMain.IsCheckSecurityNew)
            {
                base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_SHIFT_PLAN;
            }
            else
            {
                base.GARRERIAFunction = GARRERIAFunctionCollection.HR_SHIFT_PLAN;
            }
        }

        public override void LoadOtherDm()
        {
            DbCommand command;

            // The two working-time tables are loaded only on the first call; later calls reuse
            // them from the DataSet.
            if (base.DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {
                // The table named "Hr_Employee" is filled from Hr_WorkingTime with the code
                // column. It is keyed on WorkingTimeId so rows can be looked up by that id.
                string str = "SELECT WorkingTimeId,WorkingTimeCode,StartTime,EndTime,LunchBreakFrom,LunchBreakTo FROM Hr_WorkingTime WHERE Disabled = 0\nORDER BY WorkingTimeCode";
                command = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(str);
                ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(command, base.DataSet, "Hr_Employee");
                DataTable employeeTable = base.DataSet.Tables["Hr_Employee"];
                DataColumn[] columnArray1 = new DataColumn[1];
                columnArray1[0] = base.DataSet.Tables["Hr_Employee"].Columns["WorkingTimeId"];
                employeeTable.PrimaryKey = columnArray1;
                // Same query and ordering as above, except that it selects WorkingTime instead of
                // WorkingTimeCode. The result goes into the separate table "Hr_EmployeeC", also
                // keyed on WorkingTimeId.
                str = "SELECT WorkingTimeId, WorkingTime, StartTime,EndTime,LunchBreakFrom,LunchBreakTo FROM Hr_WorkingTime WHERE Disabled = 0\nORDER BY WorkingTimeCode";
                command = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(str);
                ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(command, base.DataSet, "Hr_EmployeeC");
                DataTable employeeCTable = base.DataSet.Tables["Hr_EmployeeC"];
                DataColumn[] columnArray2 = new DataColumn[1];
                columnArray2[0] = base.DataSet.Tables["Hr_EmployeeC"].Columns["WorkingTimeId"];
                employeeCTable.PrimaryKey = columnArray2;
            }
            // Shift groups are loaded once, through TableManager rather than DbMain.
            if (base.DataSet.Tables.IndexOf("Hr_ShiftGroup") < 0)
            {
                DataTable dt = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadTableByFilter(base.DataSet, "Hr_ShiftGroup", "SELECT ShiftGroupId, ShiftGroupCode, ShiftGroupName FROM Hr_ShiftGroup WHERE Disabled = 0\nORDER BY ShiftGroupCode");
            }
            // LoadLocalizedTable receives both the shift query and the shift-group query. The
            // resulting "Hr_Shift" table is then keyed on ShiftId.
            if (base.DataSet.Tables.IndexOf("Hr_Shift") < 0)
            {
                DataTable table3 = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).TableManager.LoadLocalizedTable(base.DataSet, "Hr_Shift", "SELECT ShiftId, ShiftGroupId, ShiftCode, ShiftName, WorkingTimeCode FROM Hr_Shift WHERE Disabled = 0\nORDER BY ShiftGroupId, ShiftCode", "SELECT ShiftGroupId, ShiftGroupCode, ShiftGroupName FROM Hr_ShiftGroup WHERE Disabled = 0\nORDER BY ShiftGroupCode");
                DataTable shiftTable = base.DataSet.Tables["Hr_Shift"];
                DataColumn[] columnArray3 = new DataColumn[1];
                columnArray3[0] = base.DataSet.Tables["Hr_Shift"].Columns["ShiftId"];
                shiftTable.PrimaryKey = columnArray3;
            }
            // Reset on every call so department codes gathered by an earlier call are not carried
            // into this one.
            this.cb617e0a0893fac188a4205bcbbe64a55 = string.Empty;
            // Emptied before the reload below so rows from a previous call do not remain alongside
            // the new ones.
            if (base.DataSet.Tables.IndexOf("Hr_EmployeeShiftGroup") > -1)
            {
                base.DataSet.Tables["Hr_EmployeeShiftGroup"].Clear();
            }
            // Joins shift groups to their employees, keeping rows whose OrganizationID is LIKE the
            // current user's EmployeeId. The placeholder text comes from BuildParameterName, while
            // AddInParameter uses the plain name "@EmployeeId".
            string str2 = string.Concat("SELECT SG.ShiftGroupId, SG.ShiftGroupCode, SG.DepartmentList, SG.TranferFromDate, SG.TransferToDate, SG.Memo, E.EmployeeId, E.EmployeeCode, E.FullName FROM Hr_ShiftGroup SG INNER JOIN Hr_Employee E ON SG.EmployeeId = E.EmployeeId\nWHERE SG.Disabled = 0 AND E.OrganizationID LIKE {0}\nORDER BY SG.ShiftGroupCode", ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("@EmployeeId"));
            command = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(str2);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(command, "@EmployeeId", DbType.String, ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).UserInfo.EmployeeId);
            if (base.DataSet.Tables["Hr_EmployeeShiftGroup"] != null)
            {
                base.DataSet.Tables["Hr_EmployeeShiftGroup"].Clear();
            }
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(command, base.DataSet, "Hr_EmployeeShiftGroup");
            // Joins every non-empty DepartmentList with ";". For example, lists "D01", "" and
            // "D02;D03" give "D01;D02;D03". Empty lists are skipped so no stray separators appear.
            if (base.DataSet.Tables["Hr_EmployeeShiftGroup"].Rows.Count > 0)
            {
                foreach (DataRow row in base.DataSet.Tables["Hr_EmployeeShiftGroup"].Rows)
                {
                    if (row["DepartmentList"].ToString().Length > 0)
                    {
                        if (this.cb617e0a0893fac188a4205bcbbe64a55 == string.Empty)
                        {
                            this.cb617e0a0893fac188a4205bcbbe64a55 = row["DepartmentList"].ToString();
                        }
                        else
                        {
                            this.cb617e0a0893fac188a4205bcbbe64a55 = string.Concat(this.cb617e0a0893fac188a4205bcbbe64a55, ";", row["DepartmentList"].ToString());
                        }
                    }
                }
            }
            if (base.DataSet.Tables.IndexOf("Hr_Department") > -1)
            {
                base.DataSet.Tables["Hr_Department"].Clear();
            }
            // The department query starts with a tag comment line. For any user whose
            // OrganizationID is not "(administrator)", the filter from GetOrganizationFilter is
            // appended with its "WHERE " replaced by "AND ".
            string str3 = "-- < chkRoleDepartment >\nSELECT H.*FROM\nHr_Department H";
            if (((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).UserInfo.OrganizationID != "(administrator)")
            {
                str3 = string.Concat(str3, "WHERE ", this.GetOrganizationFilter().Replace("WHERE ", "AND "));
            }
            string[] departmentCodes = null;
            // Each collected code gets its own parameter. For example, "D01;D02;D03" splits into
            // three codes named @DepartmentCode0 to @DepartmentCode2. Duplicate codes are kept as
            // separate parameters.
            if (this.cb617e0a0893fac188a4205bcbbe64a55 != string.Empty)
            {
                departmentCodes = this.cb617e0a0893fac188a4205bcbbe64a55.Split(';');
                string[] departmentParameterNames = new string[departmentCodes.Length];
                for (int i = 0; i < departmentCodes.Length; i++)
                {
                    departmentParameterNames[i] = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("@DepartmentCode" + i.ToString());
                }
                str3 = string.Concat(str3, "WHERE (\nH.DepartmentCode IN (", string.Join(",", departmentParameterNames), ")\n)");
            }
            // The ordering is appended whichever filters were added, so the department rows always
            // come back sorted by code.
            str3 = string.Concat(str3, "\n ORDER BY H.DepartmentCode");
            command = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(str3);
            // Values are added in the same index order as the names built above, so placeholder i
            // receives departmentCodes[i].
            if (departmentCodes != null)
            {
                for (int i = 0; i < departmentCodes.Length; i++)
                {
                    ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(command, "@DepartmentCode" + i.ToString(), DbType.String, departmentCodes[i]);
                }
            }
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(command, base.DataSet, "Hr_Department");
            // Keys the department table on DepartmentID after every reload.
            DataTable department = base.DataSet.Tables["Hr_Department"];
            DataColumn[] columnArray5 = new DataColumn[1];
            columnArray5[0] = base.DataSet.Tables["Hr_Department"].Columns["DepartmentID"];
            department.PrimaryKey = columnArray5;
        }

        /// <summary>
        /// Intentionally does nothing; lookup data is refreshed through LoadOtherDm instead.
        /// </summary>
        public override void RefreshDm()
        {
        }

        public override void LoadEmptyData()
        {
            // Must run first: the loop below reads rows of "Hr_Employee", which LoadOtherDm
            // creates if absent.
            this.LoadOtherDm();
            string str = "WITH A\nAS(\n";
            // For each working-time row, appends a SELECT of three empty-string columns followed
            // by that row's WorkingTimeId text. The pieces form the body of common table
            // expression A, which is then selected in full.
            foreach (DataRow row in base.DataSet.Tables["Hr_Employee"].Rows)
            {
                str = string.Concat(str, "SELECT\n'' [EmployeeId],\n'' [EmployeeCode],\n'' [FullName],\n", row["WorkingTimeId"].ToString());
            }
            str = string.Concat(str, "\n)\nSELECT * FROM A");
            DbCommand command = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(str);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(command, base.DataSet, this.TableName);
            // Points DataTable at the table just loaded, so later code works on this result.
            base.DataTable = base.DataSet.Tables[this.TableName];
        }

        public override void LoadDataByID(object idvalue)
        {
            // Six pieces alternate fixed SQL text with placeholder names. The batch declares three
            // variables and sets each one from a parameter.
            string[] values = new string[6];
            values[0] = "-- < LoadDataByID > -- <Hr_Shift_Plan_V2>\nDECLARE @AttFromDate DATETIME, @AttToDate DATETIME, @EmployeeId VARCHAR(15)\nSET @AttFromDate = ";
            values[1] = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("@FromDate");
            values[2] = "\nSET @AttToDate = ";
            values[3] = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("@ToDate");
            values[4] = "\nSET @EmployeeId = ";
            values[5] = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName("@EmployeeId");
            string cmdText = string.Concat(values);
            DbCommand command = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(cmdText);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(command, "@FromDate", DbType.DateTime, this.cb8d368a79b7aad7e47559a9683fcd4d0);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(command, "@ToDate", DbType.DateTime, this.c8243badc6a5905726e2f04ab7b07a33a);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(command, "@EmployeeId", DbType.String, idvalue);
            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(command, base.DataSet, this.TableName);
            base.DataTable = base.DataSet.Tables[this.TableName];
            // Called after the main load, so the lookup and department tables are rebuilt for the
            // current user whenever a plan is opened.
            this.LoadOtherDm();
        }
    }
}
