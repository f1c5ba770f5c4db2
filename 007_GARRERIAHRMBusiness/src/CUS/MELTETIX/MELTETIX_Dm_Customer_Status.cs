/*
 * Ties the customer status table to ObjectBase in the same way as the group list. The base gets
 * the table name and nodanhmuc flag, rows are read unless isEmpty is set, and the columns are
 * described afterwards.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    /// <summary>
    /// Lookup list of customer statuses kept in table MELTETIX_DM_CUSTOMER_STATUS, with the same five
    /// fields as the group list.
    /// </summary>
    public class MELTETIX_Dm_Customer_Status : ObjectBase
    {
        public MELTETIX_Dm_Customer_Status(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "MELTETIX_DM_CUSTOMER_STATUS", nodanhmuc)
        {
            if (!isEmpty)
            {
                // This runs only when isEmpty is false. The LoadFields call below runs in both
                // cases.
                LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt on each call, and the entries keep the order in which they are
            // added here.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CODE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SORT", DbType.Int32, true));
        }
    }
}
