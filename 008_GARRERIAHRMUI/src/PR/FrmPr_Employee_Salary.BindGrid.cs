/*
 * Sets up the employee salary form's grid from the data held by salaryBusiness. The grid is first
 * built from that object's DataSet and table. Each field is then given a column kind: check
 * header, text, multi-column combo, date, number, check or date-time. Finally the data is bound
 * and events are wired. Field names come from StringTable lookups resolved through GetFieldInfo,
 * flags and fixed decimal counts come from IntConstants, and most number columns ask
 * salaryBusiness.GetDecimalPlaces for their precision, with part of them generated from the names
 * in Pr_Employee_Salary.ARR_LIST_COLUMN_TMP.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PR;
using Resources;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
	public partial class FrmPr_Employee_Salary : FrmDataEditList
	{
		/// <summary>
		/// Relies on the form's grid and salaryBusiness fields and on its OpenDetailForm and
		/// CalculateCustomSummary handlers. salaryBusiness must already hold its DataSet before
		/// this runs, including the second table the combo column reads. The method keeps no state
		/// of its own between calls: everything it configures lives on the grid, its view and the
		/// events it subscribes to.
		/// </summary>
		public void BindGrid()
		{
			// Builds the grid from the DataSet, DataTable and TableName that salaryBusiness
			// exposes, reached through the ObjectBase cast like GetFieldInfo below. Every later
			// Set...Column call works on the grid created here and names a field of this same
			// business object, so this call has to stay first.
			this.grid.CreateGrid(((ObjectBase)this.salaryBusiness).DataSet, ((ObjectBase)this.salaryBusiness).DataTable, ((ObjectBase)this.salaryBusiness).TableName);
			// Two check-header columns come before all others. As in every call of this method,
			// the field is found by passing a StringTable string to GetFieldInfo. That string has
			// to match a field name known to salaryBusiness, so changing the StringTable entry
			// changes which column is configured.
			this.grid.SetCheckHeaderColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(23236)));
			this.grid.SetCheckHeaderColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(296180)));
			// SetTextColumn receives two flags, each made by comparing an IntConstants value with
			// zero: any non-zero value gives true and zero gives false. Every text column in this
			// method has its own pair of constants, so one column's flags can be changed without
			// affecting any other column.
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(120928) != 0, IntConstants.Get(120932) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(120936) != 0, IntConstants.Get(120940) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(120944) != 0, IntConstants.Get(120948) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(120952) != 0, IntConstants.Get(120956) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(49513)), IntConstants.Get(120960) != 0, IntConstants.Get(120964) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(49459)), IntConstants.Get(120968) != 0, IntConstants.Get(120972) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(49484)), IntConstants.Get(120976) != 0, IntConstants.Get(120980) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(120984) != 0, IntConstants.Get(120988) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(59603)), IntConstants.Get(120992) != 0, IntConstants.Get(120996) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(121000) != 0, IntConstants.Get(121004) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381620)), IntConstants.Get(121008) != 0, IntConstants.Get(121012) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(121016) != 0, IntConstants.Get(121020) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(121024) != 0, IntConstants.Get(121028) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(121032) != 0, IntConstants.Get(121036) != 0);
			// The combo column takes its choices from a second table in the same DataSet, found by
			// name through the DataTableCollection indexer, which returns null when no table has
			// that name. That table must therefore be loaded alongside the main one. The same
			// StringTable string names both the bound field and the second column-name argument,
			// so the stored value and that lookup column share one name. The combo kind is an
			// IntConstants value cast to ComboComType, and a C# enum cast does not check that the
			// number is a defined member.
			this.grid.SetComboMultiColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(3536)), ((ObjectBase)this.salaryBusiness).DataSet.Tables[StringTable.Get(3571)], StringTable.Get(3606), StringTable.Get(3536), (ComboComType)IntConstants.Get(121040), IntConstants.Get(121044) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(25636)), IntConstants.Get(121048) != 0, IntConstants.Get(121052) != 0);
			// Date columns get two empty string literals as their trailing arguments, and this
			// holds for every SetDateColumn call in the method. Only the single SetDateTimeColumn
			// call near the end passes a string taken from StringTable.
			this.grid.SetDateColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(69162)), "", "");
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(121056) != 0, IntConstants.Get(121060) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(10948)), IntConstants.Get(121064) != 0, IntConstants.Get(121068) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(10969)), IntConstants.Get(121072) != 0, IntConstants.Get(121076) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381641)), IntConstants.Get(121080) != 0, IntConstants.Get(121084) != 0);
			this.grid.SetDateColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(26092)), "", "");
			this.grid.SetDateColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381662)), "", "");
			this.grid.SetDateColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(93145)), "", "");
			this.grid.SetDateColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(93164)), "", "");
			// These three number columns take their decimal count directly from IntConstants, so
			// it is fixed whatever the data holds. In the long run that follows, the count comes
			// from salaryBusiness instead.
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381689)), IntConstants.Get(121088));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381722)), IntConstants.Get(121092));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381753)), IntConstants.Get(121096));
			// From here on, each number column asks salaryBusiness.GetDecimalPlaces for its
			// precision, passing the same StringTable key used for GetFieldInfo plus a flag from
			// the non-zero test on an IntConstants value. The result is converted with an explicit
			// int cast. GetDecimalPlaces is called on salaryBusiness directly, without the
			// ObjectBase cast. Because the key appears twice on each line, renaming a field means
			// editing both occurrences; otherwise the column would receive another field's
			// precision.
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381439)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381439), IntConstants.Get(121100) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381760)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381760), IntConstants.Get(121104) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381767)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381767), IntConstants.Get(121108) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381780)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381780), IntConstants.Get(121112) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381797)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381797), IntConstants.Get(121116) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381810)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381810), IntConstants.Get(121120) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381827)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381827), IntConstants.Get(121124) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381840)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381840), IntConstants.Get(121128) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381857)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381857), IntConstants.Get(121132) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381876)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381876), IntConstants.Get(121136) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381909)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381909), IntConstants.Get(121140) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381936)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381936), IntConstants.Get(121144) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381947)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381947), IntConstants.Get(121148) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381962)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381962), IntConstants.Get(121152) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381973)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381973), IntConstants.Get(121156) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381996)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(381996), IntConstants.Get(121160) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382019)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382019), IntConstants.Get(121164) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382042)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382042), IntConstants.Get(121168) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382065)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382065), IntConstants.Get(121172) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382088)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382088), IntConstants.Get(121176) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382111)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382111), IntConstants.Get(121180) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382134)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382134), IntConstants.Get(121184) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382157)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382157), IntConstants.Get(121188) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382180)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382180), IntConstants.Get(121192) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382205)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382205), IntConstants.Get(121196) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382230)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382230), IntConstants.Get(121200) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382255)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382255), IntConstants.Get(121204) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382280)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382280), IntConstants.Get(121208) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382305)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382305), IntConstants.Get(121212) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382330)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382330), IntConstants.Get(121216) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382355)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382355), IntConstants.Get(121220) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382380)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382380), IntConstants.Get(121224) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382405)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382405), IntConstants.Get(121228) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382430)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382430), IntConstants.Get(121232) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382455)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382455), IntConstants.Get(121236) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382472)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382472), IntConstants.Get(121240) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382489)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382489), IntConstants.Get(121244) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382506)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382506), IntConstants.Get(121248) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382523)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382523), IntConstants.Get(121252) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382540)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382540), IntConstants.Get(121256) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382557)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382557), IntConstants.Get(121260) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382574)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382574), IntConstants.Get(121264) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382591)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382591), IntConstants.Get(121268) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382608)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382608), IntConstants.Get(121272) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382625)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382625), IntConstants.Get(121276) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382674)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382674), IntConstants.Get(121280) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382727)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382727), IntConstants.Get(121284) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382776)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382776), IntConstants.Get(121288) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382831)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382831), IntConstants.Get(121292) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382874)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382874), IntConstants.Get(121296) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382925)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382925), IntConstants.Get(121300) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(382970)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(382970), IntConstants.Get(121304) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383019)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383019), IntConstants.Get(121308) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203535)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(203535), IntConstants.Get(121312) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203550)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(203550), IntConstants.Get(121316) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203565)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(203565), IntConstants.Get(121320) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203580)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(203580), IntConstants.Get(121324) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203595)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(203595), IntConstants.Get(121328) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203610)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(203610), IntConstants.Get(121332) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203625)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(203625), IntConstants.Get(121336) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203640)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(203640), IntConstants.Get(121340) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203655)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(203655), IntConstants.Get(121344) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383068)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383068), IntConstants.Get(121348) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383083)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383083), IntConstants.Get(121352) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383098)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383098), IntConstants.Get(121356) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383113)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383113), IntConstants.Get(121360) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383128)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383128), IntConstants.Get(121364) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383143)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383143), IntConstants.Get(121368) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383158)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383158), IntConstants.Get(121372) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383173)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383173), IntConstants.Get(121376) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383188)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383188), IntConstants.Get(121380) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383203)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383203), IntConstants.Get(121384) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383218)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383218), IntConstants.Get(121388) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383233)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383233), IntConstants.Get(121392) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383248)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383248), IntConstants.Get(121396) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383263)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383263), IntConstants.Get(121400) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383278)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383278), IntConstants.Get(121404) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383293)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383293), IntConstants.Get(121408) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383308)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383308), IntConstants.Get(121412) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383323)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383323), IntConstants.Get(121416) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383338)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383338), IntConstants.Get(121420) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383353)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383353), IntConstants.Get(121424) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383368)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383368), IntConstants.Get(121428) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383383)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383383), IntConstants.Get(121432) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383398)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383398), IntConstants.Get(121436) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383413)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383413), IntConstants.Get(121440) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383428)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383428), IntConstants.Get(121444) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383443)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383443), IntConstants.Get(121448) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383458)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383458), IntConstants.Get(121452) != 0));
			// After the numeric block comes a run of text columns, each again with its own pair of
			// IntConstants flags turned into booleans by the non-zero test.
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203670)), IntConstants.Get(121456) != 0, IntConstants.Get(121460) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203691)), IntConstants.Get(121464) != 0, IntConstants.Get(121468) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203712)), IntConstants.Get(121472) != 0, IntConstants.Get(121476) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203733)), IntConstants.Get(121480) != 0, IntConstants.Get(121484) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203754)), IntConstants.Get(121488) != 0, IntConstants.Get(121492) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203775)), IntConstants.Get(121496) != 0, IntConstants.Get(121500) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203796)), IntConstants.Get(121504) != 0, IntConstants.Get(121508) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203817)), IntConstants.Get(121512) != 0, IntConstants.Get(121516) != 0);
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203838)), IntConstants.Get(121520) != 0, IntConstants.Get(121524) != 0);
			// Five more date columns, configured exactly like the earlier ones, with empty
			// literals for both trailing arguments.
			this.grid.SetDateColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(294017)), "", "");
			this.grid.SetDateColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(294038)), "", "");
			this.grid.SetDateColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(294059)), "", "");
			this.grid.SetDateColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(294080)), "", "");
			this.grid.SetDateColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(294101)), "", "");
			// SetCheckColumn takes only the field info, with no flags and no precision. It differs
			// from the two SetCheckHeaderColumn calls at the top of the method.
			this.grid.SetCheckColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203859)));
			this.grid.SetCheckColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203880)));
			this.grid.SetCheckColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203901)));
			this.grid.SetCheckColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203922)));
			this.grid.SetCheckColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(203943)));
			// A further fixed block of number columns follows the GetDecimalPlaces pattern. The
			// variable-length block built from ARR_LIST_COLUMN_TMP is configured directly after
			// it.
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(376822)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(376822), IntConstants.Get(121528) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383473)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383473), IntConstants.Get(121532) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383482)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383482), IntConstants.Get(121536) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383491)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383491), IntConstants.Get(121540) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383500)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383500), IntConstants.Get(121544) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383509)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383509), IntConstants.Get(121548) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383518)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383518), IntConstants.Get(121552) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383527)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383527), IntConstants.Get(121556) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383536)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383536), IntConstants.Get(121560) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383545)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383545), IntConstants.Get(121564) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383554)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383554), IntConstants.Get(121568) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383563)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383563), IntConstants.Get(121572) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383572)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383572), IntConstants.Get(121576) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383581)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383581), IntConstants.Get(121580) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383590)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383590), IntConstants.Get(121584) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383599)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383599), IntConstants.Get(121588) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383608)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383608), IntConstants.Get(121592) != 0));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383617)), (int)this.salaryBusiness.GetDecimalPlaces(StringTable.Get(383617), IntConstants.Get(121596) != 0));
			// The loop covers number columns whose names are held in the static
			// Pr_Employee_Salary.ARR_LIST_COLUMN_TMP array rather than written out here, so adding
			// an entry to that array adds a column without editing this method. It starts at the
			// index given by IntConstants and advances by another IntConstants step, which must be
			// positive or the loop never ends. When the start index is not below the array length,
			// including when the array is empty, the loop adds no column.
			int columnIndex = IntConstants.Get(121600);
			// The bound is read from the array's Length on each test and compared with strict
			// less-than. As long as the start index is not negative, every index used inside the
			// body therefore lies within the array.
			while (columnIndex < Pr_Employee_Salary.ARR_LIST_COLUMN_TMP.Length)
			{
				// Each entry is trimmed with Substring(start, Length - cut) twice: once for
				// GetFieldInfo and once for GetDecimalPlaces, each with its own pair of
				// IntConstants offsets. Both pairs must yield the same name, or the column gets
				// another field's precision. For an entry of length L, start s and cut c, the name
				// is the L - c characters beginning at position s. Substring throws
				// ArgumentOutOfRangeException when s exceeds c or when L is smaller than c, so
				// every entry must be at least c characters long.
				this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(Pr_Employee_Salary.ARR_LIST_COLUMN_TMP[columnIndex].Substring(IntConstants.Get(121604), Pr_Employee_Salary.ARR_LIST_COLUMN_TMP[columnIndex].Length - IntConstants.Get(121608))), (int)this.salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary.ARR_LIST_COLUMN_TMP[columnIndex].Substring(IntConstants.Get(121612), Pr_Employee_Salary.ARR_LIST_COLUMN_TMP[columnIndex].Length - IntConstants.Get(121616)), IntConstants.Get(121620) != 0));
				// The step is added only after the current entry has been configured, so the entry
				// at the starting index is processed whenever that index is in range.
				columnIndex += IntConstants.Get(121624);
			}
			// These check columns are configured after the generated number columns. Each takes
			// only its field info, so the StringTable key is the only per-column setting.
			this.grid.SetCheckColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381588)));
			this.grid.SetCheckColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383626)));
			this.grid.SetCheckColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(383649)));
			this.grid.SetCheckColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381605)));
			// A single text column sits between the check columns and the date-time column, with
			// its own IntConstants flag pair.
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(93179)), IntConstants.Get(121628) != 0, IntConstants.Get(121632) != 0);
			// This is the only date-time column in the method. Its second argument is a
			// StringTable string rather than the empty literals passed to SetDateColumn, so that
			// string is where this column's extra setting is changed.
			this.grid.SetDateTimeColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(4662)), StringTable.Get(383676));
			this.grid.SetTextColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(4689)), IntConstants.Get(121636) != 0, IntConstants.Get(121640) != 0);
			// The last three number columns use fixed decimal counts from IntConstants, like the
			// three near the top, instead of asking GetDecimalPlaces.
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381544)), IntConstants.Get(121644));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(381563)), IntConstants.Get(121648));
			this.grid.SetNumberColumn(((ObjectBase)this.salaryBusiness).GetFieldInfo(StringTable.Get(365298)), IntConstants.Get(121652));
			// BindData runs only after every column call above, so all column settings made in
			// this method are already applied when the data is bound.
			this.grid.BindData();
			((Control)this.grid).DoubleClick += this.OpenDetailForm;
			// Both this subscription and the DoubleClick one just above use +=. Every further call
			// to BindGrid adds another subscription, and each handler then runs once per call
			// made. CalculateCustomSummary is attached to the grid view before UpdateTotalSummary,
			// so the recomputed totals already go through it.
			this.grid.ViewGrid.CustomSummaryCalculate += this.CalculateCustomSummary;
			// The summary refresh comes last, after the data is bound and the custom summary
			// handler is attached. The totals are therefore computed over the bound rows using
			// that handler.
			this.grid.ViewGrid.UpdateTotalSummary();
		}
	}
}
