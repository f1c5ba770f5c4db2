/*
 * Builds and configures the position grid the first time the form paints, with allowSave acting as
 * a one-shot flag that is cleared at the end. Position data is loaded if needed and each field
 * gets its editor type. The data is then bound, the DoubleClick handler is attached, and the grid
 * is made editable. Saved per-column layout from the grid manager is then applied: order, width,
 * editability, filtering, caption, pinning, sums and required highlighting. Last, a font is chosen
 * for Japanese or Lao.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Tools;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Paint can fire many times, so all work sits behind the allowSave check and runs again
        /// only while that flag is true.
        /// </summary>
        private void SetupGridOnPaint(object sender, PaintEventArgs e)
        {
            if (allowSave)
            {
                // Hr_Position is loaded on demand here because every following line dereferences
                // it.
                if (employeeMain.Hr_Position == null) employeeMain.LoadData("HrPo");
                // The grid is created from the position DataSet and table first, so the column
                // setup calls below have a grid to configure.
                PositionGrid.CreateGrid(employeeMain.Hr_Position.DataSet, employeeMain.Hr_Position.DataTable, employeeMain.Hr_Position.TableName);
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrPoCd"), true, true);
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrPoNa"), true, true);
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrPoSnNa"), true, true);
                PositionGrid.SetDateColumn(employeeMain.Hr_Position.GetFieldInfo("HrStDt"));
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApHdMasNa"), true, true);
                PositionGrid.SetDateColumn(employeeMain.Hr_Position.GetFieldInfo("HrApHdDt"));
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApDescNa"), true, true);
                PositionGrid.SetDateColumn(employeeMain.Hr_Position.GetFieldInfo("HrApRetrmDt"));
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApRmk"), true, true);
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApCartStRmk"), true, true);
                // Fields ending in Nm are set up as lookup text columns rather than plain text
                // columns.
                PositionGrid.SetLookupTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApCartStCd1Nm"));
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApCartStRmk1"), true, true);
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApCurCdAm"), true, true);
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApIfOrgCodeNm"), true, true);
                PositionGrid.SetLookupTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApCartStCd2Nm"));
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApCartStRmk2"), true, true);
                PositionGrid.SetLookupTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApExRtNm"));
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApExRtRmk"), true, true);
                PositionGrid.SetLookupTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApCurCdNm"));
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApCurCdRmk"), true, true);
                PositionGrid.SetLookupTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApRetrmRsnNm"));
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("HrApRetrmRsnRmk"), true, true);
                // Combo columns take their item lists from other tables in the same DataSet,
                // looked up by name, so those tables must already be loaded with the position
                // data.
                PositionGrid.SetComboMultiColumn(employeeMain.Hr_Position.GetFieldInfo("HrApFoceCreaCd"), employeeMain.Hr_Position.DataSet.Tables["HrCreaFoce"], "FoceID", "HrApFoceCreaCd", ComboComType.NameOnly, false);
                PositionGrid.SetComboMultiColumn(employeeMain.Hr_Position.GetFieldInfo("HrApApvHomGetCd"), employeeMain.Hr_Position.DataSet.Tables["HrCreaGetLavHom"], "HomID", "HrApApvHomGetCd", ComboComType.NameOnly, false);
                PositionGrid.SetDateColumn(employeeMain.Hr_Position.GetFieldInfo("HrApCretnYmd"));
                PositionGrid.SetDateColumn(employeeMain.Hr_Position.GetFieldInfo("HrApModYmd"));
                PositionGrid.SetCheckColumn(employeeMain.Hr_Position.GetFieldInfo("HrApLayoffF"));
                // This column is a free combo whose list comes from the HrCreaRetPK table.
                PositionGrid.SetFreeComboColumn(employeeMain.Hr_Position.GetFieldInfo("HrApRetrmPkCd"), employeeMain.Hr_Position.DataSet.Tables["HrCreaRetPK"], "HrApRetrmPkCd");    
                PositionGrid.SetComboMultiColumn(employeeMain.Hr_Position.GetFieldInfo("HrApIfGradeCd"),employeeMain.Hr_Position.DataSet.Tables["I_Grade"],"HrPoNa","HrPoCd", ComboComType.NameOnly, false);
                PositionGrid.SetComboMultiColumn(employeeMain.Hr_Position.GetFieldInfo("HrApIfEpGrp"), employeeMain.Hr_Position.DataSet.Tables["I_EMP_GROUP"], "EMP_GROUP_CD", "HrApIfEpGrp", ComboComType.NameOnly, false);
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("EMPLOYEE_NM_D"),true,true);
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("EMPLOYEE_NM_E"), true , true);
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("PersonalID"),true,true);
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("Person_Name"), true, true);
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("FileAttach"),true,true);
                PositionGrid.SetTextColumn(employeeMain.Hr_Position.GetFieldInfo("FileAttach1"), true, true);


                // The download field becomes a button column with the text Click.
                PositionGrid.SetButton(employeeMain.Hr_Position.GetFieldInfo("download"), "Click");
                // Binding comes after every column has been declared.
                PositionGrid.BindData();

                // This handler is added only on the run that clears allowSave; running the setup
                // again would add a second subscription.
                PositionGrid.DoubleClick += new EventHandler(EditPosition);
                // Editing is switched on for the whole view, and per-column AllowEdit below can
                // then turn it off for single columns.
                PositionGrid.ViewGrid.OptionsBehavior.Editable = true;
                PositionGrid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
                foreach (GridColumn gc in PositionGrid.ViewGrid.Columns)
                {
                    // The saved order is keyed by form name, grid name and field name, and the
                    // column's absolute index is the default. For example, a column at absolute
                    // index 3 with no saved entry gets visible index 3.
                    gc.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, PositionGrid.Name, gc.FieldName, gc.AbsoluteIndex);
                }
                foreach (GridColumn gc in PositionGrid.ViewGrid.Columns)
                {
                    GARRERIAGridColumnInfo f1 = GARRERIAMain.GridManager.LoadColumnInfo(Name, PositionGrid.Name, gc.FieldName);
                    // This overwrites the order set in the previous loop, so the value from
                    // LoadColumnInfo is the one that takes effect.
                    gc.VisibleIndex = f1.VisibleIndex;
                    gc.Width = f1.Width;
                    gc.OptionsColumn.AllowEdit = f1.Enabled;
                    gc.OptionsFilter.AllowFilter = f1.Filtered;
                    gc.Caption = f1.DisplayName;
                    // A FixColumn setting pins the column to the left edge, and otherwise the
                    // column is not pinned.
                    gc.Fixed = f1.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                    if (f1.IsSum)
                    {
                        // A summary is added only when the saved info marks the column as summed,
                        // using the saved SumType.
                        PositionGrid.SetSummary(gc, f1.SumType);
                    }
                    // Only columns that implement IRequire take the required flag. Columns marked
                    // required get the system Info background so they stand out.
                    IRequire ir = gc as IRequire;
                    if (ir != null)
                    {
                        ir.Require = f1.Require;
                        if (ir.Require)
                        {
                            gc.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                            gc.AppearanceCell.Options.UseBackColor = true;
                        }
                    }

                }
                // Only Japanese and Lao get a special font, and every other language keeps the
                // grid's default.
                if (GARRERIAMain.Language == Language.JP)
                {
                    PositionGrid.SetFont("MS Gothic");
                }
                if (GARRERIAMain.Language == Language.LAOS)
                {
                    PositionGrid.SetFont("Saysettha OT");
                }
                // Clearing the flag stops later paints from rebuilding the grid.
                allowSave = false;
            }
        }

    }
}
