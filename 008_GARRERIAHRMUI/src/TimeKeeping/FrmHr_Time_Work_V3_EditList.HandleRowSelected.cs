/*
 * Opens a check-in/out list dialog for the employee in the selected grid row. It passes the row's
 * code, name, check time and date range, then refocuses the same grid row when the dialog returns
 * the expected result. The overrides map a table name to dictionary list and edit-detail form
 * types through separate helpers.
 */
using System;
using System.Windows.Forms;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_EditList : FrmDataEditList
    {
        private void HandleRowSelected(object sender, SelectRowEventArgs e)
        {
            try
            {
                var dataRow = e.rowvalue;

                var employeecode = dataRow["employeecode"].ToString(); 
                var employeename = dataRow["fullname"].ToString();
                // A DBNull or non-date value in any of these columns makes Convert.ToDateTime
                // throw, which falls to the general catch, so no dialog opens.
                var checktimes = Convert.ToDateTime(dataRow["checktimes"]);
                var fromdate = Convert.ToDateTime(dataRow["fromdate"]);
                var todate = Convert.ToDateTime(dataRow["todate"]);
                // Captured before the modal dialog opens so the row can be refocused afterwards.
                var currentIndex = grid.ViewGrid.FocusedRowHandle;
                var f = new FrmDm_Time_CheckInOut_List(GARRERIAMain, employeecode, employeename, checktimes, fromdate, todate);
                f.Owner = MainFormHolder.SharedForm;

                if ((int)f.ShowDialog() == IntConstants.Get(275944))
                {
                    grid.ViewGrid.FocusedRowHandle = currentIndex;
                }

            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Edit-detail types come from the HRM-specific helper, unlike list types, which come from
        /// the shared UI helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
    }
}
