using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public partial class Dm_Item_Component
    {
        /// <summary>
        /// Called when the item (ItemID) of the edited component changes: the component takes the
        /// unit of that item from the item list (Dm_Item) loaded by LoadOtherDm.
        /// </summary>
        public void ItemComponentChanged()
        {
            if (!IsValidRow(0) || DataSet.Tables.IndexOf("Dm_Item") < 0)
                return;
            DataRow row = DataTable.Rows[0];
            foreach (DataRow item in DataSet.Tables["Dm_Item"].Rows)
            {
                if (item["ITEM_ID"].ToString() == row["ItemID"].ToString())
                {
                    row["Unit"] = item["UNIT_ID"];
                    return;
                }
            }
        }
    }
}
