/*
 * Provides a list-and-edit form for asset records that runs on the shared FrmDataEditList base
 * form. LoadData puts a new Hr_Assets_V3 business object in DataObject. BindGrid then builds every
 * grid column from that object's field info and from lookup tables, and does so only when
 * DataObject is already set. The main-object constructor builds the designer layout, configures
 * the grid and loads the layout, and the LoadLayout override adjusts column editing and
 * print-button visibility. PrintRecord passes the grid's current filter to a print form, so the
 * report covers the rows the user is filtering on.
 */
using System;
using System.Linq.Expressions;
using System.Web;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Controls;
namespace GARRERIA.HRMUI.ASSET_V2
{
    /// <summary>
    /// Inherits grid, ToolBar, DataObject, groupGrid, groupBox, split and groupTop from
    /// FrmDataEditList, because InitializeComponent and the overrides use these members without
    /// declaring them here.
    /// </summary>
    public class FrmHr_Assets_V3_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Container for designer-owned components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds only the designer layout. Unlike the other constructor, it passes no main object
        /// to the base and does not call ConfigGrid or LoadLayout.
        /// </summary>
        public FrmHr_Assets_V3_EditList()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The base constructor runs before this body, so the inherited panels that
        /// InitializeComponent resizes are set up by the base first.
        /// </summary>
        public FrmHr_Assets_V3_EditList(GARRERIAMain ftsmain)
        :base(ftsmain)
        {
            InitializeComponent();
            // The footer flag comes from a resource integer, and any nonzero value turns it on. It
            // is set before ConfigGrid and LoadLayout run.
            this.ShowTextFooter = Resources.IntConstants.ReadInt(451064) != 0;
            // The grid is configured before the layout is loaded, so the layout is applied to a
            // configured grid.
            this.ConfigGrid();
            this.LoadLayout();
        }

        public override void LoadData()
        {
            // Each call replaces DataObject with a new business object, so any earlier DataSet is
            // dropped from this form. The boolean argument is a resource integer compared with
            // zero.
            this.DataObject = new HRMBusiness.ASSET_V2.Hr_Assets_V3(GARRERIAMain, (Resources.IntConstants.ReadInt(450504) != 0));
        }

