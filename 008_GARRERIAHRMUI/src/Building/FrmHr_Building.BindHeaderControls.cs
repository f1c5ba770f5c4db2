/*
 * Connects the building form's header editors to columns of one table in the building manager's
 * DataSet through WinForms data binding. BindHeaderControls overrides the FrmBase2 hook. It reads
 * the table name once, then adds one binding per editor, each pointing the editor's inner control
 * at a path built from that table name. It ends by calling UpdateInfo on the building lookup.
 * Every binding uses the same DataSet and the same table prefix, so under the form's normal
 * binding context they share one currency position and all editors show the same row.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Building;
using Resources;
using System;
using System.Windows.Forms;
using Binding = System.Windows.Forms.Binding;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building : FrmBase2
    {
        /// <summary>
        /// Run this once per set of controls. ControlBindingsCollection.Add rejects a second
        /// binding for a property that is already bound, so calling it again on bound editors
        /// throws instead of rebinding. Each binding targets the inner control of a composite
        /// editor (Textbox, DateTime, NumericTextBox, ComboBox, Memo, CheckBox), not the wrapper
        /// itself.
        /// </summary>
        public override void BindHeaderControls()
        {
            // The table name is read from hr_building, so every path below follows that table's
            // current name. A path naming a column the table lacks makes its binding fail.
            var table = buildingManager.hr_building.TableName;

            // Every control is bound on the same property, LanguageUtil.LANG, whatever the editor
            // type, so each inner control must expose a property of that name. These first two
            // paths are spelled out in full: the table name, a dot, then the column.
            txtTran_No.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + ".tran_no");
            txtTran_Date.DateTime.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + ".tran_date");
            // From here on, the rest of each path comes from StringTable.Get. It is appended right
            // after the table name with no separator added, so each looked-up string has to carry
            // the whole remainder of the data-member path itself.
            textContractNo.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1149975));
            // buildingLookup.txtID is bound here, well before buildingLookup.UpdateInfo is called
            // at the end of the method, so that call runs with this binding already in place.
            buildingLookup.txtID.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150000));
            textContractName.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150025));
            comboDepartment.ComboBox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150072));
            // Add is called with three arguments throughout, so no formatting flag, format string
            // or null value is supplied. Conversion between column values and numeric, date or
            // check-box values uses the binding's defaults.
            numericBtsCount.NumericTextBox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150097));
            numericBtsHeight.NumericTextBox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150134));
            numericElectricPower.NumericTextBox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150179));
            numericElectricCost.NumericTextBox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150224));
            numericDesignWidth.NumericTextBox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150247));
            numericDesignDepth.NumericTextBox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150274));
            numericDesignArea.NumericTextBox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150321));
            textOwnerName.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150376));
            numericDesignLoad.NumericTextBox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150417));
            dateContractStart.DateTime.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150472));
            dateRecordLast.DateTime.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150503));
            monthsCount.NumericTextBox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150552));
            dateGroundEnd.DateTime.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150585));
            memoRemarks.Memo.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150612));
            memoDescription.Memo.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150649));
            dateOwnerSigned.DateTime.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150678));
            textOwnerPhone.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150721));
            dateVoucherIssued.DateTime.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150764));
            dateVoucherEnd.DateTime.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150809));
            dateVoucherStart.DateTime.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150862));
            // The check box is bound on the same LanguageUtil.LANG property as the text and date
            // editors, so that property name must also exist on its inner CheckBox.
            checkActive.CheckBox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150917));
            textVoucherRef.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1150958));
            textVoucherNo.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151023));
            textBuildingAddress.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151054));
            textBuildingCode.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151111));
            textVoucherAmount.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151170));
            textPlotName.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151249));
            textPlotNo.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151300));
            textBuildingArea.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151353));
            textContractorCode.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151426));
            textContractorName.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151461));
            dateContractorStart.DateTime.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151508));
            textContractorPhone.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151539));
            numericContractorRate.NumericTextBox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151574));
            dateContractorEnd.DateTime.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151611));
            memoContractorNotes.Memo.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151670));
            textSupplierCode.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151715));
            textSupplierName.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151748));
            dateSupplierStart.DateTime.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151779));
            textSupplierPhone.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151820));
            textSupplierAddress.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151877));
            textSupplierEmail.Textbox.DataBindings.Add(LanguageUtil.LANG, buildingManager.hr_building.DataSet, table + StringTable.Get(1151924));
            // Called only after every header binding has been added, so it runs with txtID and all
            // other editors already attached to the DataSet.
            buildingLookup.UpdateInfo();
        }
    }
}
