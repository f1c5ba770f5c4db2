/*
 * Loads the salary advance position table into the base object's DataSet, together with its field
 * metadata and lookup tables. Constructors load data unless told otherwise, then always register
 * the field list. LoadEmptyData and LoadDataByID follow the same steps: clear the current rows,
 * fill the DataSet under TableName, rebind DataTable, then call LoadOtherDm. LoadOtherDm adds an
 * employee lookup and an advance-type table built from Type_Salary_Advance, unless NoDanhmuc is
 * set or the tables already exist.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Salary_Advance_Postition_Config : ObjectBase
    {
        /// <summary>
        /// Loads data before LoadFields, so field metadata is set up after the rows are in place.
        /// </summary>
        public Pr_Salary_Advance_Postition_Config(GARRERIAMain ftsmain) : base(ftsmain, Schema.Pr_Salary_Advance_Position.TABLE_NAME)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true no rows are loaded, but the field list is still built so the object
        /// can take new entries.
        /// </summary>
        public Pr_Salary_Advance_Postition_Config(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, Schema.Pr_Salary_Advance_Position.TABLE_NAME)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// nodanhmuc goes to the base constructor; LoadOtherDm adds no lookup tables when NoDanhmuc
        /// is true.
        /// </summary>
        public Pr_Salary_Advance_Postition_Config(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, Schema.Pr_Salary_Advance_Position.TABLE_NAME, nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // Each entry pairs a column of this table with its DbType; QUOTA and TYPE are strings
            // while VALUE is decimal.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Schema.Pr_Salary_Advance_Position.SALARY_ADVANCE_POSITION_ID, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Schema.Pr_Salary_Advance_Position.POSITION_ID, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Schema.Pr_Salary_Advance_Position.QUOTA, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Schema.Pr_Salary_Advance_Position.TYPE, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Schema.Pr_Salary_Advance_Position.VALUE, DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Schema.Pr_Salary_Advance_Position.POSITION_NAME,DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Schema.Pr_Salary_Advance_Position.POSITION_CODE, DbType.String, true));
        }
        public override void LoadOtherDm()
        {
            if(!this.NoDanhmuc)
            {
                // Each lookup table is added only when absent, since adding a second table with
                // the same name to the DataSet would throw on repeated loads.
                if(this.DataSet.Tables.IndexOf(Schema.Hrm_Employee.TABLE_NAME) < 0)
                {
                    DataTable employees = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Schema.Hrm_Employee.TABLE_NAME, Schema.Hrm_Employee.EMPLOYEE_ID, Schema.Hrm_Employee.EMPLOYEE_CODE);
                }
                
                if (this.DataSet.Tables.IndexOf(Schema.Pr_Salary_Advance.TYPE) < 0)
                {
                    // The type table gets one row per item, so it holds exactly two rows, TIME and
                    // YEAR, with names localized when it is built.
                    List<ItemCombobox> types = Type_Salary_Advance.GetTypeSalary(this.GARRERIAMain);
                    DataTable dt = new DataTable();
                    dt.TableName = Schema.Pr_Salary_Advance.TYPE;
                    dt.Clear();
                    DataColumn column = dt.Columns.Add(Schema.Pr_Salary_Advance.TYPE_ID);
                    DataColumn column1 = dt.Columns.Add(Schema.Pr_Salary_Advance.TYPE_NAME);
                    foreach (ItemCombobox typeInfo in types)
                    {
                        DataRow newRow = dt.NewRow();
                        newRow[Schema.Pr_Salary_Advance.TYPE_ID] = typeInfo.Id;
                        newRow[Schema.Pr_Salary_Advance.TYPE_NAME] = typeInfo.Name;
                        dt.Rows.Add(newRow);
                    }
                    this.DataSet.Tables.Add(dt);
                }
            }
        }
        public override void LoadEmptyData()
        {
            // The 1 <> 1 condition is never true, so the query returns no rows but still gives the
            // table its column schema for new records.
            string sql = $@"{Queries.Pr_SalaryAdvancePosition.AD_SELECT_BY_PK} 
                  WHERE 1 <> 1 AND is_deleted = 0";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Old rows are cleared first, so they don't stay alongside the rows of the new query.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Rebinds DataTable because the fill may have created the table in the DataSet.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        public override void LoadDataByID(object idvalue)
        {
            // Filters on the id column through a named parameter, so idvalue is bound with
            // IdFieldType instead of being placed in the SQL text.
            string sql = Helpers.BuildWhere(Queries.Pr_SalaryAdvancePosition.AD_SELECT_BY_PK, this.IdField, SqlOperator.Equal, this.GARRERIAMain.BuildParameterName(this.IdField));
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
    }

    public static class Type_Salary_Advance
    {
        /// <summary>
        /// These codes are what the type lookup table stores in TYPE_ID.
        /// </summary>
        public static string TIME = "TIME";
        public static string YEAR = "YEAR";
        /// <summary>
        /// Builds a new list on each call, with TIME first and YEAR second.
        /// </summary>
        public static List<ItemCombobox> GetTypeSalary(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Type_Salary_Advance.TIME, ftsmain.MsgManager.Localize("GN_SOLANUGDUNG")),
                new ItemCombobox(Type_Salary_Advance.YEAR, ftsmain.MsgManager.Localize("GN_SOUNGTRONGNAM"))
            };
        }
    }

}
