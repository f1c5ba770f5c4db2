/*
 * Binds the dm_item_op table to the shared ObjectBase machinery. Each constructor passes the table
 * name to the base class, may load rows, and then builds the column list in LoadFields. SetRole
 * picks the permission constant that fits the active security scheme. LoadOtherDm and RefreshDm
 * pull the dm_item_op_ref lookup table into the same DataSet that holds the main rows.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{

    /// <summary>
    /// Danh mục đầu vào, đầu ra của hàng hóa
    /// </summary>
    public class Dm_Item_Op: ObjectBase
    {
        /// <summary>
        /// Loads the rows before building the field list, while the DataSet overload below never
        /// calls LoadData.
        /// </summary>
        public Dm_Item_Op(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_item_op")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Item_Op(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_item_op")
        {
            // Rows are loaded only when isempty is true, so passing false gives a field list with
            // no LoadData call.
            if(isempty) 
                LoadData();

            LoadFields();
        }

        public Dm_Item_Op(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_item_op")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields again replaces the fields
            // instead of adding duplicates, and the collection keeps the Add order below.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "r1_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "r2_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "oa_id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "item_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "laf_id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sort_id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "mh_mh_id", DbType.Int32, false));
        }

        public override void SetRole()
        {
            // The newer scheme sets mMIRORIAFunction and the older one sets GARRERIAFunction, and
            // each branch leaves the other field untouched.
            if(GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ITEM_OP;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_ITEM_OP;
            }
        }

		public override void LoadOtherDm()
		{
			//------------------Danh mục mã----------------------------------
            if (this.DataSet.Tables.IndexOf("dm_item_op_ref") < 0)
            {
                DataTable dtListCode = GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "dm_item_op_ref");
            }
			//------------------END Load Danh mục mã -------------------------
		}

		public override void RefreshDm()
		{
			// Unlike LoadOtherDm, this reloads the lookup even when the DataSet already holds a
			// dm_item_op_ref table.
			DataTable dtListCode = GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "dm_item_op_ref");
		}

    }
}
