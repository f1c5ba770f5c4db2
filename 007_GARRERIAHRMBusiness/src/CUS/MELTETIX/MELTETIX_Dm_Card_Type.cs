/*
 * Describes a card-type catalog record. The constructor loads the table's rows only when asked,
 * then builds the column list, so the field metadata exists whether or not any data was loaded.
 */
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{

    /// <summary>
    /// Catalog of card types backed by the MELTETIX_Dm_Card_Type table, keyed by the integer AUTO
    /// column.
    /// </summary>
    public class MELTETIX_Dm_Card_Type : GARRERIA.Base.Classes.ObjectBase
    {

        public MELTETIX_Dm_Card_Type(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc) : base(garreriaMain, "MELTETIX_Dm_Card_Type", nodanhmuc)
        {

            // When isEmpty is true, LoadData is skipped and the object holds field metadata but no
            // loaded rows; LoadFields below runs in both cases.
            if ((isEmpty == false))
            {

                this.LoadData();
            }

            this.LoadFields();
        }

        public override void LoadFields()
        {

            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();

            // The last argument is a boolean expression: 0 > 0 gives false for AUTO, while 30 > 0,
            // 50 > 0 and 250 > 0 give true for the text columns.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO", System.Data.DbType.Int32, (0 > 0)));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "code", System.Data.DbType.String, (30 > 0)));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nameVn", System.Data.DbType.String, (50 > 0)));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nameEn", System.Data.DbType.String, (50 > 0)));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", System.Data.DbType.String, (250 > 0)));
        }
    }
}
