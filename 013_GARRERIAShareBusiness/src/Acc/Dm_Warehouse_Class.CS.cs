/*
 * Describes the warehouse class catalogue object, built on ObjectBase with the name
 * "Dm_Warehouse_Class". Every constructor clears Condittion and fills the field list. They differ
 * only in where the rows come from: LoadData at construction, no load when isempty is true, or a
 * DataSet handed to the base. SetRole links the object to the DM_WAREHOUSE_CLASS function.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Warehouse_Class : ObjectBase
    {
        #region CONTRUCTOR
        public Dm_Warehouse_Class(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Warehouse_Class")
        {
            this.Condittion = string.Empty;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are loaded; here Condittion is cleared after loading, whereas
        /// the first constructor clears it before.
        /// </summary>
        public Dm_Warehouse_Class(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Warehouse_Class")
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.Condittion = string.Empty;
            this.LoadFields();
        }

        public Dm_Warehouse_Class(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Warehouse_Class")
        {
            this.Condittion = string.Empty;
            this.LoadFields();
        }
        #endregion

        public override void LoadFields()
        {
            // A fresh list is made on each call, so repeated calls replace the fields instead of
            // appending duplicates.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Int32, false));
            // This is the only field passed true as the last argument.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_CLASS_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_CLASS_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));

        }
        /// <summary>
        /// Thiết lập quyền
        /// </summary>
        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_WAREHOUSE_CLASS;
        }
        public override void LoadOtherDm()
        {
        }
        public override void RefreshDm()
        {
        }
    }
}
