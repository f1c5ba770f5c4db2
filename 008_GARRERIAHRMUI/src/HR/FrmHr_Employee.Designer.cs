using GARRERIA.Base.Forms;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee : FrmBase2
    {
        public override void BindHeaderControls()
        {
            var dataSet = employeeManager.DataSet;
            string property = StringTable.Get(535);

            string infoTable = employeeManager.Hr_Info.TableName;
            textPhone.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(7425)));
            textEmployeeId.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(610)));
            comboDepartment.ComboBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48075)));
            dateEffective.DateTime.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48084)));
            numericWeight.NumericTextBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(911856)));
            comboReligion.ComboBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48796)));
            textEmail.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48093)));
            textAddress.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48118)));
            dateLeave.DateTime.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48195)));
            textLeaveRemark.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48236)));
            textLeaveReason.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48170)));
            textTrainingProvider.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48431)));
            textTrainingCourse.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48509)));
            dateTrainingStart.DateTime.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48462)));
            dateExperienceEnd.DateTime.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(1481239)));
            textYearsExperience.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(914798)));
            mruPreviousEmployer.MruEdit.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(1481284)));
            dateConfirm.DateTime.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48304)));
            dateProbationEnd.DateTime.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48388)));
            textWorkNote.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48279)));
            textDepartmentNote.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48345)));
            textSchool.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48873)));
            textDegree.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(infoTable, StringTable.Get(48900)));

            string contractTable = employeeManager.Hr_Contract.TableName;
            comboGender.ComboBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(contractTable, StringTable.Get(952051)));
            dateBirth.DateTime.DataBindings.Add(property, dataSet, StringJoiner.Concat(contractTable, StringTable.Get(639)));
            dateJoin.DateTime.DataBindings.Add(property, dataSet, StringJoiner.Concat(contractTable, StringTable.Get(662)));
            dateContractEnd.DateTime.DataBindings.Add(property, dataSet, StringJoiner.Concat(contractTable, StringTable.Get(1594637)));
            textTaxNo.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(contractTable, StringTable.Get(7710)));

            string positionTable = employeeManager.Hr_Position.TableName;
            headerInfoPanel.txtID.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(3240)));
            comboHeaderStatus.ComboBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(24762)));
            comboJobLevel.ComboBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(960565)));
            branchCombo.ComboBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(912240)));
            textIdCardNo.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(7710)));
            numericDependents.NumericTextBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(952582)));
            numericTax.NumericTextBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(952611)));
            heightNumeric.NumericTextBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(952640)));
            ageNumeric.NumericTextBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(952669)));
            experienceNumeric.NumericTextBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(952698)));
            numericSalary.NumericTextBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(938454)));
            numericInsurance.NumericTextBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(938485)));
            numericTransport.NumericTextBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(938516)));
            numericBasicPay.NumericTextBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(938547)));
            numericRating.NumericTextBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(positionTable, StringTable.Get(938578)));

            photoEditor.DataBindings.Add(property, dataSet, StringJoiner.Concat(employeeManager.Hr_Img.TableName, StringTable.Get(1483665)));

            string otherTable = employeeManager.Hr_Other.TableName;
            textEmergencyContact.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(otherTable, StringTable.Get(1481022)));
            numericAllowance.NumericTextBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(otherTable, StringTable.Get(1480993)));
            checkActive.CheckBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(otherTable, StringTable.Get(1481047)));

            lookupSupervisor.txtID.EditValue = employeeManager.TEMP_PROVINCE_ID;
            departmentCombo.txtID.EditValue = employeeManager.TEMP_DISTRICT_ID;
            bankLookup.txtID.EditValue = employeeManager.TEMP_COMMUNES_ID;
            textReportNote.Textbox.EditValue = employeeManager.TEMP_HAMLET;

            string educationTable = employeeManager.Hr_Education.TableName;
            certificateCombo.ComboBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(educationTable, StringTable.Get(912213)));
            textNote2.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(educationTable, StringTable.Get(1594666)));
            bloodTypeCombo.ComboBox.DataBindings.Add(property, dataSet, StringJoiner.Concat(educationTable, StringTable.Get(1594691)));
            textNote1.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(educationTable, StringTable.Get(1594728)));
            textReference.Textbox.DataBindings.Add(property, dataSet, StringJoiner.Concat(educationTable, StringTable.Get(1594751)));
        }
    }
}
