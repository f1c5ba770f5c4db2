/*
 * Wires the provider form's editors and grid to the provider data held by providerManager and to
 * the grid field. Name/id control clicks resolve a code or open a lookup, then commit the bound
 * provider row when the value changed. Grid cell lookups dispatch on the column's field name to a
 * lookup list, which also refreshes a unit price, or to a folder picker. The class uses TranId
 * both to mark rows from another transaction in red and to decide whether the context menu is
 * shown after layout.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building_Provider : FrmBase2
    {
        public override void ConfigForm()
        {
        }
        /// <summary>
        /// Resolves the code typed into the clicked name/id control; every exception, whether
        /// application-specific or not, goes to the same exception manager.
        /// </summary>
        void OnProcessClick(object sender, EventArgs e)
        {
            try
            {
                NameIdControlCast.CastToNameIdControl(sender).ProcessMa();
                if (NameIdControlCast.CastToNameIdControl(sender).IsChanged)
                {
                    // Commits the pending edit on the currency manager for the provider table, so
                    // the changed value reaches the DataSet row instead of staying only in the
                    // control.
                    BindingContext[providerManager.hr_provider.DataSet, providerManager.hr_provider.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Same flow as OnProcessClick, but opens the control's lookup instead of resolving the
        /// typed code.
        /// </summary>
        void OnLookupClick(object sender, EventArgs e)
        {
            try
            {
                NameIdControlCast.CastToNameIdControl(sender).ProcessLookup();
                if (NameIdControlCast.CastToNameIdControl(sender).IsChanged)
                {
                    BindingContext[providerManager.hr_provider.DataSet, providerManager.hr_provider.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void CopyDetail()
        {
            base.CopyDetail();
            // Runs only after the base copy has finished, so it works on the copied detail data.
            UpdateBottom();
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Edit-detail form types come from the HRM resolver, while list form types come from
            // the shared resolver.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override void GridChanged()
        {
            base.GridChanged();
        }
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                string folderPath = string.Empty;
                // Matching uses ordinal ==, so each string-table entry below must be in upper case
                // to ever match.
                string fieldName = ncol.FieldName.ToUpper();

                if (fieldName == StringTable.Get(3162))
                {
                    // This column is left without any lookup.
                    return;
                }

                if (fieldName == StringTable.Get(277135))
                {
                    // The same four columns are passed as both arguments.
                    ProcessLookupColumn(
                        sendgrid,
                        textbox,
                        StringTable.Get(148399),
                        string.Empty,
                        nrow,
                        ncol,
                        new string[] { StringTable.Get(277150), StringTable.Get(22259), StringTable.Get(1149638), StringTable.Get(1149665) },
                        new string[] { StringTable.Get(277150), StringTable.Get(22259), StringTable.Get(1149638), StringTable.Get(1149665) });

                    // Uses the grid field rather than sendgrid, reading the DataRow at nrow after
                    // the lookup has filled it.
                    providerManager.hr_building_equipment.GetUnitPrice(((GridView)grid.ViewGrid).GetDataRow(nrow));
                }
                else if (fieldName == StringTable.Get(1162164))
                {
                    // A null cell value makes ToString throw, and the catch below reports it.
                    folderPath = PickFolderPath(((System.Object)((GridView)grid.ViewGrid).GetRowCellValue(nrow, ncol)).ToString());
                    // An empty result leaves the cell unchanged, so choosing no folder keeps the
                    // existing path.
                    if (String.Compare(folderPath, string.Empty) != 0)
                    {
                        ((GridView)grid.ViewGrid).SetRowCellValue(nrow, ncol, folderPath);
                    }
                }
                else if (fieldName == StringTable.Get(1162191))
                {
                    folderPath = PickFolderPath(((System.Object)((GridView)grid.ViewGrid).GetRowCellValue(nrow, ncol)).ToString());
                    if (String.Compare(folderPath, string.Empty) != 0)
                    {
                        ((GridView)grid.ViewGrid).SetRowCellValue(nrow, ncol, folderPath);
                    }
                }
                else if (fieldName == StringTable.Get(1162216))
                {
                    folderPath = PickFolderPath(((System.Object)((GridView)grid.ViewGrid).GetRowCellValue(nrow, ncol)).ToString());
                    if (String.Compare(folderPath, string.Empty) != 0)
                    {
                        ((GridView)grid.ViewGrid).SetRowCellValue(nrow, ncol, folderPath);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Called for each styled cell; in the matched column, a row whose value differs from
        /// TranId is painted red and unselected.
        /// </summary>
        void HighlightTranCell(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == StringTable.Get(1149696))
                {
                    // A null cell value makes ToString throw here, and the catch below reports it.
                    if (((System.Object)e.CellValue).ToString() != TranId)
                    {
                        e.Appearance.BackColor = Color.Red;
                        ((GridView)grid.ViewGrid).UnselectRow(e.RowHandle);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        protected override void LayoutGrid()
        {
            // Base layout runs first, so the assignment below overrides whatever the base set.
            base.LayoutGrid();

            // Only these two transaction types change ShowContextMenu; every other type keeps the
            // value the base layout left.
            if (TranId == Hr_Building_Provider_Tran_Type.BID_PRO || TranId == Hr_Building_Provider_Tran_Type.CONTRACT_PRO)
            {
                // Any nonzero constant turns the menu on, and zero turns it off.
                this.ShowContextMenu = IntConstants.Get(421744) != 0;
            }
        }

    }
}
