/*
 * Sets up the employee edit form's input controls and its toolbar. SetControls binds combos and a
 * lookup to tables in employeeManager.DataSet or DataObject.DataSet, reading table keys, column
 * keys, types and flags from StringTable and IntConstants. Before binding four of those combos, it
 * adds renamed copies of two source tables to DataObject.DataSet so that each of the four gets its
 * own table. LoadLayout calls the base first and then sets which toolbar buttons are visible.
 * CreateCustomizationForm passes an empty grid list to the customization form.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;
using DevExpress.Data;
using System.Data;
using Resources;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_v1 : FrmDataEditDetail
    {
        public override void SetControls()
        {
            try
            {
                // Both the case mode and the enabled state come from comparing a constant with
                // zero, so any nonzero value means true.
                codeText.SetCase(IntConstants.Get(634916) != 0);
                this.codeText.Enabled = IntConstants.Get(634920) != 0;

                // These first two combos read from employeeManager.DataSet and most of the later
                // ones from DataObject.DataSet. The trailing mode argument is left out in some of
                // the calls below.
                comboBoxField14.Set(GARRERIAMain, StringTable.Get(3571), employeeManager.DataSet, StringTable.Get(3536), StringTable.Get(3606), (ComboComType)IntConstants.Get(634924), IntConstants.Get(634928) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(634932));
                positionCombo.Set(GARRERIAMain, StringTable.Get(3486), employeeManager.DataSet, StringTable.Get(3463), StringTable.Get(3509), (ComboComType)IntConstants.Get(634936), IntConstants.Get(634940) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(634944));
                comboBoxField10.Set(GARRERIAMain, StringTable.Get(25844), DataObject.DataSet, StringTable.Get(25636), StringTable.Get(25881), (ComboComType)IntConstants.Get(634948), IntConstants.Get(634952) != 0);
                comboBoxField12.Set(GARRERIAMain, StringTable.Get(26022), DataObject.DataSet, StringTable.Get(25989), StringTable.Get(26055), (ComboComType)IntConstants.Get(634956), IntConstants.Get(634960) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(634964));

                // The sex combo is filled from a ready-made list instead of a dataset table, so it
                // takes none of the table, column or type arguments.
                comboBoxField5.Set(GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));

                categoryCombo.Set(GARRERIAMain, StringTable.Get(136314), DataObject.DataSet, StringTable.Get(49268), StringTable.Get(915128), (ComboComType)IntConstants.Get(634968), IntConstants.Get(634972) != 0);
                comboBoxField3.Set(GARRERIAMain, StringTable.Get(136170), DataObject.DataSet, StringTable.Get(49373), StringTable.Get(915167), (ComboComType)IntConstants.Get(634976), IntConstants.Get(634980) != 0);
                comboBoxField1.Set(GARRERIAMain, StringTable.Get(45111), DataObject.DataSet, StringTable.Get(45140), StringTable.Get(45169), (ComboComType)IntConstants.Get(634984), IntConstants.Get(634988) != 0);
                comboBoxField4.Set(GARRERIAMain, StringTable.Get(136291), DataObject.DataSet, StringTable.Get(49394), StringTable.Get(915307), (ComboComType)IntConstants.Get(634992), IntConstants.Get(634996) != 0);
                comboBoxField10.Set(GARRERIAMain, StringTable.Get(25844), DataObject.DataSet, StringTable.Get(25636), StringTable.Get(25881), (ComboComType)IntConstants.Get(635000), IntConstants.Get(635004) != 0);
                comboBoxField12.Set(GARRERIAMain, StringTable.Get(26022), DataObject.DataSet, StringTable.Get(25989), StringTable.Get(26055), (ComboComType)IntConstants.Get(635008), IntConstants.Get(635012) != 0, (GARRERIAComboCom.GARRERIAComboComMode)IntConstants.Get(635016));

                // Copy() duplicates both schema and rows. The copy has to be renamed before Add,
                // because a DataSet rejects two tables with the same name. If SetControls runs a
                // second time on the same DataSet, Add throws because the name already exists, and
                // the catch below handles it. If the source table is missing, the indexer returns
                // null and Copy throws.
                DataTable dtResponsibleCenterAdvances1 = DataObject.DataSet.Tables[StringTable.Get(136508)].Copy();
                dtResponsibleCenterAdvances1.TableName = StringTable.Get(915694);
                DataObject.DataSet.Tables.Add(dtResponsibleCenterAdvances1);

                DataTable dtResponsibleCenterAdvances2 = DataObject.DataSet.Tables[StringTable.Get(136541)].Copy();
                dtResponsibleCenterAdvances2.TableName = StringTable.Get(915731);
                DataObject.DataSet.Tables.Add(dtResponsibleCenterAdvances2);

                // The same two sources are copied a second time under other names, which gives
                // four independent tables from two originals.
                DataTable dtResponsibleCenterAdvances12 = DataObject.DataSet.Tables[StringTable.Get(136508)].Copy();
                dtResponsibleCenterAdvances12.TableName = StringTable.Get(915766);
                DataObject.DataSet.Tables.Add(dtResponsibleCenterAdvances12);

                DataTable dtResponsibleCenterAdvances22 = DataObject.DataSet.Tables[StringTable.Get(136541)].Copy();
                dtResponsibleCenterAdvances22.TableName = StringTable.Get(915803);
                DataObject.DataSet.Tables.Add(dtResponsibleCenterAdvances22);

                // Combos 9 and 7 bind to the two copies of the first source table. The city combo
                // and combo 8 bind to the copies of the second.
                comboBoxField9.Set(GARRERIAMain, StringTable.Get(915694), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(635020), IntConstants.Get(635024) != 0);
                cityCombo.Set(GARRERIAMain, StringTable.Get(915731), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(635028), IntConstants.Get(635032) != 0);
                comboBoxField7.Set(GARRERIAMain, StringTable.Get(915766), DataObject.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(635036), IntConstants.Get(635040) != 0);
                comboBoxField8.Set(GARRERIAMain, StringTable.Get(915803), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(635044), IntConstants.Get(635048) != 0);
                // Combos 16 and 15 bind straight to the original second table rather than to a
                // copy, so the two of them share it.
                comboBoxField16.Set(GARRERIAMain, StringTable.Get(136541), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(635052), IntConstants.Get(635056) != 0);
                comboBoxField15.Set(GARRERIAMain, StringTable.Get(136541), DataObject.DataSet, StringTable.Get(189320), StringTable.Get(189293), (ComboComType)IntConstants.Get(635060), IntConstants.Get(635064) != 0);

                // The lookup takes a ListType instead of a ComboComType and reads from
                // employeeManager.DataSet.
                employeeIdLookup.Set(GARRERIAMain, employeeManager.DataSet, StringTable.Get(3119), (ListType)IntConstants.Get(635068), IntConstants.Get(635072) != 0);

            }
            catch (Exception ex)
            {
                // Only the message is shown and nothing is rethrown. Any control after the failing
                // step stays unconfigured, while tables already added remain in the DataSet.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base runs first so that the visibility settings below are applied after whatever
            // the base sets.
            base.LoadLayout(ftsmain);
            // Each integer constant is cast to the DevExpress BarItemVisibility enum, which
            // decides whether the button is shown.
            this.ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(635076);
            this.ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(635080);
            this.ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(635084);
            this.ToolBar.SaveVisible = (BarItemVisibility)IntConstants.Get(635088);
            this.ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.Get(635092);
            this.ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.Get(635096);
            this.ToolBar.UndoVisible = (BarItemVisibility)IntConstants.Get(635100);
            this.ToolBar.ImportExcelVisible = (BarItemVisibility)IntConstants.Get(635104);
            this.ToolBar.PrintVisible = (BarItemVisibility)IntConstants.Get(635108);
        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // This adds nothing beyond the base behaviour.
            base.SaveLayout(ftsmain);
        }
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            // The integer constructor argument is only a capacity, so the list is empty when it is
            // passed on.
            List<GARRERIADataGrid> arrDataGrid = new List<GARRERIADataGrid>(IntConstants.Get(635112));
            // The two trailing flags come from constants compared with zero.
            return new CustomizationForm(this, arrDataGrid, ftsmain, IntConstants.Get(635116) != 0, IntConstants.Get(635120) != 0);
        }
    }
}
