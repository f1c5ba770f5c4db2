/*
 * Maps the Hr_Org_Over_Sea table onto the ObjectBase record framework by declaring the table's
 * columns, loading its rows into the DataSet and filling defaults on new rows. Loads can be
 * narrowed to one employee. The constructors call LoadData before LoadFields unless an empty
 * object is requested. Employee_ID links the steps: it filters the query and is copied into each
 * new row, so it should be set before LoadData or AddNew is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Org_Over_Sea : ObjectBase
    {
        public string Employee_ID = string.Empty;
        public Hr_Org_Over_Sea(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Org_Over_Sea")
        {
            // Employee_ID still holds string.Empty at this point, so a load done by the
            // constructor is never filtered by employee; set Employee_ID and call LoadData again
            // to narrow it.
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Same as the first constructor, but passes nodanhmuc on to the base class.
        /// </summary>
        public Hr_Org_Over_Sea(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Hr_Org_Over_Sea", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Rebuilds the column list from scratch on each call. Identifiers and user names use
        /// DbType.AnsiString, Content uses DbType.String, and the four date columns use
        /// DbType.Date.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Branch_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_ID", DbType.AnsiString, false));


            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Content", DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_User", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_Date", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_User", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_Date", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Returned_Date", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Expired_Date", DbType.Date, false));


            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DataStatus", DbType.Int32, false));
        }

        /// <summary>
        /// When the base Condittion is set, it opens the WHERE clause. SQLUtil.AddCondition then
        /// adds the employee filter to whatever text already exists, so both filters can apply
        /// together.
        /// </summary>
        public override void LoadData()
        {
            string strSQL = "SELECT * FROM " + this.TableName;

            if (!String.IsNullOrEmpty(this.Condittion))
            {
                strSQL += " Where " + this.Condittion;
            }
            if (!String.IsNullOrEmpty(Employee_ID))
            {
                strSQL = SQLUtil.AddCondition(strSQL, "Employee_ID", Employee_ID, "S");
            }


            System.Data.Common.DbCommand dbcom = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            // Empties the already loaded table before refilling it, so rows from an earlier load
            // are not left beside the new ones.
            if (DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the table is absent, so HRM_EMPLOYEE_COUNTRY is loaded into
            // the DataSet only when it is not already there.
            if (this.DataSet.Tables.IndexOf("HRM_EMPLOYEE_COUNTRY") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "HRM_EMPLOYEE_COUNTRY", "Employee_ID");
            }

        }
        public override DataRow AddNew()
        {
            DataRow newr = base.AddNew();

            // Copies the current Employee_ID, which is empty unless it was set beforehand. The
            // three dates default to today at midnight, and Update_User and Update_Date are not
            // set here.
            newr["Employee_ID"] = Employee_ID;
            newr["Expired_Date"] = DateTime.Today;
            newr["Returned_Date"] = DateTime.Today;
            newr["Create_Date"] = DateTime.Today;

            // Ends the row's edit so the defaults are committed before the row is returned.
            newr.EndEdit();
            return newr;
        }


    }
}
