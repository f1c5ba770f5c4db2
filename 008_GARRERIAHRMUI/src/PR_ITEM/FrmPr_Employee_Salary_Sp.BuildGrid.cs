/*
 * Builds the banded salary grid for this form and opens a per-row detail window on double-click.
 * BuildGrid always binds the grid's data source, and it builds the layout only when itemId is long
 * enough. It creates the grid from one table of the employeeSalary data set. It then creates the
 * bands: two fixed leading bands, one band per row of a second table of production steps, and two
 * trailing bands. Next it places date, text, check and number columns into those bands, binds the
 * data, and attaches the view's display, summary, validation and double-click handlers. The band
 * keys must match the field keys used later, because columns and the double-click lookup find
 * their targets by those names.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.Tools;
using Resources;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR_ITEM
{
    //Bảng lương phòng sản xuất
    public partial class FrmPr_Employee_Salary_Sp : FrmBaseForm
    {
        private void BuildGrid()
        {
           // The data source is assigned before the length check, so the grid receives
           // ObjectHolder.Value even when no bands or columns are built.
           grid.DataSource = ObjectHolder.Value;
            // Everything below runs only when itemId's length exceeds a configured threshold;
            // otherwise the grid gets no layout, no columns and no event handlers.
            if (itemId.Length > IntConstants.ReadInt(76476))
            {
                // The same table name is used twice, as the table looked up in the data set and as
                // the name handed to CreateGrid.
                grid.CreateGrid(employeeSalary.DataSet, employeeSalary.DataSet.Tables[StringTable.Get(149561)], StringTable.Get(149561));
                
                //Add Group Column
                GridBand gridBand = grid.CreateBand(StringTable.Get(4996), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(286337), StringTable.Get(185097)), IntConstants.ReadInt(76480) != 0);
                // Every band header in this method uses the same font family; only the size and
                // style are read per band.
                gridBand.AppearanceHeader.Font = new Font(StringTable.Get(2050), IntConstants.ReadFloat(76484), (FontStyle)IntConstants.ReadInt(76488));
                gridBand.AppearanceHeader.Options.UseFont = IntConstants.ReadInt(76492) != 0;
                gridBand.AppearanceHeader.Options.UseTextOptions = IntConstants.ReadInt(76496) != 0;
                gridBand.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)IntConstants.ReadInt(76500);
                gridBand.AppearanceHeader.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(76504);
                gridBand.OptionsBand.FixedWidth = IntConstants.ReadInt(76508) != 0;
                gridBand.RowCount = IntConstants.ReadInt(76512);
                gridBand.Fixed = (FixedStyle)IntConstants.ReadInt(76516);
                gridBand.Width = IntConstants.ReadInt(76520);
                gridBand.OptionsBand.ShowCaption = IntConstants.ReadInt(76524) != 0;

                // This band's key is the same field that the date column below is built from.
                GridBand gridBand2 = grid.CreateBand(StringTable.Get(26092), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(286384), StringTable.Get(286427)), IntConstants.ReadInt(76528) != 0);
                gridBand2.AppearanceHeader.Font = new Font(StringTable.Get(2050), IntConstants.ReadFloat(76532), (FontStyle)IntConstants.ReadInt(76536));
                gridBand2.AppearanceHeader.Options.UseFont = IntConstants.ReadInt(76540) != 0;
                gridBand2.AppearanceHeader.Options.UseTextOptions = IntConstants.ReadInt(76544) != 0;
                gridBand2.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)IntConstants.ReadInt(76548);
                gridBand2.AppearanceHeader.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(76552);
                gridBand2.OptionsBand.FixedWidth = IntConstants.ReadInt(76556) != 0;
                gridBand2.Fixed = (FixedStyle)IntConstants.ReadInt(76560);
                gridBand2.Width = IntConstants.ReadInt(76564);
                gridBand2.OptionsBand.ShowCaption = IntConstants.ReadInt(76568) != 0;

                // Creates one band per step row, keyed by the row's step field value and captioned
                // with the step name looked up from that field.
                foreach (DataRow dr in employeeSalary.DataSet.Tables[StringTable.Get(148474)].Rows)
                {
                    string stepField = dr[StringTable.Get(286452)].ToString();
                    // The key passed here is what the later loop uses to find this band again
                    // through Bands[stepField2], so both loops must read the same column of the
                    // step table.
                    GridBand gridBand3 = grid.CreateBand(stepField, employeeSalary.GetProduction_Step_NamebyField(stepField), IntConstants.ReadInt(76572) != 0);
                    gridBand3.AppearanceHeader.Font = new Font(StringTable.Get(2050), IntConstants.ReadFloat(76576), (FontStyle)IntConstants.ReadInt(76580));
                    gridBand3.AppearanceHeader.Options.UseFont = IntConstants.ReadInt(76584) != 0;
                    gridBand3.AppearanceHeader.Options.UseTextOptions = IntConstants.ReadInt(76588) != 0;
                    gridBand3.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)IntConstants.ReadInt(76592);
                    gridBand3.AppearanceHeader.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(76596);
                    gridBand3.AppearanceHeader.ForeColor = Color.Black;
                    gridBand3.Width = IntConstants.ReadInt(76600);
                }
                // This band holds the derived per-step columns added in the reverse-order loop
                // below.
                GridBand gridBand23 = grid.CreateBand(StringTable.Get(286469), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(286484), StringTable.Get(286523)), IntConstants.ReadInt(76604) != 0);
                gridBand23.AppearanceHeader.Font = new Font(StringTable.Get(2050), IntConstants.ReadFloat(76608), (FontStyle)IntConstants.ReadInt(76612));
                gridBand23.AppearanceHeader.Options.UseFont = IntConstants.ReadInt(76616) != 0;
                gridBand23.AppearanceHeader.Options.UseTextOptions = IntConstants.ReadInt(76620) != 0;
                gridBand23.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)IntConstants.ReadInt(76624);
                gridBand23.AppearanceHeader.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(76628);
                gridBand23.AppearanceHeader.ForeColor = Color.Black;

                // This band is keyed by the same field as the last number column added to it.
                GridBand gridBand22 = grid.CreateBand(StringTable.Get(286554), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(286571), StringTable.Get(286612)), IntConstants.ReadInt(76632) != 0);
                gridBand22.AppearanceHeader.Font = new Font(StringTable.Get(2050), IntConstants.ReadFloat(76636), (FontStyle)IntConstants.ReadInt(76640));
                gridBand22.AppearanceHeader.Options.UseFont = IntConstants.ReadInt(76644) != 0;
                gridBand22.AppearanceHeader.Options.UseTextOptions = IntConstants.ReadInt(76648) != 0;
                gridBand22.AppearanceHeader.ForeColor = Color.Black;
                gridBand22.Fixed = (FixedStyle)IntConstants.ReadInt(76652);
                gridBand22.Width = IntConstants.ReadInt(76656);
                gridBand22.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)IntConstants.ReadInt(76660);
                gridBand22.AppearanceHeader.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(76664);

                // Columns are added only after all bands exist, because each column call is given
                // the band object it belongs in.
                grid.SetDateColumn(employeeSalary.GetFieldInfo(StringTable.Get(26092)), gridBand2, IntConstants.ReadInt(76668), IntConstants.ReadInt(76672));
                grid.SetTextColumn(employeeSalary.GetFieldInfo(StringTable.Get(286631)), IntConstants.ReadInt(76676) != 0, gridBand, IntConstants.ReadInt(76680), IntConstants.ReadInt(76684));
                grid.SetTextColumn(employeeSalary.GetFieldInfo(StringTable.Get(1110)), IntConstants.ReadInt(76688) != 0, gridBand, IntConstants.ReadInt(76692), IntConstants.ReadInt(76696));
                grid.SetTextColumn(employeeSalary.GetFieldInfo(StringTable.Get(4996)), IntConstants.ReadInt(76700) != 0, gridBand, IntConstants.ReadInt(76704), IntConstants.ReadInt(76708));
                // The check-header column shares the leading band with the three text columns
                // above.
                grid.SetCheckHeaderColumn(employeeSalary.GetFieldInfo(StringTable.Get(286670)), gridBand, IntConstants.ReadInt(76712), IntConstants.ReadInt(76716));

                // Walks the step rows a second time to give each step band its own number column,
                // using decimalPlaces2 for precision.
                foreach (DataRow dr2 in employeeSalary.DataSet.Tables[StringTable.Get(148474)].Rows)
                {
                    string stepField2 = dr2[StringTable.Get(286452)].ToString();
                    // Finds the band created in the first loop by name; this lookup depends on
                    // that loop having used the same step field value as the band key.
                    GridBand gridBand24 = ((BandedGridView)grid.ViewAdv).Bands[stepField2];
                    grid.SetNumberColumn(employeeSalary.GetFieldInfo(stepField2), decimalPlaces2, gridBand24, IntConstants.ReadInt(76720), IntConstants.ReadInt(76724));
                }
                // Visits the step rows by index from the end of the table, so the derived columns
                // go into gridBand23 in an order different from the step bands above.
                for (int i = employeeSalary.DataSet.Tables[StringTable.Get(148474)].Rows.Count - IntConstants.ReadInt(76728); i >= IntConstants.ReadInt(76744); i = i - IntConstants.ReadInt(76740))
                {
                    DataRow dr = employeeSalary.DataSet.Tables[StringTable.Get(148474)].Rows[i];
                    // The field name is the step field joined with a fixed suffix, and
                    // GetFieldInfo must recognise a field under that composed name. For example, a
                    // step field S1 yields S1 followed by that suffix.
                    string objcode_step = StringJoiner.Concat(dr[StringTable.Get(286452)].ToString(), StringTable.Get(286693));
                    // Derived per-step columns use decimalPlaces, while the plain per-step columns
                    // use decimalPlaces2.
                    grid.SetNumberColumn(employeeSalary.GetFieldInfo(objcode_step), decimalPlaces, gridBand23, IntConstants.ReadInt(76732), IntConstants.ReadInt(76736));
                }
                // The two trailing columns use different precisions: decimalPlaces for the first
                // and decimalPlaces2 for the second.
                grid.SetNumberColumn(employeeSalary.GetFieldInfo(StringTable.Get(284975)), decimalPlaces, gridBand22, IntConstants.ReadInt(76748), IntConstants.ReadInt(76752));
                grid.SetNumberColumn(employeeSalary.GetFieldInfo(StringTable.Get(286554)), decimalPlaces2, gridBand22, IntConstants.ReadInt(76756), IntConstants.ReadInt(76760));

                // Binding happens only after every column is defined, and the view handlers are
                // attached afterwards to the view that BindData has populated.
                grid.BindData();
                ((ColumnView)grid.ViewAdv).CustomColumnDisplayText += HideZeroDisplayText;
                ((GridView)grid.ViewAdv).CustomSummaryCalculate += CalculateTotalSummary;
                ((BaseView)grid.ViewAdv).ValidatingEditor += OnGridEditorValidating;
                ((BaseView)grid.ViewAdv).DoubleClick += new EventHandler(OnGridDoubleClick);
            }
        }

        //double click row to view details
        private void OnGridDoubleClick(object sender, EventArgs e)
        {
            // Reads the focused row's value under the same key as the leading band.
            // Convert.ToString turns null or DBNull into an empty string, so the length check
            // below does not need a null test.
            string c = Convert.ToString(((ColumnView)grid.ViewAdv).GetFocusedRowCellValue(StringTable.Get(4996)));
            // The detail form opens only when the value is longer than a configured threshold, so
            // clicks on rows without a usable value do nothing.
            if (c.Length > IntConstants.ReadInt(76764))
            {
                // The detail form receives the main form, this form's fromDate and monthEnd, and
                // the value read from the focused row.
                FrmProduction_Detail frm = new FrmProduction_Detail(base.GARRERIAMain, fromDate, monthEnd, c);
                // ShowDialog blocks until the detail form is closed.
                DialogResult dialog = frm.ShowDialog();
            }
        }
    }
}
