/*
 * Builds the read-only education grid on this employee detail form the first time the grid paints.
 * The Paint handler checks the allowEdit flag, creates the grid from the education table's data
 * set and configures each column with its lock and visibility flags. It then binds the data and
 * applies saved per-column layout and required-field highlighting from the grid manager. Last, it
 * sets a font for the current language. Setting allowEdit to true at the end turns later Paint
 * events into no-ops.
 */
using System.Windows.Forms;
using System.Data;
using GARRERIA.HRMBusiness;


namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_Approved_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Paint fires on every repaint, so all the setup is guarded by allowEdit. The column
        /// configuration, binding and layout run only while that flag is false.
        /// </summary>
        private void HandleGridPaint(object sender, PaintEventArgs e)
        {
            // The flag is read before any grid work. When it is already true, the only effect of
            // the call is to set it to true again.
            if (!allowEdit)
            {
                // The grid has to be created from the education table's data set before any column
                // can be configured on it.
                dataGrid.CreateGrid(employeeInfoManager.Hr_Education.DataSet, employeeInfoManager.Hr_Education.DataTable, employeeInfoManager.Hr_Education.TableName);

                // Each text column takes its field info plus two flags: lock and visibility. Each
                // flag counts as true only when the stored setting is exactly 1, so a setting of 0
                // or 2 both give false.
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_WRITING_LA), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_WRITING_LA == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_WRITING_LA == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_WRITING_EL), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_WRITING_EL == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_WRITING_EL == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_READING_LA), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_READING_LA == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_READING_LA == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_READING_JP), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_READING_JP == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_READING_JP == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_SPEAKING_LA), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_SPEAKING_LA == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_SPEAKING_LA == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_SPEAKING_EN), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_SPEAKING_EN == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_SPEAKING_EN == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_SPEAKING_JP), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_SPEAKING_JP == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_SPEAKING_JP == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_SPEAKING_EL), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_SPEAKING_EL == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_SPEAKING_EL == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Hr_Ed_Code), employeeInfoManager.Hr_Education.Lock.Hr_Ed_Code == 1, employeeInfoManager.Hr_Education.Visible.Hr_Ed_Code == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Hr_Ed_School), employeeInfoManager.Hr_Education.Lock.Hr_Ed_School == 1, employeeInfoManager.Hr_Education.Visible.Hr_Ed_School == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Hr_Ed_Level_LA), employeeInfoManager.Hr_Education.Lock.Hr_Ed_Level_LA == 1, employeeInfoManager.Hr_Education.Visible.Hr_Ed_Level_LA == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Hr_Ed_Level_EL), employeeInfoManager.Hr_Education.Lock.Hr_Ed_Level_EL == 1, employeeInfoManager.Hr_Education.Visible.Hr_Ed_Level_EL == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Hr_Ed_Lesson), employeeInfoManager.Hr_Education.Lock.Hr_Ed_Lesson == 1, employeeInfoManager.Hr_Education.Visible.Hr_Ed_Lesson == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_DEGREE), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_DEGREE == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_DEGREE == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_FIELD), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_FIELD == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_FIELD == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_EXPECT_IN), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_EXPECT_IN == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_EXPECT_IN == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_EXPECT_OUT), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_EXPECT_OUT == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_EXPECT_OUT == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_FULLTIME), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_FULLTIME == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_FULLTIME == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_SPECIAL), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_SPECIAL == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_SPECIAL == 1);
                // The two date columns get only their field info, with no lock or visibility
                // arguments.
                dataGrid.SetDateColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_FROM));
                dataGrid.SetDateColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_TO));
                // The remark column's visibility follows its own remark setting.
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_REMARK), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_REMARK == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_REMARK == 1);

                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_COMPLETE), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_COMPLETE == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_COMPLETE == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Sub_Emp_Edu_INCOMPLETE), employeeInfoManager.Hr_Education.Lock.Sub_Emp_Edu_INCOMPLETE == 1, employeeInfoManager.Hr_Education.Visible.Sub_Emp_Edu_INCOMPLETE == 1);
                // The ID column is a number column. Its visibility setting is passed as stored,
                // not compared with 1 as the text columns do.
                dataGrid.SetNumberColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Hr_Ed_ID), employeeInfoManager.Hr_Education.Visible.Hr_Ed_ID);
                // These Hr_Ed_* fields were already set up above and are set up again here;
                // each takes its visibility from its own setting.
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Hr_Ed_Code), employeeInfoManager.Hr_Education.Lock.Hr_Ed_Code == 1, employeeInfoManager.Hr_Education.Visible.Hr_Ed_Code == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Hr_Ed_School), employeeInfoManager.Hr_Education.Lock.Hr_Ed_School == 1, employeeInfoManager.Hr_Education.Visible.Hr_Ed_School == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Hr_Ed_Level_EL), employeeInfoManager.Hr_Education.Lock.Hr_Ed_Level_EL == 1, employeeInfoManager.Hr_Education.Visible.Hr_Ed_Level_EL == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Hr_Ed_Lesson), employeeInfoManager.Hr_Education.Lock.Hr_Ed_Lesson == 1, employeeInfoManager.Hr_Education.Visible.Hr_Ed_Lesson == 1);
                dataGrid.SetTextColumn(employeeInfoManager.Hr_Education.GetFieldInfo(Secure__Fields_Name.Hr_Ed_Level_LA), employeeInfoManager.Hr_Education.Lock.Hr_Ed_Level_LA == 1, employeeInfoManager.Hr_Education.Visible.Hr_Ed_Level_LA == 1);
                // Binding comes after all column calls, so the grid picks up the full column set
                // before its columns are iterated below.
                dataGrid.BindData();

                // Editing is turned off for the whole view, and the auto-filter row is hidden.
                dataGrid.ViewGrid.OptionsBehavior.Editable = false;
                dataGrid.ViewGrid.OptionsView.ShowAutoFilterRow = false;

                // First pass: each column's visible position comes from the grid manager for this
                // form, grid and field. If nothing resolves, the column's absolute index is used
                // as the default.
                foreach (DevExpress.XtraGrid.Columns.GridColumn grdColumn in dataGrid.ViewGrid.Columns)
                {
                    grdColumn.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, dataGrid.Name, grdColumn.FieldName, grdColumn.AbsoluteIndex);
                }
              
                // Second pass: the stored column info for the same form, grid and field drives
                // position, width, edit permission, filtering, caption, pinning, summary and the
                // required flag.
                foreach (DevExpress.XtraGrid.Columns.GridColumn grdColumn in dataGrid.ViewGrid.Columns)
                {
                    GARRERIA.Base.Systems.GARRERIAGridColumnInfo gci = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, dataGrid.Name, grdColumn.FieldName);
                    // This assignment comes after the first pass, so the stored info's
                    // VisibleIndex is the position the column ends with.
                    grdColumn.VisibleIndex = gci.VisibleIndex;
                    grdColumn.Width = gci.Width;
                    // Each column's edit permission comes from the stored Enabled setting. This is
                    // separate from the view-wide Editable switch set above.
                    grdColumn.OptionsColumn.AllowEdit = gci.Enabled;
                    grdColumn.OptionsFilter.AllowFilter = gci.Filtered;
                    grdColumn.Caption = gci.DisplayName;
                    // FixColumn only ever pins a column to the left edge. Otherwise it sets
                    // FixedStyle.None.
                    grdColumn.Fixed = gci.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;

                    // A summary is added only for columns whose stored info marks them as summed,
                    // using the stored summary type.
                    if (gci.IsSum == true)
                    {
                        dataGrid.SetSummary(grdColumn, gci.SumType);
                    }

                    // The as-cast gives null for columns that don't implement IRequire. The
                    // is-check then fails for those, so only columns implementing IRequire get the
                    // stored Require value.
                    GARRERIA.Base.Controls.IRequire msg = grdColumn as GARRERIA.Base.Controls.IRequire;
                    if (msg is GARRERIA.Base.Controls.IRequire)
                    {
                        msg.Require = gci.Require;
                        // Required columns get the system Info background color on their cells.
                        if (msg.Require == true)
                        {
                            grdColumn.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                            // UseBackColor has to be set as well, or the grid ignores the
                            // BackColor assigned on the line above.
                            grdColumn.AppearanceCell.Options.UseBackColor = true;

                        }
                    }
                }

                // The font changes only for the Japanese and Lao language settings. Any other
                // language keeps the grid's existing font.
                if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.JP)
                {
                    dataGrid.SetFont("MS PMincho");
                }

                if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.LAOS)
                {
                    dataGrid.SetFont("Phetsarath OT");
                }
            }
            // This line runs whether or not the block above ran. After the first paint the flag is
            // true, so later Paint events skip the rebuild for as long as it stays true.
            allowEdit = true;
        }
    }
}
