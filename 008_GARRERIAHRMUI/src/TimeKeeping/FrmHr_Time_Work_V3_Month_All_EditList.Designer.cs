namespace GARRERIA.HRMUI.TimeKeeping
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraEditors.Repository;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using System.ComponentModel;
    using System.Windows.Forms;
    using GARRERIA.Tools;
    using GARRERIA.ShareBusiness;
    using GARRERIA.ShareUI;
    using DevExpress.Utils;

    public partial class FrmHr_Time_Work_V3_Month_All_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Load Layout
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            LayoutGrid();
            this.ToolBar.NewVisible = BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            this.ToolBar.CopyVisible = BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = BarItemVisibility.Never;
            this.grid.ViewGrid.ColumnPanelRowHeight = 40;
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.grid.ViewGrid.OptionsBehavior.Editable = false;
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            this.dataGrid.ViewGrid.ColumnPanelRowHeight = 40;
            this.dataGrid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.dataGrid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            this.dataGrid.ViewGrid.OptionsView.ShowFooter = true;
            this.grid.SetIndicatorWidth(50);
            this.dataGrid.ViewGrid.Columns["Cycle"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Description"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Number_Color"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Remark"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Time_Work_Code"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour1_2"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour1_3"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour2_3"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour2_4"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour3_4"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_Absent_Late_Ealy"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_KTC"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_KTC_1"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_KTC_2"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_KTC_3"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_Late_Ealy"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_Leave"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_Leave_1"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_Leave_2"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_Leave_3"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_Lunch_Break"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OT"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OT_1"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OT_2"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OT_3"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OTD"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OTD_1"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OTD_2"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OTD_3"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OTM"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OTM_1"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OTM_2"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OTM_3"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OTSun"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OTSun_1"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OTSun_2"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_OTSun_3"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Simple_Hour1_2"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Simple_Hour1_3"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Simple_Hour2_3"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Simple_Hour2_4"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Simple_Hour3_4"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_Real_Front_Night"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_Working"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Hour_Working_Remain"].OptionsColumn.AllowEdit = false;
            this.dataGrid.ViewGrid.Columns["Front_Night_Hour_Work"].OptionsColumn.AllowEdit = false;
        }
    }
}
