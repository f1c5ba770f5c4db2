using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Picks the customer (PR_DETAIL_ID of the order lines) for whom a sale order is turned into
    /// the document tranid. An order with a single customer needs no choice: the dialog then
    /// stands at Yes without being shown.
    /// </summary>
    public class FrmGetSOPrDetail : AccDialog
    {
        private GARRERIAComboCom cboPr_Detail_Id;

        public FrmGetSOPrDetail()
        {
        }

        public FrmGetSOPrDetail(GARRERIAMain ftsmain, SOManager somanager, string tranid)
            : base(ftsmain, DialogResult.Yes)
        {
            Name = "FrmGetSOPrDetail";
            List<ItemCombobox> items = new List<ItemCombobox>();
            foreach (string id in SOPrDetails.Get(somanager))
            {
                items.Add(new ItemCombobox(id, id));
            }
            cboPr_Detail_Id = AddRow(new GARRERIAComboCom(), "cboPr_Detail_Id", 0);
            cboPr_Detail_Id.Set(items);
            LoadLayout();
            if (items.Count == 1)
            {
                cboPr_Detail_Id.ComboBox.EditValue = items[0].Id;
                DialogResult = DialogResult.Yes;
            }
        }

        public string PrDetailID
        {
            get { return cboPr_Detail_Id.ComboBox.EditValue == null ? string.Empty : cboPr_Detail_Id.ComboBox.EditValue.ToString(); }
        }

        protected override bool Accept()
        {
            return PrDetailID != string.Empty;
        }
    }

    /// <summary>
    /// The customers of the lines of a sale order, each once, in line order.
    /// </summary>
    internal static class SOPrDetails
    {
        public static List<string> Get(SOManager somanager)
        {
            List<string> ids = new List<string>();
            foreach (DataRow row in somanager.so_detail.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && row["PR_DETAIL_ID"].ToString().Trim() != string.Empty && !ids.Contains(row["PR_DETAIL_ID"].ToString()))
                {
                    ids.Add(row["PR_DETAIL_ID"].ToString());
                }
            }
            return ids;
        }
    }
}
