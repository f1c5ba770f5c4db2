/*
 * Clears column filters on a grid at each event tick and sets the action button's tooltip. A
 * shared dayCount counter chooses between two ways of clearing and two tooltip texts. The form's
 * components are released when it is disposed.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_Day : FrmDataEditList
    {
        #region  Button Events
        private void OnCycleTick(object sender, EventArgs e)
        {
            if (dayCount % Resources.IntConstants.Get(607296) == 0)
            {
                ClearColumnFilter();
                actionButton.ToolTip = Resources.StringTable.Get(386807);
            }
            else
            {
                grid.ViewGrid.ClearColumnsFilter();
                actionButton.ToolTip = Resources.StringTable.Get(716843);
            }
            // dayCount only advances after the check, so the next tick tests the new value. The
            // two branches then take turns as set by the step and modulus constants.
            dayCount += Resources.IntConstants.Get(607300);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
