using System.Collections.Generic;
using System.Windows.Forms;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Picks the customers of a sale order (PR_DETAIL_ID of its lines) whose lines go into the new
    /// document tranid. With a single customer the dialog stands at Yes without being shown.
    /// </summary>
    public class FrmGetSOPrDetailList : AccDialog
    {
        private CheckedListBox lstPr_Detail_Id;

        public FrmGetSOPrDetailList()
        {
        }

        public FrmGetSOPrDetailList(GARRERIAMain ftsmain, SOManager somanager, string tranid)
            : base(ftsmain, DialogResult.Yes)
        {
            Name = "FrmGetSOPrDetailList";
            lstPr_Detail_Id = AddRow(new CheckedListBox(), "lstPr_Detail_Id", 200);
            lstPr_Detail_Id.CheckOnClick = true;
            foreach (string id in SOPrDetails.Get(somanager))
            {
                lstPr_Detail_Id.Items.Add(id, true);
            }
            LoadLayout();
            if (lstPr_Detail_Id.Items.Count == 1)
            {
                DialogResult = DialogResult.Yes;
            }
        }

        public List<string> PrDetailIDList
        {
            get
            {
                List<string> ids = new List<string>();
                foreach (object item in lstPr_Detail_Id.CheckedItems)
                {
                    ids.Add(item.ToString());
                }
                return ids;
            }
        }

        protected override bool Accept()
        {
            return lstPr_Detail_Id.CheckedItems.Count > 0;
        }
    }
}
