/*
 * Configures the columns of the salary list grid and then loads it, all in one method. It first
 * builds this.grid from the DataSet, DataTable and TableName of employeeSalary. It then registers
 * one typed column per field: text, date, date-time, number, check, header check or multi-column
 * combo. Most field descriptors come from this.DataObject.GetFieldInfo and the rest from
 * employeeSalary's own GetFieldInfo, while decimal counts are asked of
 * employeeSalary.GetDecimalPlaces. Every field key, table name and flag is fetched at run time
 * through the Strings and Ints aliases. The calls run in a fixed order: CreateGrid first, then
 * every column setter, then BindData and UpdateTotalSummary.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using Strings = Resources.StringTable;
using Ints = Resources.IntConstants;

namespace GARRERIA.HRMUI.PR
{
	public partial class FrmPr_Employee_Salary_New_List : FrmDataList
	{
		/// <summary>
		/// Takes no arguments and returns nothing; its only effect is on this.grid, driven by
		/// this.employeeSalary, this.DataObject and the Strings and Ints tables. The body is one
		/// straight sequence with no branches, loops or try blocks. An exception from any lookup or
		/// setter therefore ends the method at that call: columns configured before it stay
		/// configured, later ones are never set, and BindData and UpdateTotalSummary are never
		/// reached. Calling BindGrid again replays the whole sequence, starting from CreateGrid.
		/// </summary>
		public void BindGrid()
		{
			// Runs before every column call, and each setter below acts on the grid in whatever
			// state this call leaves it. The explicit ObjectBase casts, here and on later
			// employeeSalary rows, reach DataSet, DataTable, TableName and GetFieldInfo through
			// the ObjectBase type. GetDecimalPlaces further down is called on employeeSalary with
			// no cast. If employeeSalary is null, the cast yields null and the first member access
			// throws NullReferenceException before any column exists.
			this.grid.CreateGrid(((ObjectBase)this.employeeSalary).DataSet, ((ObjectBase)this.employeeSalary).DataTable, ((ObjectBase)this.employeeSalary).TableName);
			// These are the only two SetCheckHeaderColumn calls in the method, and both use
			// employeeSalary's descriptors rather than DataObject's. Every other boolean column
			// below goes through SetCheckColumn instead. Both take the descriptor alone, so the
			// looked-up key is the only thing that differs between them.
			this.grid.SetCheckHeaderColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(23236)));
			this.grid.SetCheckHeaderColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(296180)));
			// Each text column takes a descriptor and two flags. A flag is an Ints value compared
			// with zero: 0 gives false, and any other value, 1 or -1 alike, gives true. Every Ints
			// key in the method is 4 above the one before it in reading order, from 163476 here to
			// 164740 on the last text column. A row's keys can therefore be located from its
			// neighbours' keys.
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(4761)), Ints.Get(163476) != 0, Ints.Get(163480) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(4996)), Ints.Get(163484) != 0, Ints.Get(163488) != 0);
			// Every SetDateColumn call in the method passes two empty strings after the
			// descriptor, so these columns get whatever SetDateColumn does with empty strings in
			// both places. The single SetDateTimeColumn call near the end is the only date-like
			// column given a looked-up string instead.
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Strings.Get(93145)), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Strings.Get(93164)), "", "");
			// Text columns resume, still from DataObject descriptors. Each row's two flags are
			// read from their own keys, so one column can get true where its neighbour gets false
			// without either row changing the other.
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(93179)), Ints.Get(163492) != 0, Ints.Get(163496) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(420688)), Ints.Get(163500) != 0, Ints.Get(163504) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(303780)), Ints.Get(163508) != 0, Ints.Get(163512) != 0);
			// Within a row, C# evaluates arguments left to right, so GetFieldInfo runs first, then
			// the first flag, then the second, and only then SetTextColumn. A failing lookup stops
			// the row before its column is set.
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(3162)), Ints.Get(163516) != 0, Ints.Get(163520) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(59603)), Ints.Get(163524) != 0, Ints.Get(163528) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(3463)), Ints.Get(163532) != 0, Ints.Get(163536) != 0);
			// This combo takes its items from a table in employeeSalary's own DataSet, chosen by
			// name through the DataSet.Tables string indexer. That indexer returns null when no
			// table has the name, and the null would reach SetComboMultiColumn unchanged, so the
			// table has to be in the DataSet before this runs. The fourth argument repeats the
			// field's own key, Strings.Get(3536), while the third is a different key. The mode is
			// an Ints value cast to ComboComType, and the last argument is the usual
			// nonzero-means-true flag.
			this.grid.SetComboMultiColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(3536)), ((ObjectBase)this.employeeSalary).DataSet.Tables[Strings.Get(3571)], Strings.Get(3606), Strings.Get(3536), (ComboComType)Ints.Get(163540), Ints.Get(163544) != 0);
			// A lone text column between the combo and the first check columns. Its descriptor
			// comes from DataObject, even though the combo just above used employeeSalary's.
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(25989)), Ints.Get(163548) != 0, Ints.Get(163552) != 0);
			// Three check columns, each set from its descriptor alone; unlike text and number
			// columns they read no Ints keys.
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(381605)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(420723)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(381588)));
			// This column and the next, like the last number column of the DataObject section, get
			// their decimal count straight from an Ints value instead of from
			// employeeSalary.GetDecimalPlaces. To change how many decimals they show, change those
			// Ints entries; the salary object's decimal settings have no effect on them.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(381544)), Ints.Get(163556));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(381563)), Ints.Get(163560));
			// From here on, number columns take their decimal count from
			// employeeSalary.GetDecimalPlaces, and the result passes through an explicit (int)
			// cast. It is called with the same key used for GetFieldInfo on the same row, plus a
			// nonzero-means-true flag. The key appears twice per row, so renaming a field means
			// changing both; if only one changed, the column would get another field's decimal
			// count.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(416781)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(416781), Ints.Get(163564) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(416808)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(416808), Ints.Get(163568) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(416831)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(416831), Ints.Get(163572) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(367811)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(367811), Ints.Get(163576) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(416872)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(416872), Ints.Get(163580) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(416917)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(416917), Ints.Get(163584) != 0));
			// As an example, if Ints.Get(163588) returned 3, then 3 != 0 is true and
			// GetDecimalPlaces receives true for this field. If it returned 0, GetDecimalPlaces
			// would receive false. Either way only this column is affected, because each row reads
			// its own key.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(416948)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(416948), Ints.Get(163588) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(416983)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(416983), Ints.Get(163592) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(417018)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(417018), Ints.Get(163596) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(417053)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(417053), Ints.Get(163600) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(417088)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(417088), Ints.Get(163604) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(417123)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(417123), Ints.Get(163608) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(417158)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(417158), Ints.Get(163612) != 0));
			// GetDecimalPlaces receives the field's key string, not the descriptor GetFieldInfo
			// has just returned. The descriptor and the decimal count are therefore resolved by
			// two separate calls from the same key, and neither call sees the other's result.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(417193)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(417193), Ints.Get(163616) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(417228)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(417228), Ints.Get(163620) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(417284)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(417284), Ints.Get(163624) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(417321)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(417321), Ints.Get(163628) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(417263)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(417263), Ints.Get(163632) != 0));
			// Eighteen number columns run unbroken up to the next check columns. No row reads
			// anything produced by another row, so a row can be removed or moved without changing
			// its neighbours' arguments; only the run of Ints keys would show the gap.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(376822)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(376822), Ints.Get(163636) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383473)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383473), Ints.Get(163640) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383482)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383482), Ints.Get(163644) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383491)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383491), Ints.Get(163648) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383500)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383500), Ints.Get(163652) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383509)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383509), Ints.Get(163656) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383518)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383518), Ints.Get(163660) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383527)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383527), Ints.Get(163664) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383536)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383536), Ints.Get(163668) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383545)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383545), Ints.Get(163672) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383554)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383554), Ints.Get(163676) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383563)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383563), Ints.Get(163680) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383572)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383572), Ints.Get(163684) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383581)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383581), Ints.Get(163688) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383590)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383590), Ints.Get(163692) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383599)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383599), Ints.Get(163696) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383608)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383608), Ints.Get(163700) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383617)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383617), Ints.Get(163704) != 0));
			// Two check columns split the number columns, again configured from DataObject
			// descriptors alone.
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(383626)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(383649)));
			// Nine number columns in the GetDecimalPlaces form. The decimal count is read once, as
			// BindGrid runs, and passed to SetNumberColumn as an int value. This argument
			// therefore holds the count as it was at that moment, and a later change in
			// employeeSalary's decimal settings does not reach the grid through it.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203535)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203535), Ints.Get(163708) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203550)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203550), Ints.Get(163712) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203565)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203565), Ints.Get(163716) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203580)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203580), Ints.Get(163720) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203595)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203595), Ints.Get(163724) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203610)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203610), Ints.Get(163728) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203625)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203625), Ints.Get(163732) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203640)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203640), Ints.Get(163736) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203655)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203655), Ints.Get(163740) != 0));
			// Twenty-seven number columns follow without interruption, with flag keys running from
			// 163744 to 163848.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383068)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383068), Ints.Get(163744) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383083)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383083), Ints.Get(163748) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383098)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383098), Ints.Get(163752) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383113)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383113), Ints.Get(163756) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383128)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383128), Ints.Get(163760) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383143)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383143), Ints.Get(163764) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383158)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383158), Ints.Get(163768) != 0));
			// What a true or false flag selects is decided inside GetDecimalPlaces, not here; this
			// row only decides which of the two values is passed.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383173)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383173), Ints.Get(163772) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383188)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383188), Ints.Get(163776) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383203)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383203), Ints.Get(163780) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383218)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383218), Ints.Get(163784) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383233)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383233), Ints.Get(163788) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383248)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383248), Ints.Get(163792) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383263)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383263), Ints.Get(163796) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383278)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383278), Ints.Get(163800) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383293)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383293), Ints.Get(163804) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383308)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383308), Ints.Get(163808) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383323)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383323), Ints.Get(163812) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383338)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383338), Ints.Get(163816) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383353)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383353), Ints.Get(163820) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383368)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383368), Ints.Get(163824) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383383)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383383), Ints.Get(163828) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383398)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383398), Ints.Get(163832) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383413)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383413), Ints.Get(163836) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383428)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383428), Ints.Get(163840) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383443)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383443), Ints.Get(163844) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(383458)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(383458), Ints.Get(163848) != 0));
			// Nine more number columns close this stretch. The text, date and check columns that
			// follow also come in groups of nine.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(420738)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(420738), Ints.Get(163852) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(420753)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(420753), Ints.Get(163856) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(420768)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(420768), Ints.Get(163860) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(420783)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(420783), Ints.Get(163864) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(420798)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(420798), Ints.Get(163868) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(420813)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(420813), Ints.Get(163872) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(420828)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(420828), Ints.Get(163876) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(420843)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(420843), Ints.Get(163880) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(420858)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(420858), Ints.Get(163884) != 0));
			// Nine text columns from DataObject, each with its own pair of Ints flags.
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(203670)), Ints.Get(163888) != 0, Ints.Get(163892) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(203691)), Ints.Get(163896) != 0, Ints.Get(163900) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(203712)), Ints.Get(163904) != 0, Ints.Get(163908) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(203733)), Ints.Get(163912) != 0, Ints.Get(163916) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(203754)), Ints.Get(163920) != 0, Ints.Get(163924) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(203775)), Ints.Get(163928) != 0, Ints.Get(163932) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(203796)), Ints.Get(163936) != 0, Ints.Get(163940) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(203817)), Ints.Get(163944) != 0, Ints.Get(163948) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(203838)), Ints.Get(163952) != 0, Ints.Get(163956) != 0);
			// Nine date columns with the usual two empty strings and no Ints lookups, so they add
			// no keys to the Ints run. The next Ints key after this block and the check block,
			// 163960, continues directly from 163956 on the last text column above.
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Strings.Get(294017)), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Strings.Get(294038)), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Strings.Get(294059)), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Strings.Get(294080)), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Strings.Get(294101)), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Strings.Get(420873)), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Strings.Get(420894)), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Strings.Get(420915)), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Strings.Get(420936)), "", "");
			// Nine check columns, set from DataObject descriptors with no further arguments.
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(203859)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(203880)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(203901)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(203922)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(203943)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(203964)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(203985)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(204006)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(204027)));
			// Sixty-three number columns run from here to the next text block, each in the
			// GetDecimalPlaces form with its own flag key.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(382472)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(382472), Ints.Get(163960) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(382489)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(382489), Ints.Get(163964) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(382506)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(382506), Ints.Get(163968) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(382523)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(382523), Ints.Get(163972) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(382540)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(382540), Ints.Get(163976) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(382557)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(382557), Ints.Get(163980) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(382574)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(382574), Ints.Get(163984) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(382591)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(382591), Ints.Get(163988) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(382608)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(382608), Ints.Get(163992) != 0));
			// A worked check of the key run: the flag keys go 163960, 163964 and so on from the
			// first row of this block. This row therefore reads 163996, nine steps of 4 after
			// 163960.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(420957)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(420957), Ints.Get(163996) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(420974)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(420974), Ints.Get(164000) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(420991)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(420991), Ints.Get(164004) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421008)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421008), Ints.Get(164008) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421025)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421025), Ints.Get(164012) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421042)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421042), Ints.Get(164016) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421059)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421059), Ints.Get(164020) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421076)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421076), Ints.Get(164024) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421093)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421093), Ints.Get(164028) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421110)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421110), Ints.Get(164032) != 0));
			// An exception thrown by GetDecimalPlaces on a row stops the method before that row's
			// SetNumberColumn runs. The descriptor from GetFieldInfo has already been fetched at
			// that point, but that column is never configured.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421121)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421121), Ints.Get(164036) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421132)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421132), Ints.Get(164040) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421143)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421143), Ints.Get(164044) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421154)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421154), Ints.Get(164048) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421165)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421165), Ints.Get(164052) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421176)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421176), Ints.Get(164056) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421187)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421187), Ints.Get(164060) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421198)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421198), Ints.Get(164064) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421209)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421209), Ints.Get(164068) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421220)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421220), Ints.Get(164072) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421231)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421231), Ints.Get(164076) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421242)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421242), Ints.Get(164080) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421253)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421253), Ints.Get(164084) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421264)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421264), Ints.Get(164088) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421275)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421275), Ints.Get(164092) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421286)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421286), Ints.Get(164096) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421297)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421297), Ints.Get(164100) != 0));
			// Each row's flag is computed fresh by comparing its own Ints value with zero, so no
			// flag value is carried from one row to the next.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421308)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421308), Ints.Get(164104) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421319)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421319), Ints.Get(164108) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421330)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421330), Ints.Get(164112) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421341)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421341), Ints.Get(164116) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421352)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421352), Ints.Get(164120) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421363)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421363), Ints.Get(164124) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421374)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421374), Ints.Get(164128) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421385)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421385), Ints.Get(164132) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421396)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421396), Ints.Get(164136) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421407)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421407), Ints.Get(164140) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421418)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421418), Ints.Get(164144) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421429)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421429), Ints.Get(164148) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421440)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421440), Ints.Get(164152) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421451)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421451), Ints.Get(164156) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421462)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421462), Ints.Get(164160) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421473)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421473), Ints.Get(164164) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421484)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421484), Ints.Get(164168) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421495)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421495), Ints.Get(164172) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421506)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421506), Ints.Get(164176) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421517)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421517), Ints.Get(164180) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421528)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421528), Ints.Get(164184) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421539)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421539), Ints.Get(164188) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421550)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421550), Ints.Get(164192) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421561)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421561), Ints.Get(164196) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421572)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421572), Ints.Get(164200) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421583)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421583), Ints.Get(164204) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(421594)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(421594), Ints.Get(164208) != 0));
			// Nine text columns from DataObject descriptors, each with its own two flag keys,
			// between two long runs of number columns.
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(306366)), Ints.Get(164212) != 0, Ints.Get(164216) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(306389)), Ints.Get(164220) != 0, Ints.Get(164224) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(306412)), Ints.Get(164228) != 0, Ints.Get(164232) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(306435)), Ints.Get(164236) != 0, Ints.Get(164240) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(306458)), Ints.Get(164244) != 0, Ints.Get(164248) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(421605)), Ints.Get(164252) != 0, Ints.Get(164256) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(421628)), Ints.Get(164260) != 0, Ints.Get(164264) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(368464)), Ints.Get(164268) != 0, Ints.Get(164272) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(368487)), Ints.Get(164276) != 0, Ints.Get(164280) != 0);
			// Sixty number columns run from here to the end of this section. All but the last, at
			// Strings.Get(365298), take their decimal count from GetDecimalPlaces.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203337)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203337), Ints.Get(164284) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203348)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203348), Ints.Get(164288) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203359)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203359), Ints.Get(164292) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203370)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203370), Ints.Get(164296) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203381)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203381), Ints.Get(164300) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203392)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203392), Ints.Get(164304) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203403)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203403), Ints.Get(164308) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203414)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203414), Ints.Get(164312) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203425)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203425), Ints.Get(164316) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203436)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203436), Ints.Get(164320) != 0));
			// The cast to int is applied to each GetDecimalPlaces result separately, so every
			// column gets its own count as returned for its own key and flag.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203447)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203447), Ints.Get(164324) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203458)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203458), Ints.Get(164328) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203469)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203469), Ints.Get(164332) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203480)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203480), Ints.Get(164336) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203491)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203491), Ints.Get(164340) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203502)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203502), Ints.Get(164344) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203513)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203513), Ints.Get(164348) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(203524)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(203524), Ints.Get(164352) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(293918)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(293918), Ints.Get(164356) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(293929)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(293929), Ints.Get(164360) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(293940)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(293940), Ints.Get(164364) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(293951)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(293951), Ints.Get(164368) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(293962)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(293962), Ints.Get(164372) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(293973)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(293973), Ints.Get(164376) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(293984)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(293984), Ints.Get(164380) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(293995)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(293995), Ints.Get(164384) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(294006)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(294006), Ints.Get(164388) != 0));
			// GetFieldInfo's result is not checked anywhere in the method; whatever it returns
			// goes straight into the setter. How an unknown key is handled is therefore decided
			// entirely by GetFieldInfo and the setter.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302853)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302853), Ints.Get(164392) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302864)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302864), Ints.Get(164396) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302875)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302875), Ints.Get(164400) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302886)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302886), Ints.Get(164404) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302897)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302897), Ints.Get(164408) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302908)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302908), Ints.Get(164412) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302919)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302919), Ints.Get(164416) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302930)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302930), Ints.Get(164420) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302941)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302941), Ints.Get(164424) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302952)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302952), Ints.Get(164428) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302963)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302963), Ints.Get(164432) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302974)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302974), Ints.Get(164436) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302985)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302985), Ints.Get(164440) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(302996)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(302996), Ints.Get(164444) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(303007)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(303007), Ints.Get(164448) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(303018)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(303018), Ints.Get(164452) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(303029)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(303029), Ints.Get(164456) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(303040)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(303040), Ints.Get(164460) != 0));
			// Nine number columns with flag keys 164464 through 164496, in the same form as the
			// runs above.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(322106)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(322106), Ints.Get(164464) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(322117)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(322117), Ints.Get(164468) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(322128)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(322128), Ints.Get(164472) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(322139)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(322139), Ints.Get(164476) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(322150)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(322150), Ints.Get(164480) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(322161)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(322161), Ints.Get(164484) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(322172)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(322172), Ints.Get(164488) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(322183)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(322183), Ints.Get(164492) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(322194)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(322194), Ints.Get(164496) != 0));
			// The keys in this short run are not in ascending order (381760 before 381753, then
			// 381439). The order of the calls, not the value of their keys, decides the order in
			// which the setters run.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(381760)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(381760), Ints.Get(164500) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(381753)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(381753), Ints.Get(164504) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(381439)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(381439), Ints.Get(164508) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(381876)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(381876), Ints.Get(164512) != 0));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(381909)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(381909), Ints.Get(164516) != 0));
			// The last fixed-count number column. Ints.Get(164520) goes straight into the int
			// argument with no != 0 test and no GetDecimalPlaces call, so whatever integer it
			// holds is used as the count unchanged.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Strings.Get(365298)), Ints.Get(164520));
			// A short mixed group of text, date, date-time and check columns, all from DataObject
			// except the date-time one. After this group every remaining descriptor comes from
			// employeeSalary.
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(4591)), Ints.Get(164524) != 0, Ints.Get(164528) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(4606)), Ints.Get(164532) != 0, Ints.Get(164536) != 0);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Strings.Get(4639)), "", "");
			// This is the only SetDateTimeColumn call. Its descriptor comes from employeeSalary
			// while its neighbours use DataObject, and its second argument is a looked-up string
			// rather than a pair of empty strings.
			this.grid.SetDateTimeColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(4662)), Strings.Get(383676));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(4689)), Ints.Get(164540) != 0, Ints.Get(164544) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Strings.Get(4716)), Ints.Get(164548) != 0, Ints.Get(164552) != 0);
			// The last check column of the method, and the last column whose descriptor comes from
			// DataObject.
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Strings.Get(11042)));
			// From here to the end every descriptor comes from employeeSalary cast to ObjectBase.
			// Moving a row into or out of this section changes which object's GetFieldInfo
			// resolves its key.
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(25636)), Ints.Get(164556) != 0, Ints.Get(164560) != 0);
			this.grid.SetDateColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(69162)), "", "");
			this.grid.SetDateColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(381662)), "", "");
			// The only number column in this section. Both its descriptor and its decimal count
			// come from employeeSalary, so the whole row reads a single object.
			this.grid.SetNumberColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(381722)), (int)this.employeeSalary.GetDecimalPlaces(Strings.Get(381722), Ints.Get(164564) != 0));
			// Text columns with their own flag pairs, leading up to the combo whose items come
			// from outside employeeSalary.
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(1110)), Ints.Get(164568) != 0, Ints.Get(164572) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(123482)), Ints.Get(164576) != 0, Ints.Get(164580) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(123509)), Ints.Get(164584) != 0, Ints.Get(164588) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(123540)), Ints.Get(164592) != 0, Ints.Get(164596) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(300911)), Ints.Get(164600) != 0, Ints.Get(164604) != 0);
			// Unlike the other combos, this one takes its item list from
			// Hr_Employee_Sex.GetEmployeeSexList with GARRERIAMain, not from a table in
			// employeeSalary.DataSet. GARRERIAMain must therefore be set before BindGrid is called.
			this.grid.SetComboMultiColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(3724)), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
			// A date column from employeeSalary's descriptor, placed between the two combos.
			this.grid.SetDateColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(1271)), "", "");
			// A second table-backed combo, shaped like the first: a table from
			// employeeSalary.DataSet.Tables by looked-up name (null if no table has it), the
			// field's own key repeated as the fourth argument, and a nonzero-means-true flag. The
			// mode is an int cast to ComboComType. C# allows any int in that cast, so a value that
			// matches no named member still reaches SetComboMultiColumn as that raw number.
			this.grid.SetComboMultiColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(45140)), ((ObjectBase)this.employeeSalary).DataSet.Tables[Strings.Get(45111)], Strings.Get(45169), Strings.Get(45140), (ComboComType)Ints.Get(164608), Ints.Get(164612) != 0);
			// Text and date columns from employeeSalary; each text row reads its own two Ints keys
			// and the date row reads none.
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(29148)), Ints.Get(164616) != 0, Ints.Get(164620) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(5273)), Ints.Get(164624) != 0, Ints.Get(164628) != 0);
			this.grid.SetDateColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(26092)), "", "");
			// Text columns from employeeSalary run unbroken from here to the end of the column
			// list, with flag keys 164632 through 164740.
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(49484)), Ints.Get(164632) != 0, Ints.Get(164636) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(49513)), Ints.Get(164640) != 0, Ints.Get(164644) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(49459)), Ints.Get(164648) != 0, Ints.Get(164652) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(381620)), Ints.Get(164656) != 0, Ints.Get(164660) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(286631)), Ints.Get(164664) != 0, Ints.Get(164668) != 0);
			// None of these rows depends on the grid's contents, since BindData has not yet run;
			// each is configured only from its descriptor and its two flags.
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(422047)), Ints.Get(164672) != 0, Ints.Get(164676) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(422086)), Ints.Get(164680) != 0, Ints.Get(164684) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(422125)), Ints.Get(164688) != 0, Ints.Get(164692) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(422164)), Ints.Get(164696) != 0, Ints.Get(164700) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(3199)), Ints.Get(164704) != 0, Ints.Get(164708) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(303825)), Ints.Get(164712) != 0, Ints.Get(164716) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(422670)), Ints.Get(164720) != 0, Ints.Get(164724) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(3509)), Ints.Get(164728) != 0, Ints.Get(164732) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.employeeSalary).GetFieldInfo(Strings.Get(26055)), Ints.Get(164736) != 0, Ints.Get(164740) != 0);
			// Runs after every column setter, so binding happens with the full column
			// configuration in place. A column set below this line would be configured on a grid
			// that has already been bound.
			this.grid.BindData();
			// Runs last, after BindData, so the total summary on ViewGrid is refreshed after the
			// rows are bound rather than against the grid's state before binding.
			this.grid.ViewGrid.UpdateTotalSummary();
		}
	}
}
