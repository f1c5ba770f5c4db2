/*
 * Connects the employee edit form's input controls to the data held by employeeInfoManager, so
 * that the controls display and edit the current row without any copying code. BinControls
 * attaches 36 WinForms data bindings: 33 to the table behind Hr_Info and 3 to the table behind
 * Hr_Vihicle. Each binding names the control property from the same looked-up string and builds
 * its data member from the table's name plus a column suffix. Both tables live in DataSets exposed
 * by the manager, so the manager's loading and saving code works on the same rows that the
 * controls edit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes; using DevExpress.XtraEditors; using DevExpress.XtraGrid; using GARRERIA.Base.Forms; using GARRERIA.Base.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMBusiness.HR;
using Resources;
namespace GARRERIA.HRMUI.HR { 
public partial class FrmHr_Employee_Info_Approved_EditDetail : FrmDataEditDetail_Layout
	{
		/// <summary>
		/// Adds the bindings for each editor. Run it only once per form instance, because
		/// DataBindings.Add throws an ArgumentException when a control property already has a
		/// binding. The manager's Hr_Info and Hr_Vihicle tables must already exist, and each must
		/// contain every column whose name is built here. Otherwise the binding cannot resolve its
		/// data member when it is activated.
		/// </summary>
		public override void BinControls()
		{
		// Every call passes the DataSet as the data source and "TableName + suffix" as the data
		// member. Controls whose members share the same table prefix use one CurrencyManager from
		// the form's BindingContext, so moving the position in that table updates all of them
		// together.
		var bindings = infoTextBn.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(914798));
		var bindings1 = infoTextBv.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(7425));
		var bindings2 = infoTextCd.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(610));
		var bindings3 = infoTextCl.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(1481198));
		// Combo editors bind through their inner ComboBox, not the wrapper control. The bound
		// value is the string-named property of that inner control, so it must be a type that the
		// column's values can convert to and from.
		var bindings4 = comboField3.ComboBox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48075));
		var bindings5 = comboField2.ComboBox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48796));
		var bindings6 = comboField1.ComboBox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48637));
		var bindings7 = infoTextDr.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48170));
		// Date editors bind through their DateTime member. A column value that cannot be converted
		// to that member's property type fails formatting for the binding, and the control does
		// not show the row value.
		var bindings8 = dateField4.DateTime.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48195));
		var bindings9 = infoTextEh.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48236));
		var bindings10 = infoTextEp.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48279));
		var bindings11 = dateField3.DateTime.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48304));
		var bindings12 = infoTextFf.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48345));
		var bindings13 = dateField2.DateTime.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48388));
		var bindings14 = infoTextFv.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48431));
		var bindings15 = dateField1.DateTime.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48462));
		var bindings16 = infoTextGl.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48509));
		var bindings17 = comboField9.ComboBox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(912620));
		var bindings18 = comboField8.ComboBox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(912649));
		var bindings19 = comboField7.ComboBox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(912678));
		var bindings20 = infoTextHr.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(912707));
		var bindings21 = comboField6.ComboBox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(912801));
		var bindings22 = comboField5.ComboBox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(912830));
		var bindings23 = comboField4.ComboBox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(912859));
		var bindings24 = infoTextIx.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(912888));
		// These three bindings point at Hr_Vihicle's DataSet, not Hr_Info's. As a result, they
		// follow Hr_Vihicle's own current row. Changing the position in Hr_Info does not move
		// them, and the reverse also holds.
		var bindings25 = comboDuodenary.ComboBox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Vihicle.DataSet, employeeInfoManager.Hr_Vihicle.TableName + StringTable.Get(1653187));
		var bindings26 = textField6.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Vihicle.DataSet, employeeInfoManager.Hr_Vihicle.TableName + StringTable.Get(1653210));
		var bindings27 = textField5.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Vihicle.DataSet, employeeInfoManager.Hr_Vihicle.TableName + StringTable.Get(1653239));
		// After the Hr_Vihicle group, binding returns to Hr_Info. Its position is tracked by the
		// same manager used by the Hr_Info bindings above, because the source and table prefix are
		// identical.
		var bindings28 = infoTextKd.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48093));
		var bindings29 = infoTextKl.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48873));
		var bindings30 = infoTextKt.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48118));
		var bindings31 = infoTextLb.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48900));
		var bindings32 = infoTextLj.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48558));
		var bindings33 = infoTextLr.Textbox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48612));
		var bindings34 = comboDenary.ComboBox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(48591));
		// Each returned Binding is kept only in a local variable, so nothing here holds on to them
		// afterwards. The control's DataBindings collection keeps them alive and active for as
		// long as the control exists.
		var bindings35 = comboField11.ComboBox.DataBindings.Add(StringTable.Get(535), employeeInfoManager.Hr_Info.DataSet, employeeInfoManager.Hr_Info.TableName + StringTable.Get(3059));

		}
	}
}
