/*
 * Wraps one table of criteria results as a business object built on ObjectBase. The constructors
 * store an optional employee id and then call LoadData, which builds a SELECT from the field list,
 * condition, organization filter and employee clause, and loads it into the shared DataSet.
 * LoadData sets a three-column primary key and then loads four lookup tables through LoadOtherDm.
 * LoadFields registers the field descriptors. CheckBusinessRules rejects live rows whose required
 * columns are blank. ImportData fills two derived columns from a full-table lookup. Employee_id
 * takes effect only through the next LoadData, so the constructor sets it first.
 */
using System;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.Uniform
{
    public class Hr_Criteria_Result : ObjectBase
    {
        private DataTable dt;
        private DateTime _dateExport = DateTime.Now;
        private string _Hr_Criteria_Status = string.Empty;
        private string _Employee_id = string.Empty;
        /// <summary>
        /// With no employee id, _Employee_id stays empty, so LoadData adds no employee clause and
        /// loads every row the condition and organization filter admit.
        /// </summary>
        public Hr_Criteria_Result(GARRERIAMain garreriaMain) : base(garreriaMain, $"data_business_object({546})") 
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// The id is assigned before LoadData runs, so the very first query already carries the
        /// employee clause.
        /// </summary>
        public Hr_Criteria_Result(GARRERIAMain garreriaMain, string employee_id) : base(garreriaMain, $"data_business_object({546})")
        {
            _Employee_id = employee_id;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Setting this after construction changes nothing until LoadData is called again, because
        /// the id is read only while the SQL string is built.
        /// </summary>
        public string Employee_id
        {
            get
            {
                return _Employee_id;
            }
            set
            {
                _Employee_id = value;
            }
        }
        /// <summary>
        /// Only stored here; no method in this class reads it.
        /// </summary>
        public string Hr_Criteria_Status
        {
            get
            {
                return _Hr_Criteria_Status;
            }
            set
            {
                _Hr_Criteria_Status = value;
            }
        }
        /// <summary>
        /// Replaces FieldCollection with a new list on each call, so repeated calls do not pile up
        /// duplicates. Each of the 17 entries pairs a field key and DbType with a critical flag,
        /// which is true only when its data_field_critical string equals "yes".
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({12203})", DbType.Double, $"data_field_critical({223})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({36984})", DbType.Int32, $"data_field_critical({226})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({12288})", DbType.String, $"data_field_critical({230})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({12238})", DbType.Int32, $"data_field_critical({234})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({12172})", DbType.String, $"data_field_critical({238})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({37007})", DbType.Int32, $"data_field_critical({242})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({37038})", DbType.DateTime, $"data_field_critical({246})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({37071})", DbType.DateTime, $"data_field_critical({250})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({32238})", DbType.String, $"data_field_critical({254})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({12311})", DbType.Int32, $"data_field_critical({258})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({12435})", DbType.Int32, $"data_field_critical({262})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({11982})", DbType.Int32, $"data_field_critical({266})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({37102})", DbType.String, $"data_field_critical({270})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({37125})", DbType.String, $"data_field_critical({274})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({37148})", DbType.Int32, $"data_field_critical({278})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({37171})", DbType.DateTime, $"data_field_critical({282})" == "yes"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, $"data_field({37194})", DbType.Int32, $"data_field_critical({286})" == "yes"));
        }
        public override void LoadData()
        {
            string sqlStringCommand = System.String.Empty;
            // Starts from SELECT * and switches to the explicit FieldList only when that list is
            // non-empty.
            sqlStringCommand = $"SELECT * FROM {TableNameOrig}";
            if (FieldList.Length != 0)
            {
                sqlStringCommand = $"SELECT {FieldList} FROM {TableNameOrig}";
            }
            // Both branches append the same separator and organization fragment; they differ only
            // in whether Condittion is placed before it.
            if (Condittion.Length != 0)
            {
                // IsOrganizationFilter picks the base GetOrganizationFilter result; otherwise
                // IdManager derives the fragment from the table name and the user's
                // OrganizationID.
                if (IsOrganizationFilter)
                {
                    string[] whereArray = {sqlStringCommand, $"data_dash({42})", Condittion, $"data_dash({42})", this.GetOrganizationFilter() };
                    sqlStringCommand = string.Concat(whereArray);
                }
                else
                {
                    string[] whereArray = {sqlStringCommand, $"data_dash({42})", Condittion, $"data_dash({42})", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) };
                    sqlStringCommand = string.Concat(whereArray);
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    sqlStringCommand = string.Concat(sqlStringCommand, $"data_dash({42})", this.GetOrganizationFilter());
                }
                else
                {
                    sqlStringCommand = string.Concat(sqlStringCommand, $"data_dash({42})", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
                }
            }
            if (Employee_id != string.Empty)
            {
                // Single quotes are doubled before the id is concatenated into the SQL, so an id
                // such as O'Neil is sent as O''Neil and stays inside its literal.
                string safeEmployeeId = (Employee_id ?? string.Empty).Replace("'", "''");
                sqlStringCommand = string.Concat(sqlStringCommand, $"data_dash({43})", safeEmployeeId, $"data_dash({26})");
            }
            sqlStringCommand = string.Concat(sqlStringCommand, $"data_dash({42})");
            // Clearing first keeps rows from an earlier load from mixing with the new result; the
            // null check covers a table that does not exist yet.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlStringCommand), DataSet, TableName);
            // The key is set after loading because the columns exist only then; if two loaded rows
            // share the same three key values, assigning PrimaryKey throws.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[$"data_field({36984})"], DataTable.Columns[$"data_field({12288})"], DataTable.Columns[$"data_field({37038})"] };
            LoadOtherDm();
        }
        public override void SetRole()
        {
        }
        /// <summary>
        /// Each lookup table is loaded only if the DataSet lacks it, so repeated LoadData calls
        /// reuse tables already present.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("data_criteria_result_apply") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "data_criteria_result_apply", $"data_dash({55})", $"data_dash({193})", $"data_dash({228})");
            }
            if (DataSet.Tables.IndexOf("data_criteria_result_type") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "data_criteria_result_type", $"data_dash({55})", $"data_dash({227})");
            }
            if (DataSet.Tables.IndexOf("data_criteria_apply") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "data_criteria_apply", $"data_dash({55})", $"data_dash({193})");
            }
            if (DataSet.Tables.IndexOf("data_criteria_type") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "data_criteria_type", $"data_dash({55})", $"data_dash({193})");
            }
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads all four lookup tables unconditionally; the returned
        /// tables are kept only in locals.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt_data_criteria_result_type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "data_criteria_result_type", $"data_dash({55})", $"data_dash({227})");
            DataTable dt_data_criteria_apply = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "data_criteria_apply", $"data_dash({55})", $"data_dash({193})");
            DataTable dt_date_criteria_type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "data_criteria_type", $"data_dash({55})", $"data_dash({193})");
            DataTable dt_result_apply = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "data_criteria_result_apply", $"data_dash({55})", $"data_dash({193})", $"data_dash({228})");
        }
        /// <summary>
        /// base.AddNew creates the row and EndEdit commits its pending edit before it is returned.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            newRow.EndEdit();
            return newRow;
        }
        /// <summary>
        /// Builds the row the same way as the parameterless overload, through base.AddNew().
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow newRow = base.AddNew();
            newRow.EndEdit();
            return newRow;
        }
        /// <summary>
        /// Runs the base checks first, then throws on the first blank required field it meets.
        /// Within a row the fields are checked in the order 36984, 12288, 12172, 37038, 37071.
        /// Because of ToString().Trim(), DBNull and whitespace-only values both count as blank.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Row numbers reported in exceptions start at 1.
            int rowIndex = 1;
            foreach (DataRow checkrow in DataTable.Rows)
            {
                if (checkrow.RowState != DataRowState.Deleted)
                {
                    // Kiem tra rang buoc du lieu tai day
                    if (checkrow[$"data_field({36984})"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, $"data_message({7125})", TableName, $"data_field({36984})", rowIndex);
                    }
                    if (checkrow[$"data_field({12288})"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, $"data_message({3654})", TableName, $"data_field({12288})", rowIndex);
                    }
                    if (checkrow[$"data_field({12172})"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, $"data_message({2096})", TableName, $"data_field({12172})", rowIndex);
                    }
                    if (checkrow[$"data_field({37038})"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, $"data_message({7527})", TableName, $"data_field({37038})", rowIndex);
                    }
                    if (checkrow[$"data_field({37071})"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, $"data_message({7250})", TableName, $"data_field({37071})", rowIndex);
                    }
                }
                // The counter also advances past deleted rows, so the number in an error matches
                // the row's position in DataTable.Rows: with row 2 deleted, a bad third row is
                // still reported as 3.
                rowIndex += 1;
            }
        }
        /// <summary>
        /// After the base import, each live row is matched against the stored table by columns
        /// 12172, 12238 and 12288. A matched row gets its end date and field 32238 filled from the
        /// stored row; unmatched rows are left unchanged.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            base.ImportData(excelData, dm_template_detail);
            // Any exception raised here, such as Convert.ToInt32 on a DBNull month count, ends the
            // loop without being rethrown. Rows updated before it keep their changes.
            try
            {
                string sqlStringCommand = $"SELECT {TableNameOrig}.* FROM {TableNameOrig}";
                // Loads the whole stored table with no condition or organization filter, so a
                // match can come from any row of it.
                DataTable dt_import = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sqlStringCommand), $"data_dash({25})");
                // Rows.Find needs this key, and the values in the Find array must follow the same
                // column order.
                dt_import.PrimaryKey = new DataColumn[] { dt_import.Columns[$"data_field({12172})"], dt_import.Columns[$"data_field({12238})"], dt_import.Columns[$"data_field({12288})"] };
                foreach (DataRow checkrow in DataTable.Rows)
                {
                    if (checkrow.RowState != DataRowState.Deleted)
                    {
                        DataRow row_Import = dt_import.Rows.Find(new object[] { checkrow[$"data_field({12172})"], checkrow[$"data_field({12238})"], checkrow[$"data_field({12288})"] });
                        if (row_Import != null)
                        {
                            // The end date is the start date plus the stored month count from
                            // field 12359. AddMonths clamps to the month's end, so 2020-01-31 plus
                            // 1 month gives 2020-02-29.
                            checkrow[$"data_field({37071})"] = Convert.ToDateTime(checkrow[$"data_field({37038})"]).AddMonths(Convert.ToInt32(row_Import[$"data_field({12359})"]));
                            // Field 32238 is copied from the matched row's field 12328 as is.
                            checkrow[$"data_field({32238})"] = row_Import[$"data_field({12328})"];
                            checkrow.EndEdit();
                        }
                    }
                }

            }
            catch
            {

            }
        }
    }
}
