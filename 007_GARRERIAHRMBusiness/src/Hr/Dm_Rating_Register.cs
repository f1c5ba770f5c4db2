/*
 * Lookup table of rating registers, each holding a code, a name and a note, with no filter or
 * extra behavior beyond ObjectBase. A constructor either queries all rows through LoadData, skips
 * the query when isempty is true, or wraps a supplied DataSet. Every path ends in LoadFields, so
 * the field descriptors are always present.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Rating_Register : ObjectBase
    {
        public Dm_Rating_Register(GARRERIAMain ftsmain)
            : base(ftsmain, Dm_Rating_Register.TableName)
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Rating_Register(GARRERIAMain ftsmain,bool isempty)
            : base(ftsmain, Dm_Rating_Register.TableName)
        {
            // A true isempty leaves the table unqueried while still describing its fields.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public Dm_Rating_Register(GARRERIAMain ftsmain,DataSet ds)
            : base(ftsmain, ds, Dm_Rating_Register.TableName)
        {
            this.LoadFields();
        }
        public Dm_Rating_Register(GARRERIAMain ftsmain,DataSet ds,string tablename)
            : base(ftsmain, ds, tablename,Dm_Rating_Register.TableName)
        {
            this.LoadFields();
        }

        /// <summary>
        /// Each field is marked by whether its length constant is nonzero.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Rating_Register_Code, DbType.String, Fld_Rating_Register_Code_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Rating_Register_Name, DbType.String, Fld_Rating_Register_Name_Len != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fld_Note, DbType.String, Fld_Note_Len != 0));
        }

        /// <summary>
        /// Left empty, so no CRUD function code is assigned for this table.
        /// </summary>
        public override void SetRole()
        {
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}
