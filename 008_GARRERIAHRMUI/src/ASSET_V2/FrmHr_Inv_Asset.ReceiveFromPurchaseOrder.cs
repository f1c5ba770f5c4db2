/*
 * Receives assets from a purchase order: when the form's TranId and condition combo match set
 * table values, it shows a request listing dialog and passes the returned value to the manager's
 * InsertReceiptByPO. Dispose frees the designer components.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.ASSET_V2;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.HRMUI.ASM;

namespace GARRERIA.HRMUI.ASSET_V2 {
	public partial class FrmHr_Inv_Asset  : FrmBase2_Layout{
		private void ReceiveFromPurchaseOrder(object sender, EventArgs e) {
			try {
				if (Resources.StringComparer.AreEqual(TranId, Resources.StringTable.Get(158878))) {
					// A null EditValue makes ToString throw, which the catch below handles.
					if (Resources.StringComparer2.NotEqual(comboCondition.ComboBox.EditValue.ToString(), Resources.StringTable.Get(19364))) {
						FrmHr_Asset_Rq_Listing  frm = new FrmHr_Asset_Rq_Listing (GARRERIAMain, (Hr_Asset_RqManage)null, Resources.StringTable.Get(154633), Resources.StringTable.Get(154633), Resources.IntConstants.Get(453392) != 0);
						// The receipt is inserted only when the dialog result matches the stored
						// constant and RetValue is non-null.
						if ((int)frm.ShowDialog() == Resources.IntConstants.Get(453396)) {
							if (frm.RetValue != null) {
								mHr_Inv_Asset_Manager.InsertReceiptByPO(frm.RetValue.ToString());
							}
						}
					}
				}
			} catch (Exception exception) {
				// Any failure, including one from the insert, goes to the main form's exception
				// manager and is not rethrown.
				GARRERIAMain.ExceptionManager.ProcessException(exception);
			}
		}
		#region Clean up
		/// <summary>
		/// Components are released only on explicit disposal, before the base cleanup runs.
		/// </summary>
		protected override void Dispose (bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		#endregion
	}
}
