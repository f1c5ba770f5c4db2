/*
 * Describes a record over the DM_Images table with a single constructor, which runs LoadData when
 * isempty is true and then LoadFields to register four typed columns.
 */
using System;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Images : ObjectBase
    {
        
        public Dm_Images(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain,"DM_Images")
        {
            // True reads rows; false leaves the record with its columns declared only.
            if (isempty)
                LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, false));
        }
       
        /// <summary>
        /// The body is empty, so neither the CRUD function nor the older GARRERIAFunction right is
        /// assigned.
        /// </summary>
        public override void SetRole()
        {
        }
        
    }
}
