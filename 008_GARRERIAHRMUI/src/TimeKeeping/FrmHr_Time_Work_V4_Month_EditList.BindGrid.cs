/*
 * Sets up the columns of this form's editable grid and then binds it. BindGrid first builds the
 * grid from timeWorkBusiness's data set and table, then gives each field an editor kind: check
 * header, text, date, date-time, number, multi-column combo or check box. Field names, format
 * strings and per-column settings are never written inline; they are fetched by integer key from
 * StringTable and IntConstants. Most number columns get their int setting from the time-work
 * configuration table through Hr_Time_Work_V4.GetDecimalPlaces. Two date fields change editor kind
 * with the customer set on GARRERIAMain, and three event handlers are attached once binding is
 * done.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.HR;
using StringTable = Resources.StringTable;
using IntConstants = Resources.IntConstants;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList : FrmDataEditList
    {
        /// <summary>
        /// Works in one fixed sequence: create the grid, declare every column, bind the data,
        /// subscribe to events. Every column setter is called between CreateGrid and BindData, so a
        /// new column belongs in that span. Each setter receives the descriptor that
        /// DataObject.GetFieldInfo returns for a field name read from StringTable.
        /// </summary>
        public void BindGrid()
        {
            // Turns an integer constant into a boolean, counting any nonzero value as true. A
            // stored 0 gives false, while 1 or -1 both give true. Every bool argument in this
            // method comes through here: both settings of each text column, the trailing argument
            // of most combos, and the flag given to DecimalPlaces.
            bool Flag(int id) => IntConstants.Get(id) != 0;
            // Reads the field name under keyId and turns the constant under flagId into a bool
            // through Flag. It then asks Hr_Time_Work_V4.GetDecimalPlaces for a value based on the
            // rows of timeWorkBusiness.mHr_Time_Work_Config.DataTable, and casts the result to int
            // for SetNumberColumn. Nothing is cached, so each call reads that table afresh, and
            // the result depends on its rows at the moment BindGrid runs. The key passed need not
            // be the column's own name, and several calls below use another column's key.
            int DecimalPlaces(int keyId, int flagId) => (int)Hr_Time_Work_V4.GetDecimalPlaces(StringTable.Get(keyId), Flag(flagId), timeWorkBusiness.mHr_Time_Work_Config.DataTable);

            // Builds the grid from timeWorkBusiness's DataSet, DataTable and TableName before any
            // column is declared, and every setter below then works on this grid. The rows come
            // from timeWorkBusiness, while every column descriptor and every combo lookup table
            // comes from DataObject.
            grid.CreateGrid(timeWorkBusiness.DataSet, timeWorkBusiness.DataTable, timeWorkBusiness.TableName);
            // SetCheckHeaderColumn is used only for this first field. All later check-box fields
            // use SetCheckColumn instead.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(StringTable.Get(23236)));
            // Each text column reads two settings from consecutive constant keys four apart, here
            // 286220 and 286224. The flag keys in this method rise in step with the order in which
            // columns are declared, so a column inserted into the sequence needs its own keys
            // rather than a neighbour's.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), Flag(286220), Flag(286224));
            // Every SetDateColumn call in this method passes two empty strings after the field
            // descriptor.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(284956)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(420688)), Flag(286228), Flag(286232));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), Flag(286236), Flag(286240));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), Flag(286244), Flag(286248));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300911)), Flag(286252), Flag(286256));
            // The int argument here comes straight from IntConstants. Most number columns further
            // down take the same argument from DecimalPlaces, and therefore from the configuration
            // rows.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(659455)), IntConstants.Get(286260));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123482)), Flag(286264), Flag(286268));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123509)), Flag(286272), Flag(286276));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123540)), Flag(286280), Flag(286284));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(286631)), Flag(286288), Flag(286292));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422047)), Flag(286296), Flag(286300));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422086)), Flag(286304), Flag(286308));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422125)), Flag(286312), Flag(286316));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49459)), Flag(286320), Flag(286324));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49438)), Flag(286328), Flag(286332));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(49513)), Flag(286336), Flag(286340));
            // The combo's rows come from a table that DataObject's data set holds under a
            // StringTable name, and the next two string keys name the columns of that table it
            // uses. The fourth key, 45140, is the same name as the field this column edits. The
            // trailing bool comes from Flag, like the text-column settings.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(45140)), DataObject.DataSet.Tables[StringTable.Get(45111)], StringTable.Get(45169), StringTable.Get(45140), ComboComType.NameOnly, Flag(286348));

            // These two date fields sit between the first combo and the next run of text columns.
            // They use the same empty-string arguments as every other date column.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(26092)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1271)), "", "");
            // Seven text columns follow, each with its own pair of flag keys counting on from
            // 286352.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), Flag(286352), Flag(286356));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), Flag(286360), Flag(286364));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), Flag(286368), Flag(286372));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), Flag(286376), Flag(286380));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3536)), Flag(286384), Flag(286388));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25989)), Flag(286392), Flag(286396));
            // The field named here reappears as the fourth argument of the combo on the next line.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(81609)), Flag(286400), Flag(286404));
            // The fourth key, 81609, is the field of the text column just above, so that text
            // column and this combo refer to one field name. The combo's own field key, 711225,
            // differs from both, and its rows come from another table in DataObject's data set.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(711225)), DataObject.DataSet.Tables[StringTable.Get(80977)], StringTable.Get(81626), StringTable.Get(81609), ComboComType.NameOnly, Flag(286412));
            // This is the only combo that gets its list from a method,
            // Hr_Workday_Type.GetResultWordayType called with GARRERIAMain, instead of a table in
            // DataObject's data set. It passes no column names, no ComboComType and no flag.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(656948)), Hr_Workday_Type.GetResultWordayType(GARRERIAMain));
            // This text field, key 59722, is named as the fourth argument of each of the three
            // combos that follow.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(59722)), Flag(286416), Flag(286420));
            // These three combos share one lookup table, 59753, and the same two column keys, 1137
            // and 59722. They differ only in the field they edit and in their flag keys, 286428,
            // 286436 and 286444.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(663643)), DataObject.DataSet.Tables[StringTable.Get(59753)], StringTable.Get(1137), StringTable.Get(59722), ComboComType.NameOnly, Flag(286428));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(663678)), DataObject.DataSet.Tables[StringTable.Get(59753)], StringTable.Get(1137), StringTable.Get(59722), ComboComType.NameOnly, Flag(286436));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(663713)), DataObject.DataSet.Tables[StringTable.Get(59753)], StringTable.Get(1137), StringTable.Get(59722), ComboComType.NameOnly, Flag(286444));

            // All four date-time columns here use the one format string under key 300616, as do
            // the two customer-dependent date-time columns near the end. Changing that StringTable
            // entry changes all six.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(657875)), StringTable.Get(300616));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(657902)), StringTable.Get(300616));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(657931)), StringTable.Get(300616));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(657958)), StringTable.Get(300616));

            // These first three number columns take fixed constants. From the fourth column on,
            // the value is looked up through DecimalPlaces.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712209)), IntConstants.Get(286448));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712240)), IntConstants.Get(286452));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720201)), IntConstants.Get(286456));
            // This column passes its own name key together with a flag key to DecimalPlaces: it
            // looks up 701826 with the flag stored under 286460.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701826)), DecimalPlaces(701826, 286460));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701851)), DecimalPlaces(701851, 286464));
            // This column has its own field key, 657360, yet it passes 701851 to DecimalPlaces,
            // the key of the column above. Its value is therefore looked up under that other name,
            // and only the flag key, 286468, is its own. The next column, 701878, does the same
            // with flag key 286472.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657360)), DecimalPlaces(701851, 286468));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701878)), DecimalPlaces(701851, 286472));
            // Two check-box columns. SetCheckColumn takes only the field descriptor, so these
            // fields have no per-column constant.
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(701907)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(701928)));

            // Five columns with fixed constants from IntConstants, 286476 to 286492, before the
            // int argument returns to DecimalPlaces.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720240)), IntConstants.Get(286476));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720273)), IntConstants.Get(286480));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712285)), IntConstants.Get(286484));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712308)), IntConstants.Get(286488));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(712335)), IntConstants.Get(286492));
            // A long run starts here in which each column passes its own name key to
            // DecimalPlaces, paired with a flag key that rises by four each line: 677604 with
            // 286496, 657387 with 286500, 720310 with 286504, and so on.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(677604)), DecimalPlaces(677604, 286496));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(657387)), DecimalPlaces(657387, 286500));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720310)), DecimalPlaces(720310, 286504));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720335)), DecimalPlaces(720335, 286508));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720360)), DecimalPlaces(720360, 286512));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720385)), DecimalPlaces(720385, 286516));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720410)), DecimalPlaces(720410, 286520));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720435)), DecimalPlaces(720435, 286524));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720460)), DecimalPlaces(720460, 286528));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720485)), DecimalPlaces(720485, 286532));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720510)), DecimalPlaces(720510, 286536));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720535)), DecimalPlaces(720535, 286540));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720560)), DecimalPlaces(720560, 286544));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720585)), DecimalPlaces(720585, 286548));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720610)), DecimalPlaces(720610, 286552));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720635)), DecimalPlaces(720635, 286556));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720660)), DecimalPlaces(720660, 286560));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720685)), DecimalPlaces(720685, 286564));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720710)), DecimalPlaces(720710, 286568));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720735)), DecimalPlaces(720735, 286572));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720760)), DecimalPlaces(720760, 286576));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720789)), DecimalPlaces(720789, 286580));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720818)), DecimalPlaces(720818, 286584));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720847)), DecimalPlaces(720847, 286588));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720876)), DecimalPlaces(720876, 286592));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720905)), DecimalPlaces(720905, 286596));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720934)), DecimalPlaces(720934, 286600));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720963)), DecimalPlaces(720963, 286604));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(720992)), DecimalPlaces(720992, 286608));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721021)), DecimalPlaces(721021, 286612));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721050)), DecimalPlaces(721050, 286616));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721079)), DecimalPlaces(721079, 286620));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721108)), DecimalPlaces(721108, 286624));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721137)), DecimalPlaces(721137, 286628));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721166)), DecimalPlaces(721166, 286632));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721195)), DecimalPlaces(721195, 286636));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721224)), DecimalPlaces(721224, 286640));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721253)), DecimalPlaces(721253, 286644));
            // Three columns with fixed constants, 286648 to 286656, interrupt the run of columns
            // whose values come from the configuration.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721282)), IntConstants.Get(286648));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721313)), IntConstants.Get(286652));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721344)), IntConstants.Get(286656));
            // The DecimalPlaces pattern resumes with each column's own key, and the flag keys keep
            // counting up by four from 286660.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(700954)), DecimalPlaces(700954, 286660));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(700965)), DecimalPlaces(700965, 286664));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(700976)), DecimalPlaces(700976, 286668));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(700987)), DecimalPlaces(700987, 286672));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(700998)), DecimalPlaces(700998, 286676));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701009)), DecimalPlaces(701009, 286680));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701020)), DecimalPlaces(701020, 286684));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701031)), DecimalPlaces(701031, 286688));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701042)), DecimalPlaces(701042, 286692));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701053)), DecimalPlaces(701053, 286696));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701064)), DecimalPlaces(701064, 286700));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701075)), DecimalPlaces(701075, 286704));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701086)), DecimalPlaces(701086, 286708));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701097)), DecimalPlaces(701097, 286712));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701108)), DecimalPlaces(701108, 286716));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701119)), DecimalPlaces(701119, 286720));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701130)), DecimalPlaces(701130, 286724));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(701141)), DecimalPlaces(701141, 286728));

            // A second long run of number columns, each passing its own name key to DecimalPlaces.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721375)), DecimalPlaces(721375, 286732));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721394)), DecimalPlaces(721394, 286736));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721413)), DecimalPlaces(721413, 286740));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721432)), DecimalPlaces(721432, 286744));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721451)), DecimalPlaces(721451, 286748));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721470)), DecimalPlaces(721470, 286752));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721489)), DecimalPlaces(721489, 286756));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721508)), DecimalPlaces(721508, 286760));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721527)), DecimalPlaces(721527, 286764));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721546)), DecimalPlaces(721546, 286768));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721565)), DecimalPlaces(721565, 286772));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721584)), DecimalPlaces(721584, 286776));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721603)), DecimalPlaces(721603, 286780));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721622)), DecimalPlaces(721622, 286784));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721641)), DecimalPlaces(721641, 286788));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721660)), DecimalPlaces(721660, 286792));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721679)), DecimalPlaces(721679, 286796));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721698)), DecimalPlaces(721698, 286800));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721717)), DecimalPlaces(721717, 286804));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721740)), DecimalPlaces(721740, 286808));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721763)), DecimalPlaces(721763, 286812));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721786)), DecimalPlaces(721786, 286816));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721809)), DecimalPlaces(721809, 286820));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721832)), DecimalPlaces(721832, 286824));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721855)), DecimalPlaces(721855, 286828));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721878)), DecimalPlaces(721878, 286832));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721901)), DecimalPlaces(721901, 286836));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721924)), DecimalPlaces(721924, 286840));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721947)), DecimalPlaces(721947, 286844));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721970)), DecimalPlaces(721970, 286848));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(721993)), DecimalPlaces(721993, 286852));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(722016)), DecimalPlaces(722016, 286856));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(722039)), DecimalPlaces(722039, 286860));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(722062)), DecimalPlaces(722062, 286864));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(722085)), DecimalPlaces(722085, 286868));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(722108)), DecimalPlaces(722108, 286872));
            // In this group the field keys are out of ascending order, with 663871 before 663798.
            // Each column still passes its own key, so every lookup matches its field.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(663750)), DecimalPlaces(663750, 286876));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(663773)), DecimalPlaces(663773, 286880));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(663871)), DecimalPlaces(663871, 286884));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(663798)), DecimalPlaces(663798, 286888));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(663825)), DecimalPlaces(663825, 286892));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(663846)), DecimalPlaces(663846, 286896));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(723804)), DecimalPlaces(723804, 286900));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(723841)), DecimalPlaces(723841, 286904));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(723876)), DecimalPlaces(723876, 286908));

            // First of two parallel blocks of 27 number columns each. In this block every column
            // looks up its value under its own key, from 203337 through 203524 and then from
            // 293918 through 294006.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203337)), DecimalPlaces(203337, 286912));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203348)), DecimalPlaces(203348, 286916));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203359)), DecimalPlaces(203359, 286920));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203370)), DecimalPlaces(203370, 286924));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203381)), DecimalPlaces(203381, 286928));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203392)), DecimalPlaces(203392, 286932));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203403)), DecimalPlaces(203403, 286936));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203414)), DecimalPlaces(203414, 286940));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203425)), DecimalPlaces(203425, 286944));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203436)), DecimalPlaces(203436, 286948));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203447)), DecimalPlaces(203447, 286952));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203458)), DecimalPlaces(203458, 286956));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203469)), DecimalPlaces(203469, 286960));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203480)), DecimalPlaces(203480, 286964));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203491)), DecimalPlaces(203491, 286968));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203502)), DecimalPlaces(203502, 286972));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203513)), DecimalPlaces(203513, 286976));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203524)), DecimalPlaces(203524, 286980));
            // The second key range of the first parallel block starts here. Its nine keys, 293918
            // to 294006, are the ones the last nine columns of the next block borrow.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293918)), DecimalPlaces(293918, 286984));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293929)), DecimalPlaces(293929, 286988));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293940)), DecimalPlaces(293940, 286992));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293951)), DecimalPlaces(293951, 286996));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293962)), DecimalPlaces(293962, 287000));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293973)), DecimalPlaces(293973, 287004));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293984)), DecimalPlaces(293984, 287008));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(293995)), DecimalPlaces(293995, 287012));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(294006)), DecimalPlaces(294006, 287016));

            // Second parallel block. Each column has its own field key, 302853 upward and then
            // 322106 upward, but passes DecimalPlaces the key of its counterpart in the block
            // above, in the same order: 302853 uses 203337 and 303040 uses 203524. Its flag key,
            // 287020 here, is still its own. Adding, removing or reordering a column in either
            // block means keeping this one-to-one pairing lined up.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302853)), DecimalPlaces(203337, 287020));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302864)), DecimalPlaces(203348, 287024));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302875)), DecimalPlaces(203359, 287028));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302886)), DecimalPlaces(203370, 287032));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302897)), DecimalPlaces(203381, 287036));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302908)), DecimalPlaces(203392, 287040));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302919)), DecimalPlaces(203403, 287044));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302930)), DecimalPlaces(203414, 287048));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302941)), DecimalPlaces(203425, 287052));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302952)), DecimalPlaces(203436, 287056));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302963)), DecimalPlaces(203447, 287060));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302974)), DecimalPlaces(203458, 287064));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302985)), DecimalPlaces(203469, 287068));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(302996)), DecimalPlaces(203480, 287072));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(303007)), DecimalPlaces(203491, 287076));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(303018)), DecimalPlaces(203502, 287080));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(303029)), DecimalPlaces(203513, 287084));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(303040)), DecimalPlaces(203524, 287088));
            // The pairing continues across the jump in keys: this column, 322106, reads its value
            // under 293918, the first key of the second range above.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(322106)), DecimalPlaces(293918, 287092));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(322117)), DecimalPlaces(293929, 287096));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(322128)), DecimalPlaces(293940, 287100));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(322139)), DecimalPlaces(293951, 287104));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(322150)), DecimalPlaces(293962, 287108));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(322161)), DecimalPlaces(293973, 287112));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(322172)), DecimalPlaces(293984, 287116));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(322183)), DecimalPlaces(293995, 287120));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(322194)), DecimalPlaces(294006, 287124));

            // Eighteen text columns, each reading its two bool settings from its own pair of flag
            // keys, starting at 287128 and 287132.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(306366)), Flag(287128), Flag(287132));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(306389)), Flag(287136), Flag(287140));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(306412)), Flag(287144), Flag(287148));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(306435)), Flag(287152), Flag(287156));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(306458)), Flag(287160), Flag(287164));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(421605)), Flag(287168), Flag(287172));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(421628)), Flag(287176), Flag(287180));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(368464)), Flag(287184), Flag(287188));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(368487)), Flag(287192), Flag(287196));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(723903)), Flag(287200), Flag(287204));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(723926)), Flag(287208), Flag(287212));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(723949)), Flag(287216), Flag(287220));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(723972)), Flag(287224), Flag(287228));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(723995)), Flag(287232), Flag(287236));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724018)), Flag(287240), Flag(287244));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724041)), Flag(287248), Flag(287252));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724064)), Flag(287256), Flag(287260));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724087)), Flag(287264), Flag(287268));

            // Eighteen number columns, each looking up its value under its own key together with
            // flag keys that start at 287272.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203535)), DecimalPlaces(203535, 287272));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203550)), DecimalPlaces(203550, 287276));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203565)), DecimalPlaces(203565, 287280));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203580)), DecimalPlaces(203580, 287284));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203595)), DecimalPlaces(203595, 287288));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203610)), DecimalPlaces(203610, 287292));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203625)), DecimalPlaces(203625, 287296));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203640)), DecimalPlaces(203640, 287300));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203655)), DecimalPlaces(203655, 287304));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383068)), DecimalPlaces(383068, 287308));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383083)), DecimalPlaces(383083, 287312));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383098)), DecimalPlaces(383098, 287316));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383113)), DecimalPlaces(383113, 287320));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383128)), DecimalPlaces(383128, 287324));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383143)), DecimalPlaces(383143, 287328));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383158)), DecimalPlaces(383158, 287332));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383173)), DecimalPlaces(383173, 287336));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(383188)), DecimalPlaces(383188, 287340));

            // Another eighteen text columns, with flag keys continuing from 287344.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203670)), Flag(287344), Flag(287348));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203691)), Flag(287352), Flag(287356));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203712)), Flag(287360), Flag(287364));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203733)), Flag(287368), Flag(287372));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203754)), Flag(287376), Flag(287380));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203775)), Flag(287384), Flag(287388));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203796)), Flag(287392), Flag(287396));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203817)), Flag(287400), Flag(287404));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(203838)), Flag(287408), Flag(287412));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724110)), Flag(287416), Flag(287420));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724131)), Flag(287424), Flag(287428));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724152)), Flag(287432), Flag(287436));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724173)), Flag(287440), Flag(287444));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724194)), Flag(287448), Flag(287452));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724215)), Flag(287456), Flag(287460));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724236)), Flag(287464), Flag(287468));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724257)), Flag(287472), Flag(287476));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724278)), Flag(287480), Flag(287484));
            // Compares the customer set on GARRERIAMain, cast to int, with the constant under
            // 287488. On a match, the next two fields get date-time editors with the shared format
            // string. For any other customer they get plain date columns. Only these two fields
            // depend on the customer; the three date columns after the branch are the same either
            // way.
            if ((int)GARRERIAMain.Customer == IntConstants.Get(287488))
            {
                // Uses the same StringTable format key, 300616, as the four date-time columns
                // declared earlier.
                grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(294017)), StringTable.Get(300616));
                grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(294038)), StringTable.Get(300616));
            }
            else
            {
                // For other customers the two fields use SetDateColumn with the same empty-string
                // arguments as every other date column.
                grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(294017)), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(294038)), "", "");
            }
            // These three date columns are declared whatever the customer, and their keys continue
            // the sequence of the two fields above.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(294059)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(294080)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(294101)), "", "");

            // Five check-box columns with no further settings.
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(203859)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(203880)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(203901)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(203922)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(203943)));

            // A short mixed group of text, date and check-box fields, with text flag keys
            // continuing from 287492.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), Flag(287492), Flag(287496));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4606)), Flag(287500), Flag(287504));
            // The two date fields in this group use the same empty-string arguments as every other
            // date column.
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4639)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4662)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4689)), Flag(287508), Flag(287512));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(722131)), Flag(287516), Flag(287520));
            // A single check-box column ends the mixed group.
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(420723)));

            // The last run of 28 text columns, each with its own pair of flag keys from 287524 up
            // to 287744. The field keys are not in ascending order.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), Flag(287524), Flag(287528));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3606)), Flag(287532), Flag(287536));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), Flag(287540), Flag(287544));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403794)), Flag(287548), Flag(287552));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403895)), Flag(287556), Flag(287560));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403996)), Flag(287564), Flag(287568));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(404097)), Flag(287572), Flag(287576));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422203)), Flag(287580), Flag(287584));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422230)), Flag(287588), Flag(287592));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403821)), Flag(287596), Flag(287600));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422319)), Flag(287604), Flag(287608));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403852)), Flag(287612), Flag(287616));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403922)), Flag(287620), Flag(287624));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422356)), Flag(287628), Flag(287632));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403953)), Flag(287636), Flag(287640));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(404023)), Flag(287644), Flag(287648));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422393)), Flag(287652), Flag(287656));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(404054)), Flag(287660), Flag(287664));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(404124)), Flag(287668), Flag(287672));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422430)), Flag(287676), Flag(287680));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422541)), Flag(287684), Flag(287688));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422257)), Flag(287692), Flag(287696));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422467)), Flag(287700), Flag(287704));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422584)), Flag(287708), Flag(287712));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422288)), Flag(287716), Flag(287720));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422504)), Flag(287724), Flag(287728));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422627)), Flag(287732), Flag(287736));
            // The last column declared; its flag keys, 287740 and 287744, are the highest used in
            // this method.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724299)), Flag(287740), Flag(287744));

            // Called only after every column above has been declared, so all column settings are
            // in place before the data is bound.
            grid.BindData();
            // DevExpress raises RowCellStyle for each cell as the view paints it, so
            // OnRowCellStyle can change how that cell looks. The three subscriptions are added
            // after binding. Because += adds a new subscription on every call and nothing here
            // removes an earlier one, running BindGrid twice leaves each of the three handlers
            // attached twice.
            grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(OnRowCellStyle);
            // ChooseRow is raised by the grid control itself, unlike the two view events around
            // it, and uses the project's SelectRowEventHandler delegate.
            grid.ChooseRow += new GARRERIA.Base.Controls.SelectRowEventHandler(ShowCheckInOutDetail);
            // DevExpress raises CellMerge only while cell merging is enabled on the view.
            // HandleGridCellMerge can then decide whether two adjacent cells are drawn as one.
            grid.ViewGrid.CellMerge += new DevExpress.XtraGrid.Views.Grid.CellMergeEventHandler(HandleGridCellMerge);
        }
    }
}
