/*
 * Connects the employee edit form's input controls to data columns through standard WinForms data
 * binding, so values move between the controls and the underlying DataSet without extra code. The
 * one method here adds one binding per control, always through `DataBindings.Add` with the same
 * `StringTable` key as the control property name. The data member is built from a table name plus
 * a column string taken from `StringTable`. Most bindings use the base form's `DataObject.DataSet`
 * as their source, but the table name is either `DataObject`'s own or that of one of
 * `employeeManager`'s members. Two bindings take their data set from `employeeManager` directly.
 */
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using Resources;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHr_Employee_New_v2 : FrmDataEditDetail
	{
		/// <summary>
		/// Overrides the base form's binding hook. Both `base.DataObject` and `employeeManager`,
		/// with all the members used below, must be non-null when it runs, or the first dereference
		/// throws. It must run only once per control set: WinForms throws an `ArgumentException`
		/// when a second binding targets the same property of a control that is already bound.
		/// </summary>
		public override void BinControls()
		{
			// Each call follows `Add(propertyName, dataSource, dataMember)`. The data member is a
			// "table.column" style path, so the table and column must exist in the given data set.
			// Controls that share a data source and table also share one `CurrencyManager`, so
			// they all show the same current row.
			this.employeeIdText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(7425)));
			this.IdNumberTextbox.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(610)));
			this.dateBirth.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481364)));
			this.comboPosition.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48075)));
			this.IssueDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48084)));
			this.textFirstName.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48093)));
			// Unlike its neighbours, this binding uses `Hr_Other`'s own data set as the source
			// instead of `DataObject.DataSet`. Unless those are the same object, this control has
			// its own `CurrencyManager`, and its row position moves independently of the main
			// table's.
			this.enrollNumberEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.employeeManager.Hr_Other.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Other.TableName, StringTable.Get(1480993)));
			this.textLastName.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48931)));
			this.comboDepartment.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48771)));
			this.comboDepartment2.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48796)));
			this.textEmployeeCode.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48873)));
			this.textRemarks.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48850)));
			// The source stays `DataObject.DataSet`, but the path starts at `Hr_Education`'s table
			// name. That table must therefore live inside the main data set for the member to
			// resolve.
			this.comboNationality2.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Education.TableName, StringTable.Get(912213)));
			this.textMiddleName.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481198)));
			this.comboCategory.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48637)));
			// The lookup control's inner `txtID` is bound, not the lookup itself. Only that
			// textbox's property follows the row. This line starts a group of five bindings that
			// resolve against `Hr_Position`'s table inside the main data set.
			this.employeeLookup.txtID.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Position.TableName, StringTable.Get(3240)));
			this.comboSupervisor.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Position.TableName, StringTable.Get(24762)));
			this.comboEmployeeStatus.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Position.TableName, StringTable.Get(960565)));
			this.comboCostCenter.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Position.TableName, StringTable.Get(1692075)));
			this.comboEmploymentType.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Position.TableName, StringTable.Get(1692108)));
			this.textJobTitle.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481606)));
			// These five bindings switch to `Hr_Contract`'s table name, with the source still
			// `DataObject.DataSet`. They follow the current row of that table, not of
			// `DataObject`'s table.
			this.textSchool.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Contract.TableName, StringTable.Get(1615948)));
			this.dateGraduation.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Contract.TableName, StringTable.Get(1594637)));
			this.comboEducationLevel.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Contract.TableName, StringTable.Get(952051)));
			this.dateEducationEnd.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Contract.TableName, StringTable.Get(639)));
			this.dateEnrollment.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Contract.TableName, StringTable.Get(662)));
			// A group of four bindings against `Hr_Eme_Contact`'s table name, again inside the
			// main data set.
			this.textPostCode.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Eme_Contact.TableName, StringTable.Get(192906)));
			this.comboApprovalStatus.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Eme_Contact.TableName, StringTable.Get(1593425)));
			// This uses the same `StringTable` key as `textEmployeeCode` above, but under a
			// different table name. The two paths therefore differ, and the bindings do not
			// collide.
			this.textAddressLine1.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Eme_Contact.TableName, StringTable.Get(48873)));
			this.textAddressLine2.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Eme_Contact.TableName, StringTable.Get(960792)));
			// Binding returns to `DataObject`'s own table for a long run of controls. All of them
			// share the main table's current row.
			this.addressText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48170)));
			this.BirthDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48195)));
			this.StatusTextbox.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48236)));
			this.textPreviousEmployer.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(911879)));
			this.ExpirationDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(184296)));
			this.textHousingFundNo.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1482077)));
			this.dateInsuranceEnd.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1482108)));
			// The date editors bind their inner `DateTime` control rather than the wrapper.
			// Whatever property the shared key names is read and written on that inner control.
			this.dateInsuranceStart.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1482204)));
			this.textMedicalNo.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1482155)));
			this.textPensionNo.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481893)));
			this.textInsuranceNo.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481934)));
			this.textSkill3.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48279)));
			this.dateCertificateExpiry.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48304)));
			this.textSkill2.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48345)));
			this.dateCertificate.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48388)));
			// Skill and certificate controls are bound to separate column keys in the same main
			// table. Reordering these calls does not change the result, because each binding is
			// independent.
			this.textSkill1.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481688)));
			this.textEmergencyContact.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48558)));
			this.textBankName.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48591)));
			this.textBankAccount.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48612)));
			this.textEmail.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481729)));
			this.textEmergencyPhone.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481770)));
			this.textMobile.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481811)));
			this.textProbation.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(911983)));
			this.textContractType.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481852)));
			this.dateContractStart.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481430)));
			this.dateProbationEnd.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481463)));
			this.dateContractEnd.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(184267)));
			this.textContractNo.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481647)));
			// Four bindings resolve against `Hr_Address`'s table name within `DataObject.DataSet`.
			// They follow that table's current row.
			this.ProvinceCombo.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Address.TableName, StringTable.Get(914998)));
			this.DistrictCombo.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Address.TableName, StringTable.Get(915035)));
			this.textSpouseName.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Address.TableName, StringTable.Get(915072)));
			this.textChildName.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Address.TableName, StringTable.Get(915099)));
			// The only binding on a control itself rather than an inner sub-control. Like the
			// numeric editor earlier, it takes `Hr_Img`'s own data set as the source, so its row
			// position is tracked separately unless that data set is the main one.
			this.photoEdit.DataBindings.Add(StringTable.Get(535), this.employeeManager.Hr_Img.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Img.TableName, StringTable.Get(1483665)));
			// Back to the main table for the remaining text and date fields, which share its
			// current row with the earlier main-table controls.
			this.textUpdatedBy.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48431)));
			this.dateUpdated.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48462)));
			this.textCreatedBy.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(48509)));
			this.textNotes2.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(914798)));
			this.dateReview.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481239)));
			this.textNotes1.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(base.DataObject.TableName, StringTable.Get(1481284)));
			// The last four bindings use `Hr_Status`'s table name inside the main data set. Any
			// new control added to this method must also use a property name, table and column
			// that the bound data set actually contains.
			this.comboContractType.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Status.TableName, StringTable.Get(1458040)));
			this.dateReference.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Status.TableName, StringTable.Get(1692135)));
			this.textReferenceNo.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Status.TableName, StringTable.Get(7710)));
			this.comboNationality.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, StringJoiner.Concat(this.employeeManager.Hr_Status.TableName, StringTable.Get(1692178)));
		}
	}
}
