/*
 * Ties the new-employee form's editing controls to columns of one DataSet held by employeeManager,
 * so that values move both ways between each control and a row of that DataSet. A single override,
 * BindHeaderControls, adds one WinForms data binding per control. Every binding passes the same
 * property key from StringTable and a data member string made by joining a table name from
 * employeeManager with a column key. The tables reached are Hr_Info, Hr_Contract, Hr_Position,
 * Hr_Img, Hr_Other, Hr_Address, Hr_Education, Salary_Base and Hr_Pos_Concurrent. Because every
 * binding names the same DataSet object as its source, controls bound to one table show that
 * table's current row together. employeeManager, its DataSet and those tables must exist before
 * the method runs, and the bindings are added, not replaced, so a second run on the same controls
 * collides with the first.
 */
using GARRERIA.Base.Forms;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// <para type="code">FrmHr_Employee_New</para>
    /// <para type="description">Form Nhân Viên Mới.</para>
    /// </summary>
    public partial class FrmHr_Employee_New : FrmBase2
    {
        #region Bind controls


        /// <summary>
        /// Each step calls ControlBindingsCollection.Add with three arguments. That overload builds
        /// a Binding with formatting turned off and the default update mode, which writes a
        /// control's value back to its row when the control validates. An edit in a control that
        /// still has focus has therefore not reached the DataSet yet. Each call reads
        /// employeeManager.DataSet and a TableName property, so a null employeeManager or table
        /// makes the first line throw. WinForms rejects a second binding to the same property of
        /// the same control, so running this again without clearing the bindings raises an error at
        /// the first control.
        /// </summary>
        public override void BindHeaderControls()
        {
            // The binding goes on the wrapper's inner Textbox, not on the wrapper itself. The
            // method reaches into a child control in the same way throughout (Textbox, ComboBox,
            // DateTime, NumericTextBox, MruEdit, CheckBox, txtID), and only PhotoPicture is bound
            // directly. StringTable.Get(535) names the child property that carries the value and
            // is identical in every call. The concatenated second string is the data member path
            // that WinForms resolves inside the DataSet, and it starts with the table name.
            employeeIdTextBox.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(7425)));
            // Combo children are bound through the same property key as text boxes, so the combo
            // exchanges that one property's value with the column. The list of choices is not set
            // up in this method.
            workPermitStatusCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1484675)));
            emergencyNameEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481103)));
            emergencyPhoneEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481132)));
            emergencyAddressEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481165)));
            codeEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(610)));
            emergencyContactEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481198)));
            genderCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48075)));
            // Date editors are bound through their DateTime child. No format string and no null
            // replacement are configured on these bindings, so a column value reaches the child
            // property unchanged by any formatting setting here.
            leaveDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48084)));
            // Numeric editors bind their NumericTextBox child. The column's type has to suit the
            // property named by the shared key, because this overload gives the binding no format
            // settings to bridge a mismatch.
            leaveDaysEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(911856)));
            jobTitleCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48796)));
            addressEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48093)));
            phoneEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48118)));
            startDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48195)));
            reserveEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48236)));
            extraTextBox.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48170)));
            fingerprintEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48431)));
            extensionEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48509)));
            signDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48462)));
            exitInterviewEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48558)));

            resignReasonEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48591)));
            handoverEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48612)));
            endDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481239)));
            noteEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(914798)));
            // An MRU-style editor is bound through its MruEdit child in the same way as the text
            // boxes. It joins the Hr_Info row position like every other Hr_Info control.
            LocationMru.MruEdit.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481284)));
            retireDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48304)));
            probationEndEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48388)));
            officeEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48279)));
            this.titleEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48345)));
            this.validToEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481430)));
            this.validFromEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481463)));
            this.issueDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481498)));
            this.expiryDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481533)));
            this.emailEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48873)));

            this.idCardEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48900)));
            this.rankCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912475)));
            // ManagerNameText and SelectedManagerLookup on the next line are bound to two
            // different Hr_Info columns. Nothing in this method keeps the two in step, so each
            // column is filled only by its own control.
            this.ManagerNameText.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912506)));
            // Only the lookup's txtID child is tied to the row. Any other part of the lookup
            // control keeps whatever it shows independently of the DataSet.
            this.SelectedManagerLookup.txtID.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1481975)));
            this.approvalOrderEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1482022)));
            this.workTypeCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48637)));
            this.bankNameEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48931)));
            this.certificateLevelCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1482299)));
            this.certificateNumberEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(911983)));
            this.certificateStatusCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48748)));
            this.certificateIssuerCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(48771)));
            this.joinDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481331)));
            this.resignDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(1481391)));
            // The members switch to Hr_Contract here. These controls follow the Hr_Contract list's
            // current position, not Hr_Info's. If the contract table holds several rows, they show
            // whichever row that position points at.
            this.ContractTypeCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(952051)));
            this.approvalStatusCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(1453886)));
            // ethnicityEdit is bound to an Hr_Contract column, not an Hr_Info column. Its value is
            // saved with the contract row and follows that table's position.
            ethnicityEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(1615948)));
            EffectiveDate.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(639)));
            hireDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(662)));
            contractDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(1594637)));
            // Key 7710 appears three times in this method: with Hr_Contract here, with Hr_Position
            // for nationalityEdit and with Hr_Pos_Concurrent for passportNumberEdit. Each pairing
            // is a separate data member because the table name in front differs.
            this.hometownEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Contract.TableName, StringTable.Get(7710)));
            // The Hr_Position group starts here and has its own current row, separate from the
            // Hr_Info and Hr_Contract positions.
            this.OrgLookup.txtID.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(3240)));
            // approvalLevelCombo uses the same table and column key as OrgLookup.txtID on the line
            // above. Both controls therefore read and write one column. A value pushed from either
            // one is overwritten by the next push from the other.
            this.approvalLevelCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(3240)));
            this.SupervisorLookup.txtID.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(24762)));
            // ParentCombo shares its table and column key with SupervisorLookup.txtID, so the two
            // controls are two views of the same Hr_Position column.
            this.ParentCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(24762)));
            this.option2Combo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(960565)));
            this.certificateTypeMru.MruEdit.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(1632668)));
            this.maritalStatusCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(912240)));
            // nationalityEdit pairs key 7710 with Hr_Position. hometownEdit pairs the same key
            // with Hr_Contract, so these two are different columns in different tables.
            this.nationalityEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Position.TableName, StringTable.Get(7710)));

            this.LineManagerLookup.txtID.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(this.employeeManager.Hr_Position.TableName, StringTable.Get(1482794)));
            // PhotoPicture is the only control bound directly rather than through a child, and the
            // only binding on Hr_Img. The property named by the shared key must accept whatever
            // type that Hr_Img column holds.
            this.PhotoPicture.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(this.employeeManager.Hr_Img.TableName, StringTable.Get(1483665)));
            // Hr_Info bindings resume here. Their place in the sequence does not matter because
            // each Add stands alone. These controls share the Hr_Info position with the Hr_Info
            // controls bound earlier.
            this.remarkEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1482253)));
            this.DivisionCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1482276)));
            this.remarkTextEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1482330)));
            // The Hr_Other group mixes text, numeric, check box, combo, lookup and date children.
            // All of them follow one Hr_Other current row.
            this.bankAccountEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(this.employeeManager.Hr_Other.TableName, StringTable.Get(1481022)));
            this.bonusEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(this.employeeManager.Hr_Other.TableName, StringTable.Get(1480993)));
            // The check box child is bound through the same property key as every other control.
            // The Hr_Other column must hold values that property can take without formatting.
            this.isActiveCheck.CheckBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(this.employeeManager.Hr_Other.TableName, StringTable.Get(1481047)));
            this.passportStatusCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(this.employeeManager.Hr_Other.TableName, StringTable.Get(448130)));
            // As with the other lookups, only txtID is bound. The Hr_Other column receives what
            // that text box holds.
            this.trainingCourseLookup.txtID.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(this.employeeManager.Hr_Other.TableName, StringTable.Get(913381)));
            this.trainingStartEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(this.employeeManager.Hr_Other.TableName, StringTable.Get(1481084)));
            // The Hr_Address group starts here. Its six controls all take their values from the
            // row at the Hr_Address list's current position.
            this.gradeCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(this.employeeManager.Hr_Address.TableName, StringTable.Get(914833)));
            this.gradeDetailCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(this.employeeManager.Hr_Address.TableName, StringTable.Get(914870)));
            this.trainingRemarkEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
              StringJoiner.Concat(this.employeeManager.Hr_Address.TableName, StringTable.Get(914907)));
            this.costCenterCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(this.employeeManager.Hr_Address.TableName, StringTable.Get(914998)));
            this.evaluationResultCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
             StringJoiner.Concat(this.employeeManager.Hr_Address.TableName, StringTable.Get(915035)));

            this.evaluationRemarkEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(this.employeeManager.Hr_Address.TableName, StringTable.Get(915072)));
            // Hr_Info resumes for the bank, alternate and family fields. These share the row
            // position of every Hr_Info control above.
            bankBranchCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
            StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912620)));
            bankCurrencyCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
            StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912678)));
            bankTypeCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912649)));
            this.bankHolderEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912707)));
            alternateCompanyCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912801)));
            alternateDepartmentCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912859)));
            alternateBranchCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912830)));
            this.alternateTextBox.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Info.TableName, StringTable.Get(912888)));
            // The family fields all target Hr_Info, each with its own column key. They edit
            // columns of the same Hr_Info row, not a separate table.
            this.familyNameEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1481606)));
            this.familyRelationEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1481647)));
            this.familyPhoneEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1481688)));
            this.familyWorkEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1481729)));
            this.familyAddressEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1481770)));
            this.certificateRemarkEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1481811)));
            this.certificateScoreEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1481852)));
            this.certificateAgencyEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1481893)));
            this.certificateAddressEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(this.employeeManager.Hr_Info.TableName, StringTable.Get(1481934)));

            // The Hr_Education group starts here. Its five controls follow that table's current
            // row independently of the Hr_Info position.
            this.majorCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
              StringJoiner.Concat(this.employeeManager.Hr_Education.TableName, StringTable.Get(912213)));
            this.graduateSchoolEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
              StringJoiner.Concat(this.employeeManager.Hr_Education.TableName, StringTable.Get(1594666)));
            this.degreeCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
              StringJoiner.Concat(this.employeeManager.Hr_Education.TableName, StringTable.Get(1594691)));
            this.auxiliaryEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(this.employeeManager.Hr_Education.TableName, StringTable.Get(1594728)));
            this.specialtyEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(this.employeeManager.Hr_Education.TableName, StringTable.Get(1594751)));
            // The Salary_Base group binds only NumericTextBox children. Each one moves its value
            // to and from its own column.
            this.salaryEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616095)));
            this.insuranceEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616106)));

            this.overtimeRateEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616117)));
            this.allowanceEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
             StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616128)));

            this.workHoursEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
             StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616139)));
            this.medicalInsuranceEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
              StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616150)));

            this.housingFundEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616161)));

            this.baseSalaryEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
              StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616172)));
            this.taxEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616183)));

            this.injuryInsuranceEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
              StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616194)));
            this.unemploymentEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616205)));
            this.pensionEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616216)));
            this.commissionEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
               StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616227)));
            // grossPayEdit is bound as a plain column like every other salary field. Nothing in
            // this method derives it from the other Salary_Base values.
            this.grossPayEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
              StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616238)));
            this.deductionEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616249)));
            this.subsidyEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616260)));
            this.maternityEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616271)));
            // netPayEdit is also a plain binding. Any relation between it and the deduction or
            // allowance columns comes from whatever fills Salary_Base, not from this method.
            this.netPayEdit.NumericTextBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                 StringJoiner.Concat(employeeManager.Salary_Base.TableName, StringTable.Get(1616282)));

            // The Hr_Pos_Concurrent group reuses column keys 3240, 24762 and 7710, which are also
            // used with Hr_Position. The table name differs, so these are separate members with
            // their own current row.
            this.visaCountryLookup.txtID.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Pos_Concurrent.TableName, StringTable.Get(3240)));
            this.visaTypeCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Pos_Concurrent.TableName, StringTable.Get(24762)));
            this.passportNumberEdit.Textbox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Pos_Concurrent.TableName, StringTable.Get(7710)));
            // Visa start and end dates are bound separately to Hr_Pos_Concurrent columns. This
            // method does not check the order of the two dates.
            this.visaStartDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Pos_Concurrent.TableName, StringTable.Get(1632631)));
            this.visaCategoryCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Pos_Concurrent.TableName, StringTable.Get(24729)));
            this.visaEndDateEdit.DateTime.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Pos_Concurrent.TableName, StringTable.Get(1632750)));
            // This is the last binding added. After it, every listed control is attached to its
            // DataSet column, and the only remaining order rule is the one-run-per-control-set
            // limit.
            this.visaStatusCombo.ComboBox.DataBindings.Add(StringTable.Get(535), employeeManager.DataSet,
                StringJoiner.Concat(employeeManager.Hr_Pos_Concurrent.TableName, StringTable.Get(190927)));
        }

        #endregion
    }
}
