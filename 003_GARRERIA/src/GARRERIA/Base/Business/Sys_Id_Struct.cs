/*
 * Wraps the "sys_id_struct" table as a business object built on ObjectBase. Each constructor
 * passes the table name to the base class and then registers five typed fields (id, code, Name,
 * parentid, sortingnum) through the shared FieldManager. The constructors differ only in where row
 * data comes from.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.Base.Business
{
    public sealed class Sys_Id_Struct : GARRERIA.Base.Classes.ObjectBase
    {
        public string parenttablename = string.Empty;

        public Sys_Id_Struct(GARRERIAMain ftsmain)
            : base(ftsmain, "sys_id_struct")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Sys_Id_Struct(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "sys_id_struct")
        {
            // Passing true skips loading rows, which leaves an object with its field list defined
            // but no rows loaded.
            if (!isempty){ this.LoadData(); }
            this.LoadFields();
        }

        public Sys_Id_Struct(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "sys_id_struct")
        {
            // Rows come from the supplied DataSet via the base constructor, so LoadData is not
            // called here.
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // Fields
            this.FieldCollection = new List<FieldInfo>();
            // The collection is replaced with a new list on each call, so running LoadFields again
            // rebuilds the five entries instead of duplicating them.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "parentid", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sortingnum", DbType.Int32, false));
        }
    }
}
