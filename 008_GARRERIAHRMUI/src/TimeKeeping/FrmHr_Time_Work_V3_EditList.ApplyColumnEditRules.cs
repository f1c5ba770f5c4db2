/*
 * Turns editing of grid columns on or off from two checkbox states, and releases the form's
 * components when it is disposed.
 */
using System;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_EditList : FrmDataEditList
    {        
        #region Event

        private void ApplyColumnEditRules(object sender, EventArgs e)
        {
            grid.ViewGrid.Columns["ChkFixedTime"].OptionsColumn.AllowEdit = chkFixedTime.Checked;
            const int startValue = 4;
            const int maxValue = 35;
            const int step = 5;
            // Steps 4, 9, 14, 19, 24, 29, 34; the next value, 39, passes 35, so seven ShowOutSHV
            // columns follow chkAllowOt.
            for (var numIndex = startValue; numIndex <= maxValue; numIndex+=step)
            {
                grid.ViewGrid.Columns[$"ShowOutSHV{numIndex}"].OptionsColumn.AllowEdit = chkAllowOt.Checked;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components may be null, so the check avoids a null call.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
