/*
 * Describes the group purpose-use list to the shared data-object base with five columns, including
 * a COMMENTS text column. Rows are loaded before the field list is built unless isempty is true or
 * a DataSet is supplied. Its ACTIVE column is typed Int16, unlike the Boolean ACTIVE of the other
 * lists, so code that reads or writes it has to use the numeric type.
 */
using System;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Group_Purpose_Use : ObjectBase 
    {
        /// <summary>
        /// Loads rows, then describes the five fields.
        /// </summary>
        public Dm_Group_Purpose_Use(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_GROUP_PURPOSE_USE")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// isempty true skips LoadData; the field list is still built.
        /// </summary>
        public Dm_Group_Purpose_Use(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_GROUP_PURPOSE_USE")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Takes its rows from the caller's DataSet and loads nothing itself.
        /// </summary>
        public Dm_Group_Purpose_Use(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_GROUP_PURPOSE_USE")
        {
            this.LoadFields();
        }

        #region DM_GROUP_PURPOSE_USE Members

        public override void LoadFields()
        {
            // The list is recreated on each call; GROUP_PURPOSE_USE_ID is the only field passed
            // true.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_PURPOSE_USE_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_PURPOSE_USE_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String, false));
            // ACTIVE is declared as DbType.Int16 here, not Boolean, so values passed for it are
            // numbers rather than true or false.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Int16, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
        }

        #endregion

        /// <summary>
        /// Leaves GARRERIAFunction unset, so this list gets no access right of its own.
        /// </summary>
        public override void SetRole()
        {
        }
    }
}
