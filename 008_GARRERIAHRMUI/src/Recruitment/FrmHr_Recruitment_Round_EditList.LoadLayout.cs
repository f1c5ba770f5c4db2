/*
 * Sets up an editable grid form once its layout loads. It first attaches the grid's context menu
 * and its open and close handlers, then runs the inherited layout step. After that it sets, for
 * each named column, whether the column can be edited. It then sets row selection, the toolbar
 * buttons, the top group's visibility and one column filter. Every flag and mode is read from
 * IntConstants, and every column is found by a name read from StringTable, so the form's behaviour
 * lives in those tables rather than in literals here.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;

using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using DevExpress.XtraBars.Docking2010.Views.Widget;
using DevExpress.XtraEditors.DXErrorProvider;
using Resources;
#pragma warning disable CS0436 // Type conflicts with imported type
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS0109 // Member does not hide an inherited member; new keyword is not required
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable CS1573 // Parameter has no matching param tag in the XML comment (but other parameters do)
namespace GARRERIA.HRMUI.Recruitment
{
	public partial class FrmHr_Recruitment_Round_EditList : FrmDataEditList
	{
		/// <summary>
		/// Takes the main-window object only to pass it on, unchanged, to the base layout step. All
		/// other work uses this form's own grid, context menu, toolbar and top group. The
		/// statements run strictly in order, so any property assigned twice ends with the value
		/// from the later line.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			// Attaching the strip to the grid makes it the menu the grid shows. The two handlers
			// below are attached to this same strip, so they fire only for menus opened from this
			// grid.
			grid.ContextMenuStrip = contextMenu;
			// Opening the menu runs GridSelectionChanged, which takes the plain EventHandler
			// signature. Whatever that handler reads from the current selection is therefore
			// refreshed each time the menu opens, before the user picks an item.
			contextMenu.Opened += new EventHandler(GridSelectionChanged);
			// Closing goes through a handler of the ToolStripDropDownClosing type. Its event
			// arguments carry a Cancel flag, which lets a handler keep the menu open.
			contextMenu.Closing += new ToolStripDropDownClosingEventHandler(HandleContextMenuClosing);
			// The inherited layout runs after the menu wiring and before every column, selection
			// and toolbar setting below. Because those settings come later, they take precedence
			// over any value the base call gives the same properties.
			base.LoadLayout(ftsmain);
			// Each line of this block finds a column through the string indexer of the view's
			// column collection, using a name read from StringTable. It then turns one integer
			// constant into the column's edit flag. Zero makes the column read-only, and any other
			// value makes it editable. For example, if IntConstants.Get(374096) returns 0, this
			// column becomes read-only; if it returns 1 or -1, the column can be edited. The
			// constant keys rise by four from one line to the next.
			grid.ViewGrid.Columns[StringTable.Get(5273)].OptionsColumn.AllowEdit = ((IntConstants.Get(374096)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = ((IntConstants.Get(374100)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(4606)].OptionsColumn.AllowEdit = ((IntConstants.Get(374104)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(4639)].OptionsColumn.AllowEdit = ((IntConstants.Get(374108)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(4662)].OptionsColumn.AllowEdit = ((IntConstants.Get(374112)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = ((IntConstants.Get(374116)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(4716)].OptionsColumn.AllowEdit = ((IntConstants.Get(374120)) != 0);
			// This column's name key is used again further down for a filter. Here only its
			// editability is set, and the filter does not change this flag.
			grid.ViewGrid.Columns[StringTable.Get(910373)].OptionsColumn.AllowEdit = ((IntConstants.Get(374124)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(966892)].OptionsColumn.AllowEdit = ((IntConstants.Get(374128)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(612299)].OptionsColumn.AllowEdit = ((IntConstants.Get(374132)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(627463)].OptionsColumn.AllowEdit = ((IntConstants.Get(374136)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933206)].OptionsColumn.AllowEdit = ((IntConstants.Get(374140)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933233)].OptionsColumn.AllowEdit = ((IntConstants.Get(374144)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(48992)].OptionsColumn.AllowEdit = ((IntConstants.Get(374148)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49013)].OptionsColumn.AllowEdit = ((IntConstants.Get(374152)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(3724)].OptionsColumn.AllowEdit = ((IntConstants.Get(374156)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(1271)].OptionsColumn.AllowEdit = ((IntConstants.Get(374160)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(437615)].OptionsColumn.AllowEdit = ((IntConstants.Get(374164)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49032)].OptionsColumn.AllowEdit = ((IntConstants.Get(374168)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(28117)].OptionsColumn.AllowEdit = ((IntConstants.Get(374172)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49055)].OptionsColumn.AllowEdit = ((IntConstants.Get(374176)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(25718)].OptionsColumn.AllowEdit = ((IntConstants.Get(374180)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(25741)].OptionsColumn.AllowEdit = ((IntConstants.Get(374184)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(25780)].OptionsColumn.AllowEdit = ((IntConstants.Get(374188)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(612326)].OptionsColumn.AllowEdit = ((IntConstants.Get(374192)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(612373)].OptionsColumn.AllowEdit = ((IntConstants.Get(374196)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(612426)].OptionsColumn.AllowEdit = ((IntConstants.Get(374200)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(25821)].OptionsColumn.AllowEdit = ((IntConstants.Get(374204)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49918)].OptionsColumn.AllowEdit = ((IntConstants.Get(374208)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49078)].OptionsColumn.AllowEdit = ((IntConstants.Get(374212)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(50049)].OptionsColumn.AllowEdit = ((IntConstants.Get(374216)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49119)].OptionsColumn.AllowEdit = ((IntConstants.Get(374220)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(50172)].OptionsColumn.AllowEdit = ((IntConstants.Get(374224)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49148)].OptionsColumn.AllowEdit = ((IntConstants.Get(374228)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49268)].OptionsColumn.AllowEdit = ((IntConstants.Get(374232)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933266)].OptionsColumn.AllowEdit = ((IntConstants.Get(374236)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933295)].OptionsColumn.AllowEdit = ((IntConstants.Get(374240)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933340)].OptionsColumn.AllowEdit = ((IntConstants.Get(374244)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933387)].OptionsColumn.AllowEdit = ((IntConstants.Get(374248)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49373)].OptionsColumn.AllowEdit = ((IntConstants.Get(374252)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49394)].OptionsColumn.AllowEdit = ((IntConstants.Get(374256)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(45140)].OptionsColumn.AllowEdit = ((IntConstants.Get(374260)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49417)].OptionsColumn.AllowEdit = ((IntConstants.Get(374264)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49438)].OptionsColumn.AllowEdit = ((IntConstants.Get(374268)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49459)].OptionsColumn.AllowEdit = ((IntConstants.Get(374272)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49484)].OptionsColumn.AllowEdit = ((IntConstants.Get(374276)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(49513)].OptionsColumn.AllowEdit = ((IntConstants.Get(374280)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933434)].OptionsColumn.AllowEdit = ((IntConstants.Get(374284)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(3645)].OptionsColumn.AllowEdit = ((IntConstants.Get(374288)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(25922)].OptionsColumn.AllowEdit = ((IntConstants.Get(374292)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933457)].OptionsColumn.AllowEdit = ((IntConstants.Get(374296)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933486)].OptionsColumn.AllowEdit = ((IntConstants.Get(374300)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933523)].OptionsColumn.AllowEdit = ((IntConstants.Get(374304)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933544)].OptionsColumn.AllowEdit = ((IntConstants.Get(374308)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933555)].OptionsColumn.AllowEdit = ((IntConstants.Get(374312)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933568)].OptionsColumn.AllowEdit = ((IntConstants.Get(374316)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933593)].OptionsColumn.AllowEdit = ((IntConstants.Get(374320)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(933624)].OptionsColumn.AllowEdit = ((IntConstants.Get(374324)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(612798)].OptionsColumn.AllowEdit = ((IntConstants.Get(374328)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(612827)].OptionsColumn.AllowEdit = ((IntConstants.Get(374332)) != 0);
			// Same pattern as above, one column per line. Each column's flag depends only on its
			// own constant, so reordering these distinct columns has no effect on the result.
			grid.ViewGrid.Columns[StringTable.Get(189039)].OptionsColumn.AllowEdit = ((IntConstants.Get(374336)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(189058)].OptionsColumn.AllowEdit = ((IntConstants.Get(374340)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(612909)].OptionsColumn.AllowEdit = ((IntConstants.Get(374344)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(189100)].OptionsColumn.AllowEdit = ((IntConstants.Get(374348)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(189158)].OptionsColumn.AllowEdit = ((IntConstants.Get(374352)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(189266)].OptionsColumn.AllowEdit = ((IntConstants.Get(374356)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(189083)].OptionsColumn.AllowEdit = ((IntConstants.Get(374360)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(612934)].OptionsColumn.AllowEdit = ((IntConstants.Get(374364)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(612953)].OptionsColumn.AllowEdit = ((IntConstants.Get(374368)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(612978)].OptionsColumn.AllowEdit = ((IntConstants.Get(374372)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(613003)].OptionsColumn.AllowEdit = ((IntConstants.Get(374376)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(613030)].OptionsColumn.AllowEdit = ((IntConstants.Get(374380)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(613057)].OptionsColumn.AllowEdit = ((IntConstants.Get(374384)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(244485)].OptionsColumn.AllowEdit = ((IntConstants.Get(374388)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934072)].OptionsColumn.AllowEdit = ((IntConstants.Get(374392)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934105)].OptionsColumn.AllowEdit = ((IntConstants.Get(374396)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934118)].OptionsColumn.AllowEdit = ((IntConstants.Get(374400)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934131)].OptionsColumn.AllowEdit = ((IntConstants.Get(374404)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934158)].OptionsColumn.AllowEdit = ((IntConstants.Get(374408)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934179)].OptionsColumn.AllowEdit = ((IntConstants.Get(374412)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934204)].OptionsColumn.AllowEdit = ((IntConstants.Get(374416)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934231)].OptionsColumn.AllowEdit = ((IntConstants.Get(374420)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934256)].OptionsColumn.AllowEdit = ((IntConstants.Get(374424)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(967648)].OptionsColumn.AllowEdit = ((IntConstants.Get(374428)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = ((IntConstants.Get(374432)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(915838)].OptionsColumn.AllowEdit = ((IntConstants.Get(374436)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934285)].OptionsColumn.AllowEdit = ((IntConstants.Get(374440)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934332)].OptionsColumn.AllowEdit = ((IntConstants.Get(374444)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(919962)].OptionsColumn.AllowEdit = ((IntConstants.Get(374448)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934375)].OptionsColumn.AllowEdit = ((IntConstants.Get(374452)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934410)].OptionsColumn.AllowEdit = ((IntConstants.Get(374456)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934429)].OptionsColumn.AllowEdit = ((IntConstants.Get(374460)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934448)].OptionsColumn.AllowEdit = ((IntConstants.Get(374464)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934467)].OptionsColumn.AllowEdit = ((IntConstants.Get(374468)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934486)].OptionsColumn.AllowEdit = ((IntConstants.Get(374472)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934505)].OptionsColumn.AllowEdit = ((IntConstants.Get(374476)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934524)].OptionsColumn.AllowEdit = ((IntConstants.Get(374480)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934543)].OptionsColumn.AllowEdit = ((IntConstants.Get(374484)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934562)].OptionsColumn.AllowEdit = ((IntConstants.Get(374488)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934752)].OptionsColumn.AllowEdit = ((IntConstants.Get(374492)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934773)].OptionsColumn.AllowEdit = ((IntConstants.Get(374496)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934794)].OptionsColumn.AllowEdit = ((IntConstants.Get(374500)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934815)].OptionsColumn.AllowEdit = ((IntConstants.Get(374504)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934836)].OptionsColumn.AllowEdit = ((IntConstants.Get(374508)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934857)].OptionsColumn.AllowEdit = ((IntConstants.Get(374512)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934878)].OptionsColumn.AllowEdit = ((IntConstants.Get(374516)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934899)].OptionsColumn.AllowEdit = ((IntConstants.Get(374520)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(934920)].OptionsColumn.AllowEdit = ((IntConstants.Get(374524)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(935130)].OptionsColumn.AllowEdit = ((IntConstants.Get(374528)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(935149)].OptionsColumn.AllowEdit = ((IntConstants.Get(374532)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(935168)].OptionsColumn.AllowEdit = ((IntConstants.Get(374536)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(935187)].OptionsColumn.AllowEdit = ((IntConstants.Get(374540)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(935206)].OptionsColumn.AllowEdit = ((IntConstants.Get(374544)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(935472)].OptionsColumn.AllowEdit = ((IntConstants.Get(374548)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(935491)].OptionsColumn.AllowEdit = ((IntConstants.Get(374552)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(935510)].OptionsColumn.AllowEdit = ((IntConstants.Get(374556)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(935529)].OptionsColumn.AllowEdit = ((IntConstants.Get(374560)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(935548)].OptionsColumn.AllowEdit = ((IntConstants.Get(374564)) != 0);
			// These six lines reuse the column names already set near the top of the block, but
			// read different constants (374568 to 374588). Because they run later, their values
			// are final. For example, if 374100 gives 1 and 374568 gives 0, the column ends up
			// read-only.
			grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = ((IntConstants.Get(374568)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(4606)].OptionsColumn.AllowEdit = ((IntConstants.Get(374572)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(4639)].OptionsColumn.AllowEdit = ((IntConstants.Get(374576)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(4662)].OptionsColumn.AllowEdit = ((IntConstants.Get(374580)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = ((IntConstants.Get(374584)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(4716)].OptionsColumn.AllowEdit = ((IntConstants.Get(374588)) != 0);
			// Two more columns get their edit flags from the same zero test before the block ends.
			grid.ViewGrid.Columns[StringTable.Get(201489)].OptionsColumn.AllowEdit = ((IntConstants.Get(374592)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(909769)].OptionsColumn.AllowEdit = ((IntConstants.Get(374596)) != 0);
			// Multi-row selection is switched on when the constant is nonzero. The mode set on the
			// next line decides how that selection behaves, such as selecting whole rows or cells.
			grid.ViewGrid.OptionsSelection.MultiSelect = ((IntConstants.Get(374600)) != 0);
			// The integer is cast straight to GridMultiSelectMode. A C# enum cast does not check
			// the value, so an integer with no named member still gets assigned.
			grid.ViewGrid.OptionsSelection.MultiSelectMode = ((GridMultiSelectMode)(IntConstants.Get(374604)));
			// base.ToolBar names the inherited member explicitly. The unqualified ToolBar on the
			// lines below resolves to the same member unless this class declares its own.
			base.ToolBar.NewEnable = ((IntConstants.Get(374608)) != 0);
			// The Enable and Visible settings are separate properties: a button can be enabled yet
			// hidden, or shown but disabled. Each gets its own constant.
			ToolBar.DeleteEnable = ((IntConstants.Get(374612)) != 0);
			ToolBar.ImportExcelEnable = ((IntConstants.Get(374616)) != 0);
			ToolBar.CopyEnable = ((IntConstants.Get(374620)) != 0);
			// Visibility values are cast from integers to DevExpress BarItemVisibility. As with
			// the selection mode, the cast accepts any integer without checking it.
			ToolBar.NewVisible = ((DevExpress.XtraBars.BarItemVisibility)(IntConstants.Get(374624)));
			// SaveNew is given a visibility here but no enable flag, so its enabled state stays as
			// it was before this method ran.
			ToolBar.SaveNewVisible = ((DevExpress.XtraBars.BarItemVisibility)(IntConstants.Get(374628)));
			ToolBar.DeleteVisible = ((DevExpress.XtraBars.BarItemVisibility)(IntConstants.Get(374632)));
			ToolBar.ImportExcelVisible = ((DevExpress.XtraBars.BarItemVisibility)(IntConstants.Get(374636)));
			ToolBar.CopyVisible = ((DevExpress.XtraBars.BarItemVisibility)(IntConstants.Get(374640)));
			// The print button's enable flag and visibility are set together on these two lines,
			// after the other buttons.
			ToolBar.PrintEnable = ((IntConstants.Get(374644)) != 0);
			ToolBar.PrintVisible = ((DevExpress.XtraBars.BarItemVisibility)(IntConstants.Get(374648)));
			// The top group is shown or hidden by the same zero test used for the flags above.
			groupTop.Visible = ((IntConstants.Get(374652)) != 0);
			// Builds a ColumnFilterInfo from a criteria string in StringTable and assigns it to a
			// column that was already given its edit flag above. The view then shows only the rows
			// that match that filter. The filter is set after the selection and toolbar settings,
			// so none of those settings depends on it.
			grid.ViewGrid.Columns[StringTable.Get(966892)].FilterInfo = new ColumnFilterInfo(StringTable.Get(967693));
			// Two final columns get their edit flags after the filter has been applied. The filter
			// does not affect these flags; it only controls which rows are shown.
			grid.ViewGrid.Columns[StringTable.Get(966811)].OptionsColumn.AllowEdit = ((IntConstants.Get(374656)) != 0);
			grid.ViewGrid.Columns[StringTable.Get(5898)].OptionsColumn.AllowEdit = ((IntConstants.Get(374660)) != 0);
		}
	}
}
#pragma warning restore CS1573
#pragma warning restore CS1591
#pragma warning restore CS0109
#pragma warning restore CS0108
#pragma warning restore CS0436
