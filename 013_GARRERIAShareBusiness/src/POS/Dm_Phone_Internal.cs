/*
 * Manages the local phone number list in DM_PHONE_INTERNAL, using the standard load, empty and
 * shared-DataSet constructors. It has no lookup tables. Before saving, CheckBusinessRules runs the
 * base checks and then rejects any row that is not deleted and whose PHONE value fails
 * Functions.Is_Phone.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.ShareBusiness.POS
{
    /// <summary>
    /// Các số điện thoại nội hạt
    /// </summary>
    public class Dm_Phone_Internal : ObjectBase
    {
        public Dm_Phone_Internal(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_PHONE_INTERNAL")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no rows are read and only the field list is prepared.
        /// </summary>
        public Dm_Phone_Internal(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_PHONE_INTERNAL")
        {
            if (!isempty)
            { LoadData(); }
            LoadFields();
        }

        public Dm_Phone_Internal(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Phone_Internal")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PHONE is registered as the key field, so each local number appears only once.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            
        }

        /// <summary>
        /// This override only calls the base load and adds nothing of its own.
        /// </summary>
        public override void LoadData()
        {
            base.LoadData();
        }

        /// <summary>
        /// There are no related lookup tables to load, so this method and RefreshDm are
        /// intentionally empty.
        /// </summary>
        public override void LoadOtherDm()
        {
        }


        public override void RefreshDm()
        {
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // i counts every row, deleted rows included, so the index reported in the exception
            // matches the row's position in DataTable.Rows.
            int i = 0;
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted && !Functions.Is_Phone(r["PHONE"].ToString()))
                {
                    // The first invalid number stops the check and throws an exception carrying
                    // the table name, the PHONE column and the row index. The message says the
                    // phone number format is invalid.
                    throw new GARRERIAException(null, "Số điện thoại không đúng định dạng", TableName, "PHONE", i);
                }
                i++;
            }
        }

        public override void SetRole()
        {
            base.GARRERIAFunction = GARRERIAFunctionCollection.DM_PHONE_INTERNAL;
        }
    }
}
