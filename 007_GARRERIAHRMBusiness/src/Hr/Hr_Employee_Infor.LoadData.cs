/*
 * Loads employee rows into the object's shared DataSet and DataTable under TableName, and picks
 * which security function governs the object. Each load method follows the same steps: clear the
 * current DataTable, fill the DataSet through DbMain, point DataTable at the filled table, then
 * call LoadOtherDm. LoadData picks its query from Condittion and Employee_Id, LoadDataByIndentity
 * fetches one row by Autokey, and LoadEmptyData fetches only the column schema.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Infor : GARRERIA.Base.Classes.ObjectBase
    {

        #region DataMembers

        #endregion

        #region Methods

        public override void LoadData()
        {
            if (this.Condittion == string.Empty)
            {
                // With no condition set, a non-empty Employee_Id is matched against the Autokey
                // column, so this path loads at most that one record.
                if (Employee_Id.Length != 0)
                {
                    string strSQL;

                    strSQL = "Select * ";
                    strSQL += "\n From Hr_Employee_Infor ";
                    strSQL += "\nWhere Autokey = @Employee_Id";
                    DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

                    this.GARRERIAMain.DbMain.AddInParameter(command, "@Employee_Id", DbType.String, this.Employee_Id);

                    if (this.DataTable != null)
                        this.DataTable.Clear();
                    this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
                    this.DataTable = this.DataSet.Tables[this.TableName];
                    // When the key matches nothing, a blank row is added through the base class so
                    // the caller still has a record to work on.
                    if (this.DataTable.Rows.Count == 0)
                    {
                        base.AddNew();
                    }

                }
                else
                {
                    string strSQL;

                    strSQL = "Select * ";
                    strSQL += "\n From Hr_Employee_Infor ";
                    // Every list query leaves out the employee whose id is stored in the Config
                    // entry named UserDefaultHR.Employee_Id.
                    strSQL += "\nWhere Employee_Id <> (Select Value from Config Where Name ='UserDefaultHR.Employee_Id' and Empty_Id = '')";
                    // The organization filter is added only when multi-organization is on, the
                    // user's OrganizationID is not the literal text ORGSAMPLE%, and
                    // loadAllNoGetOrganizationFilter is false; only the other branch sorts by
                    // Autokey descending.
                    if (this.GARRERIAMain.IsMultiOrganization && this.GARRERIAMain.UserInfo.OrganizationID != "ORGSAMPLE%" && !loadAllNoGetOrganizationFilter)
                    {
                        strSQL = string.Concat(strSQL, " AND ", this.GetOrganizationFilter());
                    }
                    else
                    {
                        strSQL = string.Concat(strSQL, " Order by Autokey desc");
                    }

                    DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    if (this.DataTable != null)
                        this.DataTable.Clear();
                    this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
                    this.DataTable = this.DataSet.Tables[this.TableName];
                }

            }
            else
            {
                string strSQL;
                strSQL = "Select * ";
                strSQL += "\n From Hr_Employee_Infor ";
                strSQL += "\nWhere Employee_Id <> (Select Value from Config Where Name ='UserDefaultHR.Employee_Id' and Empty_Id = '')";

                // This branch does not check loadAllNoGetOrganizationFilter, and Condittion is
                // placed into the statement as SQL text after AND.
                if (this.GARRERIAMain.IsMultiOrganization && this.GARRERIAMain.UserInfo.OrganizationID != "ORGSAMPLE%")
                {
                    strSQL = strSQL + " AND " + this.Condittion + " And " + this.GetOrganizationFilter();
                }
                else
                {
                    strSQL = strSQL + " AND " + this.Condittion;
                }

                DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                if (this.DataTable != null)
                    this.DataTable.Clear();
                this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            // Runs after whichever branch was taken, so LoadOtherDm always follows the main table
            // load.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Loads the row whose Autokey equals id, still leaving out the configured default
        /// employee; unlike LoadData, no blank row is added when nothing matches.
        /// </summary>
        public void LoadDataByIndentity(string id)
        {
            string strSQL;

            strSQL = "Select * ";
            strSQL += "\n From Hr_Employee_Infor ";
            strSQL += "\nWhere Employee_Id <> (Select Value from Config Where Name ='UserDefaultHR.Employee_Id' and Empty_Id = '')";
            strSQL += "\nAnd Autokey = @Autokey";
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.AddInParameter(command, "@Autokey", DbType.String, id);
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            string strSQL;

            strSQL = "Select * ";
            strSQL += "\n From Hr_Employee_Infor ";
            // The condition 1=2 is never true, so only the column layout comes back and the table
            // starts with no rows.
            strSQL += "\nWhere 1=2";
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Employee_Id becomes the primary key, so rows added later must have distinct
            // Employee_Id values and can be looked up by that key.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["Employee_Id"] };
            this.LoadOtherDm();
        }

        public override void SetRole()
        {
            // Only one of the two function fields is set: the CRUD entry under the newer security
            // check, otherwise the older entry.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_INFO;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_INFO;
            }
        }
        #endregion
    }
}
