/*
 * Binds the form's editors to tables in the data object's DataSet, with every table name, column
 * name, enum value and flag drawn from StringTable and IntConstants. MRU, combo and name-id fields
 * are set from named tables. One system date format is applied to five date editors. Renamed
 * copies of several tables are added so that some combos each get their own table object, and
 * single-column primary keys are then set on the source tables. Four lookup editors are built over
 * two of those tables, and a permission check at the end picks the enabled state of DateField01
 * and MaskedCodeText.
 */
using System;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.HR;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info : GARRERIA.Base.Forms.FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Runs top to bottom with no error handling until the final try block, so an exception in
        /// any step stops the rest of the setup. It adds tables by fixed names, so a second run on
        /// the same DataSet would hit DataTableCollection.Add's rejection of duplicate names.
        /// </summary>
        public override void SetControls()
        {
            // The MRU fields get a DataTable object fetched by name, while the combo fields below
            // get the table name plus the whole DataSet. The DataSet's string indexer returns null
            // when no table has that name, and that null would be passed on here.
            this.MruField01.Set(this.GARRERIAMain, this.DataObject.DataSet.Tables[StringTable.Get(1649977)], StringTable.Get(49336));
            this.MruField02.Set(this.GARRERIAMain, this.DataObject.DataSet.Tables[StringTable.Get(1650014)], StringTable.Get(49303));
            this.MruField03.Set(this.GARRERIAMain, this.DataObject.DataSet.Tables[StringTable.Get(1650047)], StringTable.Get(49055));

            // Each combo Set takes a table name, the DataSet, two column names, a ComboComType
            // cast from an integer constant, and a boolean built by testing another constant
            // against zero.
            this.ComboField04.Set(this.GARRERIAMain, StringTable.Get(136170), this.DataObject.DataSet, StringTable.Get(49373), StringTable.Get(915167), (ComboComType)IntConstants.Get(561576), IntConstants.Get(561580) != 0);
            this.ComboField05.Set(this.GARRERIAMain, StringTable.Get(136314), this.DataObject.DataSet, StringTable.Get(49268), StringTable.Get(915128), (ComboComType)IntConstants.Get(561584), IntConstants.Get(561588) != 0);
            // ComboField02, ComboField16 and ComboField15 are all bound to the same table name and
            // the same two column names.
            this.ComboField02.Set(this.GARRERIAMain, StringTable.Get(45111), this.DataObject.DataSet, StringTable.Get(45140), StringTable.Get(45169), (ComboComType)IntConstants.Get(561592), IntConstants.Get(561596) != 0);
            this.ComboField03.Set(this.GARRERIAMain, StringTable.Get(136291), this.DataObject.DataSet, StringTable.Get(49394), StringTable.Get(915307), (ComboComType)IntConstants.Get(561600), IntConstants.Get(561604) != 0);

            // Unlike the other combos, this one is filled from the list that Hr_Employee_Sex
            // builds from GARRERIAMain, not from a DataSet table.
            this.ComboField01.Set(Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));

            this.MruField04.Set(this.GARRERIAMain, this.DataObject.DataSet.Tables[StringTable.Get(1594770)], StringTable.Get(612664));
            this.ComboField07.Set(this.GARRERIAMain, StringTable.Get(136460), this.DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(561608), IntConstants.Get(561612) != 0);
            this.ComboField17.Set(this.GARRERIAMain, StringTable.Get(147150), this.DataObject.DataSet, StringTable.Get(1484754), StringTable.Get(1484789), (ComboComType)IntConstants.Get(561616), IntConstants.Get(561620) != 0);

            // The SystemVars entry is read once through ToString and the same string becomes the
            // EditMask of all five date editors below, so they share one format.
            var strFMTComplete = this.GARRERIAMain.SystemVars[StringTable.Get(437584)].ToString();
            this.DateField01.DateTime.Properties.EditMask = strFMTComplete;
            this.DateField07.DateTime.Properties.EditMask = strFMTComplete;
            this.DateField09.DateTime.Properties.EditMask = strFMTComplete;
            this.DateField08.DateTime.Properties.EditMask = strFMTComplete;
            this.DateField06.DateTime.Properties.EditMask = strFMTComplete;

            this.ComboField06.Set(this.GARRERIAMain, StringTable.Get(146939), this.DataObject.DataSet, StringTable.Get(612798), StringTable.Get(915334), (ComboComType)IntConstants.Get(561624), IntConstants.Get(561628) != 0);

            // LoadOtherDm is given the same name string that ComboField08 uses as its table name
            // on the next line.
            this.pHr_Info.LoadOtherDm(StringTable.Get(1650076));

            // This overload adds a GARRERIAComboComMode argument, also cast from an integer
            // constant.
            this.ComboField08.Set(this.GARRERIAMain, StringTable.Get(1650076), this.DataObject.DataSet, StringTable.Get(4996), StringTable.Get(1110), (ComboComType)IntConstants.Get(561632), IntConstants.Get(561636) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(561640));
            this.NameIdField01.Set(this.GARRERIAMain, this.DataObject.DataSet, StringTable.Get(136418), (ListType)IntConstants.Get(561644), IntConstants.Get(561648) != 0);

            // DataTable.Copy gives a new table with the source's schema and rows. It is renamed
            // before Add because a DataSet cannot hold two tables with the same name. Three source
            // tables are each copied twice here, giving six independent tables for the combos
            // bound below.
            System.Data.DataTable copyTable1 = this.DataObject.DataSet.Tables[StringTable.Get(136460)].Copy();
            copyTable1.TableName = StringTable.Get(915367);
            this.DataObject.DataSet.Tables.Add(copyTable1);

            System.Data.DataTable copyTable2 = this.DataObject.DataSet.Tables[StringTable.Get(136572)].Copy();
            copyTable2.TableName = StringTable.Get(915396);
            this.DataObject.DataSet.Tables.Add(copyTable2);

            System.Data.DataTable copyTable3 = this.DataObject.DataSet.Tables[StringTable.Get(136485)].Copy();
            copyTable3.TableName = StringTable.Get(915425);
            this.DataObject.DataSet.Tables.Add(copyTable3);

            System.Data.DataTable copyTable4 = this.DataObject.DataSet.Tables[StringTable.Get(136460)].Copy();
            copyTable4.TableName = StringTable.Get(915452);
            this.DataObject.DataSet.Tables.Add(copyTable4);

            System.Data.DataTable copyTable5 = this.DataObject.DataSet.Tables[StringTable.Get(136572)].Copy();
            copyTable5.TableName = StringTable.Get(915481);
            this.DataObject.DataSet.Tables.Add(copyTable5);

            System.Data.DataTable copyTable6 = this.DataObject.DataSet.Tables[StringTable.Get(136485)].Copy();
            copyTable6.TableName = StringTable.Get(915510);
            this.DataObject.DataSet.Tables.Add(copyTable6);

            // These keys are set after the six copies were taken, so they apply only to the two
            // source tables and not to the copies. The array length, slot and column index all
            // come from constants. Setting PrimaryKey fails if the chosen column already holds
            // duplicate or null values.
            System.Data.DataColumn[] keyColumns1 = DataColumnArrayFactory.Create(IntConstants.Get(561652));
            keyColumns1[IntConstants.Get(561656)] = this.DataObject.DataSet.Tables[StringTable.Get(136485)].Columns[IntConstants.Get(561660)];
            this.DataObject.DataSet.Tables[StringTable.Get(136485)].PrimaryKey = keyColumns1;

            System.Data.DataColumn[] keyColumns2 = DataColumnArrayFactory.Create(IntConstants.Get(561664));
            keyColumns2[IntConstants.Get(561668)] = this.DataObject.DataSet.Tables[StringTable.Get(136572)].Columns[IntConstants.Get(561672)];
            this.DataObject.DataSet.Tables[StringTable.Get(136572)].PrimaryKey = keyColumns2;

            // ComboField10, CityCombo and ComboField11 use one set of copies, and ComboField14,
            // ComboField13 and ComboField12 use the other. Each pair shares the same column names,
            // but each control reads from its own table object.
            this.ComboField10.Set(this.GARRERIAMain, StringTable.Get(915452), this.DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(561676), IntConstants.Get(561680) != 0);
            this.CityCombo.Set(this.GARRERIAMain, StringTable.Get(915481), this.DataObject.DataSet, StringTable.Get(189212), StringTable.Get(915537), (ComboComType)IntConstants.Get(561684), IntConstants.Get(561688) != 0);
            this.ComboField11.Set(this.GARRERIAMain, StringTable.Get(915510), this.DataObject.DataSet, StringTable.Get(189320), StringTable.Get(915574), (ComboComType)IntConstants.Get(561692), IntConstants.Get(561696) != 0);
            this.ComboField16.Set(this.GARRERIAMain, StringTable.Get(45111), this.DataObject.DataSet, StringTable.Get(45140), StringTable.Get(45169), (ComboComType)IntConstants.Get(561700), IntConstants.Get(561704) != 0);
            this.ComboField14.Set(this.GARRERIAMain, StringTable.Get(915367), this.DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(561708), IntConstants.Get(561712) != 0);
            this.ComboField13.Set(this.GARRERIAMain, StringTable.Get(915396), this.DataObject.DataSet, StringTable.Get(189212), StringTable.Get(915537), (ComboComType)IntConstants.Get(561716), IntConstants.Get(561720) != 0);
            this.ComboField12.Set(this.GARRERIAMain, StringTable.Get(915425), this.DataObject.DataSet, StringTable.Get(189320), StringTable.Get(915574), (ComboComType)IntConstants.Get(561724), IntConstants.Get(561728) != 0);
            this.ComboField15.Set(this.GARRERIAMain, StringTable.Get(45111), this.DataObject.DataSet, StringTable.Get(45140), StringTable.Get(45169), (ComboComType)IntConstants.Get(561732), IntConstants.Get(561736) != 0);

            // EmployeeLookup is bound to the source table itself, not a copy, so it sees the
            // primary key set above. It uses the same display and value columns as BranchLookup.
            this.EmployeeLookup.Properties.DataSource = this.DataObject.DataSet.Tables[StringTable.Get(136485)];
            this.EmployeeLookup.Properties.DisplayMember = StringTable.Get(189293);
            this.EmployeeLookup.Properties.ValueMember = StringTable.Get(189320);

            // PopulateColumns creates one lookup column per field of the data source. The loop
            // below indexes Columns by each field name, so it depends on this call running first.
            this.EmployeeLookup.Properties.PopulateColumns();

            // Applies one constant visibility flag to every column as a baseline. The two named
            // columns are set after the loop, so their own flags override the baseline.
            foreach (System.Data.DataColumn dc in this.DataObject.DataSet.Tables[StringTable.Get(136485)].Columns)
            {
                this.EmployeeLookup.Properties.Columns[dc.ColumnName].Visible = IntConstants.Get(561740) != 0;
            }

            this.EmployeeLookup.Properties.Columns[StringTable.Get(189320)].Visible = IntConstants.Get(561744) != 0;
            this.EmployeeLookup.Properties.Columns[StringTable.Get(189293)].Visible = IntConstants.Get(561748) != 0;

            // The search, best-fit and text-edit styles are DevExpress enum values cast from
            // integer constants.
            this.EmployeeLookup.Properties.SearchMode = (DevExpress.XtraEditors.Controls.SearchMode)IntConstants.Get(561752);
            this.EmployeeLookup.Properties.BestFitMode = (DevExpress.XtraEditors.Controls.BestFitMode)IntConstants.Get(561756);
            this.EmployeeLookup.Properties.ImmediatePopup = IntConstants.Get(561760) != 0;
            this.EmployeeLookup.Properties.ShowHeader = IntConstants.Get(561764) != 0;
            this.EmployeeLookup.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)IntConstants.Get(561768);

            // BranchLookup repeats EmployeeLookup's setup over the same DataTable object, with
            // separate constants for its visibility and style flags.
            this.BranchLookup.Properties.DataSource = this.DataObject.DataSet.Tables[StringTable.Get(136485)];
            this.BranchLookup.Properties.DisplayMember = StringTable.Get(189293);
            this.BranchLookup.Properties.ValueMember = StringTable.Get(189320);

            this.BranchLookup.Properties.PopulateColumns();

            foreach (System.Data.DataColumn dc in this.DataObject.DataSet.Tables[StringTable.Get(136485)].Columns)
            {
                this.BranchLookup.Properties.Columns[dc.ColumnName].Visible = IntConstants.Get(561772) != 0;
            }

            this.BranchLookup.Properties.Columns[StringTable.Get(189320)].Visible = IntConstants.Get(561776) != 0;
            this.BranchLookup.Properties.Columns[StringTable.Get(189293)].Visible = IntConstants.Get(561780) != 0;

            this.BranchLookup.Properties.SearchMode = (DevExpress.XtraEditors.Controls.SearchMode)IntConstants.Get(561784);
            this.BranchLookup.Properties.BestFitMode = (DevExpress.XtraEditors.Controls.BestFitMode)IntConstants.Get(561788);
            this.BranchLookup.Properties.ImmediatePopup = IntConstants.Get(561792) != 0;
            this.BranchLookup.Properties.ShowHeader = IntConstants.Get(561796) != 0;
            this.BranchLookup.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)IntConstants.Get(561800);

            // Two more source tables are each copied twice under new names, again before their
            // primary keys are set. Copies 7 and 9 come from one source and copies 8 and 10 from
            // the other.
            System.Data.DataTable copyTable7 = this.DataObject.DataSet.Tables[StringTable.Get(136508)].Copy();
            copyTable7.TableName = StringTable.Get(915766);
            this.DataObject.DataSet.Tables.Add(copyTable7);

            System.Data.DataTable copyTable8 = this.DataObject.DataSet.Tables[StringTable.Get(136541)].Copy();
            copyTable8.TableName = StringTable.Get(915803);
            this.DataObject.DataSet.Tables.Add(copyTable8);

            System.Data.DataTable copyTable9 = this.DataObject.DataSet.Tables[StringTable.Get(136508)].Copy();
            copyTable9.TableName = StringTable.Get(915694);
            this.DataObject.DataSet.Tables.Add(copyTable9);

            System.Data.DataTable copyTable10 = this.DataObject.DataSet.Tables[StringTable.Get(136541)].Copy();
            copyTable10.TableName = StringTable.Get(915731);
            this.DataObject.DataSet.Tables.Add(copyTable10);

            // Single-column keys go on the two source tables of the second group. The constants
            // pick the array size, the slot and the column, and the copies made just above are not
            // affected.
            System.Data.DataColumn[] keyColumns3 = DataColumnArrayFactory.Create(IntConstants.Get(561804));
            keyColumns3[IntConstants.Get(561808)] = this.DataObject.DataSet.Tables[StringTable.Get(136541)].Columns[IntConstants.Get(561812)];
            this.DataObject.DataSet.Tables[StringTable.Get(136541)].PrimaryKey = keyColumns3;

            System.Data.DataColumn[] keyColumns4 = DataColumnArrayFactory.Create(IntConstants.Get(561816));
            keyColumns4[IntConstants.Get(561820)] = this.DataObject.DataSet.Tables[StringTable.Get(136508)].Columns[IntConstants.Get(561824)];
            this.DataObject.DataSet.Tables[StringTable.Get(136508)].PrimaryKey = keyColumns4;

            // ComboField18 and ComboField20 read copies of one table, and ComboField19 and
            // ComboField21 read copies of the other. The latter two use the same two column names
            // that the lookup editors use as ValueMember and DisplayMember.
            this.ComboField18.Set(this.GARRERIAMain, StringTable.Get(915694), this.DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(561828), IntConstants.Get(561832) != 0);
            this.ComboField19.Set(this.GARRERIAMain, StringTable.Get(915731), this.DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(561836), IntConstants.Get(561840) != 0);
            this.ComboField20.Set(this.GARRERIAMain, StringTable.Get(915766), this.DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(561844), IntConstants.Get(561848) != 0);
            this.ComboField21.Set(this.GARRERIAMain, StringTable.Get(915803), this.DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(561852), IntConstants.Get(561856) != 0);

            // LookUpField03 and LookUpField04 are both bound directly to the same source table,
            // not to its copies. Each repeats the populate, hide, show and style steps used for
            // EmployeeLookup.
            this.LookUpField03.Properties.DataSource = this.DataObject.DataSet.Tables[StringTable.Get(136541)];
            this.LookUpField03.Properties.DisplayMember = StringTable.Get(189293);
            this.LookUpField03.Properties.ValueMember = StringTable.Get(189320);

            this.LookUpField03.Properties.PopulateColumns();

            // As with the other lookups, this loop indexes Columns by each field name, so it has
            // to follow PopulateColumns.
            foreach (System.Data.DataColumn dc in this.DataObject.DataSet.Tables[StringTable.Get(136541)].Columns)
            {
                this.LookUpField03.Properties.Columns[dc.ColumnName].Visible = IntConstants.Get(561860) != 0;
            }

            this.LookUpField03.Properties.Columns[StringTable.Get(189320)].Visible = IntConstants.Get(561864) != 0;
            this.LookUpField03.Properties.Columns[StringTable.Get(189293)].Visible = IntConstants.Get(561868) != 0;

            this.LookUpField03.Properties.SearchMode = (DevExpress.XtraEditors.Controls.SearchMode)IntConstants.Get(561872);
            this.LookUpField03.Properties.BestFitMode = (DevExpress.XtraEditors.Controls.BestFitMode)IntConstants.Get(561876);
            this.LookUpField03.Properties.ImmediatePopup = IntConstants.Get(561880) != 0;
            this.LookUpField03.Properties.ShowHeader = IntConstants.Get(561884) != 0;
            this.LookUpField03.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)IntConstants.Get(561888);

            // LookUpField04 takes the same data source and display and value members as
            // LookUpField03, with its own set of constants for visibility and styles.
            this.LookUpField04.Properties.DataSource = this.DataObject.DataSet.Tables[StringTable.Get(136541)];
            this.LookUpField04.Properties.DisplayMember = StringTable.Get(189293);
            this.LookUpField04.Properties.ValueMember = StringTable.Get(189320);

            this.LookUpField04.Properties.PopulateColumns();

            foreach (System.Data.DataColumn dc in this.DataObject.DataSet.Tables[StringTable.Get(136541)].Columns)
            {
                this.LookUpField04.Properties.Columns[dc.ColumnName].Visible = IntConstants.Get(561892) != 0;
            }

            this.LookUpField04.Properties.Columns[StringTable.Get(189320)].Visible = IntConstants.Get(561896) != 0;
            this.LookUpField04.Properties.Columns[StringTable.Get(189293)].Visible = IntConstants.Get(561900) != 0;

            this.LookUpField04.Properties.SearchMode = (DevExpress.XtraEditors.Controls.SearchMode)IntConstants.Get(561904);
            this.LookUpField04.Properties.BestFitMode = (DevExpress.XtraEditors.Controls.BestFitMode)IntConstants.Get(561908);
            this.LookUpField04.Properties.ImmediatePopup = IntConstants.Get(561912) != 0;
            this.LookUpField04.Properties.ShowHeader = IntConstants.Get(561916) != 0;
            this.LookUpField04.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)IntConstants.Get(561920);

            // Whether CheckSecurity returns or throws decides the outcome. A normal return leads
            // to the first pair of enabled flags. Any exception, including one from the two
            // assignments, is caught and leads to the second pair, and nothing is rethrown.
            // Because this runs last, a failure here leaves all earlier bindings in place.
            try
            {
                // The check is passed two function identifiers from the security collections, the
                // execute action, and an empty final string.
                this.GARRERIAMain.SecurityManager.CheckSecurity(Base.Security.GARRERIAFunctionCollection.HR_EMPLOYEE_INFO_EDIT_DOB, Base.Security.MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_INFO_EDIT_DOB, Base.Classes.DataAction.ExecuteAction, "");
                this.DateField01.DateTime.Enabled = IntConstants.Get(561924) != 0;
                this.MaskedCodeText.Enabled = IntConstants.Get(561928) != 0;
            }
            catch (System.Exception)
            {
                // The catch branch sets the same two controls from a different pair of constants,
                // so the two outcomes can differ only through those constants.
                this.DateField01.DateTime.Enabled = IntConstants.Get(561932) != 0;
                this.MaskedCodeText.Enabled = IntConstants.Get(561936) != 0;
            }
        }
    }
}
