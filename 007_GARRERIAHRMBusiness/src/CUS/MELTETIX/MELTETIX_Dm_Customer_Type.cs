/*
 * Ties the customer type table to ObjectBase. The constructor passes the table name and nodanhmuc
 * flag to the base, reads rows unless isEmpty is true, then lists five columns.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    /// <summary>
    /// Lookup list of customer types kept in table MELTETIX_DM_CUSTOMER_TYPE. It is keyed by ID, where
    /// the group and status lists use CODE.
    /// </summary>
    public class MELTETIX_Dm_Customer_Type : ObjectBase
    {
        public MELTETIX_Dm_Customer_Type(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "MELTETIX_DM_CUSTOMER_TYPE", nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            // The fields are described after the optional load, so the object has its column list
            // even when it was created empty.
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is made on every call, and ID takes first place where the sibling lists
            // put CODE.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SORT", DbType.Int32, true));
        }
    }
}
