/*
 * Binds the dm_item_package table to ObjectBase, using the same constructor and LoadFields pattern
 * as the other item lists. Its rows pair an item_id and an oa_id with a quantity. LoadOtherDm and
 * RefreshDm load the item table into the shared DataSet for lookups, and SetRole assigns no
 * permission constant.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{

    /// <summary>
    /// Danh mục Package của hàng hóa
    /// </summary>
    public class Dm_Item_Package: ObjectBase
    {
        public Dm_Item_Package(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_item_package")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Item_Package(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_item_package")
        {
            // Only a true isempty triggers LoadData, so false gives a field list with no rows
            // loaded.
            if(isempty) 
                LoadData();

            LoadFields();
        }

        public Dm_Item_Package(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_item_package")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "oa_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "quantity", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, false));
            // description stays in the field list and is also named in ExcludedFieldList, which is
            // set after the list is rebuilt.
            ExcludedFieldList = "description";
        }

        public override void SetRole()
        {
        }

		public override void LoadOtherDm()
		{
			//------------------Danh mục----------------------------------
            if (this.DataSet.Tables.IndexOf("item") < 0)
            {
                // The item table is loaded only when the DataSet lacks one, and the call passes
                // the condition text into_money=0 along with the table name.
                DataTable dtItem = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "item", "into_money=0", "");
            }
			//------------------END Load Danh mục  -------------------------
		}

        public override void RefreshDm()
        {
            DataTable dtItem = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "item", "into_money=0", "");
        }
    }
}
