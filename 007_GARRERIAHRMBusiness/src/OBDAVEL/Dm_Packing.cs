/*
 * Binds a packing catalog record set to the shared ObjectBase machinery, using the table name in
 * Constants.TABLE_NAME. The three constructors differ only in where the rows come from. The first
 * always calls LoadData, the second skips it when isempty is true, and the third passes an
 * existing DataSet to the base. Every path then calls LoadFields, which describes four columns to
 * the base class.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
    public class Dm_Packing : Base.Classes.ObjectBase
    {
        #region Constructors
        public Dm_Packing(GARRERIAMain ftsmain) 
            : base(ftsmain, Constants.TABLE_NAME)
        {
            LoadData();
            LoadFields(); 
        }

        public Dm_Packing(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Constants.TABLE_NAME)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Packing(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Constants.TABLE_NAME)
        {
            LoadFields(); 
        }
        #endregion
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // ID is the only Int32 field and the only one passed true as the last argument; the
            // three string fields are passed false.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.ID, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.NAME, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.CODE, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.DESCRIPTION, DbType.String, false));
        }

        public override void SetRole()
        {
        }
        public override void LoadOtherDm()
        {
        }
        public override void RefreshDm()
        {
        }

    }
}
