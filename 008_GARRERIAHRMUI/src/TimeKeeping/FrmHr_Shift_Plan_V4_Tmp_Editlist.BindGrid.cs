/*
 * Sets up the data grid of a partial form class for a shift-plan edit list. It creates the grid
 * over the dataset, table and table name held by mHr_Shift_Plan_V4_Tmp, gives each field a column
 * editor in a fixed sequence, then binds data and attaches a cell-style handler. Every field name,
 * format string, table key and flag is fetched at run time from StringTable and IntConstants, so
 * the literal numbers are lookup keys, not the values used. Text, date-time, check, number and
 * multi-column combo columns are set up one by one, and the loop adds one number column per row of
 * a dataset table. BindData comes after all column setup, and the style handler is attached last.
 */
using System.Data; 
using Resources;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Business;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Shift_Plan_V4_Tmp_Editlist : FrmDataEditList
	{
        /// <summary>
        /// Overrides the FrmDataEditList BindGrid hook. The body is a straight sequence whose only
        /// branching is the loop over table rows, so every column listed here is configured on each
        /// call.
        /// </summary>
        public override void BindGrid()
        {
            // Creates the grid from three parts of mHr_Shift_Plan_V4_Tmp before any column is
            // configured. All the Set calls below and BindData then act on this grid.
            grid.CreateGrid(mHr_Shift_Plan_V4_Tmp.DataSet, mHr_Shift_Plan_V4_Tmp.DataTable, mHr_Shift_Plan_V4_Tmp.TableName);
            // Each text column takes a field found through DataObject.GetFieldInfo by a name from
            // StringTable, plus two booleans. Each boolean is built by comparing an IntConstants
            // value with zero: a stored 0 gives false, and any other value, such as 1 or -1, gives
            // true. Every text column reads its own pair of constants, so changing one column's
            // pair leaves the other columns unchanged.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(248764) != 0, IntConstants.Get(248768) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(248772) != 0, IntConstants.Get(248776) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(248780) != 0, IntConstants.Get(248784) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(248788) != 0, IntConstants.Get(248792) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49438)), IntConstants.Get(248796) != 0, IntConstants.Get(248800) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123482)), IntConstants.Get(248804) != 0, IntConstants.Get(248808) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123509)), IntConstants.Get(248812) != 0, IntConstants.Get(248816) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123540)), IntConstants.Get(248820) != 0, IntConstants.Get(248824) != 0);
            // Date-time columns pass a second StringTable entry after the field. Several of them
            // below reuse the entry under the same key as this one, while two use entries of their
            // own, so changing one shared entry affects every column that uses it.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(1271)), StringTable.Get(26117));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(286631)), IntConstants.Get(248828) != 0, IntConstants.Get(248832) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422047)), IntConstants.Get(248836) != 0, IntConstants.Get(248840) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422086)), IntConstants.Get(248844) != 0, IntConstants.Get(248848) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422125)), IntConstants.Get(248852) != 0, IntConstants.Get(248856) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(248860) != 0, IntConstants.Get(248864) != 0);
            // A multi-column combo takes the field, a table fetched from DataObject.DataSet by a
            // StringTable name, two column names in that table, a ComboComType cast from an
            // integer constant, and a flag built with the same zero test as the text columns. The
            // C# enum cast does no range check, so any integer the constant holds converts without
            // error.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(25636)), DataObject.DataSet.Tables[StringTable.Get(25844)], StringTable.Get(25881), StringTable.Get(25636), (ComboComType)IntConstants.Get(248868), IntConstants.Get(248872) != 0);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(69162)), StringTable.Get(123571));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(248876) != 0, IntConstants.Get(248880) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(248884) != 0, IntConstants.Get(248888) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(59603)), IntConstants.Get(248892) != 0, IntConstants.Get(248896) != 0);
            // The only check column in this grid; it gets a field and no further options.
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(671218)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(248900) != 0, IntConstants.Get(248904) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(248908) != 0, IntConstants.Get(248912) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3536)), IntConstants.Get(248916) != 0, IntConstants.Get(248920) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3606)), IntConstants.Get(248924) != 0, IntConstants.Get(248928) != 0);
            // Unlike the other combos, this one takes its items from
            // Hr_Organization_Type.GetOrganizationTypeList called with GARRERIAMain instead of
            // from a dataset table. It passes no column names, combo type or flag.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(675676)), Hr_Organization_Type.GetOrganizationTypeList(GARRERIAMain));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(671253)), StringTable.Get(184937));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(93145)), StringTable.Get(26117));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(93164)), StringTable.Get(26117));
            // This combo and the thirty after it all use the same table key and the same two
            // column keys; they differ only in the field and their own pair of constants. The same
            // table key is walked in the loop below, so the rows of that table feed both these
            // combos and the extra number columns.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671425)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(248932), IntConstants.Get(248936) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671446)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(248940), IntConstants.Get(248944) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671467)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(248948), IntConstants.Get(248952) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671488)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(248956), IntConstants.Get(248960) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671509)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(248964), IntConstants.Get(248968) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671530)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(248972), IntConstants.Get(248976) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671551)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(248980), IntConstants.Get(248984) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671572)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(248988), IntConstants.Get(248992) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671593)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(248996), IntConstants.Get(249000) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671614)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249004), IntConstants.Get(249008) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671637)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249012), IntConstants.Get(249016) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671660)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249020), IntConstants.Get(249024) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671683)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249028), IntConstants.Get(249032) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671706)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249036), IntConstants.Get(249040) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671729)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249044), IntConstants.Get(249048) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671752)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249052), IntConstants.Get(249056) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671775)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249060), IntConstants.Get(249064) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671798)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249068), IntConstants.Get(249072) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671821)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249076), IntConstants.Get(249080) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671844)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249084), IntConstants.Get(249088) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671867)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249092), IntConstants.Get(249096) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671890)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249100), IntConstants.Get(249104) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671913)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249108), IntConstants.Get(249112) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671936)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249116), IntConstants.Get(249120) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671959)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249124), IntConstants.Get(249128) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(671982)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249132), IntConstants.Get(249136) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(672005)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249140), IntConstants.Get(249144) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(672028)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249148), IntConstants.Get(249152) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(672051)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249156), IntConstants.Get(249160) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(672074)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249164), IntConstants.Get(249168) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(672097)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(671379), StringTable.Get(81609), (ComboComType)IntConstants.Get(249172), IntConstants.Get(249176) != 0);
            // Adds one number column per row of the table under the same key as the combos above,
            // but reads it through mHr_Shift_Plan_V4_Tmp.DataSet rather than DataObject.DataSet.
            // How many columns this adds depends on the rows present when BindGrid runs: an empty
            // table adds none, and a table with three rows adds three.
            foreach (System.Data.DataRow dr in mHr_Shift_Plan_V4_Tmp.DataSet.Tables[StringTable.Get(80977)].Rows)
            {
                // The row's value in the column whose key is also passed as the fourth combo
                // argument above is turned into text and used as a field name for GetFieldInfo.
                // Each row therefore names a field of the grid's data, and all of these number
                // columns share the single constant passed as the second argument.
                grid.SetNumberColumn(DataObject.GetFieldInfo(dr[StringTable.Get(81609)].ToString()), IntConstants.Get(249180));
            }
            // Columns after the loop follow the same pattern as those before it: a StringTable
            // field name, and for text columns a pair of flags built by the zero test.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(672120)), IntConstants.Get(249184) != 0, IntConstants.Get(249188) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(420688)), IntConstants.Get(249192) != 0, IntConstants.Get(249196) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(249200) != 0, IntConstants.Get(249204) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(249208) != 0, IntConstants.Get(249212) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4606)), IntConstants.Get(249216) != 0, IntConstants.Get(249220) != 0);
            // These two date-time columns reuse the shared format entry, so they display the same
            // way as the other date-time columns that use it.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(4639)), StringTable.Get(26117));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(4662)), StringTable.Get(26117));
            // The last column configured before binding. A column added to this list belongs
            // before BindData so that it is set up together with the others.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4689)), IntConstants.Get(249224) != 0, IntConstants.Get(249228) != 0);
            // BindData is called once, after every column above has been set up, so it sees the
            // whole column list.
            grid.BindData();
            // Subscribes OnRowCellStyle to the RowCellStyle event of the grid's DevExpress view.
            // DevExpress raises this event for each cell as it is drawn, and the handler can
            // change that cell's appearance. Subscription happens only after binding, so the
            // handler is in place once the view shows the bound rows.
            grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(OnRowCellStyle);
        }

	}
}
