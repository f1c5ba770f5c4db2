/*
 * Configures the detail edit form's controls: it sets enabled flags, binds combo boxes, pickers
 * and lookup editors to tables in the data object's DataSet, and sets the visibility of two layout
 * items. Every flag, table name, column name, index and enum value comes from a `Resources`
 * lookup, so the behaviour depends on those entries and not on literals here. Several source
 * tables are copied under new names into the same DataSet before the combos that name those copies
 * are bound, which gives each of those combos its own table. Any exception stops all later steps
 * and is reported in an error message box.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using System.Data;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Runs one step after another inside a single try block, so order matters. Each copied
        /// table must be added to the DataSet before the `Set` call that names it. The primary keys
        /// are applied only after the copies are taken. If a step throws, every control configured
        /// after it keeps its designer state.
        /// </summary>
        public override void SetControls()
        {
            try
            {
                // Enabled is true for any nonzero looked-up integer and false only for zero. Every
                // `!= 0` test below follows the same rule, including the trailing boolean
                // arguments of the `Set` calls.
                this.socialSecurityNumericBox.Enabled = Resources.IntConstants.Get(494608) != 0;
                // SetCase gets a boolean built by the same nonzero test, e.g. an entry of 1 yields
                // true and 0 yields false.
                this.degreeTextBox.SetCase(Resources.IntConstants.Get(494612) != 0);
                this.degreeTextBox.Enabled = Resources.IntConstants.Get(494616) != 0;
                // Unlike the table-bound combos below, this one is filled from the list that
                // `Hr_Employee_Sex.GetEmployeeSexList` builds from the main object, not from
                // `DataObject.DataSet`.
                this.politicalStatusComboBox.Set(Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
                // Table-bound overload: the main object, a table name, the DataSet, two column
                // names, a `ComboComType` cast from an integer, and a boolean. The cast does not
                // check the integer against the enum's defined values.
                this.bloodTypeComboBox.Set(GARRERIAMain, Resources.StringTable.Get(136314), DataObject.DataSet, Resources.StringTable.Get(49268), Resources.StringTable.Get(915128), (ComboComType)Resources.IntConstants.Get(494620), Resources.IntConstants.Get(494624) != 0);
                this.employmentTypeComboBox.Set(GARRERIAMain, Resources.StringTable.Get(136170), DataObject.DataSet, Resources.StringTable.Get(49373), Resources.StringTable.Get(915167), (ComboComType)Resources.IntConstants.Get(494628), Resources.IntConstants.Get(494632) != 0);
                this.genderComboBox.Set(GARRERIAMain, Resources.StringTable.Get(45111), DataObject.DataSet, Resources.StringTable.Get(45140), Resources.StringTable.Get(45169), (ComboComType)Resources.IntConstants.Get(494636), Resources.IntConstants.Get(494640) != 0);
                this.contractTypeComboBox.Set(GARRERIAMain, Resources.StringTable.Get(136291), DataObject.DataSet, Resources.StringTable.Get(49394), Resources.StringTable.Get(915307), (ComboComType)Resources.IntConstants.Get(494644), Resources.IntConstants.Get(494648) != 0);
                this.politicsOrgComboBox.Set(GARRERIAMain, Resources.StringTable.Get(25844), DataObject.DataSet, Resources.StringTable.Get(25636), Resources.StringTable.Get(25881), (ComboComType)Resources.IntConstants.Get(494652), Resources.IntConstants.Get(494656) != 0);
                // This overload takes one more argument, a `GARRERIAComboComMode` that is also
                // cast from a looked-up integer.
                this.eventTypeComboBox.Set(GARRERIAMain, Resources.StringTable.Get(26022), DataObject.DataSet, Resources.StringTable.Get(25989), Resources.StringTable.Get(26055), (ComboComType)Resources.IntConstants.Get(494660), Resources.IntConstants.Get(494664) != 0, (GARRERIAComboCom.GARRERIAComboComMode)Resources.IntConstants.Get(494668));
                // Picker overload: the DataSet, one name, a `ListType` cast from an integer, and a
                // boolean. The same name key is used for `departmentNameIdBox` and
                // `politicsLevelComboBox`.
                this.employeePicker.Set(GARRERIAMain, DataObject.DataSet, Resources.StringTable.Get(285635), (ListType)Resources.IntConstants.Get(494672), Resources.IntConstants.Get(494676) != 0);
                this.rewardTypeComboBox.Set(GARRERIAMain, Resources.StringTable.Get(136460), DataObject.DataSet, Resources.StringTable.Get(184837), Resources.StringTable.Get(184860), (ComboComType)Resources.IntConstants.Get(494680), Resources.IntConstants.Get(494684) != 0);
                this.nameIdComboSecondary.Set(GARRERIAMain, DataObject.DataSet, Resources.StringTable.Get(136418), (ListType)Resources.IntConstants.Get(494688), Resources.IntConstants.Get(494692) != 0);
                // The `SystemVars` entry is turned into a string with `ToString()` and kept in a
                // local.
                string systemSetting = GARRERIAMain.SystemVars[Resources.StringTable.Get(437584)].ToString();
                this.positionComboBox.Set(GARRERIAMain, Resources.StringTable.Get(146939), DataObject.DataSet, Resources.StringTable.Get(612798), Resources.StringTable.Get(915334), (ComboComType)Resources.IntConstants.Get(494696), Resources.IntConstants.Get(494700) != 0);
                this.departmentNameIdBox.Set(GARRERIAMain, DataObject.DataSet, Resources.StringTable.Get(285635), (ListType)Resources.IntConstants.Get(494704), Resources.IntConstants.Get(494708) != 0);
                // Passes the data object's field info for one looked-up field name to
                // `SetTextLength`.
                this.departmentNameIdBox.SetTextLength(DataObject.GetFieldInfo(Resources.StringTable.Get(612864)));
                this.otherSideComboBox3.Set(GARRERIAMain, Resources.StringTable.Get(147150), DataObject.DataSet, Resources.StringTable.Get(1484754), Resources.StringTable.Get(1484789), (ComboComType)Resources.IntConstants.Get(494712), Resources.IntConstants.Get(494716) != 0);
                // `DataTable.Copy` duplicates schema and rows, so each copy is an independent
                // snapshot. `Tables.Add` throws `DuplicateNameException` if a table with the new
                // name is already in the DataSet. A second run against the same DataSet would
                // therefore fail here and skip everything after it. Six copies follow, two from
                // each of three source tables.
                DataTable secondFilterTable = DataObject.DataSet.Tables[Resources.StringTable.Get(136460)].Copy();
                secondFilterTable.TableName = Resources.StringTable.Get(915367);
                DataObject.DataSet.Tables.Add(secondFilterTable);
                DataTable secondComboTable = DataObject.DataSet.Tables[Resources.StringTable.Get(136572)].Copy();
                secondComboTable.TableName = Resources.StringTable.Get(915396);
                DataObject.DataSet.Tables.Add(secondComboTable);
                DataTable thirdComboTable = DataObject.DataSet.Tables[Resources.StringTable.Get(136485)].Copy();
                thirdComboTable.TableName = Resources.StringTable.Get(915425);
                DataObject.DataSet.Tables.Add(thirdComboTable);
                DataTable firstFilterTable = DataObject.DataSet.Tables[Resources.StringTable.Get(136460)].Copy();
                firstFilterTable.TableName = Resources.StringTable.Get(915452);
                DataObject.DataSet.Tables.Add(firstFilterTable);
                DataTable firstComboTable = DataObject.DataSet.Tables[Resources.StringTable.Get(136572)].Copy();
                firstComboTable.TableName = Resources.StringTable.Get(915481);
                DataObject.DataSet.Tables.Add(firstComboTable);
                DataTable cascadeTable = DataObject.DataSet.Tables[Resources.StringTable.Get(136485)].Copy();
                cascadeTable.TableName = Resources.StringTable.Get(915510);
                DataObject.DataSet.Tables.Add(cascadeTable);
                // The primary keys are set after the copies are taken, so the six copies do not
                // carry these keys. Setting `PrimaryKey` throws if the chosen column holds
                // duplicate or null values.
                DataTable cascadeSourceTable = DataObject.DataSet.Tables[Resources.StringTable.Get(136485)];
                // The array length and the slot index both come from resources. The index must be
                // smaller than the length, or an `IndexOutOfRangeException` lands in the catch
                // block.
                DataColumn[] cascadeKey = new DataColumn[Resources.IntConstants.Get(494720)];
                // The key column is chosen by ordinal position, not by name, so reordering the
                // table's columns changes which column becomes the key.
                cascadeKey[Resources.IntConstants.Get(494724)] = DataObject.DataSet.Tables[Resources.StringTable.Get(136485)].Columns[Resources.IntConstants.Get(494728)];
                cascadeSourceTable.PrimaryKey = cascadeKey;
                DataTable comboSourceTable = DataObject.DataSet.Tables[Resources.StringTable.Get(136572)];
                DataColumn[] comboKey = new DataColumn[Resources.IntConstants.Get(494732)];
                comboKey[Resources.IntConstants.Get(494736)] = DataObject.DataSet.Tables[Resources.StringTable.Get(136572)].Columns[Resources.IntConstants.Get(494740)];
                comboSourceTable.PrimaryKey = comboKey;
                this.FirstFilterCombo.Set(GARRERIAMain, Resources.StringTable.Get(915452), DataObject.DataSet, Resources.StringTable.Get(184837), Resources.StringTable.Get(184860), (ComboComType)Resources.IntConstants.Get(494744), Resources.IntConstants.Get(494748) != 0);
                this.FirstComboCom.Set(GARRERIAMain, Resources.StringTable.Get(915481), DataObject.DataSet, Resources.StringTable.Get(189212), Resources.StringTable.Get(915537), (ComboComType)Resources.IntConstants.Get(494752), Resources.IntConstants.Get(494756) != 0);
                this.cascadeCombo.Set(GARRERIAMain, Resources.StringTable.Get(915510), DataObject.DataSet, Resources.StringTable.Get(189320), Resources.StringTable.Get(915574), (ComboComType)Resources.IntConstants.Get(494760), Resources.IntConstants.Get(494764) != 0);
                this.faultTypeComboBox.Set(GARRERIAMain, Resources.StringTable.Get(45111), DataObject.DataSet, Resources.StringTable.Get(45140), Resources.StringTable.Get(45169), (ComboComType)Resources.IntConstants.Get(494768), Resources.IntConstants.Get(494772) != 0);
                this.SecondFilterCombo.Set(GARRERIAMain, Resources.StringTable.Get(915367), DataObject.DataSet, Resources.StringTable.Get(184837), Resources.StringTable.Get(184860), (ComboComType)Resources.IntConstants.Get(494776), Resources.IntConstants.Get(494780) != 0);
                this.SecondComboCom.Set(GARRERIAMain, Resources.StringTable.Get(915396), DataObject.DataSet, Resources.StringTable.Get(189212), Resources.StringTable.Get(915537), (ComboComType)Resources.IntConstants.Get(494784), Resources.IntConstants.Get(494788) != 0);
                this.ThirdComboCom.Set(GARRERIAMain, Resources.StringTable.Get(915425), DataObject.DataSet, Resources.StringTable.Get(189320), Resources.StringTable.Get(915574), (ComboComType)Resources.IntConstants.Get(494792), Resources.IntConstants.Get(494796) != 0);
                this.faultLevelComboBox.Set(GARRERIAMain, Resources.StringTable.Get(45111), DataObject.DataSet, Resources.StringTable.Get(45140), Resources.StringTable.Get(45169), (ComboComType)Resources.IntConstants.Get(494800), Resources.IntConstants.Get(494804) != 0);
                // Another mode-taking overload, bound to a different source table than the
                // surrounding combos.
                this.otherSideComboBox2.Set(GARRERIAMain, Resources.StringTable.Get(136735), DataObject.DataSet, Resources.StringTable.Get(613105), Resources.StringTable.Get(1484828), (ComboComType)Resources.IntConstants.Get(494808), Resources.IntConstants.Get(494812) != 0, (GARRERIAComboCom.GARRERIAComboComMode)Resources.IntConstants.Get(494816));
                // Filled from the list returned by
                // `Hr_Storage_Profile_Status.GetStorageProfileStatus` instead of from a DataSet
                // table.
                this.otherSideComboBox1.Set(Hr_Storage_Profile_Status.GetStorageProfileStatus(GARRERIAMain));

                RepositoryItemLookUpEdit otherSideProperties = this.otherSideLookUp2.Properties;
                otherSideProperties.DataSource = DataObject.DataSet.Tables[Resources.StringTable.Get(136485)];
                otherSideProperties.DisplayMember = Resources.StringTable.Get(189293);
                otherSideProperties.ValueMember = Resources.StringTable.Get(189320);
                // `PopulateColumns` creates one lookup column per field of the data source. The
                // loop and the two indexer calls that follow look columns up by field name and
                // depend on this step having run first.
                otherSideProperties.PopulateColumns();
                foreach (DataColumn column in DataObject.DataSet.Tables[Resources.StringTable.Get(136485)].Columns)
                {
                    otherSideProperties.Columns[column.ColumnName].Visible = Resources.IntConstants.Get(494820) != 0;
                }
                otherSideProperties.Columns[Resources.StringTable.Get(189320)].Visible = Resources.IntConstants.Get(494824) != 0;
                otherSideProperties.Columns[Resources.StringTable.Get(189293)].Visible = Resources.IntConstants.Get(494828) != 0;
                // `SearchMode`, `BestFitMode` and `TextEditStyle` are cast from resource integers
                // without any range check.
                otherSideProperties.SearchMode = (SearchMode)Resources.IntConstants.Get(494832);
                otherSideProperties.BestFitMode = (BestFitMode)Resources.IntConstants.Get(494836);
                otherSideProperties.ImmediatePopup = Resources.IntConstants.Get(494840) != 0;
                otherSideProperties.ShowHeader = Resources.IntConstants.Get(494844) != 0;
                otherSideProperties.TextEditStyle = (TextEditStyles)Resources.IntConstants.Get(494848);

                // Repeats the lookup setup for a second editor. It uses the same table, display
                // member and value member, but draws every flag and enum value from its own
                // resource entries.
                RepositoryItemLookUpEdit mirrorProperties = this.mirrorEmployeeLookup.Properties;
                mirrorProperties.DataSource = DataObject.DataSet.Tables[Resources.StringTable.Get(136485)];
                mirrorProperties.DisplayMember = Resources.StringTable.Get(189293);
                mirrorProperties.ValueMember = Resources.StringTable.Get(189320);
                mirrorProperties.PopulateColumns();
                foreach (DataColumn column in DataObject.DataSet.Tables[Resources.StringTable.Get(136485)].Columns)
                {
                    mirrorProperties.Columns[column.ColumnName].Visible = Resources.IntConstants.Get(494852) != 0;
                }
                mirrorProperties.Columns[Resources.StringTable.Get(189320)].Visible = Resources.IntConstants.Get(494856) != 0;
                mirrorProperties.Columns[Resources.StringTable.Get(189293)].Visible = Resources.IntConstants.Get(494860) != 0;
                mirrorProperties.SearchMode = (SearchMode)Resources.IntConstants.Get(494864);
                mirrorProperties.BestFitMode = (BestFitMode)Resources.IntConstants.Get(494868);
                mirrorProperties.ImmediatePopup = Resources.IntConstants.Get(494872) != 0;
                mirrorProperties.ShowHeader = Resources.IntConstants.Get(494876) != 0;
                mirrorProperties.TextEditStyle = (TextEditStyles)Resources.IntConstants.Get(494880);

                // Four more copies come from two further source tables, two copies each. They
                // follow the copy-then-add pattern above, with the same duplicate-name rule.
                DataTable filterTable = DataObject.DataSet.Tables[Resources.StringTable.Get(136508)].Copy();
                filterTable.TableName = Resources.StringTable.Get(915694);
                DataObject.DataSet.Tables.Add(filterTable);
                DataTable listTable = DataObject.DataSet.Tables[Resources.StringTable.Get(136541)].Copy();
                listTable.TableName = Resources.StringTable.Get(915731);
                DataObject.DataSet.Tables.Add(listTable);
                DataTable otherSideTable5 = DataObject.DataSet.Tables[Resources.StringTable.Get(136508)].Copy();
                otherSideTable5.TableName = Resources.StringTable.Get(915766);
                DataObject.DataSet.Tables.Add(otherSideTable5);
                DataTable otherSideTable6 = DataObject.DataSet.Tables[Resources.StringTable.Get(136541)].Copy();
                otherSideTable6.TableName = Resources.StringTable.Get(915803);
                DataObject.DataSet.Tables.Add(otherSideTable6);
                // `filterCombo` and `otherSideComboBox5` use the same column pair as the other
                // filter combos. `listCombo` and `otherSideComboBox6` use the same pair as the
                // lookup editors' `ValueMember` and `DisplayMember`.
                this.filterCombo.Set(GARRERIAMain, Resources.StringTable.Get(915694), DataObject.DataSet, Resources.StringTable.Get(184837), Resources.StringTable.Get(184860), (ComboComType)Resources.IntConstants.Get(494884), Resources.IntConstants.Get(494888) != 0);
                this.listCombo.Set(GARRERIAMain, Resources.StringTable.Get(915731), DataObject.DataSet, Resources.StringTable.Get(189320), Resources.StringTable.Get(189293), (ComboComType)Resources.IntConstants.Get(494892), Resources.IntConstants.Get(494896) != 0);
                this.otherSideComboBox5.Set(GARRERIAMain, Resources.StringTable.Get(915766), DataObject.DataSet, Resources.StringTable.Get(184837), Resources.StringTable.Get(184860), (ComboComType)Resources.IntConstants.Get(494900), Resources.IntConstants.Get(494904) != 0);
                this.otherSideComboBox6.Set(GARRERIAMain, Resources.StringTable.Get(915803), DataObject.DataSet, Resources.StringTable.Get(189320), Resources.StringTable.Get(189293), (ComboComType)Resources.IntConstants.Get(494908), Resources.IntConstants.Get(494912) != 0);
                // These five combos all use the overload that takes the extra mode argument.
                this.maritalStatusComboBox.Set(GARRERIAMain, Resources.StringTable.Get(3571), DataObject.DataSet, Resources.StringTable.Get(3536), Resources.StringTable.Get(3606), (ComboComType)Resources.IntConstants.Get(494916), Resources.IntConstants.Get(494920) != 0, (GARRERIAComboCom.GARRERIAComboComMode)Resources.IntConstants.Get(494924));
                this.politicsTypeComboBox.Set(GARRERIAMain, Resources.StringTable.Get(3486), DataObject.DataSet, Resources.StringTable.Get(3463), Resources.StringTable.Get(3509), (ComboComType)Resources.IntConstants.Get(494928), Resources.IntConstants.Get(494932) != 0, (GARRERIAComboCom.GARRERIAComboComMode)Resources.IntConstants.Get(494936));
                this.politicsLevelComboBox.Set(GARRERIAMain, Resources.StringTable.Get(285635), DataObject.DataSet, Resources.StringTable.Get(4996), Resources.StringTable.Get(1110), (ComboComType)Resources.IntConstants.Get(494940), Resources.IntConstants.Get(494944) != 0, (GARRERIAComboCom.GARRERIAComboComMode)Resources.IntConstants.Get(494948));
                this.educationLevelComboBox.Set(GARRERIAMain, Resources.StringTable.Get(25941), DataObject.DataSet, Resources.StringTable.Get(25922), Resources.StringTable.Get(25966), (ComboComType)Resources.IntConstants.Get(494952), Resources.IntConstants.Get(494956) != 0, (GARRERIAComboCom.GARRERIAComboComMode)Resources.IntConstants.Get(494960));
                this.trainingTypeComboBox.Set(GARRERIAMain, Resources.StringTable.Get(80952), DataObject.DataSet, Resources.StringTable.Get(196803), Resources.StringTable.Get(199022), (ComboComType)Resources.IntConstants.Get(494964), Resources.IntConstants.Get(494968) != 0, (GARRERIAComboCom.GARRERIAComboComMode)Resources.IntConstants.Get(494972));
                // Each control below reads its own enabled flag, with resource keys rising in
                // steps of four.
                this.politicsRemarkTextBox.Enabled = Resources.IntConstants.Get(494976) != 0;
                this.politicsPostTextBox.Enabled = Resources.IntConstants.Get(494980) != 0;
                this.politicsRefTextBox.Enabled = Resources.IntConstants.Get(494984) != 0;
                this.politicsJoinDateBox.Enabled = Resources.IntConstants.Get(494988) != 0;
                this.politicsTypeComboBox.Enabled = Resources.IntConstants.Get(494992) != 0;
                // `maritalStatusComboBox`, `politicsTypeComboBox`, `politicsLevelComboBox` and
                // `educationLevelComboBox` were bound just above and now receive their enabled
                // flags. So do `trainingTypeComboBox` and the combos bound earlier
                // (`eventTypeComboBox`, `politicsOrgComboBox`).
                this.maritalStatusComboBox.Enabled = Resources.IntConstants.Get(494996) != 0;
                this.politicsLevelComboBox.Enabled = Resources.IntConstants.Get(495000) != 0;
                this.politicsStartDateBox.Enabled = Resources.IntConstants.Get(495004) != 0;
                this.politicsNoteTextBox.Enabled = Resources.IntConstants.Get(495008) != 0;
                this.politicsEndDateBox.Enabled = Resources.IntConstants.Get(495012) != 0;
                this.politicsOrgMruEditor.Enabled = Resources.IntConstants.Get(495016) != 0;
                this.educationLevelComboBox.Enabled = Resources.IntConstants.Get(495020) != 0;
                this.trainingNameTextBox.Enabled = Resources.IntConstants.Get(495024) != 0;
                this.trainingEndDateBox.Enabled = Resources.IntConstants.Get(495028) != 0;
                this.trainingOrgTextBox.Enabled = Resources.IntConstants.Get(495032) != 0;
                this.trainingStartDateBox.Enabled = Resources.IntConstants.Get(495036) != 0;
                this.politicsCodeTextBox.Enabled = Resources.IntConstants.Get(495040) != 0;
                this.addressTextBox.Enabled = Resources.IntConstants.Get(495044) != 0;
                this.trainingNoteTextBox.Enabled = Resources.IntConstants.Get(495048) != 0;
                this.trainingResultTextBox.Enabled = Resources.IntConstants.Get(495052) != 0;
                this.trainingCostTextBox.Enabled = Resources.IntConstants.Get(495056) != 0;
                this.trainingPlaceTextBox.Enabled = Resources.IntConstants.Get(495060) != 0;
                this.trainingTypeComboBox.Enabled = Resources.IntConstants.Get(495064) != 0;
                this.endDateBox.Enabled = Resources.IntConstants.Get(495068) != 0;
                this.eventTypeComboBox.Enabled = Resources.IntConstants.Get(495072) != 0;
                this.startDateBox.Enabled = Resources.IntConstants.Get(495076) != 0;
                this.effectiveDateBox.Enabled = Resources.IntConstants.Get(495080) != 0;
                this.issuingAuthorityTextBox.Enabled = Resources.IntConstants.Get(495084) != 0;
                this.bankNameTextBox.Enabled = Resources.IntConstants.Get(495088) != 0;
                this.politicsDateBox.Enabled = Resources.IntConstants.Get(495092) != 0;
                this.politicsOrgComboBox.Enabled = Resources.IntConstants.Get(495096) != 0;
                this.leaveNoteTextBox.Enabled = Resources.IntConstants.Get(495100) != 0;
                this.leaveRefTextBox.Enabled = Resources.IntConstants.Get(495104) != 0;
                this.leaveEndDateBox.Enabled = Resources.IntConstants.Get(495108) != 0;
                // This line sets `Enabled` on the box's `DateTime` member, not on the box itself
                // as the neighbouring lines do.
                this.leaveStartDateBox.DateTime.Enabled = Resources.IntConstants.Get(495112) != 0;
                this.leaveTypeTextBox.Enabled = Resources.IntConstants.Get(495116) != 0;
                this.leaveReasonTextBox.Enabled = Resources.IntConstants.Get(495120) != 0;
                // The layout visibility changes only when the row count equals the looked-up
                // value. For any other count both layout items keep their current visibility.
                if (this.employeeMain.Hr_Info.DataTable.Rows.Count == Resources.IntConstants.Get(495124))
                {
                    if (Resources.StringComparer.AreEqual(this.employeeMain.Hr_Info.DataTable.Rows[Resources.IntConstants.Get(495128)][Resources.StringTable.Get(25636)].ToString(), Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain)))
                    {
                        // On a match both layout items get the visibility values from this pair of
                        // entries. Otherwise the pair in the else branch applies.
                        this.recruitmentNoteLayoutItem.Visibility = (LayoutVisibility)Resources.IntConstants.Get(495132);
                        this.recruitmentDateLayoutItem.Visibility = (LayoutVisibility)Resources.IntConstants.Get(495136);
                    }
                    else
                    {
                        this.recruitmentNoteLayoutItem.Visibility = (LayoutVisibility)Resources.IntConstants.Get(495140);
                        this.recruitmentDateLayoutItem.Visibility = (LayoutVisibility)Resources.IntConstants.Get(495144);
                    }
                }
                // Configured last, after the visibility check. Any exception in an earlier step
                // leaves this combo unbound.
                this.otherSideComboBox4.Set(GARRERIAMain, Resources.StringTable.Get(139902), DataObject.DataSet, Resources.StringTable.Get(306217), Resources.StringTable.Get(306256), (ComboComType)Resources.IntConstants.Get(495148), Resources.IntConstants.Get(495152) != 0);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and the method then returns normally. The
                // caller cannot tell that setup stopped partway.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
