/*
 * Builds the column layout of the grid on the provider listing form by overriding BindGrid from
 * FrmBase2Listing. The method creates the grid over the form's DataSet, DataTable and TableName,
 * sets up a long run of columns one after another, then binds the data and updates the summary.
 * Each column is found by passing a name from StringTable to GetFieldInfo. Each column is one of
 * four kinds: text, date, number or check. Text columns take two flags and number columns take a
 * scale, all read from IntConstants when the method runs. The calls run in a fixed order: create
 * the grid, set up the columns, bind the data, then update the summary.
 */
using GARRERIA.Base.Tools;
using GARRERIA.ShareBusiness;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base;
using Resources;

namespace GARRERIA.HRMUI.Building
{
	public partial class FrmHr_Building_Provider_Listing:FrmBase2Listing
	{
		/// <summary>
		/// Uses the DataSet, DataTable and TableName held by the form at the moment it is called,
		/// so the grid reflects whatever those members point to then. Every column is set up after
		/// CreateGrid and before BindData, and there are no branches: each call runs every time, in
		/// the order written.
		/// </summary>
		public override void BindGrid()
		{
			// Read once and passed to many number columns, so changing this single constant
			// changes all of those columns together. Number columns that pass their own
			// IntConstants key instead are not touched by it. For example, the columns named by
			// keys 1175283 and 1175320 both get this value, while the one named by 1166364 reads
			// its own.
			var numberScale = IntConstants.Get(427720);
			// Creates the grid before any column is set up. All the Set*Column calls below act on
			// the grid built here, so they have to come after this line and must not be moved
			// above it.
			grid.CreateGrid(DataSet, DataTable, TableName);
			// Each text column gets two booleans, each made from an integer constant by comparing
			// it with zero. Zero gives false and any other value gives true, so a stored 1, 2 or
			// -1 all have the same effect. Every text column reads its own pair of keys, so the
			// two flags can differ from one column to the next.
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(56342)), IntConstants.Get(427724) != 0, IntConstants.Get(427728) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(5781)), IntConstants.Get(427732) != 0, IntConstants.Get(427736) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(51618)), IntConstants.Get(427740) != 0, IntConstants.Get(427744) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(8911)), IntConstants.Get(427748) != 0, IntConstants.Get(427752) != 0);
			// Date columns pass two empty strings after the field info. Every date column in this
			// method does the same, so no date column supplies its own value for those two
			// arguments.
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(51633)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(443730)), IntConstants.Get(427756) != 0, IntConstants.Get(427760) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175025)), IntConstants.Get(427764) != 0, IntConstants.Get(427768) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175076)), IntConstants.Get(427772) != 0, IntConstants.Get(427776) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175115)), IntConstants.Get(427780) != 0, IntConstants.Get(427784) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175148)), IntConstants.Get(427788) != 0, IntConstants.Get(427792) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175185)), IntConstants.Get(427796) != 0, IntConstants.Get(427800) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1175234)), "", "");
			// The first number column to take the shared numberScale. The number column directly
			// below it takes the same value, so the two always match.
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1175283)), numberScale);
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1175320)), numberScale);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1166428)), "", "");
			// This number column and the one below it read their own IntConstants keys instead of
			// numberScale. Their setting can therefore differ from the shared one and from each
			// other, and changing numberScale leaves them as they are.
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1166364)), IntConstants.Get(427804));
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1166274)), IntConstants.Get(427808));
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1175365)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175414)), IntConstants.Get(427812) != 0, IntConstants.Get(427816) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175463)), IntConstants.Get(427820) != 0, IntConstants.Get(427824) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175512)), IntConstants.Get(427828) != 0, IntConstants.Get(427832) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1175557)), "", "");
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1175606)), IntConstants.Get(427836));
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1175655)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175712)), IntConstants.Get(427840) != 0, IntConstants.Get(427844) != 0);
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1175749)), IntConstants.Get(427848));
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1175768)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175805)), IntConstants.Get(427852) != 0, IntConstants.Get(427856) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175846)), IntConstants.Get(427860) != 0, IntConstants.Get(427864) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175897)), IntConstants.Get(427868) != 0, IntConstants.Get(427872) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1175950)), IntConstants.Get(427876) != 0, IntConstants.Get(427880) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176003)), IntConstants.Get(427884) != 0, IntConstants.Get(427888) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1176040)), "", "");
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1176085)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176124)), IntConstants.Get(427892) != 0, IntConstants.Get(427896) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1176167)), "", "");
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1176202)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176243)), IntConstants.Get(427900) != 0, IntConstants.Get(427904) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176290)), IntConstants.Get(427908) != 0, IntConstants.Get(427912) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176331)), IntConstants.Get(427916) != 0, IntConstants.Get(427920) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176360)), IntConstants.Get(427924) != 0, IntConstants.Get(427928) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1176389)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176422)), IntConstants.Get(427932) != 0, IntConstants.Get(427936) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1176441)), "", "");
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1176476)), numberScale);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176517)), IntConstants.Get(427940) != 0, IntConstants.Get(427944) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176544)), IntConstants.Get(427948) != 0, IntConstants.Get(427952) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176587)), IntConstants.Get(427956) != 0, IntConstants.Get(427960) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1176630)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176669)), IntConstants.Get(427964) != 0, IntConstants.Get(427968) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1176708)), "", "");
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1176749)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176798)), IntConstants.Get(427972) != 0, IntConstants.Get(427976) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1176837)), "", "");
			// Check columns pass only the field info, with no flags or scale. Nothing in this
			// method sets any further options for them.
			grid.SetCheckColumn(GetFieldInfo(StringTable.Get(1176882)));
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1176927)), IntConstants.Get(427980) != 0, IntConstants.Get(427984) != 0);
			grid.SetCheckColumn(GetFieldInfo(StringTable.Get(1176974)));
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177019)), IntConstants.Get(427988) != 0, IntConstants.Get(427992) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177066)), IntConstants.Get(427996) != 0, IntConstants.Get(428000) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177109)), IntConstants.Get(428004) != 0, IntConstants.Get(428008) != 0);
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1177152)), numberScale);
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1177193)), numberScale);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177236)), IntConstants.Get(428012) != 0, IntConstants.Get(428016) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1177285)), "", "");
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1177336)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177375)), IntConstants.Get(428020) != 0, IntConstants.Get(428024) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177404)), IntConstants.Get(428028) != 0, IntConstants.Get(428032) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1177443)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177494)), IntConstants.Get(428036) != 0, IntConstants.Get(428040) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177549)), IntConstants.Get(428044) != 0, IntConstants.Get(428048) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1177602)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177659)), IntConstants.Get(428052) != 0, IntConstants.Get(428056) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177720)), IntConstants.Get(428060) != 0, IntConstants.Get(428064) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1177779)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177816)), IntConstants.Get(428068) != 0, IntConstants.Get(428072) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177857)), IntConstants.Get(428076) != 0, IntConstants.Get(428080) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1166331)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177896)), IntConstants.Get(428084) != 0, IntConstants.Get(428088) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177937)), IntConstants.Get(428092) != 0, IntConstants.Get(428096) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177976)), IntConstants.Get(428100) != 0, IntConstants.Get(428104) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1177999)), IntConstants.Get(428108) != 0, IntConstants.Get(428112) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1178040)), "", "");
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1178073)), numberScale);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1178108)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1178157)), IntConstants.Get(428116) != 0, IntConstants.Get(428120) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1178210)), IntConstants.Get(428124) != 0, IntConstants.Get(428128) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(8230)), IntConstants.Get(428132) != 0, IntConstants.Get(428136) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(428140) != 0, IntConstants.Get(428144) != 0);
			// Another check column set up the same way, with only the field info. This one sits
			// among text columns rather than next to the other check columns, since columns are
			// set up strictly in the order written.
			grid.SetCheckColumn(GetFieldInfo(StringTable.Get(11042)));
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(428148) != 0, IntConstants.Get(428152) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158100)), IntConstants.Get(428156) != 0, IntConstants.Get(428160) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1152601)), IntConstants.Get(428164) != 0, IntConstants.Get(428168) != 0);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1158349)), "", "");
			// Takes the shared numberScale, like the other number columns that pass it. A change
			// to that constant reaches this column as well.
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(200178)), numberScale);
			grid.SetDateColumn(GetFieldInfo(StringTable.Get(1158378)), "", "");
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158438)), IntConstants.Get(428172) != 0, IntConstants.Get(428176) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1158123)), IntConstants.Get(428180) != 0, IntConstants.Get(428184) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1159917)), IntConstants.Get(428188) != 0, IntConstants.Get(428192) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1149165)), IntConstants.Get(428196) != 0, IntConstants.Get(428200) != 0);
			// Reads its own scale key rather than numberScale, so it does not follow the shared
			// setting. The two number columns directly below it do use numberScale.
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1159944)), IntConstants.Get(428204));
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1159975)), numberScale);
			grid.SetNumberColumn(GetFieldInfo(StringTable.Get(1159998)), numberScale);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1160023)), IntConstants.Get(428208) != 0, IntConstants.Get(428212) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1160048)), IntConstants.Get(428216) != 0, IntConstants.Get(428220) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1160067)), IntConstants.Get(428224) != 0, IntConstants.Get(428228) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(428232) != 0, IntConstants.Get(428236) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(19399)), IntConstants.Get(428240) != 0, IntConstants.Get(428244) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1160084)), IntConstants.Get(428248) != 0, IntConstants.Get(428252) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1178267)), IntConstants.Get(428256) != 0, IntConstants.Get(428260) != 0);
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1178302)), IntConstants.Get(428264) != 0, IntConstants.Get(428268) != 0);
			// The last column set up before binding. A new column added here follows the same
			// pattern: a name from StringTable, passed to GetFieldInfo, with the call placed above
			// BindData like every column before it.
			grid.SetTextColumn(GetFieldInfo(StringTable.Get(1149188)), IntConstants.Get(428272) != 0, IntConstants.Get(428276) != 0);
			// Binds the data only after every column call above has run, so the binding happens
			// with the full column setup in place.
			grid.BindData();
			// Runs last, after binding. The summary update therefore works on the grid as it
			// stands once the columns are set up and the data is bound.
			grid.ViewGrid.UpdateSummary();
		}
	}
}
