/*
 * Binds the form's combo and lookup editors to tables held in employeeManager.DataSet. Most
 * editors get their list through a Set call that names a table, the shared dataset and two further
 * names, with type and mode values read from IntConstants. Two editors are filled from list
 * helpers instead. Tables that may be absent are loaded into the dataset first, and three source
 * tables are each copied twice under new names so that six combos draw from separate table
 * objects. Primary keys are then set on two source tables, and two lookup editors are bound to one
 * of them.
 */
using System;
using System.Data;
using GARRERIA.Base.Controls;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_Temp : Base.Forms.FrmBase2
    {
        /// <summary>
        /// Meant to run once per dataset: Tables.Add below throws a DuplicateNameException when a
        /// table of that name is already present, so a second call on the same
        /// employeeManager.DataSet would stop partway through.
        /// </summary>
        public override void SetControls()
        {
            // Each Set call passes the main object, a table name, the shared dataset and two more
            // names from StringTable. The trailing constants are cast to ComboComType and
            // GARRERIAComboComMode, and the boolean argument is true whenever its constant is
            // non-zero.
            TitleCombo.Set(GARRERIAMain, StringTable.Get(3486), employeeManager.DataSet, StringTable.Get(3463), StringTable.Get(3509), (ComboComType)IntConstants.Get(622420), IntConstants.Get(622424) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622428));
            comboInput16.Set(GARRERIAMain, StringTable.Get(3119), employeeManager.DataSet, StringTable.Get(3162), StringTable.Get(3199), (ComboComType)IntConstants.Get(622432), IntConstants.Get(622436) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622440));
            // Uses the Set overload without a mode argument. comboInput28 and the combos bound to
            // loaded or copied tables below use it too.
            comboInput30.Set(GARRERIAMain, StringTable.Get(139902), employeeManager.DataSet, StringTable.Get(306217), StringTable.Get(306256), (ComboComType)IntConstants.Get(622444), IntConstants.Get(622448) != 0);
            // These list editors take one name and a ListType instead of a table name plus two
            // further names.
            employeeNameId.Set(GARRERIAMain, employeeManager.DataSet, StringTable.Get(3486), (ListType)IntConstants.Get(622452), IntConstants.Get(622456) != 0);
            EmployeeNameIdCombo.Set(GARRERIAMain, employeeManager.DataSet, StringTable.Get(3119), (ListType)IntConstants.Get(622460), IntConstants.Get(622464) != 0);
            comboInput05.Set(GARRERIAMain, StringTable.Get(25941), employeeManager.DataSet, StringTable.Get(25922), StringTable.Get(25966), (ComboComType)IntConstants.Get(622468), IntConstants.Get(622472) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622476));
            StatusCombo.Set(GARRERIAMain, StringTable.Get(3571), employeeManager.DataSet, StringTable.Get(3536), StringTable.Get(3606), (ComboComType)IntConstants.Get(622480), IntConstants.Get(622484) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622488));
            TypeCombo.Set(GARRERIAMain, StringTable.Get(45111), employeeManager.DataSet, StringTable.Get(45140), StringTable.Get(45169), (ComboComType)IntConstants.Get(622492), IntConstants.Get(622496) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622500));
            comboInput07.Set(GARRERIAMain, StringTable.Get(136314), employeeManager.DataSet, StringTable.Get(49268), StringTable.Get(915128), (ComboComType)IntConstants.Get(622504), IntConstants.Get(622508) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622512));
            comboInput28.Set(GARRERIAMain, StringTable.Get(147150), employeeManager.DataSet, StringTable.Get(1484754), StringTable.Get(1484789), (ComboComType)IntConstants.Get(622516), IntConstants.Get(622520) != 0);
            comboInput09.Set(GARRERIAMain, StringTable.Get(146939), employeeManager.DataSet, StringTable.Get(612798), StringTable.Get(915334), (ComboComType)IntConstants.Get(622524), IntConstants.Get(622528) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622532));
            lookupNameId.Set(GARRERIAMain, employeeManager.DataSet, StringTable.Get(285635), (ListType)IntConstants.Get(622536), IntConstants.Get(622540) != 0);
            CategoryCombo.Set(GARRERIAMain, StringTable.Get(26022), employeeManager.DataSet, StringTable.Get(25989), StringTable.Get(26055), (ComboComType)IntConstants.Get(622544), IntConstants.Get(622548) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622552));
            comboInput15.Set(GARRERIAMain, StringTable.Get(135826), employeeManager.DataSet, StringTable.Get(1454504), StringTable.Get(1454545), (ComboComType)IntConstants.Get(622556), IntConstants.Get(622560) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622564));
            // Gets its items from a helper that builds the list from GARRERIAMain rather than from
            // employeeManager.DataSet. comboInput12 below works the same way.
            comboInput03.Set(GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            // Tables.IndexOf returns -1 when no table by that name exists. This test therefore
            // uses the table's position to decide whether LoadLocalizedTable must first place it
            // in the dataset. comboInput14 then binds to the table by name.
            if (employeeManager.DataSet.Tables.IndexOf(StringTable.Get(136170)) < IntConstants.Get(622568))
            {
                DataTable dttmpHr_Recruitment_Source = this.GARRERIAMain.TableManager.LoadLocalizedTable(employeeManager.DataSet, StringTable.Get(136170), StringTable.Get(1513571), StringTable.Get(55744));
            }
            comboInput14.Set(GARRERIAMain, StringTable.Get(136170), employeeManager.DataSet, StringTable.Get(49373), StringTable.Get(915167), (ComboComType)IntConstants.Get(622572), IntConstants.Get(622576) != 0);
            // Same load-if-needed step for the table that comboInput13 binds to next.
            if (employeeManager.DataSet.Tables.IndexOf(StringTable.Get(136291)) < IntConstants.Get(622580))
            {
                DataTable dttmpHr_Employee_Experienced = this.GARRERIAMain.TableManager.LoadLocalizedTable(employeeManager.DataSet, StringTable.Get(136291), StringTable.Get(1513618), StringTable.Get(55744));
            }
            comboInput13.Set(GARRERIAMain, StringTable.Get(136291), employeeManager.DataSet, StringTable.Get(49394), StringTable.Get(915307), (ComboComType)IntConstants.Get(622584), IntConstants.Get(622588) != 0);
            comboInput12.Set(GARRERIA.HRMBusiness.HR.Hr_Storage_Profile_Status.GetStorageProfileStatus(GARRERIAMain));
            // Copy() duplicates schema and rows into a new DataTable. The copy must be renamed
            // before Tables.Add, because a dataset cannot hold two tables with one name. If the
            // source table is not in the dataset, Tables[...] yields null and Copy throws, so all
            // three source tables must already be loaded.
            DataTable dtAddHr_Work_Location = employeeManager.DataSet.Tables[StringTable.Get(136460)].Copy();
            dtAddHr_Work_Location.TableName = StringTable.Get(915367);
            employeeManager.DataSet.Tables.Add(dtAddHr_Work_Location);
            DataTable dtEditHr_Permanent_Residence = employeeManager.DataSet.Tables[StringTable.Get(136572)].Copy();
            dtEditHr_Permanent_Residence.TableName = StringTable.Get(915396);
            employeeManager.DataSet.Tables.Add(dtEditHr_Permanent_Residence);
            DataTable dtEditHr_Origin = employeeManager.DataSet.Tables[StringTable.Get(136485)].Copy();
            dtEditHr_Origin.TableName = StringTable.Get(915425);
            employeeManager.DataSet.Tables.Add(dtEditHr_Origin);
            // The second round of copies gets names different from the first. The dataset ends up
            // with two independent copies of each source table, and row changes in one copy do not
            // reach the other copy or the source.
            DataTable dtAddHr_Work_Location2 = employeeManager.DataSet.Tables[StringTable.Get(136460)].Copy();
            dtAddHr_Work_Location2.TableName = StringTable.Get(915452);
            employeeManager.DataSet.Tables.Add(dtAddHr_Work_Location2);
            DataTable dtEditHr_Permanent_Residence2 = employeeManager.DataSet.Tables[StringTable.Get(136572)].Copy();
            dtEditHr_Permanent_Residence2.TableName = StringTable.Get(915481);
            employeeManager.DataSet.Tables.Add(dtEditHr_Permanent_Residence2);
            DataTable dtEditHr_Origin2 = employeeManager.DataSet.Tables[StringTable.Get(136485)].Copy();
            dtEditHr_Origin2.TableName = StringTable.Get(915510);
            employeeManager.DataSet.Tables.Add(dtEditHr_Origin2);
            // Sets a one-column primary key on the original table only; its copies were taken
            // above and do not receive this key. The array length, the slot and the column index
            // all come from constants. The assignment throws if the column's existing values are
            // not unique or include nulls.
            DataTable keyTable1 = employeeManager.DataSet.Tables[StringTable.Get(136485)];
            DataColumn[] keyColumns1 = new DataColumn[IntConstants.Get(622592)];
            keyColumns1[IntConstants.Get(622596)] = employeeManager.DataSet.Tables[StringTable.Get(136485)].Columns[IntConstants.Get(622600)];
            keyTable1.PrimaryKey = keyColumns1;
            // Same key setup for the second source table.
            DataTable keyTable2 = employeeManager.DataSet.Tables[StringTable.Get(136572)];
            DataColumn[] keyColumns2 = new DataColumn[IntConstants.Get(622604)];
            keyColumns2[IntConstants.Get(622608)] = employeeManager.DataSet.Tables[StringTable.Get(136572)].Columns[IntConstants.Get(622612)];
            keyTable2.PrimaryKey = keyColumns2;
            // Each copy feeds exactly one combo. Tables 915510 and 915425 are copies of one source
            // and are given the same two names. Likewise 915481 and 915396 come from the second
            // source, and 915452 and 915367 from the third. Paired combos therefore show the same
            // data while holding separate tables.
            comboInput23.Set(GARRERIAMain, StringTable.Get(915510), employeeManager.DataSet, StringTable.Get(189320), StringTable.Get(915574), (ComboComType)IntConstants.Get(622616), IntConstants.Get(622620) != 0);
            comboInput22.Set(GARRERIAMain, StringTable.Get(915481), employeeManager.DataSet, StringTable.Get(189212), StringTable.Get(915537), (ComboComType)IntConstants.Get(622624), IntConstants.Get(622628) != 0);
            comboInput21.Set(GARRERIAMain, StringTable.Get(915452), employeeManager.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(622632), IntConstants.Get(622636) != 0);
            comboInput24.Set(GARRERIAMain, StringTable.Get(915425), employeeManager.DataSet, StringTable.Get(189320), StringTable.Get(915574), (ComboComType)IntConstants.Get(622640), IntConstants.Get(622644) != 0);
            comboInput25.Set(GARRERIAMain, StringTable.Get(915396), employeeManager.DataSet, StringTable.Get(189212), StringTable.Get(915537), (ComboComType)IntConstants.Get(622648), IntConstants.Get(622652) != 0);
            comboInput26.Set(GARRERIAMain, StringTable.Get(915367), employeeManager.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(622656), IntConstants.Get(622660) != 0);
            #region Lookupedit1
            // employeeLookup binds straight to the original keyed table, not to a copy, with one
            // name given as the displayed member and another as the value member.
            employeeLookup.Properties.DataSource = employeeManager.DataSet.Tables[StringTable.Get(136485)];
            employeeLookup.Properties.DisplayMember = StringTable.Get(189293);
            employeeLookup.Properties.ValueMember = StringTable.Get(189320);
            // PopulateColumns creates one lookup column per DataColumn of the data source. The
            // loop and the two indexed lines below look columns up by name, so they must run after
            // it or they find no matching column.
            employeeLookup.Properties.PopulateColumns();
            // First applies one visibility flag to every column. The next two lines then override
            // it for the value and display columns, so those two can be shown or hidden
            // independently of the rest.
            foreach (DataColumn dc in employeeManager.DataSet.Tables[StringTable.Get(136485)].Columns)
            {
                employeeLookup.Properties.Columns[dc.ColumnName].Visible = IntConstants.Get(622664) != 0;
            }

            employeeLookup.Properties.Columns[StringTable.Get(189320)].Visible = IntConstants.Get(622668) != 0;
            employeeLookup.Properties.Columns[StringTable.Get(189293)].Visible = IntConstants.Get(622672) != 0;
            // Search, best-fit and text-edit styles come from constants cast to the DevExpress
            // enumerations. ImmediatePopup and ShowHeader are enabled whenever their constant is
            // non-zero.
            employeeLookup.Properties.SearchMode = (DevExpress.XtraEditors.Controls.SearchMode)IntConstants.Get(622676);
            employeeLookup.Properties.BestFitMode = (DevExpress.XtraEditors.Controls.BestFitMode)IntConstants.Get(622680);
            employeeLookup.Properties.ImmediatePopup = IntConstants.Get(622684) != 0;
            employeeLookup.Properties.ShowHeader = IntConstants.Get(622688) != 0;
            employeeLookup.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)IntConstants.Get(622692);
            #endregion
            #region Lookupedit2
            // Repeats the setup above for employeeLookUp with its own constants. Both lookup
            // editors read the same table object but can differ in column visibility and style.
            employeeLookUp.Properties.DataSource = employeeManager.DataSet.Tables[StringTable.Get(136485)];
            employeeLookUp.Properties.DisplayMember = StringTable.Get(189293);
            employeeLookUp.Properties.ValueMember = StringTable.Get(189320);
            employeeLookUp.Properties.PopulateColumns();
            foreach (DataColumn dc in employeeManager.DataSet.Tables[StringTable.Get(136485)].Columns)
            {
                employeeLookUp.Properties.Columns[dc.ColumnName].Visible = IntConstants.Get(622696) != 0;
            }

            employeeLookUp.Properties.Columns[StringTable.Get(189320)].Visible = IntConstants.Get(622700) != 0;
            employeeLookUp.Properties.Columns[StringTable.Get(189293)].Visible = IntConstants.Get(622704) != 0;
            employeeLookUp.Properties.SearchMode = (DevExpress.XtraEditors.Controls.SearchMode)IntConstants.Get(622708);
            employeeLookUp.Properties.BestFitMode = (DevExpress.XtraEditors.Controls.BestFitMode)IntConstants.Get(622712);
            employeeLookUp.Properties.ImmediatePopup = IntConstants.Get(622716) != 0;
            employeeLookUp.Properties.ShowHeader = IntConstants.Get(622720) != 0;
            employeeLookUp.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)IntConstants.Get(622724);
            #endregion
            // The remaining combos bind by name to further dataset tables with the mode-taking Set
            // overload, as at the top of the method.
            comboInput11.Set(GARRERIAMain, StringTable.Get(3670), employeeManager.DataSet, StringTable.Get(3645), StringTable.Get(3695), (ComboComType)IntConstants.Get(622728), IntConstants.Get(622732) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622736));
            comboInput10.Set(GARRERIAMain, StringTable.Get(136706), employeeManager.DataSet, StringTable.Get(915632), StringTable.Get(915661), (ComboComType)IntConstants.Get(622740), IntConstants.Get(622744) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622748));
            FactoryCombo.Set(GARRERIAMain, StringTable.Get(138847), employeeManager.DataSet, StringTable.Get(1685924), StringTable.Get(1685945), (ComboComType)IntConstants.Get(622752), IntConstants.Get(622756) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622760));
            WorkpositionCombo.Set(GARRERIAMain, StringTable.Get(138868), employeeManager.DataSet, StringTable.Get(1598501), StringTable.Get(1598532), (ComboComType)IntConstants.Get(622764), IntConstants.Get(622768) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622772));
            CompanyCombo.Set(GARRERIAMain, StringTable.Get(138899), employeeManager.DataSet, StringTable.Get(201489), StringTable.Get(19123), (ComboComType)IntConstants.Get(622776), IntConstants.Get(622780) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622784));
            WorkplaceCombo.Set(GARRERIAMain, StringTable.Get(139063), employeeManager.DataSet, StringTable.Get(1598567), StringTable.Get(1598592), (ComboComType)IntConstants.Get(622788), IntConstants.Get(622792) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(622796));
        }
    }
}
