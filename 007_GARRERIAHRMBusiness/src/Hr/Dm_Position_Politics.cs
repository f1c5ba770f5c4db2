/*
 * Lookup table of political positions, read and edited through the ObjectBase row and field
 * machinery. Each constructor either queries the database through LoadData or wraps a supplied
 * DataSet, then registers the six column descriptors in LoadFields. Party_Cell_Type is shared
 * state. When it is set, LoadData narrows the query to that cell type and AddNew stamps it on
 * every new row, so callers must set it before reloading or adding.
 */
using System;
using System.Collections.Generic;
using System.Data;


using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;



namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Position_Politics : ObjectBase
    {
        /// <summary>
        /// Empty means no cell-type filter. The field initializer runs before the constructor body,
        /// so the LoadData call inside a constructor always sees an empty value and loads
        /// unfiltered rows.
        /// </summary>
        private string _Party_Cell_Type = string.Empty;
        public Dm_Position_Politics(GARRERIAMain ftsmain)
            : base(ftsmain, Dm_Position_Politics.TableName)
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Position_Politics(GARRERIAMain ftsmain,bool isempty)
            : base(ftsmain, Dm_Position_Politics.TableName)
        {
            // Passing true builds the object with its fields described but no rows queried.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        /// <summary>
        /// Wraps rows already held in ds, so no query is issued here.
        /// </summary>
        public Dm_Position_Politics(GARRERIAMain ftsmain,DataSet ds)
            : base(ftsmain, ds, Dm_Position_Politics.TableName)
        {
            this.LoadFields();
        }
        public Dm_Position_Politics(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, Dm_Position_Politics.TableName)
        {
            this.LoadFields();
        }
        public string Party_Cell_Type
        {
            get
            {
                return _Party_Cell_Type;
            }
            set
            {
                _Party_Cell_Type = value;
            }
        }
        /// <summary>
        /// The last argument for each field is true exactly when that field's length constant is
        /// nonzero.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Position_Politics, DbType.Int32, Fld_Position_Politics_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Position_Type, DbType.String, Fld_Position_Type_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Position_Name, DbType.String, Fld_Position_Name_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Party_Cell_Name, DbType.String, Fld_Party_Cell_Name_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Party_Cell_Type, DbType.String, Fld_Party_Cell_Type_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Note, DbType.String, Fld_Note_Len != 0));
        }

        public override void LoadData()
        {
            // The cell-type condition is appended only when Party_Cell_Type is not
            // empty.
            string select = Dm_Metadata.SQL_SELECT_HRM_DM_POSITION_POLITICS;
            if (!OtherLib.CompareString(_Party_Cell_Type,string.Empty))
            {
                // Narrows the select on the table-qualified cell-type column, using the current
                // Party_Cell_Type value.
                select = StringLib.SQLConcatWhere(select,TableName+"."+Fld_Party_Cell_Type,_Party_Cell_Type);
            }
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(select));
        }

        public override DataRow AddNew()
        {
            DataRow row= base.AddNew();
            // The value is set before EndEdit, so the new row is committed already carrying the
            // current cell type and still matches the filter on a later LoadData.
            row[Fld_Party_Cell_Type]=_Party_Cell_Type;
            row.EndEdit();
            return row;
        }

        public override void SetRole()
        {
            // When the new security check is off, the function code is left unchanged.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_POSITION_POLITICS;
            }
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}
