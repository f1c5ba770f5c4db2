/*
 * Sets up the time-keeping grid of FrmHr_Time_Work_V4_EditList. BindGrid builds the grid from
 * timeWork's data, declares an editor type for each field (text, date, time, number, check box or
 * multi-column combo), binds the data and hooks two event handlers. Every column takes its field
 * description from DataObject.GetFieldInfo, given a name constant from HrTimeWorkV4. Most columns
 * also get flags read from Global settings, each converted with ToInt and compared with zero. Some
 * number columns also take decimal places from Hr_Time_Work_V4.GetDecimalPlaces and the
 * mHr_Time_Work_Config table. The steps run in a fixed order: CreateGrid, then the column setup,
 * then BindData, then the event subscriptions.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Properties;
    using GARRERIA.HRMBusiness.Common;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using GARRERIA.ShareBusiness.HR;
    using System.Data;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class FrmHr_Time_Work_V4_EditList : FrmDataEditList
    {
        /// <summary>
        /// Bind Grid
        /// </summary>
        public void BindGrid()
        {
            // Every Set*Column call below configures a column of the grid created here from
            // timeWork's DataSet, DataTable and TableName, so this call comes first. Field
            // descriptions are looked up on DataObject, while the grid's table comes from
            // timeWork.
            this.grid.CreateGrid(this.timeWork.DataSet, this.timeWork.DataTable, this.timeWork.TableName);

            // Each flag is built by converting a Global setting with ToInt and testing it against
            // zero. A setting of 0 passes false, while 1 or any other non-zero value passes true.
            // The first flag comes from a SHOW_HIDE setting and the second from a READONLY
            // setting. Here both are the settings named for the date column. The record date
            // column below takes no flags, so these two settings reach only the employee code
            // column.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnRec_Employee_Code), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_DATE.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_DATE.ToInt()) != 0);
            // The record date is a date column with two empty strings and no flags. Every
            // SetDateColumn call in this method has this shape, so no date column is switched by a
            // Global setting.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnRec_Date), "", "");

            // Name, company and department follow the text pattern, each paired with the SHOW_HIDE
            // and READONLY settings that carry its own suffix.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_Name), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_NAME.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_NAME.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_COMPANY), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_COMPANY.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_COMPANY.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_DEPARTMENT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_DEPARTMENT.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_DEPARTMENT.ToInt()) != 0);
            // Manager level uses the number overload that takes Global.Decimal_Number instead of a
            // flag. It is not tied to any SHOW_HIDE setting and does not consult the work config
            // table.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_MANAGER_LEVEL), Global.Decimal_Number);

            // Center and title names are plain text columns driven by their own CENTER and TITLE
            // setting pairs.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnCenter_Name), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CENTER.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_CENTER.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnTitle_Name), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_TITLE.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_TITLE.ToInt()) != 0);

            // Position, work schedule, rules and shift names are text columns, each with its own
            // pair of settings, not lookups.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnPosition_Name), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_POSITION.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_POSITION.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnRec_WorkSchedule_Name), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_WORKSCHEDULE.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_WORKSCHEDULE.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnRules_Name), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_RULES.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_RULES.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnRec_Shift_Name), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_SHIFT.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_SHIFT.ToInt()) != 0);
            // The alternative work day is a multi-column combo over a new DataView wrapping
            // Hr_Const_Work_Day_Type, so any sort or filter set through this view stays apart from
            // the table's DefaultView. It passes the type-ID field and this column's own field
            // name and uses NameOnly mode. Its trailing flag comes from this column's READONLY
            // setting, not from a SHOW_HIDE one.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncAlternative_WorkDay),
                                                            new DataView(G.O.Hr_Const_Work_Day_Type),
                                                            ConstField.cHr_Const_Work_Day_Type_ID,
                                                        HrTimeWorkV4.fncAlternative_WorkDay,
                                                         ComboComType.NameOnly,
                                                              (Global.c_Hr_Time_Work_READONLY_COL_REC_ALTERNATIVE_WORKDAY.ToInt()) != 0);
            // Hire and resign dates use the same empty-string date setup as the record date.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_HIRE_DATE), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnRESIGN_DATE), "", "");

            // Status is configured through its Id field as a plain text column rather than as a
            // combo.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnStatus_Id), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_STATUS.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_STATUS.ToInt()) != 0);
            // The holiday name is a text column with its own HOLIDAY pair. It is separate from the
            // holiday status combo further down.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnHoliday_Name), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_HOLIDAY.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_HOLIDAY.ToInt()) != 0);

            // The TC, basic, employee and general remark fields each get their own SHOW_HIDE and
            // READONLY pair.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_TC_REMARK), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_TC_REMARK.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_TC_REMARK.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_BASIC_REMARK), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_BASIC_REMARK.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_BASIC_REMARK.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_Employee_Remark), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_EMPLOYEE_REMARK.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_EMPLOYEE_REMARK.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_REMARK), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_REMARK.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_REMARK.ToInt()) != 0);

            // The holiday status combo wraps Hr_Holiday in its own new DataView and passes
            // fnRec_Holiday_Name together with fn_HOLIDAY_STATUS_ID in NameOnly mode. Unlike the
            // alternative work day combo above, its trailing flag comes from a SHOW_HIDE setting.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_HOLIDAY_STATUS_ID),
                                                            new DataView(G.O.Hr_Holiday),
                                                            HrTimeWorkV4.fnRec_Holiday_Name,
                                                         HrTimeWorkV4.fn_HOLIDAY_STATUS_ID,
                                                         ComboComType.NameOnly,
                                                              (Global.c_Hr_Time_Work_SHOW_HIDE_COL_HOLIDAY_STATUS_ID.ToInt()) != 0);

            // The work trip remark is a text column paired with the WorkTrip settings. It is
            // separate from the work trip number and code columns further down.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnWork_Trip_Type_Remark), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_WorkTrip.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_WorkTrip.ToInt()) != 0);
            // Working hour, begin time and end time each call
            // Hr_Workday_Type.GetResultWordayType(GARRERIAMain) on their own, so the source is
            // fetched once per column, three times in all. The three calls differ only in the
            // column argument: empty for working hour, fncFrom_Hour for begin time and fncTo_Hour
            // for end time.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_WORKING_HOUR),
                                                           Hr_Workday_Type.GetResultWordayType(GARRERIAMain),
                                                        "",
                                                        ComboComType.NameOnly,
                                                              (Global.c_Hr_Time_Work_SHOW_HIDE_COL_WORKING_HOUR.ToInt()) != 0);
            // Begin time reads its own BEGIN_TIME setting, and end time below reads END_TIME.
            // Working hour, begin time and end time can therefore be switched independently even
            // though they share the same kind of source.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnBEGIN_TIME),
                                                           Hr_Workday_Type.GetResultWordayType(GARRERIAMain),
                                                        HrTimeWorkV4.fncFrom_Hour,
                                                        ComboComType.NameOnly,
                                                              (Global.c_Hr_Time_Work_SHOW_HIDE_COL_BEGIN_TIME.ToInt()) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnEND_TIME),
                                                           Hr_Workday_Type.GetResultWordayType(GARRERIAMain),
                                                        HrTimeWorkV4.fncTo_Hour,
                                                        ComboComType.NameOnly,
                                                              (Global.c_Hr_Time_Work_SHOW_HIDE_COL_END_TIME.ToInt()) != 0);

            // The four punches (in, out, overtime in and overtime out) use SetDateTimeColumn with
            // ConstVarType.FormatTime. They carry no flag, so no Global setting is consulted for
            // them here.
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncData_In), ConstVarType.FormatTime);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncData_Out), ConstVarType.FormatTime);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnData_In_OT), ConstVarType.FormatTime);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnData_Out_OT), ConstVarType.FormatTime);

            // Normal, plus and holiday counts use the two-argument number overload: a SHOW_HIDE
            // flag only, with no decimal places or config table.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc01_Nor), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C01_NOR.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc02_Plus), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C02_PLUS.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc05_Holiday), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C05_Holiday.ToInt()) != 0);

            // Overtime, night shift and night overtime use the four-argument overload. It takes
            // decimal places from Hr_Time_Work_V4.GetDecimalPlaces for the named field, the
            // SHOW_HIDE flag, and the DataTable of timeWork.mHr_Time_Work_Config. Every call of
            // this shape passes that same config table.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc04_OT_Nor), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc04_OT_Nor), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C04_OT_NOR.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc09_NS_Nor), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc09_NS_Nor), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C09_NS_NOR.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC08_OT_NIGHT_NOR), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fncC08_OT_NIGHT_NOR), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C08_OT_NIGHT_NOR.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            // The night duty and security bonus switches are check columns with no flag. No
            // SetCheckColumn call in this method consults a Global setting.
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc102_Cal_Night_Duty));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc105_Cal_Security_Bonus));

            // The day and night counts for night duty and security bonus take only a flag, not
            // decimal places. Each has its own C10x setting.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc101_Day_Nightduty), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C101_Day_Nightduty.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc104_Day_Security_Bonus), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C104_Day_Security_Bonus.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc103_Night_Nightduty), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C103_Night_Nightduty.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc106_Night_Security_Bonus), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C106_Night_Security_Bonus.ToInt()) != 0);
            // Late asks GetDecimalPlaces for its own field, while early and very late just below
            // ask for fnc14_LATE. All three are therefore formatted to the precision configured
            // for late, each with its own SHOW_HIDE setting.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc14_LATE), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc14_LATE), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C14_LATE.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc13_EARLY), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc14_LATE), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C13_EARLY.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_Very_Late), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc14_LATE), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_VERY_LATE.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            // Forgotten finger in and out each ask GetDecimalPlaces for their own field.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc15_Forget_Finger_IN), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc15_Forget_Finger_IN), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C15_FORGET_FINGER_IN.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc16_Forget_Finger_Out), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc16_Forget_Finger_Out), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C16_FORGET_FINGER_OUT.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            // From OT asks for its own precision. Every number column after it, down to
            // fnc_Total_Out_Code, asks for fnc18_FROM_OT's precision instead, so changing that one
            // field's decimal places reformats all of them.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc18_FROM_OT), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C18_FROM_OT.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc19_TO_OT), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C19_TO_OT.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            // The lunch columns read settings named FROM_OT_LUNCH and TO_OT_LUNCH, so their
            // setting names carry the OT segment even though the fields do not.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_From_Lunch), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C18_FROM_OT_LUNCH.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_To_Lunch), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C19_TO_OT_LUNCH.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_From_WorkTrip), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_FROM_WORKTRIP.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_To_WorkTrip), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_TO_WORKTRIP.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            // From out, to out and total out are paired with settings carrying a C07 prefix rather
            // than a prefix taken from their field names.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_From_Out), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C07_FROM_OUT.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_To_Out), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C07_TO_OUT.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_Total_Out), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C07_TOTAL_OUT.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            // Late-early reads the C188_LATE_EARLY setting.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_Late_Early), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C188_LATE_EARLY.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            // The code columns mirror the time columns above, each with a setting ending in _CODE.
            // The two work trip code columns read settings spelled FROM_WORKTIME_CODE and
            // TO_WORKTIME_CODE.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_FROM_OT_Code), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C18_FROM_OT_CODE.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_TO_OT_Code), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C19_TO_OT_CODE.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_FROM_LUNCH_Code), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C18_FROM_OT_LUNCH_CODE.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_To_LUNCH_Code), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C19_TO_OT_LUNCH_CODE.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_From_WorkTrip_Code), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_FROM_WORKTIME_CODE.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_To_WorkTrip_Code), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_TO_WORKTIME_CODE.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnc_Total_Out_Code), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fnc18_FROM_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_TOTAL_OUT_CODE.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            // The weekend and holiday service markers are check columns with no setting attached.
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncService_Weekend));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncService_Holiday));

            // Basic salary, minimum wage, basic paid, normal deduct and catch fry are number
            // columns with a flag only, so GetDecimalPlaces and the config table are not used for
            // them.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncn_BASIC_SALARY), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_BASIC_SALARY.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncn_MIN_WAGE), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_MIN_WAGE.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncn_BASIC_PAID), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_BASIC_PAID.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncn_NORMAL_DEDUCT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_NORMAL_DEDUCT.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Catch_Fry), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CATCH_FRY.ToInt()) != 0);

            // The three custom overtime columns go back to the four-argument overload, each asking
            // for its own precision. The first is paired with the C02_PLUS_CUSTOM setting.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_OT_Nor_Custom), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fncc_OT_Nor_Custom), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C02_PLUS_CUSTOM.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_NS_Nor_Custom), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fncc_NS_Nor_Custom), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C09_NS_NOR_CUSTOM.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_OT_NIGHT_NOR_Custom), Hr_Time_Work_V4.GetDecimalPlaces(HrTimeWorkV4.fncc_OT_NIGHT_NOR_Custom), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C08_OT_NIGHT_NOR_CUSTOM.ToInt()) != 0, this.timeWork.mHr_Time_Work_Config.DataTable);

            // The cc plus, holiday and nightduty columns reuse the settings of fnc02_Plus,
            // fnc05_Holiday and fnc103_Night_Nightduty above, so one Global value switches both
            // columns of each pair. For example, a C02_PLUS setting of 0 passes false for both the
            // plus and the cc plus column.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Plus), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C02_PLUS.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Holiday), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C05_Holiday.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Nightduty), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C103_Night_Nightduty.ToInt()) != 0);

            // From here through the cc total out code, every column uses the flag-only overload
            // with a setting that carries a CC prefix. None of these columns takes precision from
            // GetDecimalPlaces the way its fnc counterpart does.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Day_Nightduty), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC101_Day_Nightduty.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Day_Security_Bonus), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC104_Day_Security_Bonus.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Night_Nightduty), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC103_Night_Nightduty.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Night_Security_Bonus), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC106_Night_Security_Bonus.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Late), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC14_LATE.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Early), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC13_EARLY.ToInt()) != 0);
            // Very late in this block reads the CC14_LATE setting that cc late above also reads,
            // so the two columns are switched together.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Very_Late), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC14_LATE.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Forget_Finger_In), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC15_FORGET_IN.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Forget_Finger_Out), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC16_FORGET_OUT.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_From_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC18_FROM_OT.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_To_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC19_TO_OT.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_From_Lunch), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC18_FROM_OT_LUNCH.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_To_Lunch), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC19_TO_OT_LUNCH.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_From_WorkTrip), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC18_FROM_WORKTRIP.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_To_WorkTrip), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC19_TO_WORKTRIP.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_From_Out), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC07_FROM_OUT.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_To_Out), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC07_TO_OUT.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Total_Out), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC07_TOTAL_OUT.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Late_Early), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC188_LATE_EARLY.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_FROM_OT_Code), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC18_FROM_OT_CODE.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TO_OT_Code), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC19_TO_OT_CODE.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_FROM_LUNCH_Code), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC18_FROM_OT_LUNCH_CODE.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TO_LUNCH_Code), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC19_TO_OT_LUNCH_CODE.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_From_WorkTrip_Code), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC18_FROM_WORKTRIP_CODE.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_To_WorkTrip_Code), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC19_TO_WORKTRIP_CODE.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Total_Out_Code), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC07_TOTAL_OUT_CODE.ToInt()) != 0);

            // The first two salary settings are spelled with COL_CC, while the next three use
            // CC_COL. Both spellings occur when searching for these settings.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_BASIC_SALARY), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC_BASIC_SALARY.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_MIN_WAGE), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_CC_MIN_WAGE.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_BASIC_PAID), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_BASIC_PAID.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_NORMAL_DEDUCT), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_NORMAL_DEDUCT.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Catch_Fry), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_CATCH_FRY.ToInt()) != 0);

            // The TC columns all use the flag-only overload with settings named in the
            // SHOW_HIDE_CC_COL_TC pattern.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Total_Salary), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_TOTAL_SALARY.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_PLUS), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_PLUS.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_HOLIDAY), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_HOLIDAY.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_NIGHTDUTY), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_NIGHTDUTY.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_Day_TC_NightDuty), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_DAY_TC_NightDuty.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Day_Security_Bonus), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_Day_Security_Bonus.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Night_NightDuty), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_Night_NightDuty.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Night_Security_Bonus), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_Night_Security_Bonus.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_From_OT_LUNCH), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_FROM_OT_LUNCH.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_To_OT_LUNCH), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_TO_OT_LUNCH.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_From_WorkTrip), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_FROM_WORKTRIP.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_To_WorkTrip), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_TO_WORKTRIP.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_From_Out), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_FROM_OUT.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_To_Out), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_TO_OUT.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Total_Out), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_TOTAL_OUT.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Normal_Over_Time), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_NORMAL_OVER_TIME.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Night_Shift_Over_Time), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_NIGHT_SHIFT_OVER_TIME.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Over_Time_LNor), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_OVER_TIME_LNOR.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Day_Night_duty), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_DAY_NIGHT_DUTY.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Day_Security_Bonus), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_DAY_SEC_BONUS.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Night_Night_duty), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_NIGHT_NIGHT_DUTY.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Night_Sec_Bonus), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_NIGHT_SEC_BONUS.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Late), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_LATE.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Early), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_EARLY.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Very_Late), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_VERY_LATE.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Forget_Finger_In), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_FORGET_FINGER_IN.ToInt()) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncc_TC_Forget_Finger_Out), (Global.c_Hr_Time_Work_SHOW_HIDE_CC_COL_TC_FORGET_FINGER_OUT.ToInt()) != 0);

            // Start in, end in, start out OT, end out OT and in-out are text columns given one
            // flag only. Unlike the text columns above, no READONLY setting is passed to them.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnStart_In), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_START_IN.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnEnd_In), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_END_IN.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnStart_Out_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_START_OUT.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnEnd_Out_OT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_END_OUT.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_IN_OUT), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_IN_OUT.ToInt()) != 0);

            // The last edit, edit and create stamps are set up with SetDateColumn and two empty
            // strings, including the fields named Time. The punch columns above use
            // SetDateTimeColumn with FormatTime instead.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnC_Lst_Edit_Date), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnC_Lst_Edit_Time), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnC_Edit_Date), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnC_Edit_Time), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnC_Hr_Create_Date), "", "");

            // Custom add, adjust add, the two custom U fields and adjust edit are check columns
            // with no Global setting.
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_Custom_Add));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_Adjust_Add));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_Custom_U));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_Custom_U2));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_Adjust_Edit));

            // Transaction type and data remarks are text columns with both SHOW_HIDE and READONLY
            // settings.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_Transaction_Type_Remark), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_Transaction_Type_Remark.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_Transaction_Type_Remark.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_Data_Remark), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_Data_Remark.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_Data_Remark.ToInt()) != 0);
            // Custom start and end are dates with the same empty-string setup as the other date
            // columns.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_Custom_Start), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_Custom_End), "", "");
            // Adjust type and adjust description are configured as text columns, not as a combo,
            // each with its own pair of settings.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_HRM_ADJUST_TYPE), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_ADJUST_TYPE.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_ADJUST_TYPE.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_HRM_ADJUST_DESCRIPTION), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_ADJUST_DESCRIPTION.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_ADJUST_DESCRIPTION.ToInt()) != 0);

            // The closed marker is a check column without a setting. The log column after it reads
            // settings named without the COL segment: SHOW_HIDE_LOG and READONLY_LOG.
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_IS_CLOSED));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fncC_Log), (Global.c_Hr_Time_Work_SHOW_HIDE_LOG.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_LOG.ToInt()) != 0);
            // RN and the four editor fields are text columns, each with its own SHOW_HIDE and
            // READONLY pair.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fn_RN), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_RN.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_RN.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnC_Lst_Editor), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C_LST_EDITOR.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_C_LST_EDITOR.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnC_Lst_Editor_Name), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C_LST_EDITOR_NAME.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_C_LST_EDITOR_NAME.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnC_Editor), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C_EDITOR.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_C_EDITOR.ToInt()) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HrTimeWorkV4.fnC_Editor_Name), (Global.c_Hr_Time_Work_SHOW_HIDE_COL_C_EDITOR_NAME.ToInt()) != 0, (Global.c_Hr_Time_Work_READONLY_COL_C_EDITOR_NAME.ToInt()) != 0);

            // BindData runs after all the column setup above, so each column already has its
            // editor type when the grid is bound. A column set up below this call would be
            // configured only after binding.
            this.grid.BindData();

            // RowCellStyle is the DevExpress GridView event raised for each cell as it is drawn,
            // letting OnRowCellStyle change that cell's appearance. It is hooked on ViewGrid after
            // BindData. Because += adds to any handler already there, a second call to BindGrid on
            // the same view attaches OnRowCellStyle a second time.
            this.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.OnRowCellStyle);

            // OnRowSelected is subscribed to ChooseRow through SelectRowEventHandler, also with
            // +=, so repeated calls on the same grid add it again in the same way.
            this.grid.ChooseRow += new SelectRowEventHandler(this.OnRowSelected);
        }
    }
}
