/*
 * Loads salary increase records that have been mailed and approved, then adds supervisor, salary
 * and seniority details to each row. The constructors register the table's field list and may call
 * LoadData. LoadData runs one main query into the shared DataSet and then, for each employee row,
 * runs up to three parameterised lookups whose results are written back into that row. When all
 * rows are filled in, AcceptChanges marks the table as unchanged. LoadOtherDm and RefreshDm put
 * the Hr_Organization and Hr_Position tables into the same DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Increase_Salary : ObjectBase
    {
        #region Constructors
        /// <summary>
        /// Registers the fields first and then loads the data, so the column metadata exists before
        /// any rows are read.
        /// </summary>
        public Hr_Employee_Increase_Salary(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Employee_Increase_Salary")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// When isempty is true, only the field list is built and the table stays empty. Otherwise
        /// LoadData runs before LoadFields, which is the reverse of the first constructor's order.
        /// </summary>
        public Hr_Employee_Increase_Salary(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Employee_Increase_Salary")
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Builds only the field list. No rows are loaded by this constructor.
        /// </summary>
        public Hr_Employee_Increase_Salary(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, "Hr_Employee_Increase_Salary")
        {
            LoadFields();
        }
        #endregion

        #region Loaddata
        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it twice does not
        /// duplicate entries. Each entry pairs a column of this table with the DbType the framework
        /// uses for it.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Employee_Salary_Recover_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Effective", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Effective_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remind", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remind_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SendMail", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Accept_Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Accept_Employee_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_Reason", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_Last_Modified_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_Last_Modified_By_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_Last_Modified_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Group_On_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Group_On", DbType.String, false));
            // Increase_Organization_Id is registered as String, unlike the other Id fields, so its
            // values are handled as text.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Organization_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Organization", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Position_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Position", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Salary_type", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Currency_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Currency_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Exchange_Rate", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Position_Coefficient", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Position_Coefficient_Str", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Basic_Sal_Convert", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Salary_Level", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Attendance_Convert", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Attendance_Convert_Str", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Kpi_Convert", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Kpi_Convert_Str", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Ability_Convert", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Ability_Convert_Str", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Responsibility_Convert", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Responsibility_Convert_Str", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Total_Coefficient", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Total_Coefficient_Str", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Multiple_Coefficient", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Calculate_Salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Old_Salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Meals_Allowance", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fuel_Allowance", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Phone_Allowance", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Residence_Allowance", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Other_Allowance", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Add_Dedution", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Add_Dedution_Amount", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Add_Allowance", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Add_Allowance_Amount", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Increase_Total_Salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Basic_Sal_Contract", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Basic_Sal_Fortmonth", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Modified_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Modified_By_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Modified_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Date", DbType.DateTime, false));

        }
        /// <summary>
        /// Each table is added only when the DataSet lacks it. Adding a second table with the same
        /// name would throw a DuplicateNameException.
        /// </summary>
        public override void LoadOtherDm()
        {
            // A copy is added because a DataTable can belong to only one DataSet, and the shared
            // table must stay where it is.
            if (DataSet.Tables.IndexOf("Hr_Organization") < 0) this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            if (DataSet.Tables.IndexOf("Hr_Position") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Position", TableName);
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads Hr_Position through the table manager without first
        /// checking whether it is already in the DataSet.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tempdm = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Position", this.TableName);
        }
        public override void LoadData()
        {
            // Empties the table first, so each call replaces the earlier rows instead of adding to
            // them.
            DataTable.Clear();

            //trang thai da duoc duyet
            string strCondition = string.Empty;
            // The approved-status constant is placed straight into the SQL text inside quotes.
            // Only the Sendmail and Accept_Status conditions filter the rows.
            string[] lst = new[]
            {
                "SELECT * FROM ",
                DataTable.TableName,
                " WHERE 0=0 And Hr_Employee_Increase_Salary.Sendmail = 1 AND Hr_Employee_Increase_Salary.Accept_Status = '",
                Hr_Employee_Accept_Status.Approved,
                "'"
            };

            strCondition = string.Concat(lst);

            if (DataTable.Rows.Count > 0) Clear();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCondition);
            // Fills this object's table in the shared DataSet, which is the table the loop below
            // walks through.
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            // Each row is changed in place. Supervisor, salary and seniority values are filled in
            // only when the first lookup returns at least one row.
            foreach (DataRow dr in DataTable.Rows)
            {
                //Load Nguoi supervisor Leader
                string lstgroupleader = AddCondition.GroupLeaderOf;
                string strempid = dr["Employee_Id"].ToString();
                // The command text is built from a fixed fragment and the group-leader condition,
                // and Employee_Id is bound as a named parameter rather than inserted into the
                // text.
                strCondition = "LeasOf" + lstgroupleader + "LeasOfEmp" + GARRERIAMain.BuildParameterName("Employee_Id");

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCondition);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.Int32, strempid);
                DataTable dm = GARRERIAMain.DbMain.LoadDataTable(cmd, SelectDataString.Supervisor_Id);
                // When no supervisor row comes back, the salary and seniority steps are skipped
                // and the row keeps its loaded values.
                if (dm.Rows.Count > 0)
                {
                    // If several rows come back, each one overwrites the previous, so the last row
                    // decides the result. Effective_Date is replaced by the lookup's Start_Date,
                    // which then drives the seniority calculation.
                    foreach (DataRow dr2 in dm.Rows)
                    {
                        dr["Supervisor_Id"] = dr2["Supervisor_Id"];
                        dr["Effective_Date"] = dr2["Start_Date"];
                        dr["Supervisor_Status"] = dr2["Supervisor_Status"];
                    }

                    // Load salary
                    strCondition = SelectDataString.Hr_Employee_Salary_Id + GARRERIAMain.BuildParameterName("Employee_Id");
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCondition);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.Int32, strempid);
                    dm = GARRERIAMain.DbMain.LoadDataTable(cmd, SelectDataString.Last_Modified_By);
                    // As with the supervisor loop, the last returned row decides the recover id
                    // and the converted basic salary.
                    if (dm.Rows.Count > 0)
                    {
                        foreach (DataRow dr2 in dm.Rows)
                        {
                            dr["Hr_Employee_Salary_Recover_Id"] = dr2["Hr_Employee_Salary_Recover_Id"];
                            dr["Increase_Basic_Sal_Convert"] = dr2["Increase_Basic_Sal_Convert"];
                        }
                    }

                    // Effective_Date here is the supervisor Start_Date copied in the loop above,
                    // not the value loaded from the increase table. A DBNull here leaves
                    // seniority unset for this row and moves on to the next one.
                    if (dr["Effective_Date"] == DBNull.Value) { dr.EndEdit(); continue; }
                    // Convert.ToDateTime is safe here because DBNull has already been ruled out
                    // just above.
                    DateTime date = Convert.ToDateTime(dr["Effective_Date"]);

                    // Tinh tham nien
                    lst = new[]
                    {
                        SelectDataString.Meals_Allowance,
                        GARRERIAMain.BuildParameterName("Effective_Date"),
                        SelectDataString.Last_Modified_By2,
                        GARRERIAMain.BuildParameterName("Current_Date"),
                        ")"
                    };
                    strCondition = string.Concat(lst);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCondition);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Effective_Date", DbType.DateTime, date);
                    // DateTime.Today has no time part, so the month count runs from the effective
                    // date to midnight of the current day.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Current_Date", DbType.DateTime, DateTime.Today);
                    // The query must return a Months column. A DBNull there would make
                    // Convert.ToInt32 below throw.
                    dm = GARRERIAMain.DbMain.LoadDataTable(cmd, SelectDataString.Tax_Amount);
                    if (dm.Rows.Count > 0)
                    {
                        foreach (DataRow dr2 in dm.Rows)
                        {
                            // Months is split into whole years and leftover months. For 26 months,
                            // years is 2 and remain is 2, giving "2 months 2 years". For 24 months
                            // the result is "2 years", and for 7 months it is "7 months".
                            int months = Convert.ToInt32(dr2["Months"]);
                            // An empty string is set for zero or negative months. For zero, the
                            // branches below also give an empty string. For negative values,
                            // integer division truncates toward zero and remain is negative, so no
                            // later branch changes the empty string.
                            if (months <= 0)
                            {
                                dr["Seniority"] = "";
                            }
                            int years = months / 12;
                            int remain = months - years * 12;
                            // An exact number of years gives only a year count. A value under one
                            // year can only mean zero months here, which gives an empty string.
                            if (remain == 0)
                            {
                                if (years < 1)
                                {
                                    dr["Seniority"] = "";
                                }
                                if (years >= 1)
                                {
                                    dr["Seniority"] = years.ToString() + " years";
                                }
                            }
                            // Leftover months are always shown. The year count is added after them
                            // only when there is at least one full year.
                            if (remain > 0)
                            {
                                if (years < 1)
                                {
                                    dr["Seniority"] = remain.ToString() + " months";
                                }
                                if (years >= 1)
                                {
                                    dr["Seniority"] = remain.ToString() + " months " + years.ToString() + " years";
                                }
                            }
                        }
                    }
                }

                // Ends any edit in progress on the row, whether or not the lookups changed it, so
                // the written values take effect before the next row is processed.
                dr.EndEdit();
            }
            // Marks every row as unchanged, so the values written in by the lookups are not
            // treated as pending edits when the table is later compared or saved.
            DataTable.AcceptChanges();
        }
        #endregion
    }
}
