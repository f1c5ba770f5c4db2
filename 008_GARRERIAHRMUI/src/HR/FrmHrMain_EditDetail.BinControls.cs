/*
 * Binds the edit form's controls to data tables, so that loaded values show in the controls and
 * edits are written back into the rows. BinControls first loads and binds a separate Hr_Other
 * table when it is not yet loaded, capturing originalKey from that table. It then binds most
 * controls to the form's DataObject table. Between those groups it asks employeeMain for more
 * data: one load comes before the eight controls that use Hr_Adress's table name, another before
 * the photo binding, which adds a row to Hr_Img when that table is empty. Every Add call passes
 * the same property-name entry, so from one control to the next only the data source and the data
 * member differ.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareUI;
using GARRERIA.Tools;
using Resources;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR {
	public partial class FrmHrMain_EditDetail : Base.Forms.FrmDataEditDetail_Layout {
		/// <summary>
		/// Control.DataBindings.Add throws ArgumentException when a control already has a binding
		/// for the same property. The unconditional bindings below can therefore be created only
		/// once for a given set of controls; only the Hr_Other block has a null check guarding it.
		/// This Add overload uses DataSourceUpdateMode.OnValidation, so an edited value reaches its
		/// row when the control validates, not on every keystroke.
		/// </summary>
		public override void BinControls() {
			// Hr_Other is loaded and bound only while it is still null. Every line inside this
			// block dereferences Hr_Other, so the block relies on the LoadData call to fill it in.
			// If Hr_Other stays null, the first binding throws NullReferenceException.
			if (employeeMain.Hr_Other == null) {
				employeeMain.LoadData(StringTable.Get(1480976));
				// These six controls bind to Hr_Other's own DataSet, not to DataObject's. A
				// BindingContext keeps a separate currency manager for each data source and list,
				// so these controls follow Hr_Other's current row and do not move when
				// DataObject's position changes.
				socialSecurityNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeMain.Hr_Other.DataSet, employeeMain.Hr_Other.TableName + StringTable.Get(1480993));
				hukouTextBox.Textbox.DataBindings.Add(StringTable.Get(535), employeeMain.Hr_Other.DataSet, employeeMain.Hr_Other.TableName + StringTable.Get(1481022));
				// The check box gets the same property-name entry as the text boxes and combo
				// boxes. That entry must therefore name a property that exists on each of these
				// target controls, or creating that control's binding fails with
				// ArgumentException.
				otherSideCheckBox1.CheckBox.DataBindings.Add(StringTable.Get(535), employeeMain.Hr_Other.DataSet, employeeMain.Hr_Other.TableName + StringTable.Get(1481047));
				otherSideComboBox4.ComboBox.DataBindings.Add(StringTable.Get(535), employeeMain.Hr_Other.DataSet, employeeMain.Hr_Other.TableName + StringTable.Get(448130));
				// Only the picker's inner txtID box is bound, so the column receives the text that
				// box holds. No other part of the picker is written back through this binding.
				employeePicker.txtID.DataBindings.Add(StringTable.Get(535), employeeMain.Hr_Other.DataSet, employeeMain.Hr_Other.TableName + StringTable.Get(913381));
				otherSideDateBox5.DateTime.DataBindings.Add(StringTable.Get(535), employeeMain.Hr_Other.DataSet, employeeMain.Hr_Other.TableName + StringTable.Get(1481084));
				// originalKey is set only when the loaded row count equals the IntConstants entry;
				// with any other count it keeps the value it already had. The row index and the
				// column name also come from lookup tables. The value is read at binding time,
				// from the row as LoadData left it, and ToString turns a DBNull cell into an empty
				// string instead of throwing.
				if (employeeMain.Hr_Other.DataTable.Rows.Count == IntConstants.Get(494592)) {
					originalKey = employeeMain.Hr_Other.DataTable.Rows[IntConstants.Get(494596)][StringTable.Get(306217)].ToString();
				}
			}
			// From here on, most controls bind to DataObject's DataSet. Each data member is
			// DataObject.TableName followed by a StringTable suffix, so all of these controls
			// share one currency manager and show the same current row. Each binding goes on the
			// wrapper's inner editor (Textbox, ComboBox, DateTime, NumericTextBox, MruEdit, Memo
			// or txtID), because a binding is attached to the control whose property it sets.
			degreeTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(7425));
			otherSideTextBox1.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481103));
			otherSideTextBox2.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481132));
			otherSideTextBox3.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481165));
			EmployeeTextCom.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(610));
			majorTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481198));
			politicalStatusComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48075));
			graduationDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48084));
			// This Add overload creates the binding with formatting disabled. The binding's
			// FormatString and FormatInfo are therefore not applied, and values pass between the
			// numeric box and the row through type conversion alone.
			heightNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(911856));
			emergencyPhoneTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48093));
			emergencyContactTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48118));
			socialSecurityTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48170));
			// No Add call that targets DataObject depends on another. Each creates its own
			// Binding, so lines in this run can be reordered or removed one at a time. Order
			// matters only around the LoadData calls further down, which must come before the
			// lines that read the tables they load.
			contractEndDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48195));
			contractTermTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48236));
			eventRefTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(911879));
			eventAmountTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(911928));
			workPlaceTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48279));
			joinDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48304));
			jobTitleTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48345));
			birthDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48388));
			eventDocTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(911983));
			workNumberTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48431));
			probationEndDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48462));
			hometownTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48509));
			accountHolderTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48558));
			bankBranchTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48591));
			employeeNameTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48612));
			bloodTypeComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48637));
			workShiftMruEditor.MruEdit.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48674));
			bankMruEditor.MruEdit.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48709));
			employmentTypeComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48748));
			contractTypeComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48771));
			genderComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48796));
			employeeCodeTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48827));
			certificateNameTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48850));
			nativePlaceTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48873));
			bankAccountTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48900));
			certificateNoTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48931));
			contractNoTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(914798));
			contractStartDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481239));
			departmentMruEditor.MruEdit.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481284));
			certificateExpiryDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481331));
			certificateDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481364));
			issueDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481391));
			otherSideDateBox2.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481430));
			otherSideDateBox1.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481463));
			otherSideDateBox3.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481498));
			otherSideDateBox4.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481533));
			eventReasonTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481606));
			eventNoteTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481647));
			eventOperatorTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481688));
			faultNoteTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481729));
			faultReasonTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481770));
			otherSideMemoBox4.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481811));
			otherSideMemoBox3.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481852));
			otherSideMemoBox2.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481893));
			otherSideMemoBox1.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481934));
			positionComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912475));
			phoneTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912506));
			// As with the employee picker, only the txtID box of these ID controls is bound. The
			// row therefore receives the text of the ID field.
			departmentNameIdBox.txtID.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1481975));
			otherSideNumericBox1.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482022));
			eventCodeTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(184152));
			rewardTypeComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(184046));
			nameIdComboSecondary.txtID.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(184071));
			rewardDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(184267));
			faultDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(184296));
			rewardReasonTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482077));
			rewardDecisionDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482108));
			rewardNoteTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482155));
			faultEffectiveDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482204));
			faultDocTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912545));
			faultAmountTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912566));
			faultTypeComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912593));
			// Nothing in these combo bindings ties one combo's value to another's. Each writes
			// only its own entry into the current DataObject row when it validates.
			FirstFilterCombo.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912620));
			FirstComboCom.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912649));
			cascadeCombo.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912678));
			mirrorRemarkText.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912707));
			faultRefTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912726));
			primaryNoteText.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912747));
			faultLevelComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912774));
			SecondFilterCombo.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912801));
			SecondComboCom.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912830));
			ThirdComboCom.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912859));
			idCardTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912888));
			emailTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482253));
			otherSideComboBox2.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482276));
			otherSideComboBox1.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482299));
			remarksTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482330));
			politicsRemarkTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(24729));
			politicsPostTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(3240));
			politicsRefTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482365));
			otherSideTextBox5.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482408));
			otherSideTextBox4.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(952086));
			// endDateBox is bound before startDateBox, and binding order has no effect on their
			// values. These bindings compare no field with another, so no start-before-end rule is
			// enforced by these lines.
			endDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482463));
			eventTypeComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(952051));
			startDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482504));
			effectiveDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482549));
			issuingAuthorityTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482604));
			bankNameTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482655));
			politicsJoinDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482700));
			politicsTypeComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(24762));
			maritalStatusComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482741));
			politicsLevelComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482794));
			politicsStartDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482827));
			politicsNoteTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482862));
			politicsEndDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482911));
			politicsOrgMruEditor.MruEdit.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1482964));
			educationLevelComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483007));
			trainingNameTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483044));
			trainingEndDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483115));
			trainingOrgTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483190));
			trainingStartDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483255));
			politicsCodeTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483324));
			addressTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483359));
			trainingNoteTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483406));
			trainingResultTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483453));
			trainingCostTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483500));
			trainingPlaceTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483547));
			trainingTypeComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483594));
			// This load must happen before the next eight bindings, because they read
			// Hr_Adress.TableName right away and would throw NullReferenceException if Hr_Adress
			// were still null.
			employeeMain.LoadData(StringTable.Get(1483631));
			// These eight bindings use DataObject.DataSet as their source but take their data
			// member from Hr_Adress's table name. They resolve only if DataObject's DataSet
			// contains a table by that name. Because their list differs from DataObject.TableName,
			// they get their own currency manager and keep their own position.
			filterCombo.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, employeeMain.Hr_Adress.TableName + StringTable.Get(914833));
			listCombo.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, employeeMain.Hr_Adress.TableName + StringTable.Get(914870));
			otherSideTextBox9.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, employeeMain.Hr_Adress.TableName + StringTable.Get(914907));
			otherSideTextBox8.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, employeeMain.Hr_Adress.TableName + StringTable.Get(914934));
			otherSideComboBox5.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, employeeMain.Hr_Adress.TableName + StringTable.Get(914998));
			otherSideComboBox6.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, employeeMain.Hr_Adress.TableName + StringTable.Get(915035));
			otherSideTextBox7.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, employeeMain.Hr_Adress.TableName + StringTable.Get(915072));
			otherSideTextBox6.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, employeeMain.Hr_Adress.TableName + StringTable.Get(915099));
			// A third load comes before the photo binding, which reads both Hr_Img.DataTable and
			// Hr_Img.DataSet.
			employeeMain.LoadData(StringTable.Get(1483652));
			// A bound control needs a current row to show a value and to store an edit. With a row
			// count of 0, AddNew is called so that a row can be there before photoEdit binds. With
			// a count of 1 or more, nothing is added, and the currency manager starts on the first
			// row.
			if (employeeMain.Hr_Img.DataTable.Rows.Count == 0) {
				employeeMain.Hr_Img.AddNew();
			}
			// Here photoEdit itself carries the binding, not an inner editor, and the source is
			// Hr_Img's own DataSet. The picture therefore follows Hr_Img's current row, not
			// DataObject's.
			photoEdit.DataBindings.Add(StringTable.Get(535), employeeMain.Hr_Img.DataSet, employeeMain.Hr_Img.TableName + StringTable.Get(1483665));
			// The remaining controls bind to DataObject.TableName again. They join the currency
			// manager created for the first DataObject group, so they show the same row as those
			// controls.
			politicsDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483696));
			politicsOrgComboBox.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1458040));
			leaveNoteTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483733));
			leaveRefTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483774));
			leaveEndDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483835));
			leaveStartDateBox.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483900));
			leaveTypeTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1483947));
			leaveReasonTextBox.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484014));
			leaveDaysNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484081));
			absenceDaysNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484114));
			lateCountNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484147));
			trainingHoursNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484180));
			dependentsNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484213));
			ageNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484246));
			serviceYearsNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484279));
			// No rounding or scaling happens in these bindings for salary and the other amounts.
			// Whatever the numeric box and the column type accept is what gets stored in the row.
			salaryNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484312));
			overtimeNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484345));
			allowanceNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484378));
			deductionNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484411));
			taxNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484444));
			insuranceNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484477));
			housingNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484510));
			transportNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484543));
			mealNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484576));
			performanceNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484609));
			bonusNumericBox.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484642));
			// Like every other binding here, this entry's data member must name something
			// reachable in DataObject's table. Otherwise the binding fails with ArgumentException
			// when it is resolved.
			otherSideComboBox3.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(1484675));
		}
	}
}
