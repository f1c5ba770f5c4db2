/*
 * Describes the convenient catalog, with code, type, name and description columns. When catalog
 * loading is on, it also adds a localized card-type lookup table to the shared DataSet. The
 * constructor loads rows only when isEmpty is false and always builds the field list afterwards.
 * LoadOtherDm is a separate override that handles the lookup table.
 */
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{

    public class MELTETIX_Dm_Convenient : GARRERIA.Base.Classes.ObjectBase
    {

        public MELTETIX_Dm_Convenient(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc) : base(garreriaMain, "MELTETIX_Dm_Convenient", nodanhmuc)
        {

            if ((isEmpty == false))
            {

                this.LoadData();
            }

            this.LoadFields();
        }

        public override void LoadFields()
        {

            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // the entries.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO", System.Data.DbType.Int32, (0 > 0)));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "code", System.Data.DbType.String, (30 > 0)));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "type", System.Data.DbType.String, (30 > 0)));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nameVn", System.Data.DbType.String, (50 > 0)));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nameEn", System.Data.DbType.String, (50 > 0)));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", System.Data.DbType.String, (250 > 0)));
        }

        public override void LoadOtherDm()
        {

            if ((this.NoDanhmuc == false))
            {

                // The table is added only if the DataSet lacks it, so repeated calls load
                // T_CUS_Card_Type once, from tbl_Dm_Card_Type, with NameView passed along to the
                // loader.
                if ((this.DataSet.Tables.IndexOf("T_CUS_Card_Type") < 0))
                {

                    System.Data.DataTable dmCard_type = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "T_CUS_Card_Type", "NameView", "FROM tbl_Dm_Card_Type");
                }
            }
        }
    }
}
