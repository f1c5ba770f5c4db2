/*
 * Wraps the salary group list as a business object. The constructors choose whether LoadData runs,
 * or whether the caller's DataSet is reused, and each ends by building the column metadata in
 * LoadFields. LoadOtherDm and RefreshDm put the salary group type lookup table into the same
 * DataSet; LoadOtherDm adds it only when it is absent, while RefreshDm always reloads it. SetRole
 * picks the permission entry from the active security mode. The static Get_Group_Salary_Name reads
 * a group's names from any DataTable with this table's columns, without needing an instance.
 */
#region

using System;
using System.Data;
#endregion

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Group_Salary : Base.Classes.ObjectBase
    {
        #region Property
        /// <summary>
        /// Backing field for EMPLOYEE_ID; it starts as an empty string, not null.
        /// </summary>
        string employeeId = string.Empty;
        /// <summary>
        /// Public date fields default to the day the object was built; the last two back
        /// DateNextRecord and DateLastRecord.
        /// </summary>
        public DateTime dtserver = DateTime.Today;
        public DateTime dtNextRecord = DateTime.Today;
        public DateTime dtLastRecord = DateTime.Today;
        #endregion

       

        /// <summary>
        /// Salary group list (DM_GROUP_SALARY table)
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Group_Salary(Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, Constants.DM_GROUP_SALARY)
        {
            // Rows are loaded first, then the field list is built; every constructor calls
            // LoadFields, so FieldCollection is always set after construction.
            LoadData();
            LoadFields();

        }

        public Dm_Group_Salary(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Constants.DM_GROUP_SALARY)
        {
            // With isempty true, LoadData is skipped and the object gets field metadata but no
            // loaded rows.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Reuses the caller's DataSet instead of calling LoadData; only the field metadata is
        /// built here.
        /// </summary>
        public Dm_Group_Salary(Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Constants.DM_GROUP_SALARY)
        {
            LoadFields();
        }


        /// <summary>
        /// Passes both the caller's table name and the salary group constant to the base, along
        /// with the shared DataSet.
        /// </summary>
        public Dm_Group_Salary(Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain,
                ds,
                tablename, Constants.DM_GROUP_SALARY)
        {
            LoadFields();
        }

        public DateTime DateNextRecord { get { return dtNextRecord; } set { dtNextRecord = value; } }
        public DateTime DateLastRecord { get { return dtLastRecord; } set { dtLastRecord = value; } }
        public string EMPLOYEE_ID { get { return employeeId; } set { employeeId = value; } }
        

       

        #region Overrides

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries. Of all the fields, only GROUP_NAME gets true as the last argument.
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DmGroupSalary.GROUP_SALARY_ID,
                                                                  DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DmGroupSalary.GROUP_NAME,
                                                                  DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DmGroupSalary.SHORT_NAME,
                                                                  DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DmGroupSalary.NAME_BY_LAW,
                                                                  DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAParameter.NOTES,
                                                                  DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAParameter.UPDATE_USER_ID,
                                                                  DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAParameter.UPDATE_DATE,
                                                                  DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAParameter.GROUP_GROUP_ID,
                                                                  DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAParameter.SYSTEM_TYPE_ID,
                                                                  DbType.String, false));
        }

        public override void LoadOtherDm()
        {
           
            // IndexOf returns -1 when the table is missing, so the type table is loaded only once
            // per DataSet.
            if (DataSet.Tables.IndexOf(Constants.DM_GROUP_SALARY_TYPE) < 0)
            {
                DataTable dtTemp = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Constants.DM_GROUP_SALARY_TYPE,
                    Constants.SELECT_DM_GROUP_SALARY_TYPE);
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads without checking; the returned table is discarded
            // because the load goes into DataSet.
            DataTable dtTemp = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Constants.DM_GROUP_SALARY_TYPE,
                Constants.SELECT_DM_GROUP_SALARY_TYPE);
           
        }

        public override void CheckBusinessRules()
        {
            // Adds no rules beyond those of the base class.
            base.CheckBusinessRules();
        }


        public override void SetRole()
        {
            // Only one of the two permission fields is assigned, depending on which security mode
            // is on.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_GROUP_SALARY;
            }
            else
            {
                this.GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.DM_HR_GROUP_SALARY;
            }
        }

        #endregion

        /// <summary>
        /// Returns GROUP_NAME of the matching row, or an empty string when dt is null, has no rows,
        /// or has no match; all three out values are cleared first, so on a miss they are empty
        /// strings.
        /// </summary>
        public static string Get_Group_Salary_Name(DataTable dt, string group_salary_id, out string short_name, out string name_by_law, out string group_group_name)
        {
            short_name = string.Empty;
            name_by_law = string.Empty;
            group_group_name = string.Empty;

            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // Rows.Find needs a primary key and matches against the single key column;
                    // with no key or a composite key, the code falls back to a linear scan.
                    if (dt.PrimaryKey.Length == 1)
                    {
                        DataRow rw = dt.Rows.Find(group_salary_id);
                        if (rw != null)
                        {
                            short_name = rw[DmGroupSalary.SHORT_NAME].ToString();
                            name_by_law = rw[DmGroupSalary.NAME_BY_LAW].ToString();
                            // The GROUP_GROUP_ID column is optional; when present,
                            // group_group_name receives the raw id value from that column.
                            if (dt.Columns.Contains(GARRERIAParameter.GROUP_GROUP_ID))
                            {
                                group_group_name = rw[GARRERIAParameter.GROUP_GROUP_ID].ToString();
                            }
                            return rw[DmGroupSalary.GROUP_NAME].ToString();
                        }
                    }
                    else
                    {
                        foreach (DataRow rw in dt.Rows)
                        {
                            // Reading fields of a deleted row throws
                            // DeletedRowInaccessibleException, so such rows are skipped.
                            if (rw.RowState != DataRowState.Deleted)
                            {
                                // Comparison is ordinal and case-sensitive, and the first match
                                // wins; a DBNull id reads as an empty string.
                                if (rw[DmGroupSalary.GROUP_SALARY_ID].ToString().Equals(group_salary_id))
                                {
                                    short_name = rw[DmGroupSalary.SHORT_NAME].ToString();
                                    name_by_law = rw[DmGroupSalary.NAME_BY_LAW].ToString();
                                    if (dt.Columns.Contains(GARRERIAParameter.GROUP_GROUP_ID))
                                    {
                                        group_group_name = rw[GARRERIAParameter.GROUP_GROUP_ID].ToString();
                                    }
                                    return rw[DmGroupSalary.GROUP_NAME].ToString();
                                }
                            }
                        }
                    }
                }
            }

            // Reached on a null table, an empty table, or no matching row.
            return string.Empty;
        }
    }
}
