/*
 * Represents rows of hr_recruitment_round_sec_user, where each row links a recruitment round to an
 * employee with view, edit and remove flags and a memo. The constructors either read the table
 * through the base LoadData or wrap a DataSet the caller supplies, and then LoadFields registers
 * the column metadata. CheckBusinessRules rejects any live row that is missing its round or its
 * employee. Two static helpers run parameterized queries for the logged-in user's own rows, and
 * SetRole binds the object to its CRUD permission function.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Recruitment_Round_Sec_User : ObjectBase
    {
        /// <summary>
        /// Reads rows from the database first, then describes the columns, so the object is ready
        /// to edit.
        /// </summary>
        public Hr_Recruitment_Round_Sec_User(GARRERIAMain ftsmain)
            : base(ftsmain, "hr_recruitment_round_sec_user")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, the database read is skipped and the object starts with field
        /// metadata only.
        /// </summary>
        public Hr_Recruitment_Round_Sec_User(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "hr_recruitment_round_sec_user")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Uses the rows already held in ds instead of querying, so only the field metadata needs
        /// building here.
        /// </summary>
        public Hr_Recruitment_Round_Sec_User(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "hr_recruitment_round_sec_user")
        {
            LoadFields();
        }

        /// <summary>
        /// Passes a caller-chosen tablename to the base along with the fixed table name.
        /// </summary>
        public Hr_Recruitment_Round_Sec_User(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "hr_recruitment_round_sec_user")
        {
            LoadFields();
        }

        /// <summary>
        /// The fourth argument is true only for HR_ROUND_ID and EMPLOYEE_ID, the same two columns
        /// that CheckBusinessRules requires to be filled.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_ROUND_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_VIEW", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_EDIT", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_REMOVE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMO", DbType.String, false));
        }

        /// <summary>
        /// Loads the whole table, with an empty where clause, only when the DataSet lacks it, so
        /// repeated calls do not reload it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("hr_recruitment_round_sec_user")
                < 0)
            {
                string where = "";
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "hr_recruitment_round_sec_user", "*", "hr_recruitment_round_sec_user", where);
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads every row unconditionally, picking up changes made
        /// since the last load.
        /// </summary>
        public override void RefreshDm()
        {
            string where = "";
            GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "hr_recruitment_round_sec_user", "*", "hr_recruitment_round_sec_user", where);
        }

        /// <summary>
        /// r counts every row, deleted ones included, so the index passed to the exception matches
        /// the row's position in DataTable.Rows.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int r = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // DBNull converts to an empty string, so both a null value and a blank value
                    // fail this check.
                    if (row["HR_ROUND_ID"].ToString().Trim().Equals(string.Empty))
                    {
                        throw new GARRERIAException(
                            null,
                            "sr_recruitment_round_no_null communication_id is null ",
                            TableName,
                            "HR_ROUND_ID",
                            r);
                    }
                    if (row["EMPLOYEE_ID"].ToString().Trim().Equals(string.Empty))
                    {
                        throw new GARRERIAException(
                            null,
                            "sr_recruitment_round_no_null communication_id is null ",
                            TableName,
                            "EMPLOYEE_ID",
                            r);
                    }
                }
                r += 1;
            }
        }
        /// <summary>
        /// Returns the current user's permission row for round recRoundID, or null when the query
        /// gives zero rows or more than one. A round whose STATUS_ID equals the cancelled value is
        /// excluded by the join condition.
        /// </summary>
        public static DataRow CheckPermissionRecruitmentRound(GARRERIAMain garreriaMain, string recRoundID)
        {
            string[] sql = new string[5];
            sql[0] = @"SELECT hr_recruitment_round_sec_user.* FROM hr_recruitment_round_sec_user
            LEFT JOIN hr_recruitment_round ON hr_recruitment_round.HR_ROUND_ID  =hr_recruitment_round_sec_user.HR_ROUND_ID
            Where hr_recruitment_round_sec_user.EMPLOYEE_ID =";
            // The placeholder names built here must match the names given to AddInParameter below,
            // or the parameters will not bind.
            sql[1] = garreriaMain.DbMain.BuildParameterName("EMPLOYEE_ID");
            // The literal in this condition is the same text as Hr_Recruitment_Status.Cancel, so a
            // change to that value must also be made here.
            sql[2] = @" and hr_recruitment_round.STATUS_ID != N'Hủy' and hr_recruitment_round_sec_user.HR_ROUND_ID=";
            sql[3] = garreriaMain.DbMain.BuildParameterName("HR_ROUND_ID");
            sql[4] = " order by hr_recruitment_round.HR_ROUND_ID desc";
            string strSql = string.Concat(sql);
            DataRow dr = null;
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(strSql);
            // The employee id comes from the logged-in user, so callers cannot ask about another
            // employee.
            garreriaMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.Int32, garreriaMain.UserInfo.EmployeeId);
            garreriaMain.DbMain.AddInParameter(dbCommand, "HR_ROUND_ID", DbType.String, recRoundID);
            DataTable dtbl = garreriaMain.DbMain.LoadDataTable(dbCommand, "hr_recruitment_round_sec_user");
            // Requires exactly one row; for example, two matching rows still return null.
            if (dtbl.Rows.Count == 1)
            {
                dr = dtbl.Rows[0];
            }
            return dr;
        }
        /// <summary>
        /// True only when the current user has exactly one row for the round with the highest
        /// HR_ROUND_ID in hr_recruitment_round.
        /// </summary>
        public static bool CheckFirstRoundPremission(GARRERIAMain garreriaMain)
        {
            string sql = string.Format(@"select * from hr_recruitment_round_sec_user Where EMPLOYEE_ID = {0} 
                and HR_ROUND_ID in (select max(HR_ROUND_ID) from hr_recruitment_round)", garreriaMain.DbMain.BuildParameterName("EMPLOYEE_ID"),
                                    Hr_Recruitment_Status.Cancel);
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.Int32, garreriaMain.UserInfo.EmployeeId);
            DataTable dtbl = garreriaMain.DbMain.LoadDataTable(dbCommand, "hr_recruitment_round_sec_user");
            if (dtbl.Rows.Count == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Ties create, read, update and delete permission checks on this object to its own
        /// function entry.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_RECRUITMENT_ROUND_SEC_USER;
        }
    }
}
