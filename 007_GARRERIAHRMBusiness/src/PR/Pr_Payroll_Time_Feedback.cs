/*
 * Holds payroll time-feedback rows that match a filter and loads them into the object's DataSet
 * under its table name. Callers set the public filter fields and then call LoadData. LoadData adds
 * a WHERE condition for each non-empty string filter, for a set work date and for a start/end
 * range, then runs the command with string parameters and points DataTable at the filled table.
 * LoadOtherDm then adds the employee lookup table to the same DataSet once, and LoadFields
 * describes the columns to the base class. Constructors that load do so before any filter can be
 * set, so they fetch without filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Payroll_Time_Feedback:ObjectBase
    {
        /// <summary>
        /// These are filter values, and an empty string means no condition on that column.
        /// </summary>
        public string Employee_Id = string.Empty;
        public string Timekeeping_Type = string.Empty;
        public string Field_Id = string.Empty;
        public string Pr_Org = string.Empty;
        /// <summary>
        /// DateTime fields left at their default (year 1) add no condition. Day_Start and Day_End
        /// filter only when both are set.
        /// </summary>
        public DateTime Date_Work;
        public DateTime Day_Start;
        public DateTime Day_End;
        public Pr_Payroll_Time_Feedback(GARRERIAMain ftsmain)
            : base(ftsmain, "Pr_Payroll_Time_Feedback")
        {
            // Runs before any filter field can be assigned, so this first load has no WHERE
            // conditions and returns every row.
            LoadData();
            LoadFields();
        }
        public Pr_Payroll_Time_Feedback(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Payroll_Time_Feedback")
        {
            // Passing true skips the query and leaves only the field metadata.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Pr_Payroll_Time_Feedback(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Pr_Payroll_Time_Feedback")
        {
            // Only the field metadata is built here, and no query runs.
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt on each call and holds 15 column definitions with their database
            // types.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Timekeeping_Type", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Org", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Field_Id", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Year_Work", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Month_Work", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Work", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Start", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_End", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Feedback", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Phone", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Normal_Hour", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_By", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Date", System.Data.DbType.DateTime, false));
            // Empty, so none of the fields listed above is excluded.
            ExcludedFieldList = "";
        }

        public override void LoadData()
        {
            string strSql = string.Empty;

            strSql = GARRERIASqlFormBuilder.GetSqlCommandSelectField(this.TableName, "*");

            if (!string.IsNullOrEmpty(Employee_Id))
            {
                strSql = GARRERIASqlFormBuilder.AddWhere(strSql, "Employee_Id");
            }
            if (!string.IsNullOrEmpty(Pr_Org))
            {
                strSql = GARRERIASqlFormBuilder.AddWhere(strSql, "Pr_Org");
            }
            if (!string.IsNullOrEmpty(Field_Id))
            {
                strSql = GARRERIASqlFormBuilder.AddWhere(strSql, "Field_Id");
            }
            if (!string.IsNullOrEmpty(Timekeeping_Type))
            {
                strSql = GARRERIASqlFormBuilder.AddWhere(strSql, "Timekeeping_Type");
            }

            // A DateTime that was never assigned has year 1, so that value means "not set".
            if (Date_Work.Year != 1)
            {
                strSql = GARRERIASqlFormBuilder.AddWhere(strSql, "Date_Work", GARRERIA.Base.Utilities.Functions.ParseDate(Date_Work),"@DateTime");
            }

            // Keeps rows whose period overlaps the requested one. For a request from the 10th to
            // the 20th, a row from the 5th to the 12th passes (10 <= 12 and 5 <= 20), while a row
            // ending on the 8th fails because 10 <= 8 is false. The two dates go into the SQL text
            // through ParseDate rather than as parameters.
            if (Day_Start.Year != 1 && Day_End.Year != 1)
            {
                var plus = new string[6];
                plus[0] = strSql;
                plus[1] = " AND (";
                plus[2] = GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start);
                plus[3] = " <= Day_End AND Day_Start <= ";
                plus[4] = GARRERIA.Base.Utilities.Functions.ParseDate(Day_End);
                plus[5] = @"@DateTime)";
                strSql = string.Concat(plus);
            }

            if (this.DataTable != null)
            {
                // Clears rows from a previous load before the DataSet is filled again.
                this.DataTable.Clear();
            }
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);


            // All four string parameters are added whichever conditions were appended above.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Timekeeping_Type", DbType.String, this.Timekeeping_Type);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id", DbType.String, this.Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Field_Id", DbType.String, this.Field_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Org", DbType.String, this.Pr_Org);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            // Looked up by name again because the DataSet now holds the freshly loaded table.
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            string strSql = string.Empty;

            // No filter fields are applied, so this selects the whole table, as LoadData does when
            // every filter is empty.
            strSql = GARRERIASqlFormBuilder.GetSqlCommandSelectField(this.TableName, "*");


            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // The lookup table is loaded only when it is absent, so repeated loads leave a single
            // copy in the DataSet.
            if (this.DataSet.Tables.IndexOf("Ba_Employee") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ba_Employee", "Employee_Id", "");
            }
        }

        /// <summary>
        /// No permission function is assigned for this object.
        /// </summary>
        public override void SetRole()
        {
        }
    }
}
