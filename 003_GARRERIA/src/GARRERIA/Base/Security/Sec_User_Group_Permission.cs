/*
 * Data object for user-group permission rows built on ObjectBase. Each constructor ends by
 * defining the row fields; data is loaded first unless the caller asks for an empty object or
 * supplies its own DataSet. LoadOtherDm adds the permission and function lookup tables to the
 * shared DataSet, with primary keys, when they are not already there. CheckBusinessRules runs the
 * base checks, then requires a form ID and a function ID on every row that is not deleted.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Global;
using GARRERIA.Tools;

namespace GARRERIA.Base.Security
{
    public class Sec_User_Group_Permission : Classes.ObjectBase
    {
        public Sec_User_Group_Permission(Systems.GARRERIAMain ftsmain)
            : base(ftsmain, BaseInfo.Sec_User_Group_Permission)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped but the field definitions are still built,
        /// giving an object with no rows loaded.
        /// </summary>
        public Sec_User_Group_Permission(Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, BaseInfo.Sec_User_Group_Permission)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// The supplied DataSet goes to the base class, so no LoadData call is made here; only the
        /// field definitions are built.
        /// </summary>
        public Sec_User_Group_Permission(Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, BaseInfo.Sec_User_Group_Permission)
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // The collection is replaced rather than appended to, so calling LoadFields again does
            // not duplicate entries.
            this.FieldCollection = new List<Systems.FieldInfo>();
            // The last argument is Convert.ToInt32 of a bool, so it is 0 for the ID column and 1
            // for each of the other eight columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Global.BaseInfo.Sec_User_Group_Permission_Table_Column.User_Group_Permission_ID, DbType.Int32, Convert.ToInt32(false)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Global.BaseInfo.Sec_User_Group_Permission_Table_Column.Form_Id, DbType.String, Convert.ToInt32(true)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Global.BaseInfo.Sec_User_Group_Permission_Table_Column.Function_Id, DbType.String, Convert.ToInt32(true)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Global.BaseInfo.Sec_User_Group_Permission_Table_Column.User_Group_ID, DbType.String, Convert.ToInt32(true)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Global.BaseInfo.Sec_User_Group_Permission_Table_Column.Permission_New_Type, DbType.String, Convert.ToInt32(true)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Global.BaseInfo.Sec_User_Group_Permission_Table_Column.Flag_Deny, DbType.String, Convert.ToInt32(true)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Global.BaseInfo.Sec_User_Group_Permission_Table_Column.Created_Id, DbType.Int32, Convert.ToInt32(true)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Global.BaseInfo.Sec_User_Group_Permission_Table_Column.Modified_Id, DbType.Int32, Convert.ToInt32(true)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Global.BaseInfo.Sec_User_Group_Permission_Table_Column.Approved_Id, DbType.Int32, Convert.ToInt32(true)));
        }

        public override void LoadOtherDm()
        {
            // Tables.IndexOf returns -1 when the table is absent, so each lookup table is loaded
            // and keyed only once, even if this method runs again on the same DataSet.
            if (this.DataSet.Tables.IndexOf(Sec_User_Group_Permission_Table.TABLE_NAME) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Sec_User_Group_Permission_Table.TABLE_NAME, Sec_User_Group_Permission_Table.NAME_PROPERTY, Sec_User_Group_Permission_Table.NAMES_PROPERTY);
                DataColumn[] keycolumn = new DataColumn[1];
                // USER_GROUP_PERMISSION_ID is the key here, so several rows may share the same form.
                keycolumn[0] = this.DataSet.Tables[Sec_User_Group_Permission_Table.TABLE_NAME].Columns[Global.BaseInfo.Sec_User_Group_Permission_Table_Column.User_Group_Permission_ID];
                this.DataSet.Tables[Sec_User_Group_Permission_Table.TABLE_NAME].PrimaryKey = keycolumn;
            }
            if (this.DataSet.Tables.IndexOf(Sec_Function_Table.TABLE_NAME) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Sec_Function_Table.TABLE_NAME, Sec_Function_Table.NAME_PROPERTY, Sec_Function_Table.NAMES_PROPERTY);
                DataColumn[] keycolumn = new DataColumn[1];
                // Setting PrimaryKey on FUNCTION_ID lets Rows.Find look up a function row by its
                // ID.
                keycolumn[0] = this.DataSet.Tables[Sec_Function_Table.TABLE_NAME].Columns[Sec_Function_Table_Column.FUNCTION_ID];
                this.DataSet.Tables[Sec_Function_Table.TABLE_NAME].PrimaryKey = keycolumn;
            }
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        public override void CheckBusinessRules()
        {
            // Base rules run first; an exception there stops validation before any row is checked.
            base.CheckBusinessRules();

            // i counts every row, deleted ones included, so the reported number is the 1-based
            // position in Rows: a blank FORM_ID in the third row reports 3 even if the second row
            // was deleted.
            int i = 0;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                i = i + 1;
                // Reading fields of a deleted row throws DeletedRowInaccessibleException, so
                // deleted rows are skipped.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // ToString().Trim() makes DBNull and whitespace-only values count as empty;
                    // the first failing row throws, so only one problem is reported per call.
                    if (dr[Sec_User_Group_Permission_Table_Column.FORM_ID].ToString().Trim() == string.Empty)
                        throw new Systems.GARRERIAException(null, BaseInfo.Error_Not_Permit_Empty_ColumData, this.TableName, Sec_User_Group_Permission_Table_Column.FORM_ID, i);
                    if (dr[Sec_User_Group_Permission_Table_Column.FUNCTION_ID].ToString().Trim() == string.Empty)
                        throw new Systems.GARRERIAException(null, BaseInfo.Error_Not_Permit_Empty_ColumData_Column, this.TableName, Sec_User_Group_Permission_Table_Column.FUNCTION_ID, i);
                }
            }
        }
    }
}
