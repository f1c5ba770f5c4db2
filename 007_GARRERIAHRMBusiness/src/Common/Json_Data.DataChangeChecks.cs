/*
 * Records and checks edits to table-backed objects for Json_Data. AddToTable passes every object
 * of a manager to a per-object overload under one shared Guid. CheckDataChange compares each
 * modified or deleted row of an ObjectBase's DataTable with the stored row or a reference row, and
 * reports the columns that differ. CheckColumnPermission reads a user's role and turns each role
 * permission row into a table name with its editable columns. CheckIfExist looks for a
 * System_Json_Data row per employee and table.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class Json_Data : GARRERIA.Base.Classes.ObjectBase
    {
        public void AddToTable(ManagerBase listObjBase, string employeeIDCheck, string employeeIDApprove)
        {
            // One Guid is created before the loop, so every object added in this call is tagged
            // with the same id and the entries can be grouped as one batch.
            Guid id = Guid.NewGuid();
            foreach (var item in listObjBase.ObjectList)
            {
                AddToTable(item, employeeIDCheck, employeeIDApprove, id);
            }
        }
        #region Function Support AddToTable
        public bool CheckIfExist(string EmployeeID, string TableName)
        {
            string Cm = "SELECT * FROM System_Json_Data WHERE EmployeeID = @EmployeeID AND TableName = @TableName";
            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(Cm);
            GARRERIAMain.DbMain.AddInParameter(cm, "@EmployeeID", DbType.String, EmployeeID);
            GARRERIAMain.DbMain.AddInParameter(cm, "@TableName", DbType.String, TableName);

            // ExecuteScalar returns the first column of the first row. It gives null when no row
            // matches and DBNull when that column holds a database null, so the method returns
            // true only for a matching row whose first column has a value.
            object obb = GARRERIAMain.DbMain.ExecuteScalar(cm);
            if (obb != null)
            {
                if (obb != DBNull.Value)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Returns one message per differing column, such as "Column = Salary, RowState =
        /// Modified". Added, unchanged and detached rows are skipped. The list is empty when
        /// nothing differs.
        /// </summary>
        public static List<string> CheckDataChange(ObjectBase objectBase, GARRERIAMain ftsmain)
        {
            List<string> rs = new List<string>();
            string excludedList = objectBase.ExcludedFieldList.Replace(objectBase.GetType().Name + ".", "");
            char[] splitChars = "."[0].ToString().ToCharArray();
            // Splitting on '.' gives one name per excluded column, and any piece that equals
            // the type name is dropped. For type Employee, "Employee.Salary.Employee.Bonus"
            // becomes "Salary.Bonus" after the prefix is removed, then the list Salary, Bonus.
            var arrList = excludedList.Split(splitChars).Select(p => p).Where(a => a.Equals(objectBase.GetType().Name) == false).ToList();
            foreach (DataRow item in objectBase.DataTable.Rows)
            {
                if (item.RowState != DataRowState.Detached)
                {
                    if (item.RowState != DataRowState.Added)
                    {
                        if (item.RowState != DataRowState.Unchanged)
                        {
                            if(item.RowState == DataRowState.Modified)
                            {
                                // The query reads the stored copy of this row from
                                // objectBase.TableName, keyed by IdField, so the edited values can
                                // be compared with what the database holds now.
                                string[] cb = new string[5];
                                cb[0] = "Select * from ";
                                cb[1] = objectBase.TableName;
                                cb[2] = " where ";
                                cb[3] = objectBase.IdField;
                                cb[4] = " = @id";
                                string sql = string.Concat(cb);
                                DbCommand dbcm = ftsmain.DbMain.GetSqlStringCommand(sql);
                                if(objectBase.IdFieldType == DbType.Guid)
                                {
                                    // Guid keys are parsed from the cell's text, so Guid.Parse
                                    // throws if the key is not a well-formed Guid.
                                    ftsmain.DbMain.AddInParameter(dbcm, "@id", objectBase.IdFieldType, Guid.Parse(item[objectBase.IdField].ToString()));
                                }
                                else
                                {
                                    ftsmain.DbMain.AddInParameter(dbcm, "@id", objectBase.IdFieldType, item[objectBase.IdField].ToString());
                                }
                                DataTable rs1 = ftsmain.DbMain.LoadDataTable(dbcm, "get");

                                // If no stored row is found for this key, nothing is reported for
                                // the row.
                                if (rs1 != null)
                                {
                                    if (rs1.Rows.Count > 0)
                                    {
                                        foreach (DataColumn i in objectBase.DataTable.Columns)
                                        {
                                            if (arrList.Contains(i.ColumnName) == false)
                                            {
                                                // Only columns that exist in both the in-memory
                                                // table and the query result are compared. Extra
                                                // local columns are ignored.
                                                if(rs1.Columns.IndexOf(i.ColumnName) > -1)
                                                {
                                                    // item[i] reads the current (edited) value, and
                                                    // Equals compares the boxed values. For example,
                                                    // 1000 stored against 1200 edited adds a Modified
                                                    // message for that column.
                                                    if (item[i].Equals(rs1.Rows[0][i.ColumnName]) == false)
                                                    {
                                                        rs.Add(string.Format("Column = {0}, RowState = {1}", i.ColumnName, DataRowState.Modified));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // This check is independent of the Modified branch above, because a
                            // row has only one state at a time.
                            if (item.RowState == DataRowState.Deleted)
                            { 
                                DataRow refItemDelete = objectBase.ReturnRefRow();

                                foreach (DataColumn i in objectBase.DataTable.Columns)
                                {
                                    if (arrList.Contains(i.ColumnName) == false)
                                    {
                                        // A deleted row's current values cannot be read, so the
                                        // Original version is used. It is compared column by
                                        // column with the row from ReturnRefRow.
                                        if (item[i, DataRowVersion.Original].Equals(refItemDelete[i]) == false)
                                        {
                                            rs.Add(string.Format("Column = {0}, RowState = {1}", i.ColumnName, DataRowState.Deleted));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return rs;
        }
        public static List<UserPermission> CheckColumnPermission(GARRERIAMain ftsmain, string employeeID)
        {
            // Returns an empty list when the user has no HRM_User_Permission row or the role has
            // no permission rows.
            List < UserPermission > userPermissions = new List<UserPermission>();
            string Cm = "SELECT * FROM HRM_User_Permission WHERE UserID = @UserID";
            DbCommand cm = ftsmain.DbMain.GetSqlStringCommand(Cm);
            ftsmain.DbMain.AddInParameter(cm, "@UserID", DbType.String, employeeID);
            DataTable obb = ftsmain.DbMain.LoadDataTable(cm, "get");
            if (obb != null)
            {
                if(obb.Rows.Count > 0)
                {
                    // Only the first row's RoleID is used, even if the user has several permission
                    // rows.
                    string roleID = obb.Rows[0]["RoleID"].ToString();
                    Cm = "SELECT * FROM HRM_Role_Permission WHERE UserID = @UserID AND RoleID = @RoleID";
                    cm = ftsmain.DbMain.GetSqlStringCommand(Cm);
                    ftsmain.DbMain.AddInParameter(cm, "@UserID", DbType.String, employeeID);
                    ftsmain.DbMain.AddInParameter(cm, "@RoleID", DbType.String, roleID);
                    DataTable obb1 = ftsmain.DbMain.LoadDataTable(cm, "get");
                    if (obb1 != null)
                    {
                        if(obb1.Rows.Count > 0)
                        {
                            foreach(DataRow item in obb1.Rows)
                            {
                                UserPermission up1 = new UserPermission();
                                up1.TableName = item["EditTable"].ToString();

                                // Permission holds a comma-separated column list, and empty pieces
                                // are dropped. For example, "Name,,Salary," becomes Name and
                                // Salary.
                                up1.ListColumnEdit = item["Permission"].ToString().Split(",".ToCharArray()).Where(a => string.IsNullOrEmpty(a) == false).ToList();
                                userPermissions.Add(up1);
                            }
                        }
                    }
                }
            }
            return userPermissions;
        }
        #endregion
    }
}
