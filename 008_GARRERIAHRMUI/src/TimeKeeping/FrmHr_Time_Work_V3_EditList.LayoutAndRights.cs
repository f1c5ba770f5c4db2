/*
 * Configures the timekeeping edit grid: it fills the leave-category combo, reads toolbar, menu and
 * grid options from numbered grid config keys, lays out columns from saved column info, and saves
 * the context-menu item states. LoadLayout wires the context menu and calls the base layout before
 * it applies toolbar settings. It then calls ApplyEditRights, which turns editing of the hour, OT
 * and t10 columns on or off from a security check and the record's lock flag. Editing of
 * EMPLOYEE_ID is set afterwards from its own key.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using System.Text;
using System.Windows.Forms;

using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Builds code/label pairs for the leave-category combo. Each label comes from the resource
        /// manager, with the given Vietnamese text as fallback, and the list goes to
        /// categoryCombo.Set with a caption and the numbers 60 and 200.
        /// </summary>
        public override void SetControls()
        {
            List<ItemCombobox> src = new List<ItemCombobox>();
            src.Add(new ItemCombobox("LC", GARRERIAMain.ResourceManager.GetLocalizedText("L_PP_LOAI_CORRECTION", "Loại P/hép")));
            src.Add(new ItemCombobox("AD", GARRERIAMain.ResourceManager.GetLocalizedText("L_PHAP_QUY_AD", "P/Hép pháp quy(AD)")));
            src.Add(new ItemCombobox("VR", GARRERIAMain.ResourceManager.GetLocalizedText("L_PHEP_CA_NAM", "P/hép cả năm(VR)")));
            src.Add(new ItemCombobox("SP", GARRERIAMain.ResourceManager.GetLocalizedText("L_PHEP_THUONG", "P/hép thường(SP)")));
            src.Add(new ItemCombobox("SI", GARRERIAMain.ResourceManager.GetLocalizedText("L_PHEP_CO_HUONG_LUONG_DAU_VIEC", "P/hép có hưởng lương đâu việc(SI)")));
            src.Add(new ItemCombobox("MA", GARRERIAMain.ResourceManager.GetLocalizedText("L_NGHI_THAI_SAN", "Nghỉ thai sản(MA)")));
            src.Add(new ItemCombobox("SK", GARRERIAMain.ResourceManager.GetLocalizedText("L_NGHI_OM", "Nghỉ ốm(SK)")));
            src.Add(new ItemCombobox("VK", GARRERIAMain.ResourceManager.GetLocalizedText("L_NGHI_CONG_VIEC_TAI_NAN_CV", "Nghỉ việc, tai nạn(VK)")));
            src.Add(new ItemCombobox("UP", GARRERIAMain.ResourceManager.GetLocalizedText("L_NGHI_KO_PHEP",  "Nghỉ ko phép(UP)")));
            src.Add(new ItemCombobox("TK", GARRERIAMain.ResourceManager.GetLocalizedText("L_LAM_TRON_GIO", "Làm tròn giờ(TK)")));
            src.Add(new ItemCombobox("KH", GARRERIAMain.ResourceManager.GetLocalizedText("L_SPA_STS", "SPA STS(KH)")));
            src.Add(new ItemCombobox("IN", GARRERIAMain.ResourceManager.GetLocalizedText("L_NP_IN", "NP In(IN)")));
            categoryCombo.Set(src, "Loại Phép", 60, 200);

        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Integer config flags count as on only when exactly 1, so any other stored value
            // turns the feature off.
            ShowContextMenu = (grid.Config("1") == 1);
            grid.ContextMenuStrip = contextMenu;
            // The base layout runs after the context menu is attached to the grid and before the
            // toolbar flags below are set.
            base.LoadLayout(ftsmain);
            // The stored config number is cast straight to BarItemVisibility, so it must match one
            // of that enum's values.
            ToolBar.NewVisible = (BarItemVisibility)grid.Config("2", "0");
            ToolBar.SaveNewVisible = (BarItemVisibility)grid.Config("3", "0");
            ToolBar.CopyVisible = (BarItemVisibility)grid.Config("4", "0");
            ToolBar.DeleteVisible = (BarItemVisibility)grid.Config("5", "0");
            ToolBar.ConfigVisible = (BarItemVisibility)grid.Config("6", "1");

            ClearFilter = (grid.Config("7") == 1);
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = (grid.Config("8") == 1);
            grid.ViewGrid.OptionsView.ShowGroupPanel = (grid.Config("9") == 1);

            ApplyEditRights();

            // Set after ApplyEditRights, so key "10" alone decides whether the employee column is
            // editable.
            grid.ViewGrid.Columns["EMPLOYEE_ID"].OptionsColumn.AllowEdit = (grid.Config("10") == 1);


        }      
      
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            foreach (GridColumn c in grid.ViewGrid.Columns)
            {
                // Assigns each column's visible index from the grid manager, with the column's
                // absolute index as the fallback.
                c.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, "grid", c.FieldName, c.AbsoluteIndex);
            }

            foreach (GridColumn c in grid.ViewGrid.Columns)
            {
                // The second pass applies saved column info: order, width, caption, pinning,
                // summaries and required marking. Keys "12" and "13" set editing and filtering for
                // every column alike.
                GARRERIAGridColumnInfo ci = GARRERIAMain.GridManager.LoadColumnInfo(Name, "grid", c.FieldName);
                c.VisibleIndex = ci.VisibleIndex;
                c.Width = ci.Width;
                c.OptionsColumn.AllowEdit = (this.grid.Config("12") == 1);
                c.OptionsFilter.AllowFilter = (this.grid.Config("13") == 1);
                // Overtime columns get captions from the PR_OverTime_Column_Config table. For
                // example, "t10_01_gio" is looked up as "t10_01" and shown with " GIỜ", and
                // "t10_01_OT" gets " NC". The tooltip keeps the raw field name.
                if (c.FieldName.StartsWith("t10") && ((c.FieldName.EndsWith("_gio")) || (c.FieldName.EndsWith("_OT"))))
                {
                    if (c.FieldName.EndsWith("_gio"))
                    {
                        c.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(this.mHr_Time_Work.DataSet.Tables["PR_OverTime_Column_Config"], c.FieldName.Replace("_gio", ""))+ " GIỜ";
                        c.ToolTip = c.FieldName;

                    }

                    else if (c.FieldName.EndsWith("_OT"))
                    {
                        c.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(this.mHr_Time_Work.DataSet.Tables["PR_OverTime_Column_Config"], c.FieldName.Replace("_OT", "")) + " NC";
                        c.ToolTip = c.FieldName;

                    }
                    else
                    {
                        c.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(this.mHr_Time_Work.DataSet.Tables["PR_OverTime_Column_Config"], c.FieldName);
                        c.ToolTip = c.FieldName;
                    }
                }
                else
                    c.Caption = ci.DisplayName;
                // FixColumn pins the column to the left edge; otherwise it scrolls normally.
                c.Fixed = (ci.FixColumn ? FixedStyle.Left : FixedStyle.None);
                if (ci.IsSum)
                    this.grid.SetSummary(c, ci.SumType);
                // Only columns that implement IRequire take the required flag, and required cells
                // are painted in the system Info colour.
                IRequire ir = c as IRequire;
                if (ir != null)
                {
                    ir.Require = ci.Require;
                    if (ir.Require)
                    {
                        c.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        c.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            // Japanese and Lao interfaces switch the grid to a font for that script.
            if (GARRERIAMain.Language == Base.Systems.Language.JP)
                this.grid.SetFont("MS Gothic");
            if (GARRERIAMain.Language == Base.Systems.Language.LAOS)
                this.grid.SetFont("IRIS UPC");
        }


        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (this.contextMenu != null)
            {
                ToolStripMenuItem m;
                // Visits items 4, 7, 10 and so on, every third item. Each one that is a
                // ToolStripMenuItem is saved with its checked state as 1 or 0, availability, width
                // and image index.
                for (int i = 4; i < this.contextMenu.Items.Count; i += 3)
                {
                    if (this.grid.ContextMenuStrip.Items[i] is ToolStripMenuItem)
                    {
                        m = (ToolStripMenuItem)this.contextMenu.Items[i];
                        this.GARRERIAMain.GridManager.SetGridColumnContextMenuStrip(Name, "grid_ContextMenuStrip1", m.Name, (sbyte)(m.Checked ? 1 : 0), m.Available, m.Width, m.ImageIndex, "contextmenu");
                    }
                }
            }
        }

        private void ApplyEditRights()
        {
            #region Code Check Allow Edit Grid

            // CheckSecurity signals denial by throwing, so any exception there turns editing off.
            bool AllowEdit = true;
            try
            { base.GARRERIAMain.SecurityManager.CheckSecurity(Base.Security.GARRERIAFunctionCollection.HR_TIME_WORK_INSERT_EDITOVER, Base.Security.MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_INSERT_EDITOVER, DataAction.ExecuteAction); }            
            catch { AllowEdit = false; }

            if (AllowEdit)
            {
                // A locked timesheet blocks editing even when the user holds the right.
                if (mHr_Time_Work.Is_lock)                
                   AllowEdit = false;                
            }

            foreach (GridColumn gc in grid.ViewGrid.Columns)
            {
                // Only fields ending in "_gio" or "_OT", or containing "t10_", take the computed
                // flag; all other columns keep their current edit setting.
                if(gc.FieldName.EndsWith("_gio") || (gc.FieldName.EndsWith("_OT")) || (gc.FieldName.Contains("t10_")))
                {
                    gc.OptionsColumn.AllowEdit = AllowEdit;

                }
            }
            #endregion
        }

    }
}
