/*
 * Describes the dm_tran_no table with six registered columns and has no lookups, role binding or
 * rule checks of its own. Like the other table classes, its constructors choose between loading
 * rows, starting empty, or adopting a caller's DataSet, and then always build the field list.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Dm_Tran_No : ObjectBase
    {
        public Dm_Tran_No(GARRERIAMain ftsmain) : base(ftsmain, "dm_tran_no")
        {
            // Fetches rows before building the field list.
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Tran_No(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "dm_tran_no")
        {
            // Skips fetching when isempty is true; the fields are registered either way.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public Dm_Tran_No(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "dm_tran_no")
        {
            // Adopts the given DataSet without loading.
            this.LoadFields();
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            // TRAN_NO is the only column passed true in the last argument; TRAN_DATE is the Date
            // column.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TRAN_NO", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TRAN_DATE", DbType.Date, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TRAN_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", DbType.String, false));
        }
    }
}
