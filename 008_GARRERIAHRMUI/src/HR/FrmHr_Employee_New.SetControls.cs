/*
 * Binds the employee form's combos and lookups to tables in employeeManager.DataSet, reading every
 * table name, column name and setting from StringTable and IntConstants. Combos and lookups are
 * first bound to tables already in the data set. Next, two certificate tables are brought in
 * through GARRERIAMain.TableManager when missing, then bound. The method then adds ten renamed
 * copies of five source tables to the same data set, sets single-column primary keys on two of the
 * originals, and binds ten combos to the copies. Four DevExpress lookups are bound directly to two
 * originals, and the code mask is applied last.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using Resources;
using System;
using System.Data;

namespace GARRERIA.HRMUI.HR
{
    
    public partial class FrmHr_Employee_New : FrmBase2
    {
        /// <summary>
        /// Overrides the base form's SetControls and changes the shared data set by adding tables
        /// and keys, so the names of the tables it adds must not already exist there when it runs.
        /// </summary>
        public override void SetControls()
        {
            // The second argument of each combo's Set names the table it reads; the certificate
            // and copied-table bindings below reuse the same names they check or assign.
            // ParentCombo and visaTypeCombo get the same table and the same two further names, and
            // differ only in their type, flag and mode constants.
            ParentCombo.Set(GARRERIAMain, StringTable.Get(3486), employeeManager.DataSet, StringTable.Get(3463), StringTable.Get(3509), (ComboComType)IntConstants.Get(609788), IntConstants.Get(609792) != 0, (GARRERIAComboComMode)IntConstants.Get(609796));
            visaTypeCombo.Set(GARRERIAMain, StringTable.Get(3486), employeeManager.DataSet, StringTable.Get(3463), StringTable.Get(3509), (ComboComType)IntConstants.Get(609800), IntConstants.Get(609804) != 0, (GARRERIAComboComMode)IntConstants.Get(609808));
            visaCategoryCombo.Set(GARRERIAMain, StringTable.Get(23615), employeeManager.DataSet, StringTable.Get(5273), StringTable.Get(5304), (ComboComType)IntConstants.Get(609812), IntConstants.Get(609816) != 0, (GARRERIAComboComMode)IntConstants.Get(609820));
            approvalLevelCombo.Set(GARRERIAMain, StringTable.Get(3119), employeeManager.DataSet, StringTable.Get(3162), StringTable.Get(3199), (ComboComType)IntConstants.Get(609824), IntConstants.Get(609828) != 0, (GARRERIAComboComMode)IntConstants.Get(609832));
            // This overload has no GARRERIAComboComMode argument, unlike most combos here.
            passportStatusCombo.Set(GARRERIAMain, StringTable.Get(139902), employeeManager.DataSet, StringTable.Get(306217), StringTable.Get(306256), (ComboComType)IntConstants.Get(609836), IntConstants.Get(609840) != 0);

            // Lookups use a shorter overload that takes GARRERIAMain, the data set, one name
            // string, a ListType cast from IntConstants and a flag, with no column names.
            SupervisorLookup.Set(GARRERIAMain, employeeManager.DataSet, StringTable.Get(3486), (ListType)IntConstants.Get(609844), IntConstants.Get(609848) != 0);
            // OrgLookup and visaCountryLookup pass the same name string and differ only in their
            // ListType and flag constants.
            OrgLookup.Set(GARRERIAMain, employeeManager.DataSet, StringTable.Get(3119), (ListType)IntConstants.Get(609852), IntConstants.Get(609856) != 0);
            visaCountryLookup.Set(GARRERIAMain, employeeManager.DataSet, StringTable.Get(3119), (ListType)IntConstants.Get(609860), IntConstants.Get(609864) != 0);

            maritalStatusCombo.Set(GARRERIAMain, StringTable.Get(25941), employeeManager.DataSet, StringTable.Get(25922), StringTable.Get(25966), (ComboComType)IntConstants.Get(609868), IntConstants.Get(609872) != 0, (GARRERIAComboComMode)IntConstants.Get(609876));
            option2Combo.Set(GARRERIAMain, StringTable.Get(3571), employeeManager.DataSet, StringTable.Get(3536), StringTable.Get(3606), (ComboComType)IntConstants.Get(609880), IntConstants.Get(609884) != 0, (GARRERIAComboComMode)IntConstants.Get(609888));
            jobTitleCombo.Set(GARRERIAMain, StringTable.Get(45111), employeeManager.DataSet, StringTable.Get(45140), StringTable.Get(45169), (ComboComType)IntConstants.Get(609892), IntConstants.Get(609896) != 0, (GARRERIAComboComMode)IntConstants.Get(609900));
            workTypeCombo.Set(GARRERIAMain, StringTable.Get(136314), employeeManager.DataSet, StringTable.Get(49268), StringTable.Get(915128), (ComboComType)IntConstants.Get(609904), IntConstants.Get(609908) != 0, (GARRERIAComboComMode)IntConstants.Get(609912));
            // Like passportStatusCombo, this call uses the overload without a
            // GARRERIAComboComMode, so no mode constant is read for it.
            workPermitStatusCombo.Set(GARRERIAMain, StringTable.Get(147150), employeeManager.DataSet, StringTable.Get(1484754), StringTable.Get(1484789), (ComboComType)IntConstants.Get(609916), IntConstants.Get(609920) != 0);
            rankCombo.Set(GARRERIAMain, StringTable.Get(146939), employeeManager.DataSet, StringTable.Get(612798), StringTable.Get(915334), (ComboComType)IntConstants.Get(609924), IntConstants.Get(609928) != 0, (GARRERIAComboComMode)IntConstants.Get(609932));
            // SelectedManagerLookup, trainingCourseLookup and LineManagerLookup at the end all
            // pass the same name string, each with its own ListType and flag constants.
            SelectedManagerLookup.Set(GARRERIAMain, employeeManager.DataSet, StringTable.Get(285635), (ListType)IntConstants.Get(609936), IntConstants.Get(609940) != 0);
            ContractTypeCombo.Set(GARRERIAMain, StringTable.Get(26022), employeeManager.DataSet, StringTable.Get(25989), StringTable.Get(26055), (ComboComType)IntConstants.Get(609944), IntConstants.Get(609948) != 0, (GARRERIAComboComMode)IntConstants.Get(609952));
            approvalStatusCombo.Set(GARRERIAMain, StringTable.Get(135826), employeeManager.DataSet, StringTable.Get(1454504), StringTable.Get(1454545), (ComboComType)IntConstants.Get(609956), IntConstants.Get(609960) != 0, (GARRERIAComboComMode)IntConstants.Get(609964));
            // genderCombo is filled from the list Hr_Employee_Sex.GetEmployeeSexList builds, not
            // from employeeManager.DataSet.
            genderCombo.Set(GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            trainingCourseLookup.Set(GARRERIAMain, employeeManager.DataSet, StringTable.Get(285635), (ListType)IntConstants.Get(609968), IntConstants.Get(609972) != 0);

            // IndexOf gives -1 when the data set has no table with this name. The check sends a
            // missing table through GARRERIAMain.TableManager first, so the combo below has a table
            // to bind.
            if (employeeManager.DataSet.Tables.IndexOf(StringTable.Get(136170)) < IntConstants.Get(609976))
            {
                DataTable certificateStatusTable = GARRERIAMain.TableManager[employeeManager.DataSet, StringTable.Get(136170), StringTable.Get(1513571), StringTable.Get(55744)];
            }
            // Binds to the table name checked just above and, like the passport combo, uses the
            // overload without a mode.
            certificateStatusCombo.Set(GARRERIAMain, StringTable.Get(136170), employeeManager.DataSet, StringTable.Get(49373), StringTable.Get(915167), (ComboComType)IntConstants.Get(609980), IntConstants.Get(609984) != 0);

            // Same guard and TableManager call as the certificate status block, here for the table
            // certificateIssuerCombo reads; both TableManager calls pass the same final string.
            if (employeeManager.DataSet.Tables.IndexOf(StringTable.Get(136291)) < IntConstants.Get(609988))
            {
                DataTable certificateIssuerTable = GARRERIAMain.TableManager[employeeManager.DataSet, StringTable.Get(136291), StringTable.Get(1513618), StringTable.Get(55744)];
            }
            certificateIssuerCombo.Set(GARRERIAMain, StringTable.Get(136291), employeeManager.DataSet, StringTable.Get(49394), StringTable.Get(915307), (ComboComType)IntConstants.Get(609992), IntConstants.Get(609996) != 0);
            // Like genderCombo, filled from a static list, here from
            // Hr_Storage_Profile_Status.GetStorageProfileStatus, instead of the data set.
            certificateLevelCombo.Set(Hr_Storage_Profile_Status.GetStorageProfileStatus(GARRERIAMain));

            // Tables[name] returns null when no table has that name, so each source table must
            // already be loaded or Copy throws a NullReferenceException. Copy duplicates schema
            // and rows, so the copy is a separate table and changes to its rows do not reach the
            // source.
            DataTable dtCopy1 = employeeManager.DataSet.Tables[StringTable.Get(136460)].Copy();
            // A copy keeps its source's name, and Tables.Add throws a DuplicateNameException for a
            // name already in the data set, so the rename must come before Add. For the same
            // reason a second run of this method on the same data set would fail here, because the
            // copy name would then exist.
            dtCopy1.TableName = StringTable.Get(915367);
            employeeManager.DataSet.Tables.Add(dtCopy1);

            // Five source tables are copied twice each: copies 1 and 4 come from one source, 2 and
            // 5 from another, 3 and 6 from a third, 7 and 9 from a fourth, and 8 and 10 from a
            // fifth. Each copy later backs exactly one combo.
            DataTable dtCopy2 = employeeManager.DataSet.Tables[StringTable.Get(136572)].Copy();
            dtCopy2.TableName = StringTable.Get(915396);
            employeeManager.DataSet.Tables.Add(dtCopy2);

            DataTable dtCopy3 = employeeManager.DataSet.Tables[StringTable.Get(136485)].Copy();
            dtCopy3.TableName = StringTable.Get(915425);
            employeeManager.DataSet.Tables.Add(dtCopy3);

            DataTable dtCopy4 = employeeManager.DataSet.Tables[StringTable.Get(136460)].Copy();
            dtCopy4.TableName = StringTable.Get(915452);
            employeeManager.DataSet.Tables.Add(dtCopy4);

            DataTable dtCopy5 = employeeManager.DataSet.Tables[StringTable.Get(136572)].Copy();
            dtCopy5.TableName = StringTable.Get(915481);
            employeeManager.DataSet.Tables.Add(dtCopy5);

            DataTable dtCopy6 = employeeManager.DataSet.Tables[StringTable.Get(136485)].Copy();
            dtCopy6.TableName = StringTable.Get(915510);
            employeeManager.DataSet.Tables.Add(dtCopy6);

            DataTable dtCopy7 = employeeManager.DataSet.Tables[StringTable.Get(136508)].Copy();
            dtCopy7.TableName = StringTable.Get(915694);
            employeeManager.DataSet.Tables.Add(dtCopy7);

            DataTable dtCopy8 = employeeManager.DataSet.Tables[StringTable.Get(136541)].Copy();
            dtCopy8.TableName = StringTable.Get(915731);
            employeeManager.DataSet.Tables.Add(dtCopy8);

            DataTable dtCopy9 = employeeManager.DataSet.Tables[StringTable.Get(136508)].Copy();
            dtCopy9.TableName = StringTable.Get(915766);
            employeeManager.DataSet.Tables.Add(dtCopy9);

            DataTable dtCopy10 = employeeManager.DataSet.Tables[StringTable.Get(136541)].Copy();
            dtCopy10.TableName = StringTable.Get(915803);
            employeeManager.DataSet.Tables.Add(dtCopy10);

            // The keys are set only after all copies were made, and Copy takes the schema as it
            // stands at that moment, so the copies do not carry these keys. Setting PrimaryKey
            // adds a unique constraint and fails if existing rows hold duplicate or null key
            // values.
            DataTable dtKeyTable1 = employeeManager.DataSet.Tables[StringTable.Get(136485)];
            // The array length, the slot filled and the column position all come from
            // IntConstants; the single column chosen by position from this same table becomes its
            // key.
            DataColumn[] keyColumns1 = new DataColumn[IntConstants.Get(610000)];
            keyColumns1[IntConstants.Get(610004)] = employeeManager.DataSet.Tables[StringTable.Get(136485)].Columns[IntConstants.Get(610008)];
            dtKeyTable1.PrimaryKey = keyColumns1;

            // Same key setup on the original behind copies 2 and 5, with its own constants for
            // length, slot and column position.
            DataTable dtKeyTable2 = employeeManager.DataSet.Tables[StringTable.Get(136572)];
            DataColumn[] keyColumns2 = new DataColumn[IntConstants.Get(610012)];
            keyColumns2[IntConstants.Get(610016)] = employeeManager.DataSet.Tables[StringTable.Get(136572)].Columns[IntConstants.Get(610020)];
            dtKeyTable2.PrimaryKey = keyColumns2;

            // Each of these ten combos reads one renamed copy by its new name, never a source
            // table. bankCurrencyCombo uses copy 6, bankTypeCombo copy 5 and bankBranchCombo copy
            // 4, while the alternate combos below use copies 3, 2 and 1.
            bankCurrencyCombo.Set(GARRERIAMain, StringTable.Get(915510), employeeManager.DataSet, StringTable.Get(189320), StringTable.Get(915574), (ComboComType)IntConstants.Get(610024), IntConstants.Get(610028) != 0);
            bankTypeCombo.Set(GARRERIAMain, StringTable.Get(915481), employeeManager.DataSet, StringTable.Get(189212), StringTable.Get(915537), (ComboComType)IntConstants.Get(610032), IntConstants.Get(610036) != 0);
            bankBranchCombo.Set(GARRERIAMain, StringTable.Get(915452), employeeManager.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(610040), IntConstants.Get(610044) != 0);
            alternateDepartmentCombo.Set(GARRERIAMain, StringTable.Get(915425), employeeManager.DataSet, StringTable.Get(189320), StringTable.Get(915574), (ComboComType)IntConstants.Get(610048), IntConstants.Get(610052) != 0);
            alternateBranchCombo.Set(GARRERIAMain, StringTable.Get(915396), employeeManager.DataSet, StringTable.Get(189212), StringTable.Get(915537), (ComboComType)IntConstants.Get(610056), IntConstants.Get(610060) != 0);
            alternateCompanyCombo.Set(GARRERIAMain, StringTable.Get(915367), employeeManager.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(610064), IntConstants.Get(610068) != 0);
            // gradeCombo through evaluationResultCombo use copies 7 to 10 in order, so gradeCombo
            // and costCenterCombo read copies of one source, and gradeDetailCombo and
            // evaluationResultCombo copies of another.
            gradeCombo.Set(GARRERIAMain, StringTable.Get(915694), employeeManager.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(610072), IntConstants.Get(610076) != 0);
            gradeDetailCombo.Set(GARRERIAMain, StringTable.Get(915731), employeeManager.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(610080), IntConstants.Get(610084) != 0);
            costCenterCombo.Set(GARRERIAMain, StringTable.Get(915766), employeeManager.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(610088), IntConstants.Get(610092) != 0);
            evaluationResultCombo.Set(GARRERIAMain, StringTable.Get(915803), employeeManager.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(610096), IntConstants.Get(610100) != 0);

            // bankLookup binds directly to the original that received the first primary key above,
            // not to a copy; its value and display member names come from StringTable.
            bankLookup.Properties.DataSource = employeeManager.DataSet.Tables[StringTable.Get(136485)];
            bankLookup.Properties.DisplayMember = StringTable.Get(189293);
            bankLookup.Properties.ValueMember = StringTable.Get(189320);
            // PopulateColumns builds one lookup column per field of the data source. The loop
            // below finds each column by the field's name, which only works once this call has
            // created them.
            bankLookup.Properties.PopulateColumns();

            // Every column first gets the same visibility from one constant. The value and display
            // member columns are then set again from their own constants, so for those two columns
            // the later settings win.
            foreach (DataColumn col in employeeManager.DataSet.Tables[StringTable.Get(136485)].Columns)
            {
                bankLookup.Properties.Columns[col.ColumnName].Visible = IntConstants.Get(610104) != 0;
            }
            bankLookup.Properties.Columns[StringTable.Get(189320)].Visible = IntConstants.Get(610108) != 0;
            bankLookup.Properties.Columns[StringTable.Get(189293)].Visible = IntConstants.Get(610112) != 0;
            // The search, best-fit, popup, header and text-edit settings are all DevExpress enum
            // values or flags cast from IntConstants.
            bankLookup.Properties.SearchMode = (DevExpress.XtraEditors.Controls.SearchMode)IntConstants.Get(610116);
            bankLookup.Properties.BestFitMode = (DevExpress.XtraEditors.Controls.BestFitMode)IntConstants.Get(610120);
            bankLookup.Properties.ImmediatePopup = IntConstants.Get(610124) != 0;
            bankLookup.Properties.ShowHeader = IntConstants.Get(610128) != 0;
            bankLookup.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)IntConstants.Get(610132);

            // employeeLookup repeats bankLookup's setup on the same table and member names with
            // its own constants. Both read one DataTable instance, so row changes in it show in
            // both.
            employeeLookup.Properties.DataSource = employeeManager.DataSet.Tables[StringTable.Get(136485)];
            employeeLookup.Properties.DisplayMember = StringTable.Get(189293);
            employeeLookup.Properties.ValueMember = StringTable.Get(189320);
            employeeLookup.Properties.PopulateColumns();

            foreach (DataColumn col in employeeManager.DataSet.Tables[StringTable.Get(136485)].Columns)
            {
                employeeLookup.Properties.Columns[col.ColumnName].Visible = IntConstants.Get(610136) != 0;
            }
            employeeLookup.Properties.Columns[StringTable.Get(189320)].Visible = IntConstants.Get(610140) != 0;
            employeeLookup.Properties.Columns[StringTable.Get(189293)].Visible = IntConstants.Get(610144) != 0;
            employeeLookup.Properties.SearchMode = (DevExpress.XtraEditors.Controls.SearchMode)IntConstants.Get(610148);
            employeeLookup.Properties.BestFitMode = (DevExpress.XtraEditors.Controls.BestFitMode)IntConstants.Get(610152);
            employeeLookup.Properties.ImmediatePopup = IntConstants.Get(610156) != 0;
            employeeLookup.Properties.ShowHeader = IntConstants.Get(610160) != 0;
            employeeLookup.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)IntConstants.Get(610164);

            // jobLookup and departmentLookup bind to the original behind copies 8 and 10, which
            // gets no primary key here, using the same value and display member names as the two
            // lookups above.
            jobLookup.Properties.DataSource = employeeManager.DataSet.Tables[StringTable.Get(136541)];
            jobLookup.Properties.DisplayMember = StringTable.Get(189293);
            jobLookup.Properties.ValueMember = StringTable.Get(189320);
            jobLookup.Properties.PopulateColumns();

            // As above, PopulateColumns must have run before this loop indexes the lookup's
            // columns by name.
            foreach (DataColumn col in employeeManager.DataSet.Tables[StringTable.Get(136541)].Columns)
            {
                jobLookup.Properties.Columns[col.ColumnName].Visible = IntConstants.Get(610168) != 0;
            }
            jobLookup.Properties.Columns[StringTable.Get(189320)].Visible = IntConstants.Get(610172) != 0;
            jobLookup.Properties.Columns[StringTable.Get(189293)].Visible = IntConstants.Get(610176) != 0;
            jobLookup.Properties.SearchMode = (DevExpress.XtraEditors.Controls.SearchMode)IntConstants.Get(610180);
            jobLookup.Properties.BestFitMode = (DevExpress.XtraEditors.Controls.BestFitMode)IntConstants.Get(610184);
            jobLookup.Properties.ImmediatePopup = IntConstants.Get(610188) != 0;
            jobLookup.Properties.ShowHeader = IntConstants.Get(610192) != 0;
            jobLookup.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)IntConstants.Get(610196);

            // departmentLookup repeats jobLookup's binding on the same table, so both show the
            // same rows; only their constants differ.
            departmentLookup.Properties.DataSource = employeeManager.DataSet.Tables[StringTable.Get(136541)];
            departmentLookup.Properties.DisplayMember = StringTable.Get(189293);
            departmentLookup.Properties.ValueMember = StringTable.Get(189320);
            departmentLookup.Properties.PopulateColumns();

            foreach (DataColumn col in employeeManager.DataSet.Tables[StringTable.Get(136541)].Columns)
            {
                departmentLookup.Properties.Columns[col.ColumnName].Visible = IntConstants.Get(610200) != 0;
            }
            departmentLookup.Properties.Columns[StringTable.Get(189320)].Visible = IntConstants.Get(610204) != 0;
            departmentLookup.Properties.Columns[StringTable.Get(189293)].Visible = IntConstants.Get(610208) != 0;
            departmentLookup.Properties.SearchMode = (DevExpress.XtraEditors.Controls.SearchMode)IntConstants.Get(610212);
            departmentLookup.Properties.BestFitMode = (DevExpress.XtraEditors.Controls.BestFitMode)IntConstants.Get(610216);
            departmentLookup.Properties.ImmediatePopup = IntConstants.Get(610220) != 0;
            departmentLookup.Properties.ShowHeader = IntConstants.Get(610224) != 0;
            departmentLookup.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)IntConstants.Get(610228);

            // The remaining combos bind to further tables of the data set through the full
            // overload, mode constant included.
            majorCombo.Set(GARRERIAMain, StringTable.Get(3670), employeeManager.DataSet, StringTable.Get(3645), StringTable.Get(3695), (ComboComType)IntConstants.Get(610232), IntConstants.Get(610236) != 0, (GARRERIAComboComMode)IntConstants.Get(610240));
            degreeCombo.Set(GARRERIAMain, StringTable.Get(136706), employeeManager.DataSet, StringTable.Get(915632), StringTable.Get(915661), (ComboComType)IntConstants.Get(610244), IntConstants.Get(610248) != 0, (GARRERIAComboComMode)IntConstants.Get(610252));
            contractRenewCombo.Set(GARRERIAMain, StringTable.Get(138847), employeeManager.DataSet, StringTable.Get(1685924), StringTable.Get(1685945), (ComboComType)IntConstants.Get(610256), IntConstants.Get(610260) != 0, (GARRERIAComboComMode)IntConstants.Get(610264));
            contractSignCombo.Set(GARRERIAMain, StringTable.Get(138868), employeeManager.DataSet, StringTable.Get(1598501), StringTable.Get(1598532), (ComboComType)IntConstants.Get(610268), IntConstants.Get(610272) != 0, (GARRERIAComboComMode)IntConstants.Get(610276));
            // companyCombo and visaStatusCombo pass the same table and the same two names, so they
            // show the same rows; only their type, flag and mode constants differ.
            companyCombo.Set(GARRERIAMain, StringTable.Get(138899), employeeManager.DataSet, StringTable.Get(201489), StringTable.Get(19123), (ComboComType)IntConstants.Get(610280), IntConstants.Get(610284) != 0, (GARRERIAComboComMode)IntConstants.Get(610288));
            visaStatusCombo.Set(GARRERIAMain, StringTable.Get(138899), employeeManager.DataSet, StringTable.Get(201489), StringTable.Get(19123), (ComboComType)IntConstants.Get(610292), IntConstants.Get(610296) != 0, (GARRERIAComboComMode)IntConstants.Get(610300));
            contractTypeCombo.Set(GARRERIAMain, StringTable.Get(139063), employeeManager.DataSet, StringTable.Get(1598567), StringTable.Get(1598592), (ComboComType)IntConstants.Get(610304), IntConstants.Get(610308) != 0, (GARRERIAComboComMode)IntConstants.Get(610312));
            LineManagerLookup.Set(GARRERIAMain, employeeManager.DataSet, StringTable.Get(285635), (ListType)IntConstants.Get(610316), IntConstants.Get(610320) != 0);

            // Runs last and touches no data-set table; it applies the form's maskName to codeEdit.
            codeEdit.SetMaskName(maskName);
        }
    }
}
