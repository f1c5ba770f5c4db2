/*
 * Loads employee relationship contact rows from the Emp_Relationship_Tmp table into the object's
 * DataSet and lists their columns for the base class. The constructors load rows, unless asked for
 * an empty object, and then build the field list. LoadEmptyData instead fetches only the table's
 * structure and adds the Emp_Relationship_Type lookup table. Employee_Id narrows LoadData to one
 * employee when it is set before LoadData runs.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    #region Class Emp_Relationship_Tmp

    public class Emp_Relationship_Tmp : ObjectBase
    {
        /// <summary>
        /// Filter for LoadData; while it is empty, no where clause is added and the whole table is
        /// selected.
        /// </summary>
        public string Employee_Id = string.Empty;

        public Emp_Relationship_Tmp(GARRERIAMain ftsmain)
            : base(ftsmain, "Emp_Relationship_Tmp")
        {
            // Employee_Id is still empty at this point, so this first load is unfiltered.
            this.LoadData();
            this.LoadFields();
        }
        public Emp_Relationship_Tmp(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Emp_Relationship_Tmp")
        {
            // When isempty is true, only the field list is built and this constructor doesn't fill
            // DataTable, so the caller loads rows itself, for example through LoadEmptyData.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_Contact_Tmp_Id", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "First_Name", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_Name", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Address", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Telephone_Number", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cell_Number", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remarks", DbType.String));

            this.ExcludedFieldList = "Remarks";
        }
        public override void LoadOtherDm()
        {
            // Checking the DataSet first means a repeated call doesn't add the lookup table a
            // second time.
            if (this.DataSet.Tables.IndexOf("Emp_Relationship_Type") < 0) this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Emp_Relationship_Type", "Relationship_Type_Id", "Relationship_Type_Id");

        }
        public override void LoadEmptyData()
        {
            // The always-false condition returns no rows but still yields the table's columns, so
            // new rows can be added to an empty DataTable with the right schema.
            string sqlText = this.GARRERIAMain.CommonSelect.CreateBasicSelectStatement(this.TableName, "Where 1 = 0");
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            this.GARRERIAMain.DbMain.LoadDataSet(dbcmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        public override void LoadData()
        {
            string sqlText = this.GARRERIAMain.CommonSelect.CreateBasicSelectStatement(this.TableName);
            if (!"".Equals(this.Employee_Id)) sqlText += "where Employee_Id = :Employee_Id";
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            this.GARRERIAMain.DbMain.AddInParameter(dbcmd,"Employee_Id",DbType.String,Employee_Id);           
            this.GARRERIAMain.DbMain.LoadDataSet(dbcmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
    #endregion
}
