/*
 * Resolves a typed lookup code in a cell of the asset grid to a record of the matching entity,
 * choosing the entity from the edited column's field name. After the lookup, some columns also
 * make the form's asset manager re-derive row values such as sale price, discount rate, fixed
 * price or warehouse quantity, in a set order. This override runs once per lookup and refreshes
 * the bottom area afterwards. Any exception is passed to the application's exception manager and
 * is not thrown on to the caller.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.ASSET_V2
{
    public partial class FrmHr_Inv_Asset : FrmBase2_Layout
    {
        #region GridTextBoxLookup

        /// <summary>
        /// Called for the cell at row nrow and column ncol, with textbox holding the typed value;
        /// the row's DataRow is fetched again from the view by nrow before each manager call.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased first, so a column named "purchase_account_code"
                // still reaches the account case.
                switch (ncol.FieldName.ToUpper())
                {
                    case "PURCHASE_ACCOUNT_CODE":
                        // The two arrays line up item by item, so the asset's
                        // PURCHASE_ACCOUNT_CODE is paired with the account's CODE.
                        ProcessLookupColumn(Grid, textbox, Language.GetEntityName("HR_ACCOUNT"), "CODE", nrow, ncol,
                                new [] {"HR_INV_ASSET","HR_ACCOUNT","HR_ACCOUNT",Language.GetEntityName("HR_ACCOUNT")},
                                new[] { "HR_INV_ASSET.PURCHASE_ACCOUNT_CODE", "HR_ACCOUNT.CODE", ObjectBase.CreateQueryKey("PURCHASE_ACCOUNT_CODE"), Language.GetEntityName("HR_ACCOUNT") });
                        break;
                    case "HR_DEPARTMENT_CODE":
                        // Whether the HR_EMPLOYEE_CODE column is shown decides which branch runs:
                        // the shown branch also pushes the employee code through that column's own
                        // handling, and the hidden branch ends with UpdateVB instead.
                        if (Grid.ViewGrid.Columns["HR_EMPLOYEE_CODE"].Visible)
                        {
                            ProcessLookupColumn(Grid, textbox, Language.GetEntityName("HR_EMPLOYEE"), "CODE", nrow, ncol,
                                new [] {"HR_INV_ASSET_DETAIL","HR_EMPLOYEE","HR_EMPLOYEE",Language.GetEntityName("HR_EMPLOYEE"), "HR_DEPARTMENT"},
                                new[] { "HR_INV_ASSET_DETAIL.HR_EMPLOYEE_CODE", "HR_EMPLOYEE.CODE",
                                     ObjectBase.CreateQueryKey("HR_EMPLOYEE_CODE"), 
                                     Language.GetEntityName("HR_EMPLOYEE"),
                                     ObjectBase.CreateQueryKey("HR_EMPLOYEE_CODE") });
                            // A separate editor holds the row's current HR_EMPLOYEE_CODE, so
                            // ProcessGridColumn works on that column's value and not on the text
                            // typed into the department cell.
                            TextEdit newtextbox = new TextEdit();
                            newtextbox.EditValue = Grid.ViewGrid.GetRowCellValue(nrow, "HR_EMPLOYEE_CODE");
                            ProcessGridColumn(Grid, newtextbox, Language.GetEntityName("HR_EMPLOYEE"), "CODE", nrow, Grid.ViewGrid.Columns["HR_EMPLOYEE_CODE"],
                                new[] { "IDX", "HR_EMPLOYEE_CODE" },
                                new[] { "IDX", "HR_EMPLOYEE_CODE" });
                            // The manager is told that HR_EMPLOYEE_CODE changed before any price
                            // is derived, so the pricing calls below run after that change.
                            mHr_Inv_Asset_Manager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow), "HR_EMPLOYEE_CODE");
                            // Sale price and discount rate are recalculated only when the
                            // AUTO_SALEPRICE config value, read through Conv.IsNullToTrue, is
                            // true.
                            if (Conv.IsNullToTrue(mHr_Inv_Asset_Manager.GetConfigValue("AUTO_SALEPRICE")))
                            {
                                mHr_Inv_Asset_Manager.GetSalePrice(Grid.ViewGrid.GetDataRow(nrow));
                                mHr_Inv_Asset_Manager.GetDiscountRate(Grid.ViewGrid.GetDataRow(nrow));
                            }
                            // The fixed price is taken in both cases, after the optional sale
                            // price step, and a general ColumnValueChanged call for the row
                            // follows it.
                            mHr_Inv_Asset_Manager.GetFixedPrice(Grid.ViewGrid.GetDataRow(nrow));
                            mHr_Inv_Asset_Manager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                        }
                        else
                        {
                            // The same employee lookup as the branch above, but without the extra
                            // pass over the HR_EMPLOYEE_CODE column.
                            ProcessLookupColumn(Grid, textbox, Language.GetEntityName("HR_EMPLOYEE"), "CODE", nrow, ncol,
                              new [] {"HR_INV_ASSET_DETAIL","HR_EMPLOYEE","HR_EMPLOYEE",Language.GetEntityName("HR_EMPLOYEE"), "HR_DEPARTMENT"},
                              new[] { "HR_INV_ASSET_DETAIL.HR_EMPLOYEE_CODE", "HR_EMPLOYEE.CODE",
                                     ObjectBase.CreateQueryKey("HR_EMPLOYEE_CODE"), 
                                     Language.GetEntityName("HR_EMPLOYEE"),
                                     ObjectBase.CreateQueryKey("HR_EMPLOYEE_CODE") });
                            DataRow drhr_employee = Grid.ViewGrid.GetDataRow(nrow);
                            if (Conv.IsNullToTrue(mHr_Inv_Asset_Manager.GetConfigValue("AUTO_SALEPRICE")))
                            {
                                mHr_Inv_Asset_Manager.GetSalePrice(Grid.ViewGrid.GetDataRow(nrow));
                                mHr_Inv_Asset_Manager.GetDiscountRate(Grid.ViewGrid.GetDataRow(nrow));
                            }
                            mHr_Inv_Asset_Manager.GetFixedPrice(Grid.ViewGrid.GetDataRow(nrow));
                            mHr_Inv_Asset_Manager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                            // UpdateVB comes last in this branch, after the prices and the general
                            // change call.
                            mHr_Inv_Asset_Manager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
                        }
                        break;
                    case "DEPARTMENT_CODE":
                        ProcessLookupColumn(gr, textbox, Language.GetEntityName("HR_DEPARTMENT"), "CODE", nrow, ncol);
                        break;
                    case "SECTION_CODE":
                        ProcessLookupColumn(gr, textbox, Language.GetEntityName("HR_SECTION"), "CODE", nrow, ncol);
                        break;

                    case "TEAM_CODE":
                        ProcessLookupColumn(gr, textbox, Language.GetEntityName("HR_TEAM"), "CODE", nrow, ncol);

                        break;

                    case "SUB_TEAM_CODE":
                        ProcessLookupColumn(gr, textbox, Language.GetEntityName("HR_SUB_TEAM"), "CODE", nrow, ncol);

                        // Unlike the employee case, a sub team lookup gets no fixed price step,
                        // and ColumnValueChanged runs only when AUTO_SALEPRICE is true.
                        if (Conv.IsNullToTrue(mHr_Inv_Asset_Manager.GetConfigValue("AUTO_SALEPRICE")))
                        {
                            mHr_Inv_Asset_Manager.GetSalePrice(Grid.ViewGrid.GetDataRow(nrow));
                            mHr_Inv_Asset_Manager.GetDiscountRate(Grid.ViewGrid.GetDataRow(nrow));
                            mHr_Inv_Asset_Manager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                        }
                        break;
                    case "HR_INV_WAREHOUSE_CODE":
                        // The warehouse quantity is set only when ProcessLookupColumn returns true
                        // for the lookup.
                        if (ProcessLookupColumn(gr, textbox, Language.GetEntityName("HR_INV_WAREHOUSE"), "CODE", nrow, ncol))
                        {
                            mHr_Inv_Asset_Manager.SetQuantityWH(Grid.ViewGrid.GetDataRow(nrow));
                        }
                        break;
                    case "HR_INV_WAREHOUSELOT_CODE":
                        // A lot can be looked up only when the manager's Hr_Inv_Asset passes
                        // IsValidRow for HR_INV_WAREHOUSE_CODE; if it fails, nothing is looked up
                        // and only the bottom refresh runs.
                        if (mHr_Inv_Asset_Manager.Hr_Inv_Asset.IsValidRow("HR_INV_WAREHOUSE_CODE"))
                        {
                            // GetLotNo runs on the row before the lot lookup, which pairs the
                            // warehouse CODE with the lot CODE and passes true as the final
                            // argument.
                            mHr_Inv_Asset_Manager.GetLotNo(Grid.ViewGrid.GetDataRow(nrow));
                            ProcessLookupColumn(Grid, textbox, Language.GetEntityName("HR_INV_WAREHOUSELOT"), "CODE", nrow, ncol,
                                   new[] { "HR_INV_WAREHOUSE", "HR_INV_WAREHOUSELOT", "HR_INV_WAREHOUSELOT", ObjectBase.CreateQueryKey("HR_INV_WAREHOUSELOT_CODE"), ObjectBase.CreateQueryKey("HR_INV_WAREHOUSELOT_CODE") },
                                   new[] { "HR_INV_WAREHOUSE.CODE", "HR_INV_WAREHOUSELOT.CODE",
                                   "HR_INV_WAREHOUSE.HR_INV_WAREHOUSE_CODE", 
                                   ObjectBase.CreateQueryKey("HR_INV_WAREHOUSE_CODE"),
                                   ObjectBase.CreateQueryKey("HR_INV_WAREHOUSELOT_CODE") }, true);
                        }
                        break;
                    default:
                        // Any field name not listed above is looked up against the STATUS entity
                        // by CODE.
                        ProcessLookupColumn(gr, textbox, Language.GetEntityName("STATUS"), "CODE", nrow, ncol);
                        break;
                }
                // Every case, the warehouse lot case with no valid warehouse included, reaches
                // this refresh unless an exception is thrown first.
                UpdateBottom();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }

}
