/*
 * Binds the asset form's header controls to columns of the asset table in
 * mHr_Inv_Asset_Manager.DataSet and handles the form's name/ID picker events and detail-grid
 * hooks. When a picker reports a change, the current row's pending edit is committed through the
 * BindingContext so the DataSet holds the new value. Copying or deleting a detail row runs the
 * base behaviour first, then UpdateBottom. GridChanged reorders the unit and warehouse columns
 * depending on ShowUnitExtra.
 */
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.ASSET_V2
{
    public partial class FrmHr_Inv_Asset : FrmBase2_Layout
    {
        /// <summary>
        /// Only the column strings decide which control shows which column, so numericPrice, for
        /// example, edits pto_area. Each column must exist in the Hr_Inv_Asset table for its
        /// binding to work.
        /// </summary>
        public override void BindHeaderControls()
        {
            this.firstTextBox.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".code");
            this.dateAcquired.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".created_date");
            this.numericPrice.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".pto_area");
            this.numericField.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".speed_avg");
            this.textAssetName.Textbox.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".pto_address");
            this.comboLocation.ComboBox.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".cap_at");
            this.comboCurrency.ComboBox.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".cap_tai");
            this.comboCategory.ComboBox.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".hr_pto_department_id");
            // For name/ID pickers only the inner txtID textbox is bound, so these columns hold the
            // ID and not the display name.
            this.nameIdAsset.txtID.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".created_by");
            this.nameIdCombo.txtID.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".approved_by");
            this.nameIdSupplier.txtID.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".cap_by");
            this.comboCondition.ComboBox.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".address_id");
            this.memoField.Memo.DataBindings.Add("Text", mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName + ".note");
        }

        /// <summary>
        /// Runs on a picker's Ma event. The sender must be a GARRERIANameIDCom, or the cast throws
        /// and the catch below handles it.
        /// </summary>
        private void OnMaProcess(object sender, System.EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // EndCurrentEdit pushes the picker's new value into the current DataRow.
                    // Without it the value stays a pending edit until the row position changes.
                    this.BindingContext[mHr_Inv_Asset_Manager.Hr_Inv_Asset.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName].EndCurrentEdit();
                }
            }
            catch (System.Exception ex)
            {
                // Errors go to the shared exception manager, so the form stays open.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Like OnMaProcess, but it also clears IsChanged after handling, so the same change is not
        /// processed twice.
        /// </summary>
        private void OnLookupProcess(object sender, System.EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[mHr_Inv_Asset_Manager.Hr_Inv_Asset.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset.TableName].EndCurrentEdit();
                    // Pickers are matched by Name. Only nameIdCombo triggers the row refresh and
                    // UpdateBottom.
                    if (((GARRERIANameIDCom)sender).Name == nameIdCombo.Name)
                    {
                        RefreshSelectedRow(sender);
                        UpdateBottom();
                    }
                    ((GARRERIANameIDCom)sender).IsChanged = false;
                }
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// UpdateBottom runs after the base copy, so it sees the new detail rows.
        /// </summary>
        public override void CopyDetail()
        {
            base.CopyDetail();
            UpdateBottom();
        }

        void RefreshSelectedRow(object sender)
        {

        }


        /// <summary>
        /// UpdateBottom runs after the base delete, so it reflects the removed rows.
        /// </summary>
        public override void DeleteDetail()
        {
            base.DeleteDetail();
            UpdateBottom();
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the edit form type for a detail table through the HRM dictionary lookup.
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            // List forms come from the shared UI lookup instead.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void GridChanged()
        {
            base.GridChanged();
            if (mHr_Inv_Asset_Manager.ShowUnitExtra())
            {
                // Each assignment reads indexes left by the one before, so the order matters.
                // unit_id, then unit_extra_id, take warehouse_id's position, and warehouse_id then
                // moves to where unit_id now sits.
                grid.ViewGrid.Columns["unit_id"].VisibleIndex = grid.ViewGrid.Columns["warehouse_id"].VisibleIndex;
                grid.ViewGrid.Columns["unit_extra_id"].VisibleIndex = grid.ViewGrid.Columns["warehouse_id"].VisibleIndex;
                grid.ViewGrid.Columns["warehouse_id"].VisibleIndex = grid.ViewGrid.Columns["unit_id"].VisibleIndex;
            }
            else
            {
                // With no extra unit, the unit columns go to fixed positions 1 and 3.
                grid.ViewGrid.Columns["unit_id"].VisibleIndex = 1;
                grid.ViewGrid.Columns["unit_extra_id"].VisibleIndex = 3;
            }
        }
    }
}
