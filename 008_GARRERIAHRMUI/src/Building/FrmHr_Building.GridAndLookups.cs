/*
 * Handles editing events for the building form and its grid. Header controls run their own text or
 * lookup processing and then commit the current hr_building row edit if the value changed. Child
 * dictionary form types are resolved by table name. In the grid, the building_code column opens a
 * lookup over hr_building and then fetches a unit price for that row. Rows whose building_status
 * differs from TranId are painted red and unselected. Several overrides only defer to the base
 * form.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base;
using GARRERIA.HRMBusiness.Building;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;


namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building : FrmBase2
    {
        // --- FORM --------------------------------------------- //

        public override void ConfigForm()
        {
        }

        #region ConfigRep
        /// <summary>
        /// Shared handler for header controls. ProcessMa runs first, and only if the control then
        /// reports IsChanged is EndCurrentEdit called, pushing the pending value into the current
        /// hr_building row. Both the project's own exception type and any other exception go to the
        /// same ExceptionManager.
        /// </summary>
        private void OnProcessMa(object sender, System.EventArgs e)
        {
            try
            {
                Utils.GetBaseControl(sender).ProcessMa();
                if (Utils.GetBaseControl(sender).IsChanged)
                {
                    this.BindingContext[buildingManager.hr_building.DataSet, buildingManager.hr_building.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException fe)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Same pattern as OnProcessMa, but runs the control's ProcessLookup before checking
        /// IsChanged.
        /// </summary>
        private void OnProcessLookup(object sender, System.EventArgs e)
        {
            try
            {
                Utils.GetBaseControl(sender).ProcessLookup();
                if (Utils.GetBaseControl(sender).IsChanged)
                {
                    this.BindingContext[buildingManager.hr_building.DataSet, buildingManager.hr_building.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException fe)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion


        #region Process Detail
        /// <summary>
        /// UpdateBottom runs after the base copy has finished.
        /// </summary>
        public override void CopyDetail()
        {
            base.CopyDetail();
            this.UpdateBottom();
        }

        #endregion

        #region Child Form
        /// <summary>
        /// Edit-detail forms come from the HRM-specific resolver, while list forms below come from
        /// the shared resolver.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);

        }
        #endregion
        
        #region Process Grid
        public override void GridChanged()
        {
            base.GridChanged();
        }

        #region Lookup Row Fill
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Both sides are upper-cased, so the column name match ignores case; any other
                // column does nothing here.
                if (ncol.FieldName.ToUpper() == "building_code".ToUpper()) //Column for lookup
                {
                    var cnd = sendgrid;
                    var bdc = (DevExpress.XtraEditors.BaseEdit)textbox;
                    // WHERE 1=1 is always true, so the statement is a complete WHERE clause even
                    // though csql_filter is passed empty.
                    var bsql =  "SELECT hr_building.ID ,hr_building.name,hr_building.code,hr_building.manager,hr_building.location " +
                    "FROM hr_building " +
                        "WHERE 1=1";
                    var csql_filter = string.Empty;
                    int rID = nrow;
                    GridColumn cColumn = ncol;
                    //Columns will be displayedby the key lookup
                    string[] skeyRp = new string[] { "hr_building.ID", "name", "code", "manager", "location" }; 
                    // The initial literal entries are replaced, leaving five keys in the order Id,
                    // name, code, manager, location, the same order as the SELECT columns.
                    skeyRp[0] = "Id";
                    skeyRp[1] = "building.name";
                    skeyRp[2] = "building.code";
                    skeyRp[3] = "building.manager";
                    skeyRp[4] = "building.location";
                    //Columns will be displayed when clicking on lookup column
                    string[] skeyDefault = new string[] { "hr_building.ID", "name", "code", "manager", "location" };
                    skeyDefault[0] = "Id";
                    skeyDefault[1] = "building.name";
                    skeyDefault[2] = "building.code";
                    skeyDefault[3] = "building.manager";
                    skeyDefault[4] = "building.location";
                    //End
                        bool bOk = ProcessLookupColumn(cnd, (DevExpress.XtraEditors.BaseEdit)bdc, bsql, csql_filter, rID, cColumn, skeyRp, skeyDefault);
                    // The data row at nrow goes to the equipment part's GetUnitPrice whatever
                    // ProcessLookupColumn returned in bOk.
                    buildingManager.hr_building_equipment.GetUnitPrice(grid.ViewGrid.GetDataRow(nrow));
                }
            }
            catch (Exception exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        #endregion
        private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Only handles of zero or more are styled; negative DevExpress row handles are
                // skipped.
                if (e.RowHandle >= 0 )
                {
                    if (e.Column.FieldName == "building_status")
                    {
                        // The cell value is compared to TranId as a string. For example, if the
                        // status text is not equal to TranId, the cell turns red and its row is
                        // dropped from the selection.
                        if (e.CellValue.ToString() != this.TranId)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                            grid.ViewGrid.UnselectRow(e.RowHandle);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        #endregion
        /// <summary>
        /// Only defers to the base layout.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }
    }

}
