/*
 * Binds the form's lookup editors to tables in the employee info manager's DataSet, reading every
 * table and field name from Lookups.StringLookup by numeric key. It clones three source tables
 * twice each, adds the clones to the same DataSet under new names, and binds six combos to those
 * clones in pairs. It then sets a single-column primary key on two of the originals and points two
 * LookUpEdits straight at the third original. Other combos bind directly to tables already in the
 * DataSet. The clones must be added before the combos that name them are set.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_Approved_EditDetail : FrmDataEditDetail_Layout
    {
        public override void SetControls()
        {
            // These three combos bind to tables already in the DataSet by name, not to the clones
            // made below.
            comboField3.Set(GARRERIAMain, Lookups.StringLookup.Get(3731), employeeInfoManager.DataSet, Lookups.StringLookup.Get(3753), Lookups.StringLookup.Get(3744), ComboComType.NameOnly, true);
            comboField2.Set(GARRERIAMain, Lookups.StringLookup.Get(45111), employeeInfoManager.DataSet, Lookups.StringLookup.Get(45140), Lookups.StringLookup.Get(45169), ComboComType.NameOnly, true);
            comboField1.Set(GARRERIAMain, Lookups.StringLookup.Get(136314), employeeInfoManager.DataSet, Lookups.StringLookup.Get(49268), Lookups.StringLookup.Get(915128), ComboComType.NameOnly, true);

            string sourceTable1 = Lookups.StringLookup.Get(136460);
            string sourceTable2 = Lookups.StringLookup.Get(136572);
            string sourceTable3 = Lookups.StringLookup.Get(136485);

            string copyTable1 = Lookups.StringLookup.Get(915367);
            string copyTable2 = Lookups.StringLookup.Get(915396);
            string copyTable3 = Lookups.StringLookup.Get(915425);
            string copyTable4 = Lookups.StringLookup.Get(915452);
            string copyTable5 = Lookups.StringLookup.Get(915481);
            string copyTable6 = Lookups.StringLookup.Get(915510);

            // DataTable.Copy duplicates both schema and rows. Tables.Add throws
            // DuplicateNameException when a table of that name already exists, so this method can
            // run only once against a given DataSet. If the source name is absent, Tables[...]
            // yields null and Copy throws.
            DataTable dt = employeeInfoManager.DataSet.Tables[sourceTable1].Copy();
            dt.TableName = copyTable1;
            employeeInfoManager.DataSet.Tables.Add(dt);

            DataTable dt1 = employeeInfoManager.DataSet.Tables[sourceTable2].Copy();
            dt1.TableName = copyTable2;
            employeeInfoManager.DataSet.Tables.Add(dt1);

            DataTable dt2 = employeeInfoManager.DataSet.Tables[sourceTable3].Copy();
            dt2.TableName = copyTable3;
            employeeInfoManager.DataSet.Tables.Add(dt2);

            // Each source table is cloned a second time. This yields three pairs of independent
            // copies: tables 1 and 4 from source 1, 2 and 5 from source 2, and 3 and 6 from source
            // 3.
            DataTable dt3 = employeeInfoManager.DataSet.Tables[sourceTable1].Copy();
            dt3.TableName = copyTable4;
            employeeInfoManager.DataSet.Tables.Add(dt3);

            DataTable dt4 = employeeInfoManager.DataSet.Tables[sourceTable2].Copy();
            dt4.TableName = copyTable5;
            employeeInfoManager.DataSet.Tables.Add(dt4);

            DataTable dt5 = employeeInfoManager.DataSet.Tables[sourceTable3].Copy();
            dt5.TableName = copyTable6;
            employeeInfoManager.DataSet.Tables.Add(dt5);

            // The keys are set after cloning, so none of the copies carry a primary key. Setting
            // PrimaryKey throws if column 0 holds duplicate or null values.
            DataTable keyTable3 = employeeInfoManager.DataSet.Tables[sourceTable3];
            keyTable3.PrimaryKey = new DataColumn[] { employeeInfoManager.DataSet.Tables[sourceTable3].Columns[0] };

            DataTable keyTable2 = employeeInfoManager.DataSet.Tables[sourceTable2];
            keyTable2.PrimaryKey = new DataColumn[] { employeeInfoManager.DataSet.Tables[sourceTable2].Columns[0] };

            string fieldA = Lookups.StringLookup.Get(184837);
            string fieldB = Lookups.StringLookup.Get(184860);
            string fieldC = Lookups.StringLookup.Get(189212);
            string fieldD = Lookups.StringLookup.Get(915537);
            string fieldE = Lookups.StringLookup.Get(189320);
            string fieldF = Lookups.StringLookup.Get(915574);
            string fieldG = Lookups.StringLookup.Get(189293);

            // Combos 9 and 6 share field names over the two copies of source 1. Combos 8 and 5 do
            // the same over source 2, and 7 and 4 over source 3. Each combo in a pair gets its own
            // table instance.
            comboField9.Set(GARRERIAMain, copyTable4, employeeInfoManager.DataSet, fieldA, fieldB, ComboComType.NameOnly, true);
            comboField8.Set(GARRERIAMain, copyTable5, employeeInfoManager.DataSet, fieldC, fieldD, ComboComType.NameOnly, true);
            comboField7.Set(GARRERIAMain, copyTable6, employeeInfoManager.DataSet, fieldE, fieldF, ComboComType.NameOnly, true);
            comboField6.Set(GARRERIAMain, copyTable1, employeeInfoManager.DataSet, fieldA, fieldB, ComboComType.NameOnly, true);
            comboField5.Set(GARRERIAMain, copyTable2, employeeInfoManager.DataSet, fieldC, fieldD, ComboComType.NameOnly, true);
            comboField4.Set(GARRERIAMain, copyTable3, employeeInfoManager.DataSet, fieldE, fieldF, ComboComType.NameOnly, true);
            comboDuodenary.Set(GARRERIAMain, Lookups.StringLookup.Get(135288), employeeInfoManager.DataSet, Lookups.StringLookup.Get(1653266), Lookups.StringLookup.Get(10818), ComboComType.NameOnly, true);

            // Unlike the combos, this editor binds to the original, keyed source table itself, not
            // a clone. It stores fieldE values and displays fieldG.
            lookUpEditPrimary.Properties.DataSource = employeeInfoManager.DataSet.Tables[sourceTable3];
            lookUpEditPrimary.Properties.DisplayMember = fieldG;
            lookUpEditPrimary.Properties.ValueMember = fieldE;
            lookUpEditPrimary.Properties.PopulateColumns();
            // PopulateColumns creates one popup column per table column. All are hidden here, and
            // then only fieldE and fieldG are shown again. Those names must exist in the table, or
            // the Columns indexer yields null and setting Visible throws.
            foreach (DataColumn dc in employeeInfoManager.DataSet.Tables[sourceTable3].Columns)
            {
                lookUpEditPrimary.Properties.Columns[dc.ColumnName].Visible = false;
            }
            lookUpEditPrimary.Properties.Columns[fieldE].Visible = true;
            lookUpEditPrimary.Properties.Columns[fieldG].Visible = true;

            lookUpEditPrimary.Properties.SearchMode = SearchMode.Default;
            lookUpEditPrimary.Properties.BestFitMode = BestFitMode.BestFit;
            lookUpEditPrimary.Properties.ImmediatePopup = true;
            lookUpEditPrimary.Properties.ShowHeader = true;
            // With the text editor disabled, a value can only be chosen from the popup, not typed.
            lookUpEditPrimary.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // The secondary editor repeats the primary's setup on the same table instance, so both
            // popups list identical rows and columns.
            lookUpEditSecondary.Properties.DataSource = employeeInfoManager.DataSet.Tables[sourceTable3];
            lookUpEditSecondary.Properties.DisplayMember = fieldG;
            lookUpEditSecondary.Properties.ValueMember = fieldE;
            lookUpEditSecondary.Properties.PopulateColumns();
            foreach (DataColumn dc in employeeInfoManager.DataSet.Tables[sourceTable3].Columns)
            {
                lookUpEditSecondary.Properties.Columns[dc.ColumnName].Visible = false;
            }
            lookUpEditSecondary.Properties.Columns[fieldE].Visible = true;
            lookUpEditSecondary.Properties.Columns[fieldG].Visible = true;

            lookUpEditSecondary.Properties.SearchMode = SearchMode.Default;
            lookUpEditSecondary.Properties.BestFitMode = BestFitMode.BestFit;
            lookUpEditSecondary.Properties.ImmediatePopup = true;
            lookUpEditSecondary.Properties.ShowHeader = true;
            lookUpEditSecondary.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // The last two combos bind directly to tables already in the DataSet, like the first
            // three.
            comboDenary.Set(GARRERIAMain, Lookups.StringLookup.Get(80612), employeeInfoManager.DataSet, Lookups.StringLookup.Get(81594), Lookups.StringLookup.Get(49226), ComboComType.NameOnly, true);
            comboField11.Set(GARRERIAMain, Lookups.StringLookup.Get(135131), employeeInfoManager.DataSet, Lookups.StringLookup.Get(5413), Lookups.StringLookup.Get(321329), ComboComType.NameOnly, true);
        }
    }
}