        public override void BindGrid()
        {
            // Creates the grid from the business object's DataSet, main table and table name.
            // Every column call below looks up field info on that same object.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Text columns follow one pattern: a field name read from the string table, then two
            // flags, each true when its resource integer is nonzero.
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(4761)), (Resources.IntConstants.ReadInt(450508) != 0), (Resources.IntConstants.ReadInt(450512) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1213052)), (Resources.IntConstants.ReadInt(450516) != 0), (Resources.IntConstants.ReadInt(450520) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1217626)), (Resources.IntConstants.ReadInt(450524) != 0), (Resources.IntConstants.ReadInt(450528) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1217647)), (Resources.IntConstants.ReadInt(450532) != 0), (Resources.IntConstants.ReadInt(450536) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1213448)), (Resources.IntConstants.ReadInt(450540) != 0), (Resources.IntConstants.ReadInt(450544) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225364)), (Resources.IntConstants.ReadInt(450548) != 0), (Resources.IntConstants.ReadInt(450552) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1217676)), (Resources.IntConstants.ReadInt(450556) != 0), (Resources.IntConstants.ReadInt(450560) != 0));
            // The lookup combo takes its rows from a table in the same DataSet, chosen by name,
            // and then two column names of that table. The DataTableCollection indexer returns
            // null if the DataSet has no table with that name.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225391)), DataObject.DataSet.Tables[Resources.StringTable.Get(154034)], Resources.StringTable.Get(1219511), Resources.StringTable.Get(1215394), (ComboComType)(Resources.IntConstants.ReadInt(450564)), (Resources.IntConstants.ReadInt(450568) != 0));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225418)), DataObject.DataSet.Tables[Resources.StringTable.Get(154069)], Resources.StringTable.Get(1213100), Resources.StringTable.Get(1213069), (ComboComType)(Resources.IntConstants.ReadInt(450572)), (Resources.IntConstants.ReadInt(450576) != 0));
            // This combo takes its list from a shared asset lookup built from the main object
            // rather than from the DataSet. It also uses a shorter overload with only one flag.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225447)), ShareBusiness.HR.Asset_Convert_Id.Get_Asset_Convert_Id(base.GARRERIAMain), (Resources.IntConstants.ReadInt(450580) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1227196)), (Resources.IntConstants.ReadInt(450584) != 0), (Resources.IntConstants.ReadInt(450588) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1217543)), (Resources.IntConstants.ReadInt(450592) != 0), (Resources.IntConstants.ReadInt(450596) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1217564)), (Resources.IntConstants.ReadInt(450600) != 0), (Resources.IntConstants.ReadInt(450604) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1217589)), (Resources.IntConstants.ReadInt(450608) != 0), (Resources.IntConstants.ReadInt(450612) != 0));
            // Date columns are given two empty strings instead of text read from the string table.
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225480)), "", "");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(22259)), DataObject.DataSet.Tables[Resources.StringTable.Get(22244)], Resources.StringTable.Get(22274), Resources.StringTable.Get(22259), (ComboComType)(Resources.IntConstants.ReadInt(450616)), (Resources.IntConstants.ReadInt(450620) != 0));
            // A number column takes one resource integer as its setting.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(3775)), Resources.IntConstants.ReadInt(450624));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225511)), (Resources.IntConstants.ReadInt(450628) != 0), (Resources.IntConstants.ReadInt(450632) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225544)), (Resources.IntConstants.ReadInt(450636) != 0), (Resources.IntConstants.ReadInt(450640) != 0));
            // Another combo fed by a shared lookup, this time for asset card status, loaded
            // through the main object.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Resources.StringTable.Get(1225573)), GARRERIA.ShareBusiness.HR.Asset_Card_Status.Get_Asset_Card_Status(base.GARRERIAMain), (Resources.IntConstants.ReadInt(450644) != 0));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225608)), DataObject.DataSet.Tables[Resources.StringTable.Get(153995)], Resources.StringTable.Get(1219577), Resources.StringTable.Get(1219544), (ComboComType)(Resources.IntConstants.ReadInt(450648)), (Resources.IntConstants.ReadInt(450652) != 0));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1219614)), DataObject.DataSet.Tables[Resources.StringTable.Get(155094)], Resources.StringTable.Get(1219651), Resources.StringTable.Get(1219614), (ComboComType)(Resources.IntConstants.ReadInt(450656)), (Resources.IntConstants.ReadInt(450660) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225639)), (Resources.IntConstants.ReadInt(450664) != 0), (Resources.IntConstants.ReadInt(450668) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225668)), (Resources.IntConstants.ReadInt(450672) != 0), (Resources.IntConstants.ReadInt(450676) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225697)), (Resources.IntConstants.ReadInt(450680) != 0), (Resources.IntConstants.ReadInt(450684) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225726)), (Resources.IntConstants.ReadInt(450688) != 0), (Resources.IntConstants.ReadInt(450692) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225755)), (Resources.IntConstants.ReadInt(450696) != 0), (Resources.IntConstants.ReadInt(450700) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1227233)), (Resources.IntConstants.ReadInt(450704) != 0), (Resources.IntConstants.ReadInt(450708) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1227262)), (Resources.IntConstants.ReadInt(450712) != 0), (Resources.IntConstants.ReadInt(450716) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1227291)), (Resources.IntConstants.ReadInt(450720) != 0), (Resources.IntConstants.ReadInt(450724) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1227320)), (Resources.IntConstants.ReadInt(450728) != 0), (Resources.IntConstants.ReadInt(450732) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1227349)), (Resources.IntConstants.ReadInt(450736) != 0), (Resources.IntConstants.ReadInt(450740) != 0));
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225784)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225809)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225834)), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225859)), Resources.IntConstants.ReadInt(450744));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225888)), Resources.IntConstants.ReadInt(450748));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225917)), Resources.IntConstants.ReadInt(450752));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225946)), (Resources.IntConstants.ReadInt(450756) != 0), (Resources.IntConstants.ReadInt(450760) != 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225969)), Resources.IntConstants.ReadInt(450764));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1225988)), (Resources.IntConstants.ReadInt(450768) != 0), (Resources.IntConstants.ReadInt(450772) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1226017)), (Resources.IntConstants.ReadInt(450776) != 0), (Resources.IntConstants.ReadInt(450780) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1226060)), (Resources.IntConstants.ReadInt(450784) != 0), (Resources.IntConstants.ReadInt(450788) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1226093)), (Resources.IntConstants.ReadInt(450792) != 0), (Resources.IntConstants.ReadInt(450796) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1226126)), (Resources.IntConstants.ReadInt(450800) != 0), (Resources.IntConstants.ReadInt(450804) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1226159)), (Resources.IntConstants.ReadInt(450808) != 0), (Resources.IntConstants.ReadInt(450812) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1226192)), (Resources.IntConstants.ReadInt(450816) != 0), (Resources.IntConstants.ReadInt(450820) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1226225)), (Resources.IntConstants.ReadInt(450824) != 0), (Resources.IntConstants.ReadInt(450828) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1226258)), (Resources.IntConstants.ReadInt(450832) != 0), (Resources.IntConstants.ReadInt(450836) != 0));
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1215931)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1215958)), (Resources.IntConstants.ReadInt(450840) != 0), (Resources.IntConstants.ReadInt(450844) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1215981)), (Resources.IntConstants.ReadInt(450848) != 0), (Resources.IntConstants.ReadInt(450852) != 0));
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216010)), "", "");
            // Combos take their type by casting a resource integer to ComboComType, so the stored
            // value must match a member of that enum.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216043)), DataObject.DataSet.Tables[Resources.StringTable.Get(155137)], Resources.StringTable.Get(1214150), Resources.StringTable.Get(1214115), (ComboComType)(Resources.IntConstants.ReadInt(450856)), (Resources.IntConstants.ReadInt(450860) != 0));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216080)), DataObject.DataSet.Tables[Resources.StringTable.Get(155172)], Resources.StringTable.Get(1214547), Resources.StringTable.Get(1214512), (ComboComType)(Resources.IntConstants.ReadInt(450864)), (Resources.IntConstants.ReadInt(450868) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216117)), (Resources.IntConstants.ReadInt(450872) != 0), (Resources.IntConstants.ReadInt(450876) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1217693)), (Resources.IntConstants.ReadInt(450880) != 0), (Resources.IntConstants.ReadInt(450884) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1217734)), (Resources.IntConstants.ReadInt(450888) != 0), (Resources.IntConstants.ReadInt(450892) != 0));
            // Reuses the lookup table and both column names from the earlier combo, so two fields
            // draw on one source table; changing that table changes both.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216136)), DataObject.DataSet.Tables[Resources.StringTable.Get(155137)], Resources.StringTable.Get(1214150), Resources.StringTable.Get(1214115), (ComboComType)(Resources.IntConstants.ReadInt(450896)), (Resources.IntConstants.ReadInt(450900) != 0));
            // Likewise shares its lookup table and column names with the second of that earlier
            // pair.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216173)), DataObject.DataSet.Tables[Resources.StringTable.Get(155172)], Resources.StringTable.Get(1214547), Resources.StringTable.Get(1214512), (ComboComType)(Resources.IntConstants.ReadInt(450904)), (Resources.IntConstants.ReadInt(450908) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216210)), (Resources.IntConstants.ReadInt(450912) != 0), (Resources.IntConstants.ReadInt(450916) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1217775)), (Resources.IntConstants.ReadInt(450920) != 0), (Resources.IntConstants.ReadInt(450924) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1217816)), (Resources.IntConstants.ReadInt(450928) != 0), (Resources.IntConstants.ReadInt(450932) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216229)), (Resources.IntConstants.ReadInt(450936) != 0), (Resources.IntConstants.ReadInt(450940) != 0));
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216268)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216311)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216420)), (Resources.IntConstants.ReadInt(450944) != 0), (Resources.IntConstants.ReadInt(450948) != 0));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216455)), (Resources.IntConstants.ReadInt(450952) != 0), (Resources.IntConstants.ReadInt(450956) != 0));
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216476)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(42156)), (Resources.IntConstants.ReadInt(450960) != 0), (Resources.IntConstants.ReadInt(450964) != 0));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1216501)), Resources.IntConstants.ReadInt(450968));
            // A check-box column needs only the field info and no extra settings.
            grid.SetCheckColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(11042)));
            // LoadLayout looks this column up by the same string-table name to set whether it can
            // be edited, so renaming it here means changing it there too.
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(4591)), (Resources.IntConstants.ReadInt(450972) != 0), (Resources.IntConstants.ReadInt(450976) != 0));
            // The date-time column takes a second string from the string table. LoadLayout also
            // looks this column up by name.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(381448)), Resources.StringTable.Get(383676));
            // Binds data only after every column is defined, so all the column settings are in
            // place when rows appear.
            grid.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Runs the base layout first, so the column and toolbar settings below are the last
            // ones applied.
            base.LoadLayout(ftsmain);
            // Finds the column by the name used when BindGrid defined it and sets its edit
            // permission from a resource integer.
            this.grid.ViewGrid.Columns[Resources.StringTable.Get(4591)].OptionsColumn.AllowEdit = Resources.IntConstants.ReadInt(450980) != 0;
            // Same for the date-time column bound at the end of BindGrid.
            this.grid.ViewGrid.Columns[Resources.StringTable.Get(381448)].OptionsColumn.AllowEdit = Resources.IntConstants.ReadInt(450984) != 0;
            // Casts a resource integer to DevExpress BarItemVisibility to show or hide the
            // toolbar's print button.
            this.ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.ReadInt(450988);


        }

        /// <summary>
        /// Maps a lookup table name to a dictionary list form type through the shared GetTypeDic
        /// helper.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Maps a lookup table name to a dictionary edit-detail form type through the same helper.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Keeps the base import behaviour unchanged.
        /// </summary>
        protected override void ImportExcel()
        {
            base.ImportExcel();
        }

        public override void PrintRecord()
        {
            // Takes the grid's active filter string, so the printout matches the rows the user has
            // filtered to.
            string filter = this.grid.ViewGrid.ActiveFilterString;
            // Converts DataObject to the asset business type the print form expects. It passes a
            // string-table value and the filter along with it.
            FrmHr_Assets_V3_Print rpt = new FrmHr_Assets_V3_Print(base.GARRERIAMain, Resources.HrAssetsV3Cast.AsHrAssetsV3(this.DataObject), Resources.StringTable.Get(155308), filter);
            // Shows the print form modally, so this method returns only after that form closes.
            System.Windows.Forms.DialogResult rs = rpt.ShowDialog();
        }
        #region dispose
        /// <summary>
        /// Releases the component container only when called from Dispose and when it exists, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies sizes, positions, scaling and title to inherited panels, with each value read
        /// from resource integers or the string table. The BeginInit and SuspendLayout calls at the
        /// start pair with the EndInit and ResumeLayout calls at the end, so layout runs once after
        /// all values are set. Name and Text share one string-table entry.
        /// </summary>
        private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = Resources.IntConstants.ReadInt(450992) != 0;
			this.groupGrid.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(450996), Resources.IntConstants.ReadInt(451000));
			this.groupGrid.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(451004), Resources.IntConstants.ReadInt(451008));
 			
			this.groupBox.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(451012), Resources.IntConstants.ReadInt(451016));
 			
			this.split.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(451020), Resources.IntConstants.ReadInt(451024));
 			
			this.groupTop.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(451028), Resources.IntConstants.ReadInt(451032));
 			
			this.AutoScaleDimensions = new System.Drawing.SizeF(Resources.IntConstants.ReadFloat(451036), Resources.IntConstants.ReadFloat(451040));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)Resources.IntConstants.ReadInt(451044);
			this.ClientSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(451048), Resources.IntConstants.ReadInt(451052));
			this.Name = Resources.StringTable.Get(1233620);
			this.Text = Resources.StringTable.Get(1233620);
 			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
 			this.groupGrid.ResumeLayout(Resources.IntConstants.ReadInt(451056) != 0);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			this.ResumeLayout(Resources.IntConstants.ReadInt(451060) != 0);
 		}
 		#endregion dispose

    }
}
