/*
 * Guards the sale form's delete and edit actions with checks that run before the base form's
 * handling. Both actions stop with a message-keyed GARRERIAException when the sale's first row is
 * valid and its shift is reported closed. Deleting is also refused when the invoice check on the
 * sale's key and print template type succeeds; otherwise control passes to the base
 * implementation.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareUI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout.Utils;
using System.Net.Http;
using DevExpress.XtraPrinting;
using System.Data;
using DevExpress.XtraPrinting.Drawing;
using GARRERIA.POSBusiness;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.POSBusiness.Sale;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Tools;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json.Linq;
using GARRERIA.POSReport;
using GARRERIA.POSBusiness.Shift;
using GARRERIA.ReportBase;
using DevExpress.XtraReports.Parameters;
using System.ComponentModel.Design.Serialization;
using GARRERIA.Base.Business;

namespace GARRERIA.POSUI.Sale {
    /// <summary>
    /// Summary description for FrmPos_Sale.
    /// </summary>
    public partial class FrmPos_Sale : FrmBase2 {

        #region Public Methods 

        /// <summary>
        /// Delete Sale
        /// </summary>
        public override void DeleteRecord() {
            // Only row 0 of the sale table is tested, so the shift key comes from the first row.
            if(mPos_SaleManager.Pos_Sale.IsValidRow(0) && Pos_ShiftManager.CheckCloseShift(this.GARRERIAMain, mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["POS_SHIFT_PR_KEY"])) {
                throw new GARRERIAException("POS_SHIFT_PR_KEY_CLOSED");
            }
            // The print row is looked up by the sale's PRINTS_ID to supply the XML type for the
            // invoice check.
            DataRow prints = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PRINTS", "PRINTS_ID", mPos_SaleManager.Pos_Sale.GetValue("PRINTS_ID").ToString());
            String xmlType = string.Empty;
            // When no print row exists, xmlType stays empty but the invoice check still runs.
            if(prints != null) {
                xmlType = prints["XML_TYPE"].ToString();
            }
            if(mPos_SaleManager.CheckEInvoice(this.GARRERIAMain, mPos_SaleManager.Pos_Sale.GetValue("PR_KEY").ToString(), xmlType)) {
                throw new GARRERIAException("MSG_DELETE_SALE_NOT_ALLOW");
            }
            // Reached only after both the shift check and the invoice check pass.
            base.DeleteRecord();
        }

        public override void EditRecord() {
            // Same closed-shift guard as deletion, without the invoice check.
            if(mPos_SaleManager.Pos_Sale.IsValidRow(0) && Pos_ShiftManager.CheckCloseShift(this.GARRERIAMain, mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["POS_SHIFT_PR_KEY"])) {
                throw new GARRERIAException("POS_SHIFT_PR_KEY_CLOSED");
            }
            base.EditRecord();
        }
        #endregion Public Methods 
    }
}
