/*
 * Sets which columns of the form's grid view accept in-place edits and which of five menu items
 * are enabled, choosing between two fixed layouts with one boolean flag. Every flag comes from
 * IntConstants.Get and becomes a bool by comparing it with zero. Every column name or prefix comes
 * from StringTable.Get, so the actual layout is held in those tables rather than written out here.
 * In one branch, columns are split only by a field-name prefix. In the other, all columns first
 * get a common setting and then a long list of named columns is set one by one. The method reads
 * the column collection of grid.ViewGrid, so the view's columns must exist before it runs.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.ShareBusiness.Security;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareUI.Common;
using Resources;


namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_Round_EditList : FrmDataEditList
	{
		/// <summary>
		/// isThem picks the layout: true takes the prefix-based branch and false takes the
		/// blanket-then-override branch. Both branches assign every column in the view and the same
		/// five menu items, so the result does not depend on what a previous call left behind. The
		/// method can therefore be called again and again to switch back and forth.
		/// </summary>
		private void SetEditingEnabled(bool isThem)
		{
			// Only the truth of isThem matters here; nothing else about the form's state is
			// checked before the grid and the menus are rewritten.
			if(isThem)
			{
				// The column collection is walked as it stands when the method is called; columns
				// added to the view later are not touched by this call and keep whatever AllowEdit
				// value they were created with.
				foreach (GridColumn item in grid.ViewGrid.Columns)
				{
					// StartsWith with a single string argument compares case-sensitively using the
					// current culture, so a field name that differs from the prefix only in letter
					// case falls to the else branch. The prefix is fetched from the table again
					// for each column.
					if (item.FieldName.StartsWith(StringTable.Get(968714)))
					{
						// Worked case: a column whose FieldName starts with the prefix takes its
						// AllowEdit from constant 374976. If that lookup returns 0 the column's
						// cells cannot be edited in place; any other value, for example 1 or -1,
						// makes them editable.
						item.OptionsColumn.AllowEdit = IntConstants.Get(374976) != 0;
					}
					else
					{
						// Every column that does not match the prefix shares this one flag, so in
						// this branch the grid ends up with at most two distinct AllowEdit values.
						item.OptionsColumn.AllowEdit = IntConstants.Get(374980) != 0;
					}
				}
				// The five menu items are set from their own constants, independent of the grid.
				// The false branch sets the same five items from a different run of constants, so
				// isThem alone decides which set applies.
				menuItemCopy.Enabled = IntConstants.Get(374984) != 0;
				editMenuItem.Enabled = IntConstants.Get(374988) != 0;
				menuItemNext.Enabled = IntConstants.Get(374992) != 0;
				menuItemDelete.Enabled = IntConstants.Get(374996) != 0;
				menuItemFirst.Enabled = IntConstants.Get(375000) != 0;
			}
			else
			{
				// Blanket pass first: every column gets the flag from constant 375004. The named
				// assignments that follow override it for the columns they list, so this loop must
				// stay before them. If it were moved after them, it would wipe out every
				// per-column setting.
				foreach (GridColumn item in grid.ViewGrid.Columns)
				{
					// If constant 375004 is zero, every column is non-editable unless a later line
					// in this branch reopens it. A nonzero value does the opposite, and the named
					// lines below then change only the columns whose own constant is zero.
					item.OptionsColumn.AllowEdit = IntConstants.Get(375004) != 0;
				}
				// Each name passed to the Columns indexer must match a column in the view, because
				// the returned column is dereferenced at once. A name with no matching column
				// stops the method partway. Earlier columns stay updated, while the later columns
				// and the menu items are left as they were.
				grid.ViewGrid.Columns[StringTable.Get(5273)].OptionsColumn.AllowEdit = IntConstants.Get(375008) != 0;
				grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = IntConstants.Get(375012) != 0;
				grid.ViewGrid.Columns[StringTable.Get(4606)].OptionsColumn.AllowEdit = IntConstants.Get(375016) != 0;
				grid.ViewGrid.Columns[StringTable.Get(4639)].OptionsColumn.AllowEdit = IntConstants.Get(375020) != 0;
				grid.ViewGrid.Columns[StringTable.Get(4662)].OptionsColumn.AllowEdit = IntConstants.Get(375024) != 0;
				grid.ViewGrid.Columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = IntConstants.Get(375028) != 0;
				grid.ViewGrid.Columns[StringTable.Get(4716)].OptionsColumn.AllowEdit = IntConstants.Get(375032) != 0;
				// Each column is paired with its own constant key. The keys rise by 4 from one
				// line to the next, but nothing computes them from position, so reordering lines
				// keeps each column paired with the same key.
				grid.ViewGrid.Columns[StringTable.Get(910373)].OptionsColumn.AllowEdit = IntConstants.Get(375036) != 0;
				grid.ViewGrid.Columns[StringTable.Get(966892)].OptionsColumn.AllowEdit = IntConstants.Get(375040) != 0;
				grid.ViewGrid.Columns[StringTable.Get(612299)].OptionsColumn.AllowEdit = IntConstants.Get(375044) != 0;
				grid.ViewGrid.Columns[StringTable.Get(627463)].OptionsColumn.AllowEdit = IntConstants.Get(375048) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933206)].OptionsColumn.AllowEdit = IntConstants.Get(375052) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933233)].OptionsColumn.AllowEdit = IntConstants.Get(375056) != 0;
				grid.ViewGrid.Columns[StringTable.Get(48992)].OptionsColumn.AllowEdit = IntConstants.Get(375060) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49013)].OptionsColumn.AllowEdit = IntConstants.Get(375064) != 0;
				grid.ViewGrid.Columns[StringTable.Get(3724)].OptionsColumn.AllowEdit = IntConstants.Get(375068) != 0;
				grid.ViewGrid.Columns[StringTable.Get(1271)].OptionsColumn.AllowEdit = IntConstants.Get(375072) != 0;
				grid.ViewGrid.Columns[StringTable.Get(437615)].OptionsColumn.AllowEdit = IntConstants.Get(375076) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49032)].OptionsColumn.AllowEdit = IntConstants.Get(375080) != 0;
				grid.ViewGrid.Columns[StringTable.Get(28117)].OptionsColumn.AllowEdit = IntConstants.Get(375084) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49055)].OptionsColumn.AllowEdit = IntConstants.Get(375088) != 0;
				grid.ViewGrid.Columns[StringTable.Get(25718)].OptionsColumn.AllowEdit = IntConstants.Get(375092) != 0;
				grid.ViewGrid.Columns[StringTable.Get(25741)].OptionsColumn.AllowEdit = IntConstants.Get(375096) != 0;
				grid.ViewGrid.Columns[StringTable.Get(25780)].OptionsColumn.AllowEdit = IntConstants.Get(375100) != 0;
				grid.ViewGrid.Columns[StringTable.Get(612326)].OptionsColumn.AllowEdit = IntConstants.Get(375104) != 0;
				grid.ViewGrid.Columns[StringTable.Get(612373)].OptionsColumn.AllowEdit = IntConstants.Get(375108) != 0;
				grid.ViewGrid.Columns[StringTable.Get(612426)].OptionsColumn.AllowEdit = IntConstants.Get(375112) != 0;
				grid.ViewGrid.Columns[StringTable.Get(25821)].OptionsColumn.AllowEdit = IntConstants.Get(375116) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49918)].OptionsColumn.AllowEdit = IntConstants.Get(375120) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49078)].OptionsColumn.AllowEdit = IntConstants.Get(375124) != 0;
				grid.ViewGrid.Columns[StringTable.Get(50049)].OptionsColumn.AllowEdit = IntConstants.Get(375128) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49119)].OptionsColumn.AllowEdit = IntConstants.Get(375132) != 0;
				grid.ViewGrid.Columns[StringTable.Get(50172)].OptionsColumn.AllowEdit = IntConstants.Get(375136) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49148)].OptionsColumn.AllowEdit = IntConstants.Get(375140) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49268)].OptionsColumn.AllowEdit = IntConstants.Get(375144) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933266)].OptionsColumn.AllowEdit = IntConstants.Get(375148) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933295)].OptionsColumn.AllowEdit = IntConstants.Get(375152) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933340)].OptionsColumn.AllowEdit = IntConstants.Get(375156) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933387)].OptionsColumn.AllowEdit = IntConstants.Get(375160) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49373)].OptionsColumn.AllowEdit = IntConstants.Get(375164) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49394)].OptionsColumn.AllowEdit = IntConstants.Get(375168) != 0;
				grid.ViewGrid.Columns[StringTable.Get(45140)].OptionsColumn.AllowEdit = IntConstants.Get(375172) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49417)].OptionsColumn.AllowEdit = IntConstants.Get(375176) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49438)].OptionsColumn.AllowEdit = IntConstants.Get(375180) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49459)].OptionsColumn.AllowEdit = IntConstants.Get(375184) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49484)].OptionsColumn.AllowEdit = IntConstants.Get(375188) != 0;
				grid.ViewGrid.Columns[StringTable.Get(49513)].OptionsColumn.AllowEdit = IntConstants.Get(375192) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933434)].OptionsColumn.AllowEdit = IntConstants.Get(375196) != 0;
				grid.ViewGrid.Columns[StringTable.Get(3645)].OptionsColumn.AllowEdit = IntConstants.Get(375200) != 0;
				grid.ViewGrid.Columns[StringTable.Get(25922)].OptionsColumn.AllowEdit = IntConstants.Get(375204) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933457)].OptionsColumn.AllowEdit = IntConstants.Get(375208) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933486)].OptionsColumn.AllowEdit = IntConstants.Get(375212) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933523)].OptionsColumn.AllowEdit = IntConstants.Get(375216) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933544)].OptionsColumn.AllowEdit = IntConstants.Get(375220) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933555)].OptionsColumn.AllowEdit = IntConstants.Get(375224) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933568)].OptionsColumn.AllowEdit = IntConstants.Get(375228) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933593)].OptionsColumn.AllowEdit = IntConstants.Get(375232) != 0;
				grid.ViewGrid.Columns[StringTable.Get(933624)].OptionsColumn.AllowEdit = IntConstants.Get(375236) != 0;
				grid.ViewGrid.Columns[StringTable.Get(612798)].OptionsColumn.AllowEdit = IntConstants.Get(375240) != 0;
				grid.ViewGrid.Columns[StringTable.Get(612827)].OptionsColumn.AllowEdit = IntConstants.Get(375244) != 0;
				grid.ViewGrid.Columns[StringTable.Get(189039)].OptionsColumn.AllowEdit = IntConstants.Get(375248) != 0;
				grid.ViewGrid.Columns[StringTable.Get(189058)].OptionsColumn.AllowEdit = IntConstants.Get(375252) != 0;
				grid.ViewGrid.Columns[StringTable.Get(612909)].OptionsColumn.AllowEdit = IntConstants.Get(375256) != 0;
				grid.ViewGrid.Columns[StringTable.Get(189100)].OptionsColumn.AllowEdit = IntConstants.Get(375260) != 0;
				grid.ViewGrid.Columns[StringTable.Get(189158)].OptionsColumn.AllowEdit = IntConstants.Get(375264) != 0;
				grid.ViewGrid.Columns[StringTable.Get(189266)].OptionsColumn.AllowEdit = IntConstants.Get(375268) != 0;
				grid.ViewGrid.Columns[StringTable.Get(189083)].OptionsColumn.AllowEdit = IntConstants.Get(375272) != 0;
				grid.ViewGrid.Columns[StringTable.Get(612934)].OptionsColumn.AllowEdit = IntConstants.Get(375276) != 0;
				grid.ViewGrid.Columns[StringTable.Get(612953)].OptionsColumn.AllowEdit = IntConstants.Get(375280) != 0;
				grid.ViewGrid.Columns[StringTable.Get(612978)].OptionsColumn.AllowEdit = IntConstants.Get(375284) != 0;
				grid.ViewGrid.Columns[StringTable.Get(613003)].OptionsColumn.AllowEdit = IntConstants.Get(375288) != 0;
				grid.ViewGrid.Columns[StringTable.Get(613030)].OptionsColumn.AllowEdit = IntConstants.Get(375292) != 0;
				grid.ViewGrid.Columns[StringTable.Get(613057)].OptionsColumn.AllowEdit = IntConstants.Get(375296) != 0;
				grid.ViewGrid.Columns[StringTable.Get(244485)].OptionsColumn.AllowEdit = IntConstants.Get(375300) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934072)].OptionsColumn.AllowEdit = IntConstants.Get(375304) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934105)].OptionsColumn.AllowEdit = IntConstants.Get(375308) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934118)].OptionsColumn.AllowEdit = IntConstants.Get(375312) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934131)].OptionsColumn.AllowEdit = IntConstants.Get(375316) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934158)].OptionsColumn.AllowEdit = IntConstants.Get(375320) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934179)].OptionsColumn.AllowEdit = IntConstants.Get(375324) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934204)].OptionsColumn.AllowEdit = IntConstants.Get(375328) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934231)].OptionsColumn.AllowEdit = IntConstants.Get(375332) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934256)].OptionsColumn.AllowEdit = IntConstants.Get(375336) != 0;
				grid.ViewGrid.Columns[StringTable.Get(967648)].OptionsColumn.AllowEdit = IntConstants.Get(375340) != 0;
				grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.Get(375344) != 0;
				grid.ViewGrid.Columns[StringTable.Get(915838)].OptionsColumn.AllowEdit = IntConstants.Get(375348) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934285)].OptionsColumn.AllowEdit = IntConstants.Get(375352) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934332)].OptionsColumn.AllowEdit = IntConstants.Get(375356) != 0;
				grid.ViewGrid.Columns[StringTable.Get(919962)].OptionsColumn.AllowEdit = IntConstants.Get(375360) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934375)].OptionsColumn.AllowEdit = IntConstants.Get(375364) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934410)].OptionsColumn.AllowEdit = IntConstants.Get(375368) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934429)].OptionsColumn.AllowEdit = IntConstants.Get(375372) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934448)].OptionsColumn.AllowEdit = IntConstants.Get(375376) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934467)].OptionsColumn.AllowEdit = IntConstants.Get(375380) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934486)].OptionsColumn.AllowEdit = IntConstants.Get(375384) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934505)].OptionsColumn.AllowEdit = IntConstants.Get(375388) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934524)].OptionsColumn.AllowEdit = IntConstants.Get(375392) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934543)].OptionsColumn.AllowEdit = IntConstants.Get(375396) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934562)].OptionsColumn.AllowEdit = IntConstants.Get(375400) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934752)].OptionsColumn.AllowEdit = IntConstants.Get(375404) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934773)].OptionsColumn.AllowEdit = IntConstants.Get(375408) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934794)].OptionsColumn.AllowEdit = IntConstants.Get(375412) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934815)].OptionsColumn.AllowEdit = IntConstants.Get(375416) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934836)].OptionsColumn.AllowEdit = IntConstants.Get(375420) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934857)].OptionsColumn.AllowEdit = IntConstants.Get(375424) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934878)].OptionsColumn.AllowEdit = IntConstants.Get(375428) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934899)].OptionsColumn.AllowEdit = IntConstants.Get(375432) != 0;
				grid.ViewGrid.Columns[StringTable.Get(934920)].OptionsColumn.AllowEdit = IntConstants.Get(375436) != 0;
				grid.ViewGrid.Columns[StringTable.Get(935130)].OptionsColumn.AllowEdit = IntConstants.Get(375440) != 0;
				grid.ViewGrid.Columns[StringTable.Get(935149)].OptionsColumn.AllowEdit = IntConstants.Get(375444) != 0;
				grid.ViewGrid.Columns[StringTable.Get(935168)].OptionsColumn.AllowEdit = IntConstants.Get(375448) != 0;
				grid.ViewGrid.Columns[StringTable.Get(935187)].OptionsColumn.AllowEdit = IntConstants.Get(375452) != 0;
				grid.ViewGrid.Columns[StringTable.Get(935206)].OptionsColumn.AllowEdit = IntConstants.Get(375456) != 0;
				grid.ViewGrid.Columns[StringTable.Get(935472)].OptionsColumn.AllowEdit = IntConstants.Get(375460) != 0;
				grid.ViewGrid.Columns[StringTable.Get(935491)].OptionsColumn.AllowEdit = IntConstants.Get(375464) != 0;
				grid.ViewGrid.Columns[StringTable.Get(935510)].OptionsColumn.AllowEdit = IntConstants.Get(375468) != 0;
				grid.ViewGrid.Columns[StringTable.Get(935529)].OptionsColumn.AllowEdit = IntConstants.Get(375472) != 0;
				grid.ViewGrid.Columns[StringTable.Get(935548)].OptionsColumn.AllowEdit = IntConstants.Get(375476) != 0;
				// The six names looked up from here on were already assigned near the start of
				// this branch. Statements run top to bottom, so the constants used here, 375480 to
				// 375500, are the ones that stay in effect for those columns.
				grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = IntConstants.Get(375480) != 0;
				grid.ViewGrid.Columns[StringTable.Get(4606)].OptionsColumn.AllowEdit = IntConstants.Get(375484) != 0;
				grid.ViewGrid.Columns[StringTable.Get(4639)].OptionsColumn.AllowEdit = IntConstants.Get(375488) != 0;
				grid.ViewGrid.Columns[StringTable.Get(4662)].OptionsColumn.AllowEdit = IntConstants.Get(375492) != 0;
				grid.ViewGrid.Columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = IntConstants.Get(375496) != 0;
				grid.ViewGrid.Columns[StringTable.Get(4716)].OptionsColumn.AllowEdit = IntConstants.Get(375500) != 0;
				// The list ends with two names not used earlier in this branch. Any column of the
				// view that is not named anywhere in this branch keeps the blanket value from the
				// first loop.
				grid.ViewGrid.Columns[StringTable.Get(201489)].OptionsColumn.AllowEdit = IntConstants.Get(375504) != 0;
				grid.ViewGrid.Columns[StringTable.Get(909769)].OptionsColumn.AllowEdit = IntConstants.Get(375508) != 0;
				// These are the same five menu items as in the other branch, here driven by
				// constants 375512 to 375528. Switching between branches changes only the items
				// whose two constants differ in being zero or nonzero.
				menuItemCopy.Enabled = IntConstants.Get(375512) != 0;
				editMenuItem.Enabled = IntConstants.Get(375516) != 0;
				menuItemNext.Enabled = IntConstants.Get(375520) != 0;
				menuItemDelete.Enabled = IntConstants.Get(375524) != 0;
				menuItemFirst.Enabled = IntConstants.Get(375528) != 0;
			}
		}
	}
}
