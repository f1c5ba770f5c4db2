/*
 * Loads, filters and creates rows of a budget salary table in the shared DataSet. Callers set the
 * public filter fields (type, date range, organization, source column), and LoadData builds a
 * parameterised query from them. LoadEmptyData instead runs a fixed query, points DataTable at the
 * result and loads the organization list once per DataSet. AddNew writes the same public fields
 * into each new row, so one set of values serves as both filter and defaults. GetDataRow finds a
 * live row by its source column, and GetComboboxes is a static helper that returns value/text
 * pairs.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Bugdet_Salary : ObjectBase
    {
        /// <summary>
        /// Both dates default to today, so an unchanged range matches only rows whose start date is
        /// on or after today and whose end date is on or before today.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDay_End = DateTime.Today;
        public string type_data = string.Empty;
        public string Pr_Organization_Id = string.Empty;
        /// <summary>
        /// Read only by AddNew, which copies it into each new row; LoadData never filters on it.
        /// </summary>
        public decimal Total_Point;
        public string ColumnSource = string.Empty;
        /// <summary>
        /// Copied into new rows by AddNew; LoadData matches ColumnSource, not this field, against
        /// the List_Employee_Id column.
        /// </summary>
        public string List_Employee_Id = string.Empty;

        /// <summary>
        /// With isempty true, no query runs; LoadFields runs either way. When LoadData does run
        /// here, it uses the field defaults, because callers cannot set filters before
        /// construction.
        /// </summary>
        public Pr_Bugdet_Salary(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, PR.TableName.PR_BUGDET_SALARY)
        {
            if (!isempty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Same as passing false: loads at once with an empty type and today's date range.
        /// </summary>
        public Pr_Bugdet_Salary(GARRERIAMain ftsmain)
            : base(ftsmain, PR.TableName.PR_BUGDET_SALARY)
        {
            LoadData();
            LoadFields();
        }
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_BUGDET_SALARY;
        }
        public override void LoadFields()
        {
            // The list is rebuilt on every call. Only the Pr_Bugdet_Salary_Id entry passes true as
            // the last argument.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldColumn.Day_Start, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldColumn.Day_End, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldColumn.TYPE_DATA, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldColumn.Pr_Organization_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldColumn.ORGANIZATION_NAME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldColumn.TOTAL_POINT, DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldColumn.ColumnSource, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldColumn.List_Employee_Id, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldColumn.Pr_Bugdet_Salary_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldColumn.ROW_AUTO_ID, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, FieldColumn.Description_Reward_And_Punish, DbType.String, false));


            // Comma-separated column names with no spaces between them.
            ExcludedFieldList = FieldColumn.TDV + "," + FieldColumn.Employee_Id + "," + FieldColumn.Employee_Name 
                + "," + FieldColumn.TITLE_CODE + "," + FieldColumn.TITLE_NAME + "," + FieldColumn.STEEL_BOW_NAME + "," + FieldColumn.STEEL_BOW_FUNCTION;
                
        }
        public override void LoadData()
        {
            // The seven pieces join into "SELECT * FROM table WHERE TYPE_DATA = p1 AND
            // convert(date,Day_Start) >= p2 AND convert(date,Day_End) <= p3 ", where
            // convert(date,...) drops the stored time of day before comparing.
            string[] pr_Condition = new string[7];
            pr_Condition[0] = "SELECT * FROM " + base.TableName + " WHERE " + FieldColumn.TYPE_DATA + " = ";
            pr_Condition[1] = GARRERIAMain.BuildParameterName(FieldColumn.TYPE_DATA);
            pr_Condition[2] = " AND convert(date," + FieldColumn.Day_Start + ") >= ";
            pr_Condition[3] = GARRERIAMain.BuildParameterName(FieldColumn.Day_Start);
            pr_Condition[4] = " AND convert(date," + FieldColumn.Day_End + ") <= ";
            pr_Condition[5] = GARRERIAMain.BuildParameterName(FieldColumn.Day_End);
            pr_Condition[6] = " ";
            string pr_SqlCommand = string.Concat(pr_Condition);
            // Substring match: a ColumnSource of "E01" matches a list of "E01,E02" and also one
            // holding "E015".
            if (!string.IsNullOrEmpty(this.ColumnSource))
            {
                pr_SqlCommand += " AND " + FieldColumn.List_Employee_Id + " LIKE '%' + " + GARRERIAMain.BuildParameterName(FieldColumn.ColumnSource) + " + '%' ";
            }
            // Also a substring match, so an organization id matches any stored id that contains
            // it.
            if (!string.IsNullOrEmpty(this.Pr_Organization_Id))
            {
                pr_SqlCommand += " AND " + FieldColumn.Pr_Organization_Id + " LIKE '%' + " + GARRERIAMain.BuildParameterName(FieldColumn.Pr_Organization_Id) + " + '%' ";
            }
            DbCommand pr_Command = GARRERIAMain.DbMain.GetSqlStringCommand(pr_SqlCommand);
            GARRERIAMain.DbMain.AddInParameter(pr_Command, FieldColumn.TYPE_DATA, System.Data.DbType.String, type_data);
            GARRERIAMain.DbMain.AddInParameter(pr_Command, FieldColumn.Day_Start, System.Data.DbType.DateTime, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(pr_Command, FieldColumn.Day_End, System.Data.DbType.DateTime, mDay_End);
            // Added whether or not the query text above refers to it, unlike the organization
            // parameter that follows.
            GARRERIAMain.DbMain.AddInParameter(pr_Command, FieldColumn.ColumnSource, System.Data.DbType.String, ColumnSource);
            if (!string.IsNullOrEmpty(this.Pr_Organization_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(pr_Command, FieldColumn.Pr_Organization_Id, System.Data.DbType.String, Pr_Organization_Id);
            }
            // Clearing first makes a reload replace the earlier rows instead of appending to them.
            if (DataSet.Tables[base.TableName] != null) DataSet.Tables[base.TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(pr_Command, DataSet, base.TableName);
        }
        /// <summary>
        /// Unlike LoadData, this sets DataTable and pulls in the organization lookup table.
        /// </summary>
        public override void LoadEmptyData()
        {
            string pr_SqlCommand = GARRERIASql.Pr_Bugdet_Salary.GetBy110;
            DbCommand pr_Command = GARRERIAMain.DbMain.GetSqlStringCommand(pr_SqlCommand);
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(pr_Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            // Loaded only when the DataSet lacks the table, so later calls reuse the first result.
            // The rows are limited to the current user's employee id plus a fixed condition.
            if (DataSet.Tables.IndexOf(Dm_Pr_Organization.PR_ORGANIZATION) < 0)
            {
                string pr_SqlCommand = GARRERIAUtility.StringAddWhereString(GARRERIASql.Dm_Pr_Organization.GetAllMatchPermissionFault, GARRERIAMain.DbMain.BuildParameterName(FieldColumn.User_Employee_Id));
                pr_SqlCommand = GARRERIAUtility.StringAddWhereString(pr_SqlCommand, GARRERIACondition.Dm_Pr_Organization.Fault);
                DbCommand pr_Command = GARRERIAMain.DbMain.GetSqlStringCommand(pr_SqlCommand);
                GARRERIAMain.DbMain.AddInParameter(pr_Command, FieldColumn.User_Employee_Id, System.Data.DbType.String, GARRERIAMain.UserInfo.EmployeeId);
                GARRERIAMain.DbMain.LoadDataSet(pr_Command, DataSet, Dm_Pr_Organization.PR_ORGANIZATION);
            }
        }

        /// <summary>
        /// Condition is joined into the SQL text as written, not as a parameter. The first two
        /// columns of each row become the item's two arguments, and an empty result gives an empty
        /// list.
        /// </summary>
        public static List<ItemCombobox> GetComboboxes(GARRERIAMain garreRiaMain, string Condition)
        {
            string p_SqlCommnad = GARRERIAUtility.StringAddWhereString(GARRERIASql.Pr_Bugdet_Salary.GetComboboxes, Condition);
            DataTable p_Table = garreRiaMain.DbMain.LoadDataTable(garreRiaMain.DbMain.GetSqlStringCommand(p_SqlCommnad), PR.TableName.PR_BUGDET_SALARY);
            List<ItemCombobox> pr_Comboboxs = new List<ItemCombobox>();
            foreach (DataRow pr_row in p_Table.Rows)
            {
                pr_Comboboxs.Add(new ItemCombobox(pr_row[0].ToString(),
                    pr_row[1].ToString()));
            }
            return pr_Comboboxs;
        }

        /// <summary>
        /// The organization id is set only when non-empty, but the name lookup runs for any value,
        /// including an empty one.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow item = base.AddNew();
            item[FieldColumn.Day_Start] = mDay_Start;
            item[FieldColumn.Day_End] = mDay_End;
            item[FieldColumn.TYPE_DATA] = this.type_data;
            if (!string.IsNullOrEmpty(this.Pr_Organization_Id))
            {
                item[FieldColumn.Pr_Organization_Id] = Pr_Organization_Id;
            }
            item[FieldColumn.ORGANIZATION_NAME] = Dm_Pr_Organization.GetOrganizationName(GARRERIAMain, this.Pr_Organization_Id);
            item[FieldColumn.TOTAL_POINT] = this.Total_Point;
            item[FieldColumn.ColumnSource] = this.ColumnSource;
            item[FieldColumn.List_Employee_Id] = this.List_Employee_Id;
            return item;
        }
        /// <summary>
        /// Returns the first non-deleted row whose source column equals the argument, by
        /// case-sensitive ordinal comparison, or null if none does.
        /// </summary>
        public DataRow GetDataRow(string columnsource)
        {
            DataRow returnValue = null;
            foreach (DataRow item in DataTable.Rows)
            {
                // Reading a field of a deleted DataRow throws, so deleted rows must be skipped
                // before the comparison.
                if (item.RowState == DataRowState.Deleted) continue;
                if (item[FieldColumn.ColumnSource].ToString().Equals(columnsource))
                {
                    returnValue = item;
                    break;
                }
            }
            return returnValue;
        }
    }
}
