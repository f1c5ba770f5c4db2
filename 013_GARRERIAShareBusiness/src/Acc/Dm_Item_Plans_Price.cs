/*
 * Binds the dm_item_plans_price table to ObjectBase, using the same three constructors and a
 * LoadFields list of ten columns. Each price row is keyed by id and tied to ipt_id, ipl_id and
 * di_id. SetRole chooses a permission constant by security scheme. LoadEmptyData overrides the
 * empty load with a joined query, so the empty table already carries the display-name columns.
 * LoadOtherDm and RefreshDm bring two child lookup tables into the same DataSet.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{

    /// <summary>
    /// Đây là bảng giá hàng hóa Item Plans Price
    /// </summary>
    [System.Serializable]
    public class Dm_Item_Plans_Price : ObjectBase
    {
        public Dm_Item_Plans_Price(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_item_plans_price")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Item_Plans_Price(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_item_plans_price")
        {
            // A true isempty loads rows, while false builds only the field list.
            if (isempty)
                LoadData();

            LoadFields();
        }

        public Dm_Item_Plans_Price(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_item_plans_price")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ipt_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ipl_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "di_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "price", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tax_id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tax_id_2", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "partner_id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "px", DbType.Int32, false));
            // description stays in the field list but is also named in ExcludedFieldList.
            ExcludedFieldList = "description";
        }

        public override void SetRole()
        {
            // The newer scheme uses the CRUD constant, and otherwise the older collection's
            // constant is used.
            if(GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ITEM_PLANS_PRICE;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_ITEM_PLANTS_PRICE;
            }
        }

        /// <summary>
        /// Load dữ liệu Rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // Selects tp.* plus display columns from the plan, item, tax, partner, destination,
            // plan-type and px tables, a fixed 'New record' record_name, and the quantity and name
            // of the unit_price item. A row appears only if it has matching plan, plan type, item
            // (matched on ipt_id, not item_id), both taxes, partner, destination and lcf rows.
            // Only unit_price and px use LEFT JOIN, so only those may be missing. WHERE
            // hq.item_id=0 limits the result to rows whose joined item has id 0.
            string query = "SELECT tp.* ,hq.item_name ,t.name tax_name, t2.NAME tax_name2,p.name partner_name,'New record' record_name, p.id_code Partner_Code,di.name di_name,lcf.name ipt_name,ipl.name ipl_name,px.x_vec x_name,hq2.quantity unit_price_num, hq2.name unit_price  FROM dbo.dm_item_plans_price tp INNER JOIN dbo.dm_item_plans ipl ON tp.ipl_id = ipl.ipl_id INNER JOIN dbo.dm_item_plans_type ipt ON ipl.ipt_id = ipt.ipt_id INNER JOIN dbo.dm_item hq ON tp.ipt_id = hq.ipt_id LEFT join dm_item hq2 on tp.unit_price=hq2.item_id INNER JOIN dbo.dm_tax t ON tp.tax_id = t.id INNER JOIN dbo.dm_tax t2 ON tp.tax_id_2 = t2.id INNER JOIN dbo.dm_partner p ON tp.partner_id = p.partner_id INNER JOIN dbo.dm_dest di ON tp.di_id = di.id INNER JOIN dbo.dm_lcf lcf ON ipt.laf_id = lcf.laf_id LEFT JOIN dbo.dm_px px ON px.px = tp.px WHERE hq.item_id=0";
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(query));
        }

        public override void LoadOtherDm()
        {
            //------------------ Danh mục Lịch dự phòng mặc định ----------------------------------
            if (this.DataSet.Tables.IndexOf("dm_idt") < 0)
            {
                // Both lookups load only when absent, and each passes this table's name and its id
                // column along with the lookup table name. RefreshDm below reloads both
                // unconditionally.
                DataTable dtDm_Idt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_idt", "dm_item_plans_price", "id");
            }

            //------------------ Danh mục Của item plan  ----------------------------------
            if (this.DataSet.Tables.IndexOf("dm_item_plans_price_po") < 0)
            {
                DataTable dtDm_Idt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_item_plans_price_po", "dm_item_plans_price", "id");
            }
        }

        public override void RefreshDm()
        {
            DataTable dtDm_Idt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_idt", "dm_item_plans_price", "id");
            DataTable dtDm_Item_Plans_Price_Po = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_item_plans_price_po", "dm_item_plans_price", "id");
        }
    }
}
