/*
 * Builds the column layout of the form's grid over the time-work data held by timeWorkBusiness,
 * then binds it and hooks a cell style handler. BindGrid first creates the grid from the business
 * object's data set, table and table name. It then gives each field, found through
 * DataObject.GetFieldInfo, an editor kind: text, number, date, date-time, check or multi-column
 * combo. Display settings come from IntConstants entries and, for many number columns, from
 * decimal places worked out by Hr_Time_Work_V4.GetDecimalPlaces against timeWorkBusiness's config
 * table. Only after every column is set is the grid bound and the handler attached to its view.
 */
using System.Data;


using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Menu;

using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.HR;

using Resources;


namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_List : FrmDataList
    {
        #region [ Binding Data ]
        /// <summary>
        /// Runs its steps in a fixed order: CreateGrid, then the column setters, then BindData,
        /// then the RowCellStyle subscription. It takes no arguments and returns nothing, and it
        /// works through the form's grid field. Field info for every column comes from DataObject,
        /// while the grid itself is created over timeWorkBusiness's data. Any new column setter
        /// belongs between CreateGrid and BindData so that it keeps this order.
        /// </summary>
        public void BindGrid()
        {
            // Declared without a value and assigned only at the config-table step further down.
            // Under C# definite assignment no statement may read it before that step. Any new
            // GetDecimalPlaces call that passes configTable therefore has to stay below that
            // assignment.
            DataTable configTable;
            // Runs before any setter, because the setters below configure columns of the grid
            // created here. The grid is created over whatever timeWorkBusiness's DataSet,
            // DataTable and TableName hold at the moment BindGrid runs.
            grid.CreateGrid(timeWorkBusiness.DataSet, timeWorkBusiness.DataTable, timeWorkBusiness.TableName);
            // The header check column is set before all other columns. Like the other check
            // setters in this method, it takes only the field info and no display flags.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(StringTable.Get(23236)));
            // Each text column gets two booleans, and each is true for any nonzero IntConstants
            // entry and false only for zero. For example, an entry of 1 or 5 gives true and an
            // entry of 0 gives false. The IntConstants keys grow in the order the calls appear,
            // mostly in steps of four. Each call reads its own pair of keys, so changing one entry
            // affects only that column.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(290736) != 0, IntConstants.Get(290740) != 0);
            // Date columns take field info only and pass no format. The date-time columns further
            // down differ, because each of them passes an explicit format string.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(284956)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(290744) != 0, IntConstants.Get(290748) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(290752) != 0, IntConstants.Get(290756) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(290760) != 0, IntConstants.Get(290764) != 0);
            // This number column passes an IntConstants entry straight through as an integer
            // instead of testing it against zero, so the value itself decides the setting. The
            // config-driven number columns further down get theirs from GetDecimalPlaces instead.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(659455)), IntConstants.Get(290768));
            // A run of ten text columns, all built the same way, with two zero-tested IntConstants
            // flags each.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123482)), IntConstants.Get(290772) != 0, IntConstants.Get(290776) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123509)), IntConstants.Get(290780) != 0, IntConstants.Get(290784) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123540)), IntConstants.Get(290788) != 0, IntConstants.Get(290792) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(286631)), IntConstants.Get(290796) != 0, IntConstants.Get(290800) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422047)), IntConstants.Get(290804) != 0, IntConstants.Get(290808) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422086)), IntConstants.Get(290812) != 0, IntConstants.Get(290816) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422125)), IntConstants.Get(290820) != 0, IntConstants.Get(290824) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49459)), IntConstants.Get(290828) != 0, IntConstants.Get(290832) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49438)), IntConstants.Get(290836) != 0, IntConstants.Get(290840) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49513)), IntConstants.Get(290844) != 0, IntConstants.Get(290848) != 0);
            // The rows for this multi-column combo come from a table in DataObject.DataSet found
            // by name. The field's own key string is passed again as the fourth argument, followed
            // by ComboComType.NameOnly and a zero-tested flag. DataTableCollection's string
            // indexer returns null when no table has that name, and SetComboMultiColumn then
            // receives that null.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(45140)), DataObject.DataSet.Tables[StringTable.Get(45111)], StringTable.Get(45169), StringTable.Get(45140), ComboComType.NameOnly, IntConstants.Get(290856) != 0);
            // Two further date columns, set up the same way as the first date column, with field
            // info only.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(26092)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1271)));
            // Seven text columns in a row, each with its own pair of zero-tested IntConstants
            // flags.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(290860) != 0, IntConstants.Get(290864) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(290868) != 0, IntConstants.Get(290872) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(290876) != 0, IntConstants.Get(290880) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(290884) != 0, IntConstants.Get(290888) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3536)), IntConstants.Get(290892) != 0, IntConstants.Get(290896) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25989)), IntConstants.Get(290900) != 0, IntConstants.Get(290904) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(81609)), IntConstants.Get(290908) != 0, IntConstants.Get(290912) != 0);
            // The fourth argument is the same key string that the text column on the previous line
            // uses for its field, while the field being set here has a different key. Its rows
            // come from another table in DataObject.DataSet, which is also found by name and may
            // therefore be null.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(711225)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(81626), StringTable.Get(81609), ComboComType.NameOnly, IntConstants.Get(290920) != 0);
            // This combo gets its items from Hr_Workday_Type.GetResultWordayType rather than from
            // a table in DataObject.DataSet, so its contents depend on GARRERIAMain and not on what
            // has been loaded into this form's data set.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(656948)), Hr_Workday_Type.GetResultWordayType(GARRERIAMain));
            // This text column's key string is passed again as the fourth argument of each of the
            // three combo columns that follow.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(59722)), IntConstants.Get(290924) != 0, IntConstants.Get(290928) != 0);
            // This combo and the next two share one table from DataObject.DataSet and the same two
            // column-key arguments. They differ only in their field key and their IntConstants
            // flag. A change to the shared table, or to either shared key string, reaches all
            // three columns at once.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(663643)), DataObject.DataSet.Tables[StringTable.Get(59753)], StringTable.Get(1137), StringTable.Get(59722), ComboComType.NameOnly, IntConstants.Get(290936) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(663678)), DataObject.DataSet.Tables[StringTable.Get(59753)], StringTable.Get(1137), StringTable.Get(59722), ComboComType.NameOnly, IntConstants.Get(290944) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(663713)), DataObject.DataSet.Tables[StringTable.Get(59753)], StringTable.Get(1137), StringTable.Get(59722), ComboComType.NameOnly, IntConstants.Get(290952) != 0);
            // These four date-time columns pass one shared format string. Changing that
            // StringTable entry changes the format of all four together.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(657875)), StringTable.Get(300616));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(657902)), StringTable.Get(300616));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(657931)), StringTable.Get(300616));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(657958)), StringTable.Get(300616));
            // Three number columns whose settings come straight from IntConstants values. They do
            // not depend on configTable, which is not yet assigned at this point.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712209)), IntConstants.Get(290956));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712240)), IntConstants.Get(290960));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720201)), IntConstants.Get(290964));
            // Read once here and reused by every GetDecimalPlaces call that follows. All
            // config-driven columns in this method therefore see the same config table, the one
            // timeWorkBusiness.mHr_Time_Work_Config held at this moment.
            configTable = timeWorkBusiness.mHr_Time_Work_Config.DataTable;
            // The decimal places for this column come from Hr_Time_Work_V4.GetDecimalPlaces, which
            // receives a key string, a flag that is true for any nonzero IntConstants entry, and
            // configTable. Its result becomes the column's setting. In most calls of this form the
            // key passed matches the string this column uses for its field info.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701826)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701826), IntConstants.Get(290968) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701851)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701851), IntConstants.Get(290972) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657360)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701851), IntConstants.Get(290976) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701878)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701851), IntConstants.Get(290980) != 0, configTable));
            // Two plain check columns placed among the number columns. Like every check setter
            // here, they take no flags and no format.
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(701907)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(701928)));
            // Five number columns go back to fixed IntConstants values. They ignore configTable
            // even though it has already been assigned at this point.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720240)), IntConstants.Get(290984));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720273)), IntConstants.Get(290988));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712285)), IntConstants.Get(290992));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712308)), IntConstants.Get(290996));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712335)), IntConstants.Get(291000));
            // From here a long run of number columns uses GetDecimalPlaces again, and each call
            // has the same shape: a key string, a zero test on an IntConstants entry, and
            // configTable. A column added to this run would copy that shape and take its own
            // IntConstants key.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(677604)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(677604), IntConstants.Get(291004) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657387)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(657387), IntConstants.Get(291008) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720310)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720310), IntConstants.Get(291012) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720335)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720335), IntConstants.Get(291016) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720360)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720360), IntConstants.Get(291020) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720385)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720385), IntConstants.Get(291024) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720410)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720410), IntConstants.Get(291028) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720435)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720435), IntConstants.Get(291032) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720460)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720460), IntConstants.Get(291036) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720485)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720485), IntConstants.Get(291040) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720510)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720510), IntConstants.Get(291044) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720535)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720535), IntConstants.Get(291048) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720560)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720560), IntConstants.Get(291052) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720585)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720585), IntConstants.Get(291056) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720610)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720610), IntConstants.Get(291060) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720635)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720635), IntConstants.Get(291064) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720660)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720660), IntConstants.Get(291068) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720685)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720685), IntConstants.Get(291072) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720710)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720710), IntConstants.Get(291076) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720735)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720735), IntConstants.Get(291080) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720760)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720760), IntConstants.Get(291084) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720789)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720789), IntConstants.Get(291088) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720818)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720818), IntConstants.Get(291092) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720847)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720847), IntConstants.Get(291096) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720876)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720876), IntConstants.Get(291100) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720905)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720905), IntConstants.Get(291104) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720934)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720934), IntConstants.Get(291108) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720963)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720963), IntConstants.Get(291112) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720992)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(720992), IntConstants.Get(291116) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721021)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721021), IntConstants.Get(291120) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721050)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721050), IntConstants.Get(291124) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721079)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721079), IntConstants.Get(291128) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721108)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721108), IntConstants.Get(291132) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721137)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721137), IntConstants.Get(291136) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721166)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721166), IntConstants.Get(291140) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721195)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721195), IntConstants.Get(291144) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721224)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721224), IntConstants.Get(291148) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721253)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721253), IntConstants.Get(291152) != 0, configTable));
            // Three more number columns take their setting straight from IntConstants, which
            // breaks the config-driven run.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721282)), IntConstants.Get(291156));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721313)), IntConstants.Get(291160));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721344)), IntConstants.Get(291164));
            // The config-driven number columns resume. Each makes one GetDecimalPlaces call
            // against configTable, so every run of BindGrid repeats one such call per column.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(700954)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(700954), IntConstants.Get(291168) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(700965)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(700965), IntConstants.Get(291172) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(700976)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(700976), IntConstants.Get(291176) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(700987)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(700987), IntConstants.Get(291180) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(700998)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(700998), IntConstants.Get(291184) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701009)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701009), IntConstants.Get(291188) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701020)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701020), IntConstants.Get(291192) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701031)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701031), IntConstants.Get(291196) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701042)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701042), IntConstants.Get(291200) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701053)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701053), IntConstants.Get(291204) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701064)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701064), IntConstants.Get(291208) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701075)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701075), IntConstants.Get(291212) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701086)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701086), IntConstants.Get(291216) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701097)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701097), IntConstants.Get(291220) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701108)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701108), IntConstants.Get(291224) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701119)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701119), IntConstants.Get(291228) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701130)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701130), IntConstants.Get(291232) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701141)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(701141), IntConstants.Get(291236) != 0, configTable));
            // The same pattern continues. Each call tests its own IntConstants entry for the flag,
            // so switching one entry between zero and nonzero changes only that one column's
            // GetDecimalPlaces call.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721375)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721375), IntConstants.Get(291240) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721394)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721394), IntConstants.Get(291244) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721413)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721413), IntConstants.Get(291248) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721432)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721432), IntConstants.Get(291252) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721451)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721451), IntConstants.Get(291256) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721470)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721470), IntConstants.Get(291260) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721489)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721489), IntConstants.Get(291264) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721508)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721508), IntConstants.Get(291268) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721527)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721527), IntConstants.Get(291272) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721546)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721546), IntConstants.Get(291276) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721565)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721565), IntConstants.Get(291280) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721584)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721584), IntConstants.Get(291284) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721603)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721603), IntConstants.Get(291288) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721622)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721622), IntConstants.Get(291292) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721641)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721641), IntConstants.Get(291296) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721660)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721660), IntConstants.Get(291300) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721679)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721679), IntConstants.Get(291304) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721698)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721698), IntConstants.Get(291308) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721717)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721717), IntConstants.Get(291312) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721740)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721740), IntConstants.Get(291316) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721763)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721763), IntConstants.Get(291320) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721786)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721786), IntConstants.Get(291324) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721809)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721809), IntConstants.Get(291328) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721832)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721832), IntConstants.Get(291332) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721855)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721855), IntConstants.Get(291336) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721878)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721878), IntConstants.Get(291340) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721901)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721901), IntConstants.Get(291344) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721924)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721924), IntConstants.Get(291348) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721947)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721947), IntConstants.Get(291352) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721970)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721970), IntConstants.Get(291356) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721993)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(721993), IntConstants.Get(291360) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(722016)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(722016), IntConstants.Get(291364) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(722039)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(722039), IntConstants.Get(291368) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(722062)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(722062), IntConstants.Get(291372) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(722085)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(722085), IntConstants.Get(291376) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(722108)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(722108), IntConstants.Get(291380) != 0, configTable));
            // The key strings in this block are not in ascending StringTable order. The columns
            // are set in the order written, not in any sorted order.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(663750)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(663750), IntConstants.Get(291384) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(663773)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(663773), IntConstants.Get(291388) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(663871)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(663871), IntConstants.Get(291392) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(663798)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(663798), IntConstants.Get(291396) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(663825)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(663825), IntConstants.Get(291400) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(663846)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(663846), IntConstants.Get(291404) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(723804)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(723804), IntConstants.Get(291408) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(723841)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(723841), IntConstants.Get(291412) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(723876)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(723876), IntConstants.Get(291416) != 0, configTable));
            // Another unbroken block of config-driven number columns, with no text, date or check
            // column between them until the text block below.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203337)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203337), IntConstants.Get(291420) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203348)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203348), IntConstants.Get(291424) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203359)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203359), IntConstants.Get(291428) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203370)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203370), IntConstants.Get(291432) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203381)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203381), IntConstants.Get(291436) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203392)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203392), IntConstants.Get(291440) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203403)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203403), IntConstants.Get(291444) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203414)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203414), IntConstants.Get(291448) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203425)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203425), IntConstants.Get(291452) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203436)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203436), IntConstants.Get(291456) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203447)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203447), IntConstants.Get(291460) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203458)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203458), IntConstants.Get(291464) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203469)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203469), IntConstants.Get(291468) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203480)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203480), IntConstants.Get(291472) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203491)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203491), IntConstants.Get(291476) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203502)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203502), IntConstants.Get(291480) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203513)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203513), IntConstants.Get(291484) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203524)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203524), IntConstants.Get(291488) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293918)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(293918), IntConstants.Get(291492) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293929)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(293929), IntConstants.Get(291496) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293940)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(293940), IntConstants.Get(291500) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293951)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(293951), IntConstants.Get(291504) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293962)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(293962), IntConstants.Get(291508) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293973)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(293973), IntConstants.Get(291512) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293984)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(293984), IntConstants.Get(291516) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293995)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(293995), IntConstants.Get(291520) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(294006)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(294006), IntConstants.Get(291524) != 0, configTable));
            // A block of text columns, each with two zero-tested IntConstants flags. None of these
            // touch configTable or GetDecimalPlaces.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(306366)), IntConstants.Get(291528) != 0, IntConstants.Get(291532) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(306389)), IntConstants.Get(291536) != 0, IntConstants.Get(291540) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(306412)), IntConstants.Get(291544) != 0, IntConstants.Get(291548) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(306435)), IntConstants.Get(291552) != 0, IntConstants.Get(291556) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(306458)), IntConstants.Get(291560) != 0, IntConstants.Get(291564) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(421605)), IntConstants.Get(291568) != 0, IntConstants.Get(291572) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(421628)), IntConstants.Get(291576) != 0, IntConstants.Get(291580) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(368464)), IntConstants.Get(291584) != 0, IntConstants.Get(291588) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(368487)), IntConstants.Get(291592) != 0, IntConstants.Get(291596) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(723903)), IntConstants.Get(291600) != 0, IntConstants.Get(291604) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(723926)), IntConstants.Get(291608) != 0, IntConstants.Get(291612) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(723949)), IntConstants.Get(291616) != 0, IntConstants.Get(291620) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(723972)), IntConstants.Get(291624) != 0, IntConstants.Get(291628) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(723995)), IntConstants.Get(291632) != 0, IntConstants.Get(291636) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724018)), IntConstants.Get(291640) != 0, IntConstants.Get(291644) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724041)), IntConstants.Get(291648) != 0, IntConstants.Get(291652) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724064)), IntConstants.Get(291656) != 0, IntConstants.Get(291660) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724087)), IntConstants.Get(291664) != 0, IntConstants.Get(291668) != 0);
            // Config-driven number columns again after the text block. configTable is still the
            // table that was read at the single assignment above.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203535)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203535), IntConstants.Get(291672) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203550)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203550), IntConstants.Get(291676) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203565)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203565), IntConstants.Get(291680) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203580)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203580), IntConstants.Get(291684) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203595)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203595), IntConstants.Get(291688) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203610)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203610), IntConstants.Get(291692) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203625)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203625), IntConstants.Get(291696) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203640)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203640), IntConstants.Get(291700) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203655)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(203655), IntConstants.Get(291704) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383068)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(383068), IntConstants.Get(291708) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383083)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(383083), IntConstants.Get(291712) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383098)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(383098), IntConstants.Get(291716) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383113)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(383113), IntConstants.Get(291720) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383128)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(383128), IntConstants.Get(291724) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383143)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(383143), IntConstants.Get(291728) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383158)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(383158), IntConstants.Get(291732) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383173)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(383173), IntConstants.Get(291736) != 0, configTable));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383188)), Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(383188), IntConstants.Get(291740) != 0, configTable));
            // Text columns laid out like the earlier text block, with two flags each that are true
            // only for nonzero IntConstants entries.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203670)), IntConstants.Get(291744) != 0, IntConstants.Get(291748) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203691)), IntConstants.Get(291752) != 0, IntConstants.Get(291756) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203712)), IntConstants.Get(291760) != 0, IntConstants.Get(291764) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203733)), IntConstants.Get(291768) != 0, IntConstants.Get(291772) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203754)), IntConstants.Get(291776) != 0, IntConstants.Get(291780) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203775)), IntConstants.Get(291784) != 0, IntConstants.Get(291788) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203796)), IntConstants.Get(291792) != 0, IntConstants.Get(291796) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203817)), IntConstants.Get(291800) != 0, IntConstants.Get(291804) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203838)), IntConstants.Get(291808) != 0, IntConstants.Get(291812) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724110)), IntConstants.Get(291816) != 0, IntConstants.Get(291820) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724131)), IntConstants.Get(291824) != 0, IntConstants.Get(291828) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724152)), IntConstants.Get(291832) != 0, IntConstants.Get(291836) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724173)), IntConstants.Get(291840) != 0, IntConstants.Get(291844) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724194)), IntConstants.Get(291848) != 0, IntConstants.Get(291852) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724215)), IntConstants.Get(291856) != 0, IntConstants.Get(291860) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724236)), IntConstants.Get(291864) != 0, IntConstants.Get(291868) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724257)), IntConstants.Get(291872) != 0, IntConstants.Get(291876) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724278)), IntConstants.Get(291880) != 0, IntConstants.Get(291884) != 0);
            // Five date columns in a row, each taking field info only.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(294017)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(294038)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(294059)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(294080)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(294101)));
            // Five check columns in a row, again with field info only and no flags.
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(203859)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(203880)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(203901)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(203922)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(203943)));
            // The closing columns mix text, date and check setters. Each one follows the same
            // argument shape as other columns of its kind earlier in the method.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(291888) != 0, IntConstants.Get(291892) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4606)), IntConstants.Get(291896) != 0, IntConstants.Get(291900) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4639)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4662)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4689)), IntConstants.Get(291904) != 0, IntConstants.Get(291908) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(722131)), IntConstants.Get(291912) != 0, IntConstants.Get(291916) != 0);
            // A single check column placed among the closing text columns.
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(420723)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(291920) != 0, IntConstants.Get(291924) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3606)), IntConstants.Get(291928) != 0, IntConstants.Get(291932) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(291936) != 0, IntConstants.Get(291940) != 0);
            // Called only after every column setter, so the grid is bound once all column settings
            // have been applied. Running BindGrid again repeats CreateGrid and every setter before
            // reaching this step.
            grid.BindData();
            // Attaches OnRowCellStyle to the view after binding. A C# event keeps every
            // subscription, so if BindGrid runs more than once against the same view, the handler
            // is attached once per run. It then runs once per attachment each time the event is
            // raised.
            grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(OnRowCellStyle);
        }
        #endregion

    }
}
