/*
 * Sets up an editable list grid field by field from the form's DataObject, then binds it to data.
 * BindGrid first creates the grid over DataObject's data set, table and table name. It then calls
 * one typed setter per field: text, date, number, check, lookup-text or multi-column combo. It
 * ends with grid.BindData. Field names, table names, key strings and column flags all come from
 * Lookups.StringLookup and Lookups.IntLookup rather than literals, so the grid's shape follows
 * whatever those lookups return. The grid, DataObject and GARRERIAMain are the state it shares
 * with the rest of the form, and the calls run in a fixed order: create, configure columns, bind.
 */
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using Excel = Microsoft.Office.Interop.Excel;
using GARRERIA.Base;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness.HR;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_EditList : FrmDataEditList
    {
        /// <summary>
        /// Override of the form's grid setup. It keeps no state of its own: every step is a call on
        /// grid, fed with field info from DataObject and values from the lookups. The body is one
        /// straight sequence with no branches or loops. Every field is therefore configured on
        /// every run, in the order written.
        /// </summary>
        public override void BindGrid()
        {
            // CreateGrid has to run before any setter. Each following call passes field info for a
            // column of this same DataObject, and the combos read their lists from
            // DataObject.DataSet, the set handed to the grid here.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Each SetTextColumn call takes the field info and two flags. Each flag is an int
            // lookup turned into bool by != 0: a stored 0 gives false, while 1, or any other
            // nonzero value such as -1 or 5, gives true. Within a call the two keys differ by
            // four, and keys rise by four from one flag to the next. So 579448 and 579452 here are
            // followed by 579456 and 579460 on the next line.
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(4996)), Lookups.IntLookup.Get(579448) != 0, Lookups.IntLookup.Get(579452) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(123482)), Lookups.IntLookup.Get(579456) != 0, Lookups.IntLookup.Get(579460) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(123509)), Lookups.IntLookup.Get(579464) != 0, Lookups.IntLookup.Get(579468) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(123540)), Lookups.IntLookup.Get(579472) != 0, Lookups.IntLookup.Get(579476) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(48992)), Lookups.IntLookup.Get(579480) != 0, Lookups.IntLookup.Get(579484) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49013)), Lookups.IntLookup.Get(579488) != 0, Lookups.IntLookup.Get(579492) != 0);
            // DataObject.GetFieldInfo is asked by name for each field, and the name comes from the
            // string lookup. The column a call configures is therefore decided by the lookup's
            // result, not by anything written in this method.
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1110)), Lookups.IntLookup.Get(579496) != 0, Lookups.IntLookup.Get(579500) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(300911)), Lookups.IntLookup.Get(579504) != 0, Lookups.IntLookup.Get(579508) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612299)), Lookups.IntLookup.Get(579512) != 0, Lookups.IntLookup.Get(579516) != 0);
            // This is the only combo fed by a list from
            // Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain) rather than a table in
            // DataObject.DataSet. It therefore does not depend on the data set holding an extra
            // lookup table.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(3724)), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            // Date columns use no int lookup and take the fixed .NET custom pattern dd/MM/yyyy:
            // two-digit day, two-digit month, four-digit year, separated by slashes. For example,
            // the seventh day of the third month shows as 07/03/ followed by the year. Every
            // SetDateColumn call in this method passes the same two arguments, so changing the
            // display means editing each call.
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1271)), "dd/MM/yyyy","");
            // SetNumberColumn takes the int lookup value itself rather than a != 0 test. A stored
            // 2 reaches the grid as 2, not as true. This is one of three number columns in the
            // method.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(437615)), Lookups.IntLookup.Get(579520));
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49032)), Lookups.IntLookup.Get(579524) != 0, Lookups.IntLookup.Get(579528) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(28117)), Lookups.IntLookup.Get(579532) != 0, Lookups.IntLookup.Get(579536) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49055)), Lookups.IntLookup.Get(579540) != 0, Lookups.IntLookup.Get(579544) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(25718)), Lookups.IntLookup.Get(579548) != 0, Lookups.IntLookup.Get(579552) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(25741)), "dd/MM/yyyy","");
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(25780)), Lookups.IntLookup.Get(579556) != 0, Lookups.IntLookup.Get(579560) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612326)), Lookups.IntLookup.Get(579564) != 0, Lookups.IntLookup.Get(579568) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612373)), Lookups.IntLookup.Get(579572) != 0, Lookups.IntLookup.Get(579576) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(25821)), Lookups.IntLookup.Get(579580) != 0, Lookups.IntLookup.Get(579584) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49918)), "dd/MM/yyyy","");
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49078)), Lookups.IntLookup.Get(579588) != 0, Lookups.IntLookup.Get(579592) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(50049)), "dd/MM/yyyy","");
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612426)), Lookups.IntLookup.Get(579596) != 0, Lookups.IntLookup.Get(579600) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612453)), Lookups.IntLookup.Get(579604) != 0, Lookups.IntLookup.Get(579608) != 0);
            // Several date columns sit next to each other here. Because date calls consume no
            // IntLookup key, the key run continues unbroken from 579608 above to 579612 on the
            // next text column.
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1656674)), "dd/MM/yyyy","");
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612529)), "dd/MM/yyyy","");
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612482)), Lookups.IntLookup.Get(579612) != 0, Lookups.IntLookup.Get(579616) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612574)), "dd/MM/yyyy","");
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1656643)), "dd/MM/yyyy","");
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1600298)), "dd/MM/yyyy","");
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1656707)), "dd/MM/yyyy","");
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49119)), Lookups.IntLookup.Get(579620) != 0, Lookups.IntLookup.Get(579624) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(50172)), "dd/MM/yyyy","");
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49148)), Lookups.IntLookup.Get(579628) != 0, Lookups.IntLookup.Get(579632) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(188668)), Lookups.IntLookup.Get(579636) != 0, Lookups.IntLookup.Get(579640) != 0);
            // Data-set-backed combos take six arguments: the field info, a table fetched by name
            // from DataObject.DataSet.Tables, two key strings, a ComboComType cast from an int
            // lookup, and a bool from != 0. In every such call the fourth argument repeats the
            // field's own lookup key, 184837 here as in GetFieldInfo. If the data set has no table
            // by that name, the DataTableCollection indexer returns null, and that null is what
            // the combo receives.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(184837)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(136460)], Lookups.StringLookup.Get(184860), Lookups.StringLookup.Get(184837), (ComboComType)Lookups.IntLookup.Get(579644), Lookups.IntLookup.Get(579648) != 0);
            // SetLookupTextColumn takes one flag instead of two, converted by the same != 0 rule.
            // So it uses a single key, 579652, and the next text column continues from 579656.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(184887)), Lookups.IntLookup.Get(579652) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(188710)), "dd/MM/yyyy","");
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(188737)), "dd/MM/yyyy","");
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49195)), Lookups.IntLookup.Get(579656) != 0, Lookups.IntLookup.Get(579660) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49226)), Lookups.IntLookup.Get(579664) != 0, Lookups.IntLookup.Get(579668) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49245)), Lookups.IntLookup.Get(579672) != 0, Lookups.IntLookup.Get(579676) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(364106)), Lookups.IntLookup.Get(579680) != 0, Lookups.IntLookup.Get(579684) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612621)), "dd/MM/yyyy","");
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612664)), Lookups.IntLookup.Get(579688) != 0, Lookups.IntLookup.Get(579692) != 0);
            // This combo reads a different table from the one above. Each combo gets its own table
            // name and key strings, and nothing in this method checks that the named table or its
            // columns exist before the grid is given them.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49268)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(136314)], Lookups.StringLookup.Get(915128), Lookups.StringLookup.Get(49268), (ComboComType)Lookups.IntLookup.Get(579696), Lookups.IntLookup.Get(579700) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49303)), Lookups.IntLookup.Get(579704) != 0, Lookups.IntLookup.Get(579708) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49336)), Lookups.IntLookup.Get(579712) != 0, Lookups.IntLookup.Get(579716) != 0);
            // Consecutive combos are independent of each other. Each pair of int keys covers only
            // its own ComboComType and flag: 579720 and 579724 here, 579728 and 579732 on the next
            // line.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49373)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(136170)], Lookups.StringLookup.Get(915167), Lookups.StringLookup.Get(49373), (ComboComType)Lookups.IntLookup.Get(579720), Lookups.IntLookup.Get(579724) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49394)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(136291)], Lookups.StringLookup.Get(915307), Lookups.StringLookup.Get(49394), (ComboComType)Lookups.IntLookup.Get(579728), Lookups.IntLookup.Get(579732) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(45140)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(45111)], Lookups.StringLookup.Get(45169), Lookups.StringLookup.Get(45140), (ComboComType)Lookups.IntLookup.Get(579736), Lookups.IntLookup.Get(579740) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49417)), Lookups.IntLookup.Get(579744) != 0, Lookups.IntLookup.Get(579748) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49438)), Lookups.IntLookup.Get(579752) != 0, Lookups.IntLookup.Get(579756) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49459)), Lookups.IntLookup.Get(579760) != 0, Lookups.IntLookup.Get(579764) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49484)), Lookups.IntLookup.Get(579768) != 0, Lookups.IntLookup.Get(579772) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49513)), Lookups.IntLookup.Get(579776) != 0, Lookups.IntLookup.Get(579780) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49534)), Lookups.IntLookup.Get(579784) != 0, Lookups.IntLookup.Get(579788) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(49551)), Lookups.IntLookup.Get(579792) != 0, Lookups.IntLookup.Get(579796) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(26092)), "dd/MM/yyyy","");
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(181414)), "dd/MM/yyyy","");
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612740)), Lookups.IntLookup.Get(579800) != 0, Lookups.IntLookup.Get(579804) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1656778)), Lookups.IntLookup.Get(579808));
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(398156)), "dd/MM/yyyy","");
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(341725)), "dd/MM/yyyy","");
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(125088)), "dd/MM/yyyy","");
            // Three combos in a row, each reading a separately named table from the same
            // DataObject.DataSet. The table must be present in that set when this line runs,
            // because the indexer is read now, not later at bind time.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(25636)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(25844)], Lookups.StringLookup.Get(25881), Lookups.StringLookup.Get(25636), (ComboComType)Lookups.IntLookup.Get(579812), Lookups.IntLookup.Get(579816) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(3536)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(3571)], Lookups.StringLookup.Get(3606), Lookups.StringLookup.Get(3536), (ComboComType)Lookups.IntLookup.Get(579820), Lookups.IntLookup.Get(579824) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(25989)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(26022)], Lookups.StringLookup.Get(26055), Lookups.StringLookup.Get(25989), (ComboComType)Lookups.IntLookup.Get(579828), Lookups.IntLookup.Get(579832) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612767)), Lookups.IntLookup.Get(579836) != 0, Lookups.IntLookup.Get(579840) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612798)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(146939)], Lookups.StringLookup.Get(915334), Lookups.StringLookup.Get(612798), (ComboComType)Lookups.IntLookup.Get(579844), Lookups.IntLookup.Get(579848) != 0);
            // This call uses the one-argument overload and no int lookup. That is why the key run
            // jumps straight from 579848 on the combo above to 579852 on the next text column.
            // Whatever default that overload applies holds for this field.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612864)));
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612827)), Lookups.IntLookup.Get(579852) != 0, Lookups.IntLookup.Get(579856) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(189039)), Lookups.IntLookup.Get(579860) != 0, Lookups.IntLookup.Get(579864) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(189058)), Lookups.IntLookup.Get(579868) != 0, Lookups.IntLookup.Get(579872) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(189083)), Lookups.IntLookup.Get(579876) != 0, Lookups.IntLookup.Get(579880) != 0);
            // From here, lookup-text calls interleave with text calls. Each lookup-text call uses
            // one key and each text call two, and all of them still step by four in the order
            // written.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(189100)), Lookups.IntLookup.Get(579884) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(189127)), Lookups.IntLookup.Get(579888) != 0, Lookups.IntLookup.Get(579892) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(189158)), Lookups.IntLookup.Get(579896) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(189235)), Lookups.IntLookup.Get(579900) != 0, Lookups.IntLookup.Get(579904) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(189266)), Lookups.IntLookup.Get(579908) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(189343)), Lookups.IntLookup.Get(579912) != 0, Lookups.IntLookup.Get(579916) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612934)), Lookups.IntLookup.Get(579920) != 0, Lookups.IntLookup.Get(579924) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(612953)), Lookups.IntLookup.Get(579928) != 0, Lookups.IntLookup.Get(579932) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(244485)), Lookups.IntLookup.Get(579936) != 0, Lookups.IntLookup.Get(579940) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(613003)), Lookups.IntLookup.Get(579944) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(244564)), Lookups.IntLookup.Get(579948) != 0, Lookups.IntLookup.Get(579952) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(613030)), Lookups.IntLookup.Get(579956) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(244533)), Lookups.IntLookup.Get(579960) != 0, Lookups.IntLookup.Get(579964) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(613057)), Lookups.IntLookup.Get(579968) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(244502)), Lookups.IntLookup.Get(579972) != 0, Lookups.IntLookup.Get(579976) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(286631)), Lookups.IntLookup.Get(579980) != 0, Lookups.IntLookup.Get(579984) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(422047)), Lookups.IntLookup.Get(579988) != 0, Lookups.IntLookup.Get(579992) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(422086)), Lookups.IntLookup.Get(579996) != 0, Lookups.IntLookup.Get(580000) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(422125)), Lookups.IntLookup.Get(580004) != 0, Lookups.IntLookup.Get(580008) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(422164)), Lookups.IntLookup.Get(580012) != 0, Lookups.IntLookup.Get(580016) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1609133)), Lookups.IntLookup.Get(580020) != 0, Lookups.IntLookup.Get(580024) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1609172)), Lookups.IntLookup.Get(580028) != 0, Lookups.IntLookup.Get(580032) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1609211)), Lookups.IntLookup.Get(580036) != 0, Lookups.IntLookup.Get(580040) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1609250)), Lookups.IntLookup.Get(580044) != 0, Lookups.IntLookup.Get(580048) != 0);
            // SetCheckColumn takes only the field info, so this column's settings come from the
            // grid and the field definition alone. Like the date calls and the one-argument
            // lookup-text call, it consumes no IntLookup key, so 580048 is followed by 580052.
            grid.SetCheckColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(11042)));
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(3162)), Lookups.IntLookup.Get(580052) != 0, Lookups.IntLookup.Get(580056) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(3199)), Lookups.IntLookup.Get(580060) != 0, Lookups.IntLookup.Get(580064) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(10391)), Lookups.IntLookup.Get(580068) != 0, Lookups.IntLookup.Get(580072) != 0);
            // The enum cast accepts any int. A stored 2 becomes the ComboComType member with
            // underlying value 2, and a number that matches no member still casts without error
            // and is passed on unchanged.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(3463)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(3486)], Lookups.StringLookup.Get(3509), Lookups.StringLookup.Get(3463), (ComboComType)Lookups.IntLookup.Get(580076), Lookups.IntLookup.Get(580080) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1484754)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(147150)], Lookups.StringLookup.Get(1484789), Lookups.StringLookup.Get(1484754), (ComboComType)Lookups.IntLookup.Get(580084), Lookups.IntLookup.Get(580088) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(3645)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(3670)], Lookups.StringLookup.Get(3695), Lookups.StringLookup.Get(3645), (ComboComType)Lookups.IntLookup.Get(580092), Lookups.IntLookup.Get(580096) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(933457)), Lookups.IntLookup.Get(580100) != 0, Lookups.IntLookup.Get(580104) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(25922)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(25941)], Lookups.StringLookup.Get(25966), Lookups.StringLookup.Get(25922), (ComboComType)Lookups.IntLookup.Get(580108), Lookups.IntLookup.Get(580112) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1649625)), Lookups.IntLookup.Get(580116) != 0, Lookups.IntLookup.Get(580120) != 0);
            // The third number column. Like the other two, its int lookup value is passed through
            // as a number, with no conversion to bool.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(401856)), Lookups.IntLookup.Get(580124));
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(933902)), Lookups.IntLookup.Get(580128) != 0, Lookups.IntLookup.Get(580132) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(933962)), Lookups.IntLookup.Get(580136) != 0, Lookups.IntLookup.Get(580140) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(933987)), Lookups.IntLookup.Get(580144) != 0, Lookups.IntLookup.Get(580148) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(934047)), Lookups.IntLookup.Get(580152) != 0, Lookups.IntLookup.Get(580156) != 0);
            // Lookup-text and text columns alternate again here. Each lookup-text call reads one
            // flag (580160) and the following text call two (580164, 580168), keeping the step of
            // four.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(933832)), Lookups.IntLookup.Get(580160) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(935922)), Lookups.IntLookup.Get(580164) != 0, Lookups.IntLookup.Get(580168) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(933867)), Lookups.IntLookup.Get(580172) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(935961)), Lookups.IntLookup.Get(580176) != 0, Lookups.IntLookup.Get(580180) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(933762)), Lookups.IntLookup.Get(580184) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(935883)), Lookups.IntLookup.Get(580188) != 0, Lookups.IntLookup.Get(580192) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(933797)), Lookups.IntLookup.Get(580196) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(936000)), Lookups.IntLookup.Get(580200) != 0, Lookups.IntLookup.Get(580204) != 0);
            // Final column setup. A column added after BindData would be configured on a grid that
            // has already been bound, so new setter calls belong above the next line.
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(647064)), Lookups.IntLookup.Get(580208) != 0, Lookups.IntLookup.Get(580212) != 0);
            // BindData runs once, only after CreateGrid and every setter above. The method has no
            // try/catch, so an exception from any lookup, GetFieldInfo or setter call ends it
            // before this line, and the grid is then left unbound.
            grid.BindData();
        }
    }
}
