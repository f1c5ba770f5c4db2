/*
 * Builds the banded layout of the manual time-keeping grid. A first pass over SHIFT_WORK sums
 * NUMBERHOURINADAY into two counters, and the first of them sets the width of the fixed left band.
 * When firstText is empty the grid is created over EMPLOYEES and bands are added: the fixed left
 * band, one band per day of the period, and three summary bands. Columns are then attached, partly
 * from the TC_SHIFT_TYPES rows and from one more looked-up table. Data is bound only after every
 * band and column exists, and then the style and value-change handlers are attached.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using System.Windows.Forms;
using DevExpress.Utils;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Manual_Ration : FrmBaseForm
    {
        #region Private Method
        private void BuildBandedGrid()
        {
            // The data source is cleared before the rebuild, so the grid holds no old rows while
            // its bands and columns are being created.
            grid.DataSource = null;

            // The system variable is read as text and parsed, so a missing or non-numeric value
            // throws here. The result is passed only to the per-day P_ columns, while the other
            // number columns get 0.
            int iDetailWidth = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("DEFAULT_GRID_COLUMNS_WIDTH").ToString());
            int iNormalDay = 0;
            int iHolidayDay = 0;

            #region "Add Band"

            string sNormalDays = "1,2,3,4,5,8,9,10,15";
            string sHolidayDays = "6,7,11,12,13,14";
            // Only rows with ID_KIEUCONG equal to 4 count. If ID_SCA is not "normal" and WEEKDAYS
            // matches the first list, the hours go to iNormalDay and the `continue` skips the
            // second list. Any other such row is tested against the second list. For example,
            // ID_SCA "X", WEEKDAYS "3" and 8 hours adds 8 to iNormalDay. ID_SCA "normal" with
            // WEEKDAYS "3" adds to neither counter, because 3 is not in the second list.
            foreach (DataRow chooseRow in businessObject.DataSet.Tables["SHIFT_WORK"].Rows)
            {
                if (Convert.ToInt16(chooseRow["ID_KIEUCONG"]) == 4)
                {
                    if (chooseRow["ID_SCA"].ToString() != "normal")
                    {
                        if (Functions.InList(chooseRow["WEEKDAYS"].ToString(), sNormalDays))
                        {
                            iNormalDay += Functions.ConvertToInt(chooseRow["NUMBERHOURINADAY"]);
                            continue;
                        }
                    }

                    if (Functions.InList(chooseRow["WEEKDAYS"].ToString(), sHolidayDays))
                    {
                        iHolidayDay += Functions.ConvertToInt(chooseRow["NUMBERHOURINADAY"]);
                    }
                }
            }

            // The grid is built only when firstText is empty. Otherwise the method returns with
            // the data source already cleared and nothing rebuilt.
            if (firstText.Length == 0)
            {
                // Thong tin nhan vien
                grid.CreateGrid(businessObject.DataSet, businessObject.DataSet.Tables["EMPLOYEES"], "EMPLOYEES");

                // Denta
                GridBand gbDenta = grid.CreateBand("Denta", GARRERIAMain.ResourceManager.GetString("FILTER_GROUP"), true);
                gbDenta.AppearanceHeader.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
                gbDenta.AppearanceHeader.Options.UseFont = true;
                gbDenta.AppearanceHeader.Options.UseTextOptions = true;
                gbDenta.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                gbDenta.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                // A fixed width and left pinning keep this band from being resized, and keep it in
                // view while the day bands scroll horizontally.
                gbDenta.OptionsBand.FixedWidth = true;
                gbDenta.RowCount = 0;
                gbDenta.Fixed = FixedStyle.Left;
                // The band width comes from the hour total summed above, so it is 0 when no
                // SHIFT_WORK row matched.
                gbDenta.Width = iNormalDay;
                gbDenta.OptionsBand.ShowCaption = false;

                //Header
                for (int i = StartDate.Day; i <= EndDate.Day; i++)
                {
                    string sHeader = string.Empty;
                    DateTime dtDate = new DateTime(StartDate.Year, StartDate.Month, i);
                    // The switch covers all seven DayOfWeek values, so sHeader always gets a
                    // resource string.
                    switch (dtDate.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                            sHeader = GARRERIAMain.ResourceManager.GetString("DAY_MONDAY_SHORT");
                            break;
                        case DayOfWeek.Tuesday:
                            sHeader = GARRERIAMain.ResourceManager.GetString("DAY_TUESDAY_SHORT");
                            break;
                        case DayOfWeek.Wednesday:
                            sHeader = GARRERIAMain.ResourceManager.GetString("DAY_WEDNESDAY_SHORT");
                            break;
                        case DayOfWeek.Thursday:
                            sHeader = GARRERIAMain.ResourceManager.GetString("DAY_THURSDAY_SHORT");
                            break;
                        case DayOfWeek.Friday:
                            sHeader = GARRERIAMain.ResourceManager.GetString("DAY_FRIDAY_SHORT");
                            break;
                        case DayOfWeek.Saturday:
                            sHeader = GARRERIAMain.ResourceManager.GetString("DAY_SATURDAY_SHORT");
                            break;
                        case DayOfWeek.Sunday:
                            sHeader = GARRERIAMain.ResourceManager.GetString("DAY_SUNDAY_SHORT");
                            break;
                    }
                
                    // The band name "Header" plus the day number is the key that the second day
                    // loop uses to find this band again. The caption joins the day number, a
                    // looked-up separator text and a resource string.
                    GridBand gbHeader = grid.CreateBand("Header" + i.ToString(), i.ToString() + Helpers2.TextLookup.Get(26727) + GARRERIAMain.ResourceManager.GetString(Helpers2.TextLookup.Get(697725) + sHeader), false);
                    gbHeader.AppearanceHeader.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
                    gbHeader.AppearanceHeader.Options.UseFont = true;
                    gbHeader.AppearanceHeader.Options.UseTextOptions = true;
                    gbHeader.AppearanceHeader.ForeColor = Color.Black;
                    gbHeader.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    gbHeader.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                }

                GridBand gbWorkNormal = grid.CreateBand("WorkNormal", GARRERIAMain.ResourceManager.GetString("NORMAL_TIMES"), true);
                gbWorkNormal.AppearanceHeader.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
                gbWorkNormal.AppearanceHeader.Options.UseFont = true;
                gbWorkNormal.AppearanceHeader.ForeColor = Color.Black;
                gbWorkNormal.AppearanceHeader.Options.UseTextOptions = true;
                gbWorkNormal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                gbWorkNormal.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;

                // AutoFillDown lets this band's header stretch down to the column headers, because
                // no child bands are nested under it.
                gbWorkNormal.AutoFillDown = true;

                GridBand gbMealNormal = grid.CreateBand("MealNormal", GARRERIAMain.ResourceManager.GetString("MEAL"), true);
                gbMealNormal.AppearanceHeader.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
                gbMealNormal.AppearanceHeader.Options.UseFont = true;
                gbMealNormal.AppearanceHeader.ForeColor = Color.Black;
                gbMealNormal.AppearanceHeader.Options.UseTextOptions = true;
                gbMealNormal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                gbMealNormal.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;

                gbMealNormal.AutoFillDown = true;

                GridBand gbHoliday = grid.CreateBand("WorkHoliday", GARRERIAMain.ResourceManager.GetString("FROM_SUNDAY_TO_THE_DAY_OFF_WORKING"), true);
                gbHoliday.AppearanceHeader.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
                gbHoliday.AppearanceHeader.Options.UseFont = true;
                gbHoliday.AppearanceHeader.ForeColor = Color.Black;
                gbHoliday.AppearanceHeader.Options.UseTextOptions = true;
                gbHoliday.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                gbHoliday.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;

                gbHoliday.AutoFillDown = true;

                //Create Detail Band
                grid.SetNumberColumn(businessObject.GetFieldInfo("STT"), 0, gbDenta);
                // All identity columns go into the pinned left band, so they stay visible beside
                // the day columns.
                grid.SetTextColumn(businessObject.GetFieldInfo("ID_CV"), true, gbDenta);
                grid.SetTextColumn(businessObject.GetFieldInfo("EMPLOYEE_NAME"), true, gbDenta);
                grid.SetTextColumn(businessObject.GetFieldInfo("ID"), true, gbDenta);
                grid.SetTextColumn(businessObject.GetFieldInfo(Helpers2.TextLookup.Get(3162)), true, gbDenta);
                grid.SetTextColumn(businessObject.GetFieldInfo(Helpers2.TextLookup.Get(5273)), true, gbDenta);
                grid.SetTextColumn(businessObject.GetFieldInfo(Helpers2.TextLookup.Get(1110)), true, gbDenta);
                grid.SetTextColumn(businessObject.GetFieldInfo(Helpers2.TextLookup.Get(4996)), true, gbDenta);

                // Each band looked up here must already exist from the first day loop, and it must
                // cover the same StartDate.Day to EndDate.Day range. Each day band receives three
                // columns, named from the day number: P_, ID_SCT and DIFF_DATE. For day 5 these
                // are "P_5", "ID_SCT5" and "DIFF_DATE5". The ID_SCT column shows SHORT_NAME from
                // TC_SHIFT_TYPES while storing its ID.
                for (int i = StartDate.Day; i <= EndDate.Day; i++)
                {
                    GridBand gbHeader = ((BandedGridView)grid.ViewAdv).Bands["Header" + i.ToString()];
                    grid.SetNumberColumn(businessObject.GetFieldInfo("P_" + i.ToString()), iDetailWidth, gbHeader);
                    grid.SetComboMultiColumn(businessObject.GetFieldInfo("ID_SCT" + i.ToString()), businessObject.DataSet.Tables["TC_SHIFT_TYPES"],
                        "ID", "SHORT_NAME", ComboComType.NameOnly, true, gbHeader);
                    grid.SetTextColumn(businessObject.GetFieldInfo("DIFF_DATE" + i.ToString()), true, gbHeader);
                }

                // One column is added per shift type, with the field name built from WORK_HOLIDAY
                // plus SHORT_NAME. For example, SHORT_NAME "X" gives "WORK_HOLIDAYX". Deleted rows
                // are skipped, because reading fields of a deleted DataRow throws. Rows with an
                // empty SHORT_NAME are skipped so that no bare "WORK_HOLIDAY" field is requested.
                foreach (DataRow chooseRow in businessObject.DataSet.Tables["TC_SHIFT_TYPES"].Rows)
                {
                    if (chooseRow.RowState != DataRowState.Deleted)
                    {
                        if (chooseRow["SHORT_NAME"].ToString() != string.Empty)
                        {
                            grid.SetNumberColumn(businessObject.GetFieldInfo("WORK_HOLIDAY" + chooseRow["SHORT_NAME"].ToString()), 0, gbWorkNormal);
                        }
                    }
                }

                // In the same way, one column per non-deleted row of the looked-up table is added
                // to the meal band. Its name is a looked-up prefix plus that row's value.
                foreach (DataRow chooseRow in businessObject.DataSet.Tables[Helpers2.TextLookup.Get(59753)].Rows)
                {
                    if (chooseRow.RowState != DataRowState.Deleted)
                    {
                        grid.SetNumberColumn(businessObject.GetFieldInfo(Helpers2.TextLookup.Get(698213) + chooseRow[Helpers2.TextLookup.Get(59722)].ToString()), 0, gbMealNormal);
                    }
                }

                #endregion

                grid.SetTextColumn(businessObject.GetFieldInfo("NOTE_NORMAL_DAY"), true, gbHoliday);
                grid.SetTextColumn(businessObject.GetFieldInfo("NOTE_SATURDAY_SUNDAY"), true, gbHoliday);
                grid.SetTextColumn(businessObject.GetFieldInfo("NOTE_WORK_NORMAL_DAY"), true, gbHoliday);

                grid.SetCheckColumn(businessObject.GetFieldInfo("TINHTHULAO"), gbHoliday);
                // The column stores ID_MA_NV and displays TEN_NV from EMPLOYEE_SHIFT_WORK, so that
                // table must already be loaded in the DataSet.
                grid.SetComboMultiColumn(businessObject.GetFieldInfo("ID_MA_NV"), businessObject.DataSet.Tables["EMPLOYEE_SHIFT_WORK"], "ID_MA_NV", "TEN_NV",
                    ComboComType.NameOnly, true, gbHoliday);
                grid.SetNumberColumn(businessObject.GetFieldInfo("SO_LUONG_BUA_CA"), 0, gbHoliday);
                grid.SetNumberColumn(businessObject.GetFieldInfo("SO_LUONG_BUA_CHU_NHAT"), 0, gbHoliday);

                // Binding comes after all SetXxxColumn calls, so every column is defined before
                // rows are loaded.
                grid.BindData();

                #region "Event"
                ((GridView)grid.ViewAdv).RowCellStyle += new RowCellStyleEventHandler(ApplyRowCellStyle);
                ((ColumnView)grid.ViewAdv).CellValueChanged += new CellValueChangedEventHandler(OnGrid_CellValueChanged);
                #endregion
            }
        }
        #endregion
    }
}
