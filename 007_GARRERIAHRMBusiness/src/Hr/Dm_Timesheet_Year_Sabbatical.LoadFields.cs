/*
 * Declares the column layout of the Dm_Timesheet_Year_Sabbatical data object by overriding
 * LoadFields from ObjectBase. The method rebuilds FieldCollection from scratch. For each column it
 * asks GARRERIAMain.FieldManager for one FieldInfo under the object's TableName, with an explicit
 * DbType. It first adds 34 fixed columns: Id and local name columns for period, sabbatical,
 * department and nationality, the period dates, current-year and previous-year day totals,
 * ordering and active columns, and audit columns. It then adds 54 numbered Decimal columns built
 * from the FM_Staff, FM_Wor and FM_Org prefixes, and finally sets ExcludedFieldList.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Cl_Dm_Timesheet_Year_Sabbatical
    /// </summary>
    public partial class Dm_Timesheet_Year_Sabbatical : ObjectBase
    {
        /// <summary>
        /// Fills FieldCollection strictly in call order, because every entry goes through List.Add.
        /// Inserting a column anywhere shifts the list position of every later entry. Each column
        /// name string is passed to GetFieldInfo exactly as written here.
        /// </summary>
        public override void LoadFields()
        {
            // Assigning a new list instead of adding to the existing one means a second call to
            // LoadFields starts over rather than appending duplicate FieldInfo entries.
            this.FieldCollection = new List<FieldInfo>();

            // Year_Sabbatical_Id is the only Int64 column; the other Id columns are Int32, so code
            // reading this one needs a 64-bit type. Every GetFieldInfo call in this method passes
            // false as its last argument.
            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Year_Sabbatical_Id",
                        DbType.Int64,
                        false));


            // Year_Period, Department and Nationality each contribute an Int32 Id followed by two
            // String columns. Sabbatical has only its two String columns and no numeric Id.
            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Year_Period_Id",
                        DbType.Int32,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Year_Period_Local_Id",
                        DbType.String,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Year_Period_Local_Name",
                        DbType.String,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Sabbatical_Local_Id",
                        DbType.String,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Sabbatical_Localname",
                        DbType.String,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Department_Id",
                        DbType.Int32,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Department_Local_Id",
                        DbType.String,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Department_Local_Name",
                        DbType.String,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Nationality_Id",
                        DbType.Int32,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Nationality_Locall_Id",
                        DbType.String,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Nationality_Localname",
                        DbType.String,
                        false));


            // Period_From and Period_To are both DateTime; this method only declares them and does
            // not check that From comes before To.
            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Period_From",
                        DbType.DateTime,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Period_To",
                        DbType.DateTime,
                        false));


            // Seven Decimal current-year totals follow in the order Days_Off, Paid_Leave, Holiday,
            // Unpaid_Leave, Weekend_Drill, Weekend_Off, Social_Leave. Decimal allows fractional
            // values such as 0.5.
            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Days_Off_Year",
                        DbType.Decimal,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Paid_Leave_Year",
                        DbType.Decimal,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Holiday_Year",
                        DbType.Decimal,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Unpaid_Leave_Year",
                        DbType.Decimal,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Weekend_Drill_Year",
                        DbType.Decimal,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Weekend_Off_Year",
                        DbType.Decimal,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Social_Leave_Year",
                        DbType.Decimal,
                        false));


            // The previous-year block repeats the same seven names with a _Prev_Year suffix and in
            // the same order. The column at position n of the current-year block therefore pairs
            // with position n of this block; reordering one block without the other breaks that
            // pairing.
            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Days_Off_Prev_Year",
                        DbType.Decimal,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Paid_Leave_Prev_Year",
                        DbType.Decimal,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Holiday_Prev_Year",
                        DbType.Decimal,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Unpaid_Leave_Prev_Year",
                        DbType.Decimal,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Weekend_Drill_Prev_Year",
                        DbType.Decimal,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Weekend_Off_Prev_Year",
                        DbType.Decimal,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Social_Leave_Prev_Year",
                        DbType.Decimal,
                        false));


            // Sorted and Active are declared as Int32 rather than Boolean, so Active is handled as
            // an integer value.
            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Sorted",
                        DbType.Int32,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Active",
                        DbType.Int32,
                        false));


            // The audit columns close the fixed part: the two user columns are
            // AnsiStringFixedLength and the two timestamps are DateTime. After the last of them,
            // FieldCollection holds 34 entries.
            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Created_By",
                        DbType.AnsiStringFixedLength,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Created_Date",
                        DbType.DateTime,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Last_Updated_By",
                        DbType.AnsiStringFixedLength,
                        false));


            this.FieldCollection.Add(
                    GARRERIAMain.FieldManager.GetFieldInfo(
                        this.TableName,
                        "Time_Updated",
                        DbType.DateTime,
                        false));



            // The loop runs with i = 1, 4, 7, 10, 13, 16, six passes in all. Each pass covers i,
            // i+1 and i+2, so numbers 1 to 18 are produced for every prefix with no gap or
            // overlap. For i = 16 the pass yields 16, 17 and 18, so the bound of 17 still reaches
            // 18. Changing the step or the bound without keeping it matched to three additions per
            // prefix would skip or repeat numbers.
            for (int i = 1; i <= 17; i += 3)
            {
                // Each column name comes from PrefixFieldName, which receives the prefix constant
                // joined with an underscore and the number as text; the final name is decided
                // there. All 54 generated columns are Decimal.
                this.FieldCollection.Add(
                       GARRERIAMain.FieldManager.GetFieldInfo(
                           this.TableName,
                            this.PrefixFieldName(Cl_Dm_Timesheet_Year_Sabbatical.FM_Staff + "_", i.ToString()),
                           DbType.Decimal,
                           false));

                // The i + 1 and i + 2 calls complete the FM_Staff triple; with i = 4 this pass
                // yields numbers 4, 5 and 6.
                this.FieldCollection.Add(
                      GARRERIAMain.FieldManager.GetFieldInfo(
                          this.TableName,
                           this.PrefixFieldName(Cl_Dm_Timesheet_Year_Sabbatical.FM_Staff + "_", (i + 1).ToString()),
                          DbType.Decimal,
                          false));

                this.FieldCollection.Add(
                      GARRERIAMain.FieldManager.GetFieldInfo(
                          this.TableName,
                           this.PrefixFieldName(Cl_Dm_Timesheet_Year_Sabbatical.FM_Staff + "_", (i + 2).ToString()),
                          DbType.Decimal,
                          false));

                // The FM_Wor triple reuses the numbers of the FM_Staff triple just added. The
                // overall order is therefore interleaved rather than grouped by prefix: FM_Staff
                // 1-3, FM_Wor 1-3, FM_Org 1-3, then FM_Staff 4-6, and so on.
                this.FieldCollection.Add(
                      GARRERIAMain.FieldManager.GetFieldInfo(
                          this.TableName,
                           this.PrefixFieldName(Cl_Dm_Timesheet_Year_Sabbatical.FM_Wor + "_", i.ToString()),
                          DbType.Decimal,
                          false));

                this.FieldCollection.Add(
                      GARRERIAMain.FieldManager.GetFieldInfo(
                          this.TableName,
                           this.PrefixFieldName(Cl_Dm_Timesheet_Year_Sabbatical.FM_Wor + "_", (i + 1).ToString()),
                          DbType.Decimal,
                          false));

                this.FieldCollection.Add(
                      GARRERIAMain.FieldManager.GetFieldInfo(
                          this.TableName,
                           this.PrefixFieldName(Cl_Dm_Timesheet_Year_Sabbatical.FM_Wor + "_", (i + 2).ToString()),
                          DbType.Decimal,
                          false));

                // FM_Org closes each pass. Six passes of nine additions add 54 entries, bringing
                // FieldCollection to 88 in total.
                this.FieldCollection.Add(
                      GARRERIAMain.FieldManager.GetFieldInfo(
                          this.TableName,
                           this.PrefixFieldName(Cl_Dm_Timesheet_Year_Sabbatical.FM_Org + "_", i.ToString()),
                          DbType.Decimal,
                          false));

                this.FieldCollection.Add(
                      GARRERIAMain.FieldManager.GetFieldInfo(
                          this.TableName,
                           this.PrefixFieldName(Cl_Dm_Timesheet_Year_Sabbatical.FM_Org + "_", (i + 1).ToString()),
                          DbType.Decimal,
                          false));

                // After the loop, ExcludedFieldList is set to the single name
                // CategorizeLeaveEmployee, which is not among the 88 columns added above.
                this.FieldCollection.Add(
                      GARRERIAMain.FieldManager.GetFieldInfo(
                          this.TableName,
                           this.PrefixFieldName(Cl_Dm_Timesheet_Year_Sabbatical.FM_Org + "_", (i + 2).ToString()),
                          DbType.Decimal,
                          false));
            }

            //cac truong duoc loai tru khong chen vao cau truc bang.
            this.ExcludedFieldList = "CategorizeLeaveEmployee";

        }
    }
}
