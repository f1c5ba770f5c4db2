/*
 * Builds the form's list grid. It creates the grid over the data set and table held by
 * mHr_Time_Work, gives each field a column editor of a set kind (text, check, date, date-time,
 * number, combo, check list), binds the data and hooks a per-cell style handler. No field name,
 * lookup table name or flag is written literally here: each comes from StringTable.Get or
 * IntConstants.Get by numeric key. The only shared state is pageIndex, read from system settings
 * first and then passed to most number columns, so it must be set before those calls.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;
using Resources;
using System;
using System.Data;



namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_EditList : FrmDataEditList
    {
        /// <summary>
        /// Overrides the base form's grid setup and runs in a fixed order: read pageIndex, create
        /// the grid, define columns, bind data, attach the style handler. Column definitions sit
        /// after CreateGrid and before BindData, so any new column call belongs between those two.
        /// </summary>
        public override void BindGrid()
        {
            // The system setting is looked up by a key from StringTable, turned to text and parsed
            // with Convert.ToInt32. A stored "2" gives 2, while text that is not a whole number
            // makes Convert.ToInt32 throw FormatException, stopping the setup before the grid is
            // created. The result is kept in the form's pageIndex field for the number columns
            // below.
            pageIndex = System.Convert.ToInt32(GARRERIAMain.SystemVars[StringTable.Get(88866)].ToString());


            // The grid is built over mHr_Time_Work's own data set, table and table name, whereas
            // almost every column definition below takes its field info from DataObject.
            grid.CreateGrid(mHr_Time_Work.DataSet, mHr_Time_Work.DataTable, mHr_Time_Work.TableName);


            //grid
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(280664) != 0, IntConstants.Get(280668) != 0);
            // Unlike the other columns, this check-box header column takes its field info from
            // mHr_Time_Work rather than from DataObject.
            grid.SetCheckHeaderColumn(mHr_Time_Work.GetFieldInfo(StringTable.Get(23236)));
            // Each text column gets two flags computed as IntConstants.Get(key) != 0, so any
            // nonzero stored constant means true and zero means false; a stored 1 and 0, for
            // example, pass true and false. The IntConstants keys in this method rise in steps of
            // four, one pair per text column.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(280672) != 0, IntConstants.Get(280676) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(659455)), IntConstants.Get(280680) != 0, IntConstants.Get(280684) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(280688) != 0, IntConstants.Get(280692) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(280696) != 0, IntConstants.Get(280700) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49513)), IntConstants.Get(280704) != 0, IntConstants.Get(280708) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49459)), IntConstants.Get(280712) != 0, IntConstants.Get(280716) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49438)), IntConstants.Get(280720) != 0, IntConstants.Get(280724) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(45140)), IntConstants.Get(280728) != 0, IntConstants.Get(280732) != 0);
            // Date columns pass two empty strings as their last two arguments, unlike the
            // date-time columns further down, which pass one shared StringTable value.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(26092)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1271)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(280736) != 0, IntConstants.Get(280740) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3536)), IntConstants.Get(280744) != 0, IntConstants.Get(280748) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(280752) != 0, IntConstants.Get(280756) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(280760) != 0, IntConstants.Get(280764) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(81609)), IntConstants.Get(280768) != 0, IntConstants.Get(280772) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(284956)), "", "");
            // A combo column draws its choices from a table in DataObject.DataSet looked up by
            // name, using the two columns of that table named by the next two arguments. The combo
            // kind is an integer constant cast to ComboComType, and the last flag follows the same
            // nonzero-means-true rule. If no table has that name, DataSet.Tables[name] returns
            // null, and null is what SetComboMultiColumn receives.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(709130)), DataObject.DataSet.Tables[StringTable.Get(80253)], StringTable.Get(180785), StringTable.Get(180810), (ComboComType)IntConstants.Get(280776), IntConstants.Get(280780) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(280784) != 0, IntConstants.Get(280788) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(59722)), IntConstants.Get(280792) != 0, IntConstants.Get(280796) != 0);
            // These three combo columns share one lookup table and the same pair of its columns,
            // so a change to that table affects all three. The second column key, 59722, is also
            // the field of the text column just above.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(663643)), DataObject.DataSet.Tables[StringTable.Get(59753)], StringTable.Get(1137), StringTable.Get(59722), (ComboComType)IntConstants.Get(280800), IntConstants.Get(280804) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(663678)), DataObject.DataSet.Tables[StringTable.Get(59753)], StringTable.Get(1137), StringTable.Get(59722), (ComboComType)IntConstants.Get(280808), IntConstants.Get(280812) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(663713)), DataObject.DataSet.Tables[StringTable.Get(59753)], StringTable.Get(1137), StringTable.Get(59722), (ComboComType)IntConstants.Get(280816), IntConstants.Get(280820) != 0);


            // All four date-time columns share the second argument from StringTable key 300616, so
            // changing that one stored value changes them together.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(657875)), StringTable.Get(300616));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(657902)), StringTable.Get(300616));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(657931)), StringTable.Get(300616));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(657958)), StringTable.Get(300616));
            // From here most number columns take pageIndex, the integer read at the start of this
            // method, as their second argument, so that single system setting governs all of them
            // at once.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(313505)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701799)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(710040)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657387)), pageIndex);
            // A check-list combo column fed the same way as the combo columns: a named table from
            // DataObject.DataSet, two of its column names, a ComboComType cast from an integer
            // constant and a nonzero-means-true flag.
            grid.SetComboCheckList(DataObject.GetFieldInfo(StringTable.Get(710009)), DataObject.DataSet.Tables[StringTable.Get(711246)], StringTable.Get(378876), StringTable.Get(378778), (ComboComType)IntConstants.Get(280824), IntConstants.Get(280828) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(677604)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(665491)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(381973)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(381996)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382019)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382042)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382065)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382088)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382111)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382134)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382157)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382180)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382205)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382230)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382255)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382280)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382305)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382330)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382355)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382380)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382405)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(382430)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711315)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711342)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711369)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711400)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711431)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711462)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711493)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711524)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711555)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711586)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711617)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711648)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711681)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711714)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711747)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711780)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711813)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711846)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711879)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711912)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711945)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(711978)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657404)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657115)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657431)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657462)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657493)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657524)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657555)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657586)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657617)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657648)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657679)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657710)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657743)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657776)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657809)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657842)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712011)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712044)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712077)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712110)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712143)), pageIndex);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712176)), pageIndex);
            // From here the number columns take their second argument from their own IntConstants
            // entry instead of pageIndex. These six, and the three after the check columns, are
            // set one by one and do not follow the system setting.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712209)), IntConstants.Get(280832));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712240)), IntConstants.Get(280836));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701826)), IntConstants.Get(280840));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701851)), IntConstants.Get(280844));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657360)), IntConstants.Get(280848));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701878)), IntConstants.Get(280852));
            // Check columns receive only the field info; no further settings are passed.
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(701907)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(701928)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712285)), IntConstants.Get(280856));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712308)), IntConstants.Get(280860));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712335)), IntConstants.Get(280864));
            // This combo column uses another overload: its choices come from
            // Hr_Workday_Type.GetResultWordayType, called with GARRERIAMain, rather than from a
            // named table in DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(656948)), Hr_Workday_Type.GetResultWordayType(GARRERIAMain));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(668638)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(420723)));
            // The closing text columns keep the same two-flag pattern, each with its own pair of
            // IntConstants keys.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(280868) != 0, IntConstants.Get(280872) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(181588)), IntConstants.Get(280876) != 0, IntConstants.Get(280880) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3606)), IntConstants.Get(280884) != 0, IntConstants.Get(280888) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(280892) != 0, IntConstants.Get(280896) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(280900) != 0, IntConstants.Get(280904) != 0);
            // BindData runs only after every column above has been defined.
            grid.BindData();
            // The handler is attached after binding. The DevExpress grid view raises RowCellStyle
            // as cells are drawn, which lets ColorizeCell set each cell's appearance through the
            // event arguments. Because += adds rather than replaces, each run of BindGrid adds one
            // more subscription of ColorizeCell.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ColorizeCell);
        }
    }
}
