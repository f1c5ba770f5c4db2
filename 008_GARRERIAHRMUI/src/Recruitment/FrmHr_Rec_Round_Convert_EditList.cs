/*
 * Sets up the editable list grid for this form from its data object. BindGrid first builds the
 * grid over the object's DataSet and main table, then gives each field an editor type (text,
 * combo, number, check, date or lookup text), then binds the data, and last attaches a cell-change
 * handler and a cell-style handler. Every field name comes from StringTable and every flag or
 * number from IntConstants, so each column is known here only by a numeric key. Combo columns get
 * their choices from other tables in the same DataSet, from a list loaded through roundConvert, or
 * from static lists built with base.GARRERIAMain.
 */
namespace GARRERIA.HRMUI.Recruitment
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.Base;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.HRMBusiness.Recruitment;
    using GARRERIA.ShareBusiness.HR;
    using Resources;
    using System.Windows.Forms;

    public partial class FrmHr_Rec_Round_Convert_EditList : FrmDataEditList
    {
        /// <summary>
        /// Overrides the base form's grid setup. Each column call passes a name from StringTable to
        /// DataObject.GetFieldInfo and hands the result to one of the grid's Set methods. A field's
        /// key therefore lives in the string table and not in this code. The steps run in a fixed
        /// order: create the grid, configure the columns, call BindData, then subscribe the two
        /// handlers.
        /// </summary>
        public override void BindGrid()
        {
            // Builds the grid over the data object's DataSet, its main DataTable and that table's
            // name. Every column call below goes to this grid before BindData loads it, so this
            // call comes first in the sequence.
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            // Each text column takes two booleans, and each boolean comes from comparing an
            // IntConstants entry with zero: a nonzero entry gives true and zero gives false. The
            // keys rise by four per argument in call order (379540, then 379544, then 379548 on
            // the next line). In the calls shown, no key is used twice.
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(379540) != 0, IntConstants.Get(379544) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(919962)), IntConstants.Get(379548) != 0, IntConstants.Get(379552) != 0);
            // This combo takes its choices from roundConvert.LoadRoundAll() and not from the
            // DataSet, so the list is fetched again on every run of BindGrid. The two StringTable
            // strings name columns of that source. ComboComType is an explicit cast from an
            // integer constant, which C# accepts even for a value that matches no named enum
            // member. The last argument is again a constant compared with zero.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(910373)), roundConvert.LoadRoundAll(), StringTable.Get(910414), StringTable.Get(910373), (ComboComType) IntConstants.Get(379556), IntConstants.Get(379560) != 0);
            // A shorter overload that passes only the field and a ready-made list: the result
            // statuses from Hr_Candidates_Rec_Status, built from base.GARRERIAMain. No combo type
            // or flag is passed for this column.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(966118)), Hr_Candidates_Rec_Status.GetResultStatusNewAll(base.GARRERIAMain));
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(966892)), IntConstants.Get(379564) != 0, IntConstants.Get(379568) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(612299)), IntConstants.Get(379572) != 0, IntConstants.Get(379576) != 0);
            // This is the only date-time column in the grid. Its second argument is a string
            // looked up in StringTable, unlike the plain date columns further down, which get two
            // empty strings.
            grid.SetDateTimeColumn(base.DataObject.GetFieldInfo(StringTable.Get(966143)), StringTable.Get(26117));
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(307945)), IntConstants.Get(379580) != 0, IntConstants.Get(379584) != 0);
            // This combo reads a second table from the same DataSet by name. DataTableCollection's
            // string indexer returns null when the DataSet has no table of that name, so a missing
            // lookup table reaches SetComboMultiColumn as null. The last name argument reuses the
            // field's own key (5273), a pattern most DataSet-based combos here follow.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(5273)), base.DataObject.DataSet.Tables[StringTable.Get(23615)], StringTable.Get(5304), StringTable.Get(5273), (ComboComType) IntConstants.Get(379588), IntConstants.Get(379592) != 0);
            // Nine text columns in a row, each with its own pair of constant-derived flags.
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(974678)), IntConstants.Get(379596) != 0, IntConstants.Get(379600) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(974697)), IntConstants.Get(379604) != 0, IntConstants.Get(379608) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(974716)), IntConstants.Get(379612) != 0, IntConstants.Get(379616) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(974735)), IntConstants.Get(379620) != 0, IntConstants.Get(379624) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(974754)), IntConstants.Get(379628) != 0, IntConstants.Get(379632) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(974773)), IntConstants.Get(379636) != 0, IntConstants.Get(379640) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(974792)), IntConstants.Get(379644) != 0, IntConstants.Get(379648) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(974811)), IntConstants.Get(379652) != 0, IntConstants.Get(379656) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(974830)), IntConstants.Get(379660) != 0, IntConstants.Get(379664) != 0);
            // A number column passes its IntConstants entry unchanged as an integer, without the
            // comparison with zero used for the text flags. Nine number columns follow one another
            // here.
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(974849)), IntConstants.Get(379668));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(974870)), IntConstants.Get(379672));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(974891)), IntConstants.Get(379676));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(974912)), IntConstants.Get(379680));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(974933)), IntConstants.Get(379684));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(974954)), IntConstants.Get(379688));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(974975)), IntConstants.Get(379692));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(974996)), IntConstants.Get(379696));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(975017)), IntConstants.Get(379700));
            // Nine check columns in a row. Each is configured from its field alone, with no extra
            // arguments.
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(975038)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(975057)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(975076)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(975095)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(975114)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(975133)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(975152)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(975171)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(975190)));
            // Nine date columns in a row. Each passes two empty strings as its extra arguments,
            // not looked-up text.
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(975209)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(975228)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(975247)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(975266)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(975285)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(975304)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(975323)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(975342)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(975361)), "", "");
            // Text and date columns are mixed from here on, and each text column keeps taking the
            // next pair of constant keys in sequence.
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(379704) != 0, IntConstants.Get(379708) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(4606)), IntConstants.Get(379712) != 0, IntConstants.Get(379716) != 0);
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(4639)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(4662)), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(4689)), IntConstants.Get(379720) != 0, IntConstants.Get(379724) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(4716)), IntConstants.Get(379728) != 0, IntConstants.Get(379732) != 0);
            // A single check column among the text columns, set the same way as the block of nine
            // above.
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(11042)));
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(627463)), IntConstants.Get(379736) != 0, IntConstants.Get(379740) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933206)), IntConstants.Get(379744) != 0, IntConstants.Get(379748) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933233)), IntConstants.Get(379752) != 0, IntConstants.Get(379756) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(48992)), IntConstants.Get(379760) != 0, IntConstants.Get(379764) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(49013)), IntConstants.Get(379768) != 0, IntConstants.Get(379772) != 0);
            // The second list-based combo. Its choices come from
            // Hr_Employee_Sex.GetEmployeeSexList with base.GARRERIAMain, and again no combo type
            // or flag is passed.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(3724)), Hr_Employee_Sex.GetEmployeeSexList(base.GARRERIAMain));
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(1271)), "", "");
            // A single number column. Its one integer argument takes the next key in the same
            // IntConstants sequence used by the text flags.
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(437615)), IntConstants.Get(379776));
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(49032)), IntConstants.Get(379780) != 0, IntConstants.Get(379784) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(28117)), IntConstants.Get(379788) != 0, IntConstants.Get(379792) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(49055)), IntConstants.Get(379796) != 0, IntConstants.Get(379800) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(25718)), IntConstants.Get(379804) != 0, IntConstants.Get(379808) != 0);
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(25741)), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(25780)), IntConstants.Get(379812) != 0, IntConstants.Get(379816) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(612326)), IntConstants.Get(379820) != 0, IntConstants.Get(379824) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(612373)), IntConstants.Get(379828) != 0, IntConstants.Get(379832) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(612426)), IntConstants.Get(379836) != 0, IntConstants.Get(379840) != 0);
            // Text and date columns alternate from here down to the next combo. Each date column
            // uses the same two empty strings as the others.
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(25821)), IntConstants.Get(379844) != 0, IntConstants.Get(379848) != 0);
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(49918)), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(49078)), IntConstants.Get(379852) != 0, IntConstants.Get(379856) != 0);
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(50049)), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(49119)), IntConstants.Get(379860) != 0, IntConstants.Get(379864) != 0);
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(50172)), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(49148)), IntConstants.Get(379868) != 0, IntConstants.Get(379872) != 0);
            // From here many combos take their choices from DataSet tables whose names come from
            // StringTable. Each lookup by the same name returns the same DataTable instance, so
            // columns that name the same key share one source table.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(49268)), base.DataObject.DataSet.Tables[StringTable.Get(136314)], StringTable.Get(915128), StringTable.Get(49268), (ComboComType) IntConstants.Get(379876), IntConstants.Get(379880) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933266)), IntConstants.Get(379884) != 0, IntConstants.Get(379888) != 0);
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(933295)), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933340)), IntConstants.Get(379892) != 0, IntConstants.Get(379896) != 0);
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(933387)), "", "");
            // Three DataSet-based combos in a row, each with a different source table. Each passes
            // its own field key again as the last name.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(49373)), base.DataObject.DataSet.Tables[StringTable.Get(136170)], StringTable.Get(915167), StringTable.Get(49373), (ComboComType) IntConstants.Get(379900), IntConstants.Get(379904) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(49394)), base.DataObject.DataSet.Tables[StringTable.Get(136291)], StringTable.Get(915307), StringTable.Get(49394), (ComboComType) IntConstants.Get(379908), IntConstants.Get(379912) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(45140)), base.DataObject.DataSet.Tables[StringTable.Get(45111)], StringTable.Get(45169), StringTable.Get(45140), (ComboComType) IntConstants.Get(379916), IntConstants.Get(379920) != 0);
            // Six text columns in a row, continuing the constant key sequence.
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(49417)), IntConstants.Get(379924) != 0, IntConstants.Get(379928) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(49438)), IntConstants.Get(379932) != 0, IntConstants.Get(379936) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(49459)), IntConstants.Get(379940) != 0, IntConstants.Get(379944) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(49484)), IntConstants.Get(379948) != 0, IntConstants.Get(379952) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(49513)), IntConstants.Get(379956) != 0, IntConstants.Get(379960) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933434)), IntConstants.Get(379964) != 0, IntConstants.Get(379968) != 0);
            // Two more combos from separate DataSet tables. Both reuse their field key as the last
            // name argument.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(3645)), base.DataObject.DataSet.Tables[StringTable.Get(3670)], StringTable.Get(3695), StringTable.Get(3645), (ComboComType) IntConstants.Get(379972), IntConstants.Get(379976) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(25922)), base.DataObject.DataSet.Tables[StringTable.Get(25941)], StringTable.Get(25966), StringTable.Get(25922), (ComboComType) IntConstants.Get(379980), IntConstants.Get(379984) != 0);
            // Here the last name passed (915632) differs from the field key (933457). Not every
            // combo follows the pattern of repeating the edited field's key.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(933457)), base.DataObject.DataSet.Tables[StringTable.Get(136706)], StringTable.Get(915661), StringTable.Get(915632), (ComboComType) IntConstants.Get(379988), IntConstants.Get(379992) != 0);
            // A single number column set between combos and text columns.
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(933486)), IntConstants.Get(379996));
            // Text columns with one date column between them. Only the text columns take
            // constant-derived flags.
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933523)), IntConstants.Get(380000) != 0, IntConstants.Get(380004) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933544)), IntConstants.Get(380008) != 0, IntConstants.Get(380012) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933555)), IntConstants.Get(380016) != 0, IntConstants.Get(380020) != 0);
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(933568)), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933593)), IntConstants.Get(380024) != 0, IntConstants.Get(380028) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933624)), IntConstants.Get(380032) != 0, IntConstants.Get(380036) != 0);
            // A combo over another DataSet table that repeats its field key as the last name,
            // followed by three text columns.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(612798)), base.DataObject.DataSet.Tables[StringTable.Get(146939)], StringTable.Get(915334), StringTable.Get(612798), (ComboComType) IntConstants.Get(380040), IntConstants.Get(380044) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(612827)), IntConstants.Get(380048) != 0, IntConstants.Get(380052) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(189039)), IntConstants.Get(380056) != 0, IntConstants.Get(380060) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(189058)), IntConstants.Get(380064) != 0, IntConstants.Get(380068) != 0);
            // Four combos in a row read four tables (keys 136149, 136460, 136572, 136485), each
            // with a fixed pair of name arguments. After the next three text columns, a second
            // block repeats the same four sources and names for four other fields. A change to one
            // source's column names needs the same edit in both blocks.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(612909)), base.DataObject.DataSet.Tables[StringTable.Get(136149)], StringTable.Get(616535), StringTable.Get(933655), (ComboComType) IntConstants.Get(380072), IntConstants.Get(380076) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(189100)), base.DataObject.DataSet.Tables[StringTable.Get(136460)], StringTable.Get(184860), StringTable.Get(184837), (ComboComType) IntConstants.Get(380080), IntConstants.Get(380084) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(189158)), base.DataObject.DataSet.Tables[StringTable.Get(136572)], StringTable.Get(189185), StringTable.Get(189212), (ComboComType) IntConstants.Get(380088), IntConstants.Get(380092) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(189266)), base.DataObject.DataSet.Tables[StringTable.Get(136485)], StringTable.Get(189293), StringTable.Get(189320), (ComboComType) IntConstants.Get(380096), IntConstants.Get(380100) != 0);
            // Three text columns separate the two blocks of four combos that share sources.
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(189083)), IntConstants.Get(380104) != 0, IntConstants.Get(380108) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(612934)), IntConstants.Get(380112) != 0, IntConstants.Get(380116) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(612953)), IntConstants.Get(380120) != 0, IntConstants.Get(380124) != 0);
            // The second use of the same four sources, in the same order and with the same name
            // pairs as the block above. Each call takes its own combo-type and flag constants, so
            // the two blocks can be set up differently.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(612978)), base.DataObject.DataSet.Tables[StringTable.Get(136149)], StringTable.Get(616535), StringTable.Get(933655), (ComboComType) IntConstants.Get(380128), IntConstants.Get(380132) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(613003)), base.DataObject.DataSet.Tables[StringTable.Get(136460)], StringTable.Get(184860), StringTable.Get(184837), (ComboComType) IntConstants.Get(380136), IntConstants.Get(380140) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(613030)), base.DataObject.DataSet.Tables[StringTable.Get(136572)], StringTable.Get(189185), StringTable.Get(189212), (ComboComType) IntConstants.Get(380144), IntConstants.Get(380148) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(613057)), base.DataObject.DataSet.Tables[StringTable.Get(136485)], StringTable.Get(189293), StringTable.Get(189320), (ComboComType) IntConstants.Get(380152), IntConstants.Get(380156) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(244485)), IntConstants.Get(380160) != 0, IntConstants.Get(380164) != 0);
            // A combo whose source table key (915192) and name keys all differ from its field key
            // (934072).
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(934072)), base.DataObject.DataSet.Tables[StringTable.Get(915192)], StringTable.Get(915266), StringTable.Get(915229), (ComboComType) IntConstants.Get(380168), IntConstants.Get(380172) != 0);
            // Two number columns, each taking the next integer constant as is.
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(934105)), IntConstants.Get(380176));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(934118)), IntConstants.Get(380180));
            // Five text columns, then one number column, before the next combos.
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934131)), IntConstants.Get(380184) != 0, IntConstants.Get(380188) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934158)), IntConstants.Get(380192) != 0, IntConstants.Get(380196) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934179)), IntConstants.Get(380200) != 0, IntConstants.Get(380204) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934204)), IntConstants.Get(380208) != 0, IntConstants.Get(380212) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934231)), IntConstants.Get(380216) != 0, IntConstants.Get(380220) != 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(934256)), IntConstants.Get(380224));
            // Three combos in this grid read the same table (3486) with the same two names, each
            // for a different field: this one, the next one, and one after the lookup-text
            // columns.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(975380)), base.DataObject.DataSet.Tables[StringTable.Get(3486)], StringTable.Get(3509), StringTable.Get(3463), (ComboComType) IntConstants.Get(380228), IntConstants.Get(380232) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(975417)), base.DataObject.DataSet.Tables[StringTable.Get(3486)], StringTable.Get(3509), StringTable.Get(3463), (ComboComType) IntConstants.Get(380236), IntConstants.Get(380240) != 0);
            // Text columns with a single date column, leading up to the third list-based combo.
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(380244) != 0, IntConstants.Get(380248) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(915838)), IntConstants.Get(380252) != 0, IntConstants.Get(380256) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934285)), IntConstants.Get(380260) != 0, IntConstants.Get(380264) != 0);
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(934332)), "", "");
            // The third list-based combo: candidate statuses from
            // Hr_Candidates_Rec_Status.GetStatusCandidates with base.GARRERIAMain. This list is
            // separate from the result-status list used near the start of the grid.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(934375)), Hr_Candidates_Rec_Status.GetStatusCandidates(base.GARRERIAMain));
            // Nine text columns in a row, continuing the flag key sequence.
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934410)), IntConstants.Get(380268) != 0, IntConstants.Get(380272) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934429)), IntConstants.Get(380276) != 0, IntConstants.Get(380280) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934448)), IntConstants.Get(380284) != 0, IntConstants.Get(380288) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934467)), IntConstants.Get(380292) != 0, IntConstants.Get(380296) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934486)), IntConstants.Get(380300) != 0, IntConstants.Get(380304) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934505)), IntConstants.Get(380308) != 0, IntConstants.Get(380312) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934524)), IntConstants.Get(380316) != 0, IntConstants.Get(380320) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934543)), IntConstants.Get(380324) != 0, IntConstants.Get(380328) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934562)), IntConstants.Get(380332) != 0, IntConstants.Get(380336) != 0);
            // Nine number columns in a row, each taking the next integer constant as is.
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(934752)), IntConstants.Get(380340));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(934773)), IntConstants.Get(380344));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(934794)), IntConstants.Get(380348));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(934815)), IntConstants.Get(380352));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(934836)), IntConstants.Get(380356));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(934857)), IntConstants.Get(380360));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(934878)), IntConstants.Get(380364));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(934899)), IntConstants.Get(380368));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(StringTable.Get(934920)), IntConstants.Get(380372));
            // Five check columns, configured from the field alone like the earlier block of nine.
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(935130)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(935149)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(935168)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(935187)));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo(StringTable.Get(935206)));
            // Five date columns, each with two empty strings as its extra arguments.
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(935472)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(935491)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(935510)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(935529)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(935548)), "", "");
            // A combo over another DataSet table, with the field key repeated as the last name.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(909769)), base.DataObject.DataSet.Tables[StringTable.Get(147365)], StringTable.Get(909810), StringTable.Get(909769), (ComboComType) IntConstants.Get(380376), IntConstants.Get(380380) != 0);
            // The only check-header column in the grid, set through SetCheckHeaderColumn instead
            // of SetCheckColumn.
            grid.SetCheckHeaderColumn(base.DataObject.GetFieldInfo(StringTable.Get(5898)));
            // A text column, then the only two lookup-text columns in the grid. The lookup-text
            // columns are set from the field alone.
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(380384) != 0, IntConstants.Get(380388) != 0);
            grid.SetLookupTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(975456)));
            grid.SetLookupTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(975501)));
            // The third combo over table 3486 with the same name pair as the two earlier ones.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(975550)), base.DataObject.DataSet.Tables[StringTable.Get(3486)], StringTable.Get(3509), StringTable.Get(3463), (ComboComType) IntConstants.Get(380392), IntConstants.Get(380396) != 0);
            // Two combos over separate tables. Each repeats its field key as the last name.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(3536)), base.DataObject.DataSet.Tables[StringTable.Get(3571)], StringTable.Get(3606), StringTable.Get(3536), (ComboComType) IntConstants.Get(380400), IntConstants.Get(380404) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(25989)), base.DataObject.DataSet.Tables[StringTable.Get(26022)], StringTable.Get(26055), StringTable.Get(25989), (ComboComType) IntConstants.Get(380408), IntConstants.Get(380412) != 0);
            // Three date columns in a row, each with two empty strings.
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(975581)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(975618)), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo(StringTable.Get(975651)), "", "");
            // A combo over another DataSet table, with the field key repeated as the last name.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(201489)), base.DataObject.DataSet.Tables[StringTable.Get(138899)], StringTable.Get(19123), StringTable.Get(201489), (ComboComType) IntConstants.Get(380416), IntConstants.Get(380420) != 0);
            // Two pairs of combos alternate between tables 136508 and 136541. The first table is
            // read with the same name pair as table 136460 above, and the second with the same
            // pair as 136485.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(933762)), base.DataObject.DataSet.Tables[StringTable.Get(136508)], StringTable.Get(184860), StringTable.Get(184837), (ComboComType) IntConstants.Get(380424), IntConstants.Get(380428) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(933797)), base.DataObject.DataSet.Tables[StringTable.Get(136541)], StringTable.Get(189293), StringTable.Get(189320), (ComboComType) IntConstants.Get(380432), IntConstants.Get(380436) != 0);
            // The second pair repeats the two sources and name pairs of the previous two lines for
            // two other fields.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(933832)), base.DataObject.DataSet.Tables[StringTable.Get(136508)], StringTable.Get(184860), StringTable.Get(184837), (ComboComType) IntConstants.Get(380440), IntConstants.Get(380444) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(StringTable.Get(933867)), base.DataObject.DataSet.Tables[StringTable.Get(136541)], StringTable.Get(189293), StringTable.Get(189320), (ComboComType) IntConstants.Get(380448), IntConstants.Get(380452) != 0);
            // The six closing text columns, whose keys end the constant sequence at 380500.
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933902)), IntConstants.Get(380456) != 0, IntConstants.Get(380460) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933929)), IntConstants.Get(380464) != 0, IntConstants.Get(380468) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933962)), IntConstants.Get(380472) != 0, IntConstants.Get(380476) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(933987)), IntConstants.Get(380480) != 0, IntConstants.Get(380484) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934014)), IntConstants.Get(380488) != 0, IntConstants.Get(380492) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(934047)), IntConstants.Get(380496) != 0, IntConstants.Get(380500) != 0);
            // Loads the data into the grid once every column has been configured. The two handlers
            // below are attached only after this call.
            grid.BindData();
            // Cell edits in the grid view go to HandleCellValueChanged. Because += appends to the
            // event's invocation list, each run of BindGrid adds one more subscription to this
            // handler and to the next one.
            this.grid.ViewGrid.CellValueChanged += new CellValueChangedEventHandler(this.HandleCellValueChanged);
            // The DevExpress GridView raises RowCellStyle for individual cells when it paints
            // them, which lets ApplyRowCellStyle change a cell's appearance.
            this.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.ApplyRowCellStyle);
        }
    }
}
